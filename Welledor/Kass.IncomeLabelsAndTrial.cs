/*
 * Runs the Kass form's stock income and outgo tab, its price-label tab, a chart of one day and the
 * startup licence checks. A scanned code is looked up in SQLite through Barcode to Item and queued
 * in IncomeDGV. BtInvise then posts the queue in one transaction as an ActionHeader with
 * ActionItem rows, plus Income rows for income. Label lists are built in dataGridView5 and marked
 * through Item.Shoshigo, so BtOpen can reload them later and BtDel can unmark them. On first show,
 * ValidateAtStartup_Once runs the registry, hide-file and licence steps once, and CheckHideFile
 * reads and rewrites the hide file under _hideFileLock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;

namespace Welledor
{
    public partial class Kass : Form
    {
        /// <summary>
        /// Loads the clicked day's Grafik rows into a DataTable and binds them to chart1, with
        /// Houre on the X axis and Orlogo on the Y axis.
        /// </summary>
        private void DGVs_Click(object sender, EventArgs e)
        {
            // A click on the header of an empty grid leaves no current row, so nothing is loaded
            // or shown.
            if (DGVs.CurrentRow == null) return;

            // Grid-аас сонгосон өдөр (Cells[0] = WorkDate)
            DateTime d = Convert.ToDateTime(DGVs.CurrentRow.Cells[0].Value);
            // WorkDate is compared with = against this text, so only rows whose WorkDate is
            // exactly this yyyy-MM-dd string, with no time part, are charted.
            string dayStr = d.ToString("yyyy-MM-dd");   // DB дээрээ WorkDate TEXT бол ингэж

            // 1) DataTable бэлтгэнэ
            DataTable dt = new DataTable();

            using (SqliteConnection qConn = new SqliteConnection(Class.Data.ForDB.ConnLite))
            using (SqliteCommand qCmd = qConn.CreateCommand())
            {
                qConn.Open();

                // Grafik хүснэгтээс тухайн өдрийн мөрүүд
                qCmd.CommandText = @"
SELECT *
FROM Grafik
WHERE WorkDate = @d
ORDER BY Houre;
";
                qCmd.Parameters.AddWithValue("@d", dayStr);

                using (SqliteDataReader r = qCmd.ExecuteReader())
                {
                    // Олон баганатай DataTable - Houre, Orlogo г.м бүгд явна
                    dt.Load(r);
                }
            }

            // 2) Chart-ыг DataTable-тай холбоно
            chart1.DataSource = dt;
            // The member names must be set before DataBind, and they must match column names that
            // SELECT * returns from Grafik.
            chart1.Series[0].XValueMember = "Houre";
            chart1.Series[0].YValueMembers = "Orlogo";
            chart1.DataBind();

            // The chart and its legend label become visible only after binding, so an earlier
            // chart is simply replaced by the new day.
            chart1.Visible = true;
            lbTailbar.Visible = true;
        }

        /// <summary>
        /// Filters the keys typed into the income search box and runs OSearch on the whole box text
        /// when Enter is pressed.
        /// </summary>
        private void TxtOsearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key matched by this negated class is rejected; letters, digits, + - . space * /
            // backspace, CR and LF pass through.
            Regex reg = new Regex(@"[^A-Z^a-z^0-9^+^\-^.^ ^*^/^\b^\r\n]");
            if (reg.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
                return;
            }

            // Enter дарахад OSearch-ийг дуудна
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter arrives as CR, which the class lets through, so it reaches this point, and
                // the full box text is searched rather than the key alone.
                OSearch(TxtOsearch.Text);
            }
        }

        /// <summary>
        /// Finds the item for a barcode and fills the income entry fields. ItemPrice and ItemCost
        /// keep both values as whole-number strings, and the visible price is the sale Price, or
        /// the Cost in income mode.
        /// </summary>
        private void OSearch(string BCode)
        {
            // The guard reads the box itself; the one caller shown passes TxtOsearch.Text, so an
            // empty box and an empty code both stop here.
            if (string.IsNullOrWhiteSpace(TxtOsearch.Text)) return;

            string code = (BCode ?? "").Trim();
            if (code.Length == 0) return;

            using (SqliteConnection conn = new SqliteConnection(Class.Data.ForDB.ConnLite))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                conn.Open();

                // FK идэвхжүүлэх (Barcode.ItemID -> Item.ItemID FK тул)
                using (SqliteCommand fk = conn.CreateCommand())
                {
                    fk.CommandText = "PRAGMA foreign_keys = ON;";
                    fk.ExecuteNonQuery();
                }

                // The subquery takes one ItemID for the barcode with LIMIT 1. An unknown barcode
                // yields NULL, and = NULL matches nothing, so Read returns false.
                cmd.CommandText =
                @"
SELECT
    i.ItemID,
    i.ItemName,
    i.Price,
    i.Cost
FROM Item i
WHERE i.ItemID = (
    SELECT b.ItemID
    FROM Barcode b
    WHERE b.Barcode = @bc
    LIMIT 1
);";

                cmd.Parameters.AddWithValue("@bc", code);

                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    if (r.Read())
                    {
                        OID.Text = r["ItemID"]?.ToString() ?? "";
                        OName.Text = r["ItemName"]?.ToString() ?? "";

                        // ToDec copes with whichever storage class SQLite returns for Price and
                        // Cost, including NULL, which becomes 0.
                        decimal prc = ToDec(r["Price"]);
                        decimal cst = ToDec(r["Cost"]);

                        // The int cast truncates toward zero: a Price of 1250.75 is shown and
                        // stored as "1250".
                        txtOUne.Text = ((int)prc).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        ItemPrice = ((int)prc).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        ItemCost = ((int)cst).ToString(System.Globalization.CultureInfo.InvariantCulture);

                        // Орлого горимд өртөг үнийг (Cost) харуулна
                        if (RbIncome.Checked)
                        {
                            // In income mode the shown price becomes the Cost, because
                            // TxtOToo_KeyPress posts this value and writes it back to Item.Cost.
                            txtOUne.Text = ((int)cst).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        // An unknown code clears the name and ID and sets every price to "0",
                        // which sends the focus below to the price box.
                        OID.Text = "";
                        OName.Text = "";
                        txtOUne.Text = "0";
                        ItemPrice = "0";
                        ItemCost = "0";
                    }
                }
            }

            // The box is emptied for the next scan. A price of "0", from an unknown item or an
            // item priced 0, sends focus to the price box; otherwise focus goes to the quantity
            // box.
            TxtOsearch.Text = "";
            if (txtOUne.Text == "0")
            {
                txtOUne.Focus();
            }
            else
            {
                TxtOToo.Focus();
            }
        }

        /// <summary>
        /// Turns a database or grid value into a decimal: null and DBNull give 0, boxed numbers are
        /// cast, and anything else is parsed with the invariant culture. For example "1,250.5"
        /// parses to 1250.5 under NumberStyles.Any, while text that cannot be parsed gives 0
        /// because TryParse sets its out value to 0 on failure. A double that is NaN or outside
        /// decimal's range throws OverflowException on the cast.
        /// </summary>
        private decimal ToDec(object v)
        {
            if (v == null || v == DBNull.Value) return 0m;
            if (v is decimal) return (decimal)v;
            if (v is long) return (decimal)(long)v;
            if (v is int) return (decimal)(int)v;
            if (v is double) return (decimal)(double)v;
            if (v is float) return (decimal)(float)v;

            decimal x;
            decimal.TryParse(v.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out x);
            return x;
        }

        /// <summary>
        /// Switches the input language to English on entry, so characters from the scanner arrive
        /// as Latin letters for the key filter.
        /// </summary>
        private void TxtOsearch_Enter(object sender, EventArgs e)
        {
            English();
        }

        /// <summary>
        /// Quantity box. It accepts digits and control keys only; on Enter it adds a row of price ×
        /// quantity to IncomeDGV, writes the price back to Item.Cost in income mode, clears the
        /// fields and recomputes the totals.
        /// </summary>
        private void TxtOToo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            // Control keys other than Enter, such as backspace, reach the box unchanged.
            if (e.KeyChar != (char)Keys.Enter)
                return;

            // Тоо
            if (!int.TryParse(TxtOToo.Text, out int qty)) return;
            // Empty, overflowing, zero or negative quantities leave the grid and the fields as
            // they were.
            if (qty < 1) return;

            // Үнэ + дүн
            if (!decimal.TryParse(txtOUne.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal price))
                price = 0;

            // For example a price of 1500 and a quantity of 3 give 4500, stored as "4500"; "0.##"
            // keeps up to two decimals, so 12.5 × 3 is stored as "37.5".
            decimal sum = price * qty;

            // Grid дээр нэмэх
            IncomeDGV.Rows.Add(new object[]
            {
        OID.Text,
        OName.Text,
        txtOUne.Text,       // Үнэ
        TxtOToo.Text,       // Тоо
        sum.ToString("0.##", CultureInfo.InvariantCulture) // Дүн
            });

            // ORLOGO горимд үнэ өөрчилсөн бол Item.Cost шинэчилнэ
            if (RbIncome.Checked)
            {
                // Only income mode touches Item.Cost, and the grid row has already been added by
                // this point.
                using (SqliteConnection conn = new SqliteConnection(Class.Data.ForDB.ConnLite))
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    conn.Open();

                    cmd.CommandText = "UPDATE Item SET Cost = @cost WHERE ItemID = @id;";
                    // The cast truncates toward zero, so a typed 1500.9 is saved as a Cost of
                    // 1500.
                    cmd.Parameters.AddWithValue("@cost", (long)price); // үнэ бүхэл тоогоор хадгалагдана
                    cmd.Parameters.AddWithValue("@id", OID.Text.Trim());
                    cmd.ExecuteNonQuery();
                }
            }

            // Талбаруудыг цэвэрлэнэ
            ItemCost = "";
            ItemPrice = "";
            OID.Text = "";
            OName.Text = "";
            txtOUne.Text = "";
            TxtOToo.Text = "";

            // OZSum recomputes the total and moves focus back to the search box; setting Handled
            // keeps the Enter key from reaching the quantity box.
            OZSum();
            e.Handled = true;
        }

        /// <summary>
        /// Adds up column 4, the amount, over every grid row, shows the row count and the total
        /// with thousands separators, enables posting and refocuses the search box.
        /// </summary>
        private void OZSum()
        {
            decimal sum = 0;

            for (int i = 0; i < IncomeDGV.Rows.Count; i++)
            {
                sum += ToDec(IncomeDGV.Rows[i].Cells[4].Value); // Дүн багана
            }

            // RowCount also counts the grid's new-row placeholder when users may add rows.
            OZToo.Text = IncomeDGV.RowCount.ToString();
            OZDun.Text = sum.ToString();
            // The total is formatted with group separators and no decimals: 1234567 becomes
            // "1,234,567" in the current culture, and 4500.4 becomes "4,500".
            OZDun.Text = string.Format("{0:#,###0}", double.Parse(OZDun.Text));

            BtInvise.Enabled = true;
            TxtOsearch.Focus();
        }
        /// <summary>
        /// Posts the queued rows as one stock movement: an ActionHeader, then an ActionItem per row
        /// with a signed quantity and, for income, an Income row. All of it runs in one
        /// transaction.
        /// </summary>
        private void BtInvise_Click(object sender, EventArgs e)
        {
            if (IncomeDGV.RowCount <= 0) return;

            // Орлого / Зарлага эсэх: Орлого = true
            bool isIn = RbIncome.Checked;

            // ActionType: 2 = Орлого, 4 = Зарлага
            int type = isIn ? 2 : 4;

            // Type 2 is income and type 4 is outgo. The note repeats the mode as text on the
            // header.
            string note = isIn ? "Орлого" : "Зарлага";

            // Өдөр / цаг
            string day = DateTime.Now.ToString("yyyy-MM-dd");
            // Income rows get the full date and time, which BtOFilter_Click matches against its
            // whole-day text range; the header gets the day only.
            string dtm = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            using (SqliteConnection conn = new SqliteConnection(Class.Data.ForDB.ConnLite))
            {
                conn.Open();

                // FK идэвхжүүлэх
                using (SqliteCommand fk = conn.CreateCommand())
                {
                    fk.CommandText = "PRAGMA foreign_keys = ON;";
                    fk.ExecuteNonQuery();
                }

                // If any statement throws before Commit, disposing the transaction rolls back
                // every insert, so no partial movement is left.
                using (SqliteTransaction tr = conn.BeginTransaction())
                {
                    long newActionId;

                    // 1) ActionHeader insert + last_insert_rowid()
                    using (SqliteCommand cmdHead = conn.CreateCommand())
                    {
                        cmdHead.Transaction = tr;
                        cmdHead.CommandText = @"
INSERT INTO ActionHeader(ActionType, WorkDate, Note)
VALUES(@t, @d, @n);
SELECT last_insert_rowid();
";
                        cmdHead.Parameters.AddWithValue("@t", type);
                        cmdHead.Parameters.AddWithValue("@d", day);
                        cmdHead.Parameters.AddWithValue("@n", note);

                        // The INSERT and the SELECT run in one command; ExecuteScalar returns the
                        // new rowid from the SELECT as a long.
                        newActionId = (long)cmdHead.ExecuteScalar();
                    }

                    // 2) Орлого үед: Income insert
                    SqliteCommand cmdInc = null;
                    if (isIn)
                    {
                        // The income command is created once, before the loop, and reused for each
                        // row by resetting its parameter values; it is disposed by hand after the
                        // loop.
                        cmdInc = conn.CreateCommand();
                        cmdInc.Transaction = tr;
                        cmdInc.CommandText = @"
INSERT INTO Income(ItemID, ItemName, Price, Qty, PriceAmounts, WorkDate)
VALUES(@item, @name, @price, @qty, @amt, @wd);
";
                        // The parameter types are declared once here, and only the values change
                        // per row.
                        cmdInc.Parameters.Add("@item", SqliteType.Integer);
                        cmdInc.Parameters.Add("@name", SqliteType.Text);
                        cmdInc.Parameters.Add("@price", SqliteType.Integer);
                        cmdInc.Parameters.Add("@qty", SqliteType.Real);
                        cmdInc.Parameters.Add("@amt", SqliteType.Integer);
                        cmdInc.Parameters.Add("@wd", SqliteType.Text);
                    }

                    // 3) ActionItem insert
                    using (SqliteCommand cmdItem = conn.CreateCommand())
                    {
                        cmdItem.Transaction = tr;
                        cmdItem.CommandText = @"
INSERT INTO ActionItem(ActionID, ItemID, Qty)
VALUES(@aid, @item, @qty);
";
                        cmdItem.Parameters.Add("@aid", SqliteType.Integer);
                        cmdItem.Parameters.Add("@item", SqliteType.Integer);
                        cmdItem.Parameters.Add("@qty", SqliteType.Real);

                        // DataGridView мөрүүд: 0=ItemID, 1=Name, 2=Price, 3=Qty, 4=Amount
                        for (int i = 0; i < IncomeDGV.Rows.Count; i++)
                        {
                            var row = IncomeDGV.Rows[i];
                            // The new-row placeholder holds no data and is skipped.
                            if (row.IsNewRow) continue;

                            // Rows whose ID cell is blank or not numeric, such as rows for unknown
                            // codes, are written to neither table, though OZSum still counted them
                            // in the total.
                            if (!long.TryParse(row.Cells[0].Value?.ToString(), out long itemId)) continue;

                            string name = row.Cells[1].Value?.ToString() ?? "";
                            // Price and amount are truncated to whole numbers before insert: an
                            // amount of 37.5 is stored as 37.
                            long price = (long)ToDec(row.Cells[2].Value);
                            // The quantity stays a double; text that cannot be parsed leaves it at
                            // 0.
                            double qty = 0; double.TryParse(row.Cells[3].Value?.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out qty);
                            long amt = (long)ToDec(row.Cells[4].Value);

                            if (isIn && cmdInc != null)
                            {
                                cmdInc.Parameters["@item"].Value = itemId;
                                cmdInc.Parameters["@name"].Value = name;
                                cmdInc.Parameters["@price"].Value = price;
                                cmdInc.Parameters["@qty"].Value = qty;
                                cmdInc.Parameters["@amt"].Value = amt;
                                cmdInc.Parameters["@wd"].Value = dtm;
                                cmdInc.ExecuteNonQuery();
                            }

                            // ActionItem-д: Орлого бол +qty, Зарлага бол -qty
                            double signedQty = (type == 4) ? -qty : qty;

                            // Outgo is written with a negative quantity, so summing ActionItem.Qty
                            // for an item nets income against outgo: 5 in, then 3 out, gives 2.
                            cmdItem.Parameters["@aid"].Value = newActionId;
                            cmdItem.Parameters["@item"].Value = itemId;
                            cmdItem.Parameters["@qty"].Value = signedQty;
                            cmdItem.ExecuteNonQuery();
                        }
                    }

                    cmdInc?.Dispose();

                    // Commit comes only after every row has been written.
                    tr.Commit();
                }
            }

            // UI цэвэрлэх
            IncomeDGV.Rows.Clear();
            // The grid is cleared only after the commit; an exception skips this step, so the rows
            // stay queued for another try.
            BtInvise.Enabled = false;
            OZToo.Text = "0";
            OZDun.Text = "0";
        }

        /// <summary>
        /// Lists the Income rows in the picked date range, ordered by WorkDate, and narrows them to
        /// the item in OID when that field holds a number.
        /// </summary>
        private void BtOFilter_Click(object sender, EventArgs e)
        {
            // SQLite: WorkDate TEXT(ISO) -> интервалаар шүүх
            string sql = @"
SELECT ItemID, ItemName, Price, Qty, PriceAmounts, WorkDate
FROM Income
WHERE WorkDate BETWEEN @d1 AND @d2
";

            // ItemID TextBox хоосон биш бол тухайн item-ийг шүүнэ
            bool hasItem = int.TryParse(OID.Text, out int itemId);
            // hasItem is true only for a numeric OID, so an empty field lists every item.
            if (hasItem)
                sql += " AND ItemID = @item";

            sql += " ORDER BY WorkDate;";

            DataTable dt = new DataTable();

            using (SqliteConnection conn = new SqliteConnection(Class.Data.ForDB.ConnLite))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                // WorkDate-ыг энгийн ISO text гэж үзээд шууд string параметр болгож өгнө: the first
                // day from its start, the last day to its end.
                string d1 = dateTimeOZ1.Value.ToString("yyyy-MM-dd 00:00:00");
                // Choosing the same day in both pickers covers it from 00:00:00 to 23:59:59. The
                // text comparison works because yyyy-MM-dd HH:mm:ss sorts in time order.
                string d2 = dateTimeOZ2.Value.ToString("yyyy-MM-dd 23:59:59");

                cmd.Parameters.AddWithValue("@d1", d1);
                cmd.Parameters.AddWithValue("@d2", d2);

                if (hasItem)
                    cmd.Parameters.AddWithValue("@item", itemId);

                conn.Open();
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    // Баганууд: ItemID, ItemName, Price, Qty, PriceAmounts, WorkDate
                    dt.Load(r);
                }
            }

            // With AutoGenerateColumns off, only designer columns whose DataPropertyName matches a
            // selected column show any data.
            OfilterDGV.AutoGenerateColumns = false;
            OfilterDGV.DataSource = dt;
        }

        /// <summary>
        /// Clears only the entry fields; rows already queued in IncomeDGV stay.
        /// </summary>
        private void BtClear_Click(object sender, EventArgs e)
        {
            ItemCost = "";
            ItemPrice = "";
            OID.Text = "";
            OName.Text = "";
            txtOUne.Text = "";
            TxtOToo.Text = "";
        }

        /// <summary>
        /// The Delete key asks before removing the current row from the queue; nothing in the
        /// database changes.
        /// </summary>
        private void IncomeDGV_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (MessageBox.Show(IncomeDGV.SelectedCells[1].Value.ToString()+"... _гэсэн барааг хасах уу ?", "Борлуулалтаас хасах",MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes)
                {
                    IncomeDGV.Rows.Remove(IncomeDGV.CurrentRow);
                }
                // The totals are recomputed whatever the answer, so they always match the grid.
                OZSum();
            }
        }

        private void DGVTItems_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            // Tooltips are set only while the grid has a selection, and every cell formatted in a
            // row gets the same text from column 7.
            if (DGVTItems.SelectedCells.Count > 0)
            {
                DataGridViewCell cell = DGVTItems.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The tooltip takes the first 10 characters of column 7; a shorter value makes
                // Substring throw.
                cell.ToolTipText = DGVTItems.Rows[e.RowIndex].Cells[7].Value.ToString().Substring(0, 10);
                
                
            }

        }

        /// <summary>
        /// The same pattern as DGVTItems, using the first ten characters of column 5; for a value
        /// in yyyy-MM-dd HH:mm:ss form, that is the date.
        /// </summary>
        private void OfilterDGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (OfilterDGV.SelectedCells.Count > 0)
            {
                OfilterDGV.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = OfilterDGV.Rows[e.RowIndex].Cells[5].Value.ToString().Substring(0, 10);
            }
        }


        /// <summary>
        /// On Enter, adds the scanned code's rows to the label list, updates the count and warns
        /// when a printed page is full for the chosen label type.
        /// </summary>
        private void TxtShSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                ShSearch(txtShSearch.Text);
                lbBaraanii_Too.Text = dataGridView5.RowCount.ToString();

                // The first row added switches the panel to its open-list state, the same state
                // BtOpen_Click sets after loading.
                if (dataGridView5.RowCount == 1)
                {
                    btOpen.Text = "Буцах";
                    btPrint.Visible = true;
                    label48.Visible = true;
                    btDel.Visible = true;
                    btOpen.Enabled = true;
                    LabelListOpen = true;
                }

                if (LabelType == 1)
                {
                    // Type 1 prints 36 labels per page, so the warning appears at 36, 72 and 108
                    // rows; past 108 rows no warning is shown.
                    if (dataGridView5.RowCount == 36 || dataGridView5.RowCount == 72 || dataGridView5.RowCount == 108)
                    {
                        
                        MessageBox.Show("Хуудас дүүрлээ");
                    }
                    // Only types 1 and 2 clear the box; with type 3 the scanned text stays.
                    txtShSearch.Text = "";
                }
                if (LabelType == 2)
                {
                    // Type 2 prints 51 labels per page, giving warnings at 51, 102 and 153 rows.
                    if (dataGridView5.RowCount == 51 || dataGridView5.RowCount == 102 || dataGridView5.RowCount == 153)
                    {
                        MessageBox.Show("Хуудас дүүрлээ");
                    }
                    txtShSearch.Text = "";
                }

            }

        }

        /// <summary>
        /// Appends one label row, with a quantity of 1, for each Baraa row of the item behind the
        /// barcode, then sets Item.Shoshigo = 1 so BtOpen_Click can rebuild the list later.
        /// </summary>
        private void ShSearch(string BCode)
        {
            string code = (BCode ?? "").Trim();
            if (code.Length == 0)
            {
                txtShSearch.Focus();
                return;
            }

            long lastItemId = 0;

            using (SqliteConnection conn = new SqliteConnection(Class.Data.ForDB.ConnLite))
            {
                conn.Open();

                // 1) Barcode -> ItemID(s)
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    // Every Baraa row with the matched ItemID is returned, so one scan can add
                    // several label rows.
                    cmd.CommandText = @"
SELECT b.ItemID, b.Barcode, b.ItemName, b.Price
FROM Baraa b
WHERE b.ItemID = (
    SELECT bc.ItemID
    FROM Barcode bc
    WHERE bc.Barcode = @code
    LIMIT 1
);";
                    cmd.Parameters.AddWithValue("@code", code);

                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        // An unknown code shows a message and returns before anything is added or
                        // marked.
                        if (!r.HasRows)
                        {
                            MessageBox.Show("Энэ код бүртгэлгүй байна");
                            txtShSearch.Focus();
                            return;
                        }

                        while (r.Read())
                        {
                            // ItemID-г сүүлд авч тэмдэглэнэ
                            long.TryParse(r["ItemID"]?.ToString(), out lastItemId);

                            double pr = 0;
                            // The price is added as a double; a value that cannot be parsed gives
                            // 0.
                            double.TryParse(r["Price"]?.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out pr);

                            dataGridView5.Rows.Add(
                                r["ItemID"],       // ID
                                r["Barcode"],      // BarCode
                                r["ItemName"],     // ItemName
                                pr,                // Price (double)
                                1                  // Qty
                            );
                        }
                    }
                }

                // 2) Item.Shoshigo = 1 болгох
                if (lastItemId > 0)
                {
                    // The flag is set with a single statement on the same connection, without a
                    // transaction.
                    using (SqliteCommand cmdUpd = conn.CreateCommand())
                    {
                        cmdUpd.CommandText = "UPDATE Item SET Shoshigo = 1 WHERE ItemID = @id;";
                        cmdUpd.Parameters.AddWithValue("@id", lastItemId);
                        cmdUpd.ExecuteNonQuery();
                    }
                }
            }

            txtShSearch.Focus();
        }


        /// <summary>
        /// Prints the label list in the mode of the first checked radio button: big price labels
        /// titled Bill_Name, the small-label document, or one barcode label.
        /// </summary>
        private void BtPrint_Click(object sender, EventArgs e)
        {
            // 1) Том шошго
            if (rbBig.Checked)
            {
                var p = new Welledor.PriceLabelPrinter(dataGridView5) { Title = Bill_Name };
                p.Print();
                return;
            }

            // 2) Жижиг шошго
            if (rbSmall.Checked)
            {
                var p = new Welledor.LabelPrintDocument(dataGridView5);
                p.Print();
                return;
            }

            // 3) Бар код шошго
            if (lbBar.Checked)
            {
                // Barcode mode prints only the current row, with the name from column 2 and the
                // barcode from column 1, so a row must be selected.
                var p = new Welledor.BarcodeLabelPrinter(
                    dataGridView5.CurrentRow.Cells[2].Value.ToString(),
                    dataGridView5.CurrentRow.Cells[1].Value.ToString()
                );
                p.Print();
            }
        }

        private void RbBig_CheckedChanged(object sender, EventArgs e)
        {
            label48.Text = "Нэг нүүрэнд 36 ширхэг хэвлэгдэнэ";
            // LabelType 1 pairs with the 36-per-page warnings in TxtShSearch_KeyPress.
            LabelType = 1;
        }

        private void RbSmall_CheckedChanged(object sender, EventArgs e)
        {
            label48.Text = "Нэг нүүрэнд 51 ширхэг хэвлэгдэнэ";
            // LabelType 2 pairs with the 51-per-page warnings.
            LabelType = 2;
        }

        private void RbBar_CheckedChanged(object sender, EventArgs e)
        {
            label48.Text = "Бар Код 1282 хэвлэх гэж байна";
            // LabelType 3 has no page warnings and keeps the scanned text in the box.
            LabelType = 3;

        }

        /// <summary>
        /// Toggles between loading the saved label list, meaning the items with Shoshigo = 1, and
        /// closing it.
        /// </summary>
        private void BtOpen_Click(object sender, EventArgs e)
        {
            // ===== Нээх горим =====
            if (!LabelListOpen)
            {
                dataGridView5.Rows.Clear();

                using (SqliteConnection conn = new SqliteConnection(Class.Data.ForDB.ConnLite))
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    conn.Open();

                    // Each flagged item gives one row whose barcode is the smallest of its
                    // barcodes. MIN over an item with no barcodes is NULL, which becomes an empty
                    // string below.
                    cmd.CommandText = @"
SELECT
    i.ItemID,
    (SELECT MIN(b.BarCode)
     FROM BarCode b
     WHERE b.ItemID = i.ItemID) AS BarCode,
    i.ItemName,
    i.Price
FROM Item i
WHERE i.Shoshigo = 1
ORDER BY i.ItemID;
";

                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            string bar = (r["BarCode"] == DBNull.Value) ? "" : r["BarCode"].ToString();

                            double price = 0;
                            double.TryParse(
                                r["Price"]?.ToString(),
                                NumberStyles.Any,
                                CultureInfo.InvariantCulture,
                                out price
                            );

                            // These rows carry four values, with no quantity, unlike the five that
                            // ShSearch adds.
                            dataGridView5.Rows.Add(
                                r["ItemID"],
                                bar,
                                r["ItemName"],
                                price
                            );
                        }
                    }
                }

                // With no flagged items the panel stays closed, so the next click tries to load
                // again.
                if (dataGridView5.RowCount != 0)
                {
                    lbBaraanii_Too.Text = dataGridView5.RowCount.ToString();
                    btOpen.Text = "Буцах";
                    btDel.Visible = true;
                    btPrint.Visible = true;
                    LabelListOpen = true;
                }
            }
            // ===== Буцах горим =====
            else
            {
                // Closing only empties the grid; the Shoshigo flags stay, so the same list can be
                // reopened later.
                dataGridView5.Rows.Clear();
                btOpen.Text = "Бэлдсэн";
                btDel.Visible = false;
                btPrint.Visible = false;
                lbBaraanii_Too.Text = "0";
                LabelListOpen = false;
            }
        }




        /// <summary>
        /// Clears Shoshigo for every item in the grid in one transaction, then empties the grid and
        /// hides its buttons.
        /// </summary>
        private void BtDel_Click(object sender, EventArgs e)
        {
            if (dataGridView5.Rows.Count <= 0) return;

            using (SqliteConnection conn = new SqliteConnection(Class.Data.ForDB.ConnLite))
            {
                conn.Open();
                using (SqliteTransaction tr = conn.BeginTransaction())
                {
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        cmd.Transaction = tr;
                        cmd.CommandText = "UPDATE Item SET Shoshigo = 0 WHERE ItemID = @id;";
                        // One parameter is created once and given a new value for each row.
                        var pId = cmd.Parameters.Add("@id", SqliteType.Integer);

                        foreach (DataGridViewRow row in dataGridView5.Rows)
                        {
                            if (row.IsNewRow) continue;
                            // Rows without a numeric ID are skipped and keep their flag.
                            if (long.TryParse(row.Cells[0].Value?.ToString(), out long itemId))
                            {
                                pId.Value = itemId;
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    tr.Commit();
                }
            }

            dataGridView5.Rows.Clear();
            btOpen.Enabled = false;
            btDel.Visible = false;
            btPrint.Visible = false;
            lbBaraanii_Too.Text = "0";
        }

        /// <summary>
        /// Runs the startup checks after the form first appears. Any exception disables the program
        /// and shows the exception message.
        /// </summary>
        private void Kass_Shown(object sender, EventArgs e)
        {
            try
            {
                ValidateAtStartup_Once();
            }
            catch (Exception ex)
            {

                DisableProgram();
                MessageBox.Show(
                    "Програм эхлэх үед лиценз/тохиргооны алдаа гарлаа.\n\n" + ex.Message,
                    "Алдаа",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }
        /// <summary>
        /// The flag is set before the steps run, so a step that throws is not retried on a later
        /// call. The registry step runs first, then the hide file is created if missing, then the
        /// licence check sets up the UI.
        /// </summary>
        private void ValidateAtStartup_Once()
        {
            if (_licenseChecked) return;
            _licenseChecked = true;

            // 1) Registry-ийн анхны үү? (FirstRun bootstrap)
            // 2) Registry дээр User бүртгэл бий юу?
            HandleRegistryFirstRunAndUser();

            // 3) Hide файл байхгүй бол үүсгэнэ
            EnsureHideFileExists();

            // 4) Лиценз шалгаад UI-г тохируулна
            ValidateLicenseAndApplyUI();
        }

        /// <summary>
        /// Writes "ticks;DefDays;Runed;ComID;" with the current time as the start, so each rewrite
        /// restarts the day count from now against the reduced day total.
        /// </summary>
        private void MakeHideFile()
        {
            string s;
            System.DateTime dt = System.DateTime.Now;
            long lnCurrentTimeMillis = dt.Ticks;
            // myTime is built from dt's own ticks, so the value written is the current ticks
            // unchanged.
            System.DateTime myTime = new System.DateTime(lnCurrentTimeMillis);

            s = myTime.Ticks.ToString() + ";" + _DefDays.ToString() + ";" + _Runed.ToString() + ";" + ComID + ";";
            // The folder is created first so that WriteFile has a directory to write into.
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(_HideFilePath));
            FileReadWrite.WriteFile(_HideFilePath, s);
        }
        /// <summary>
        /// Creates the hide file only when it is missing; an existing file is left as it is here.
        /// </summary>
        private void EnsureHideFileExists()
        {
            var fi = new FileInfo(_HideFilePath);
            if (!fi.Exists)
                MakeHideFile();
        }
        /// <summary>
        /// Returns the trial days remaining and updates _DefDays and _Runed. It runs under
        /// _hideFileLock, so reading, recomputing and rewriting happen as one step.
        /// </summary>
        private int CheckHideFile()
        {
            lock (_hideFileLock)
            {
                string temp = FileReadWrite.ReadFile(_HideFilePath);

                // Файл хоосон / эвдэрсэн бол лиценз шалгах горимд шилжинэ
                if (string.IsNullOrWhiteSpace(temp))
                {
                    KID = true;
                    _DefDays = 0;
                    _Runed = 0;
                    return 0;
                }

                var parts = temp.Split(';');

                // 0 = startTicks, 1 = DefDays, 2 = Runed, 3 = ComID
                if (parts.Length < 4)
                {
                    KID = true;
                    _DefDays = 0;
                    _Runed = 0;
                    return 0;
                }

                if (!long.TryParse(parts[0], out long startTicks) ||
                    !int.TryParse(parts[1], out int savedDays) ||
                    !int.TryParse(parts[2], out int used))
                {
                    KID = true;
                    _DefDays = 0;
                    _Runed = 0;
                    return 0;
                }

                fileComId = parts[3];

                // A file whose ComID differs from this machine's ComID is treated as invalid.
                if (!StringEqualsSafe(ComID, fileComId))
                {
                    KID = true;
                    _DefDays = 0;
                    _Runed = 0;
                    return 0;
                }

                // Хэрвээ trial тоо 0 бол шууд disabled mode
                if (savedDays <= 0)
                {
                    _DefDays = 0;
                    _Runed = 0;
                    MakeHideFile();
                    return 0;
                }

                DateTime trialStart;
                try
                {
                    // The DateTime constructor throws ArgumentOutOfRangeException for ticks
                    // outside its range; that case is handled like a damaged file.
                    trialStart = new DateTime(startTicks);
                }
                catch
                {
                    KID = true;
                    _DefDays = 0;
                    _Runed = 0;
                    return 0;
                }

                // Math.Abs also counts days when the clock is behind the saved start: a start
                // three days ahead counts as 3.
                int elapsedDays = Math.Abs((DateTime.Now.Date - trialStart.Date).Days);

                // Each check lowers the run count by one, with a floor of 0: 5 becomes 4, and 0
                // stays 0.
                _Runed = Math.Max(0, used - 1);
                // For example, 30 saved days and a start 5 days ago leave 25; the rewrite below
                // then stores 25 with today as the new start.
                _DefDays = Math.Max(0, savedDays - elapsedDays);

                MakeHideFile();
                return _DefDays;
            }
        }

        /// <summary>
        /// If the AdvanceUser key already holds ChekValue, shows it as the user ID and shows the
        /// password box. Otherwise it opens the Burtgel dialog modally and rereads the key after
        /// the dialog closes.
        /// </summary>
        private void BtBurtgel_Click(object sender, EventArgs e)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("AdvanceUser", true))
            {
                if (key != null && key.GetValue("ChekValue") != null)
                {
                    txtUserID.Text = key.GetValue("ChekValue").ToString();
                    BtBurtgel.Visible = false;
                    sebPassword.Visible = true;
                    return;
                }
            }
            Burtgel Brt = new Burtgel
            {
                Usercom = ComID,
                DayStart = DayToEnd
            };
            // The dialog's callback also reveals the licence button, which the rereading step
            // below leaves untouched.
            Brt.OnUserBurtgelEdit += () =>
            {
                BtBurtgel.Visible = false;
                sebPassword.Visible = true;
                BtLitsenz.Visible = true;
                return;
            };

            Brt.ShowDialog();

            // The key is reopened read-only after the modal dialog closes, so a value written
            // while the dialog was open is picked up.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("AdvanceUser", false))
            {
                object val = (key != null) ? key.GetValue("ChekValue") : null;

                if (val != null)
                {
                    txtUserID.Text = val.ToString();
                    BtBurtgel.Visible = false;
                    sebPassword.Visible = true;
                }
            }
        }

        /// <summary>
        /// Compares the typed password with Newsec. On a match it stores the password in the
        /// AktivactionKey setting, hides the lock panel and enables the menu, tabs and search box.
        /// </summary>
        private void BtLitsenz_Click(object sender, EventArgs e)
        {
            if (Newsec == sebPassword.Text)
            {
                Welledor.Properties.Settings.Default.AktivactionKey = sebPassword.Text;
                // Save persists the setting, so the stored key is still there when the program
                // restarts.
                Welledor.Properties.Settings.Default.Save();
                Lestpanel.Visible = false;
                menuStrip1.Enabled = true;
                TabControl1.Enabled = true;
                TxtSearch.Enabled = true;
                MessageBox.Show("Таны бизнест амжилт хүсье \nМанай програмыг худалдан авсан\nТанд баярлалаа", "Програм идэвхижлээ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Идэвхжүүлэх нууц үг буруу байна", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SebPassword_Click(object sender, EventArgs e)
        {
            sebPassword.Text = "";
        }

        /// <summary>
        /// The licence button appears once the text is longer than 30 characters; nothing here
        /// hides it again.
        /// </summary>
        private void SebPassword_TextChanged(object sender, EventArgs e)
        {
            // Нууц үг шивсэн үед
            if (sebPassword.TextLength > 30)
            {
                BtLitsenz.Visible = true;
                BtLitsenz.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes the AppUzTrVB.dbf file under ApplicationData\Microsoft and the AdvanceUser
        /// registry key, then hides the trial choices. File.Delete ignores a missing file, and
        /// DeleteSubKey with false ignores a missing key.
        /// </summary>
        private void Trial_Click(object sender, EventArgs e)
        {
            string mdbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Microsoft", "AppUzTrVB.dbf");
            File.Delete(mdbPath);
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKey("AdvanceUser", false);
            Trial.Visible = false;
            Activat.Visible = false;
            BtCancel.Visible = false;
            MessageBox.Show("Туршилтын хугацаа \n30 хоногоор сунгагдлаа\nПрограмыг унтраагаад дахин асаана уу!", "Хугацаа сунгав", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Fills the password box with MakePassword's result for this machine's ComID, which
        /// BtLitsenz_Click then compares with Newsec.
        /// </summary>
        private void Activat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            sebPassword.Text = Welledor.SoftwareLocker.Encryption.MakePassword(ComID, "316");
            sebPassword.Visible = true;
            BtBurtgel.Visible = false;
            Trial.Visible = false;
            Activat.Visible = false;
            BtCancel.Visible = false;
        }
    }
}
