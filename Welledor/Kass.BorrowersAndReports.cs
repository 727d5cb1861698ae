/*
 * Runs the borrower ledger, sales review and monthly statistics tabs of the main form, opening a
 * new SQLite connection for each operation. A borrower is found by phone or register, and its
 * fields and phones are loaded. Its Loanfacts entries appear in DGVAvlaga, where new amounts are
 * added and check boxes mark entries as paid. The sales tab lists one day's Sales, shows the items
 * of a clicked sale and totals a single barcode's sales over a time span. Shared fields such as
 * FillingRegister, SearchByRegister, BorrowerLoaded and rbn link these handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Net.Http;
using Welledor.Class.Data;
using System.Data.SqlClient;
using RestSharp;
using Microsoft.Data.Sqlite;


namespace Welledor
{
    public partial class Kass : Form
    {
        /// <summary>
        /// Adds the typed phone to ListBoxA only after three checks: it is not empty, it is not
        /// already in the list (compared trimmed), and it is not stored in BorrowerPhone. Any
        /// failed check shows a message and returns. Nothing is written to the database here.
        /// </summary>
        private void AddPhone()
        {
            string ph = (TxtAphone.Text ?? "").Trim();

            // 0) хоосон эсэх
            if (ph == "")
            {
                MessageBox.Show("Утасны дугаар бичнэ үү");
                TxtAphone.Focus();
                return;
            }
            // 1) Xам листэд давхцсан эсэх
            foreach (var it in ListBoxA.Items)
            {
                if (ph == (it?.ToString() ?? "").Trim())
                {
                    MessageBox.Show("Энэ дугаар сая бүртгэгдсэн давхцаж байна");
                    TxtAphone.Clear();
                    TxtAphone.Focus();
                    return;
                }
            }

            // 2) DB-с давхцсан эсэх
            using (var conn = new SqliteConnection(ForDB.ConnLite))

            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                // Together, SELECT 1 and LIMIT 1 make ExecuteScalar return 1 on a match and null
                // when no row matches.
                cmd.CommandText = "SELECT 1 FROM BorrowerPhone WHERE BorrowerPhone = @ph LIMIT 1;";
                cmd.Parameters.AddWithValue("@ph", ph);

                // Бүрэн таардаг эсэх
                if (cmd.ExecuteScalar() != null)
                {
                    MessageBox.Show("Энэ дугаар бүртгэлтэй байна");
                    TxtAphone.Focus();
                    return;
                }
            }

            // 3) Хоёр шалгалтын аль нь ч фэйл болоогүй бол листэд нэмнэ
            ListBoxA.Items.Add(ph);
            TxtAphone.Clear();
            TxtAphone.Focus();
        }


        private void TxtAreg_TextChanged(object sender, EventArgs e)
        {
            // ASearch raises FillingRegister while it copies a stored register into TxtAreg, so
            // loading an existing borrower does not report that borrower's own register as a
            // duplicate.
            if (FillingRegister) return;

            // 10 оронтой үед л шалгана
            if (TxtAreg.TextLength != 10) return;

            string rg = (TxtAreg.Text ?? "").Trim();

            // DBд давхцсан эсэх шалгах
            using (var conn = new SqliteConnection(ForDB.ConnLite))

            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = "SELECT 1 FROM Borrower WHERE Register = @r LIMIT 1;";
                cmd.Parameters.AddWithValue("@r", rg);

                if (cmd.ExecuteScalar() != null)
                {
                    MessageBox.Show("Энэ регистер бүртгэлтэй байна");
                    // Clearing the box fires this handler again with length zero, and that call
                    // returns at once.
                    TxtAreg.Clear();
                    TxtAreg.Focus();
                    return;
                }
            }

            // A register that is not yet stored reveals BtNew and moves focus to the next control
            // in tab order.
            BtNew.Visible = true;

            // 🔹 эцэст нь дараагийн талбар руу шууд шилжүүлнэ
            this.SelectNextControl(TxtAreg, true, true, true, true);
        }

        private void TxtAsearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The first key typed into an empty box fixes the search mode. A printable non-digit,
            // such as a letter, selects register search; a digit or control key selects phone
            // search. The mode stays until the box is empty again.
            if (TxtAsearch.Text == "")
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                { SearchByRegister = true; }
                else
                { SearchByRegister = false; }
            }

            if (e.KeyChar == (char)Keys.Return && TxtAsearch.Text != "")
            {
                // Only one of the two arguments is filled, so ASearch matches on that field alone.
                if (SearchByRegister == false)
                { ASearch(TxtAsearch.Text, ""); }
                else
                { ASearch("", TxtAsearch.Text); }

                panel13.Visible = true;
            }
        }


        /// <summary>
        /// Loads one borrower by phone (utas) or by register (Regs) into the form fields, then
        /// loads its phones into ListBoxA and its ledger into DGVAvlaga. ListBoxA is cleared first,
        /// so a failed search leaves it empty.
        /// </summary>
        private void ASearch(string utas, string Regs)
        {
            ListBoxA.Items.Clear();

            string ut = (utas ?? "").Trim();
            string rg = (Regs ?? "").Trim();

            using (var conn = new SqliteConnection(ForDB.ConnLite))

            {
                conn.Open();

                long bid = 0;

                // 1) Borrower олох
                using (var cmd1 = conn.CreateCommand())
                {
                    // An empty parameter switches its branch off through the <> '' test. The LEFT
                    // JOIN keeps borrowers who have no phone findable by register, and LIMIT 1
                    // takes the first row when several qualify.
                    cmd1.CommandText =@"
SELECT b.BorrowerID, b.Register, b.BorrowerName, b.Profession, b.Address, b.Zereglel
FROM Borrower b
LEFT JOIN BorrowerPhone p ON p.BorrowerID = b.BorrowerID
WHERE (p.BorrowerPhone = @ph AND @ph <> '')
   OR (b.Register = @reg AND @reg <> '')
LIMIT 1;
";
                    cmd1.Parameters.AddWithValue("@ph", ut);
                    cmd1.Parameters.AddWithValue("@reg", rg);

                    using (var reader = cmd1.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            MessageBox.Show("Энэ дугаар бүртгэлгүй байна");
                            TxtAsearch.Text = "";
                            return;
                        }

                        FillingRegister = true;

                        bid = reader.GetInt64(0);
                        txtAID.Text = bid.ToString();

                        TxtAreg.Text = reader.IsDBNull(1) ? "" : reader.GetString(1);
                        txtAname.Text = reader.IsDBNull(2) ? "" : reader.GetString(2);
                        txtAajil.Text = reader.IsDBNull(3) ? "" : reader.GetString(3);
                        txtAhayag.Text = reader.IsDBNull(4) ? "" : reader.GetString(4);
                        // rbn holds the category text; below it checks the radio button whose Text
                        // equals it, and an empty value leaves all of them unchecked.
                        rbn = reader.IsDBNull(5) ? "" : reader.GetString(5);

                        FillingRegister = false;
                    }
                }

                // RadioButton тохируулах
                foreach (var ctl in groupBox1.Controls)
                {
                    if (ctl is RadioButton rb)
                        rb.Checked = (rb.Text == rbn);
                }


                // 2) утаснуудаа уншиж ListBox-оо дүүргэх
                using (var cmd2 = conn.CreateCommand())
                {
                    cmd2.CommandText = @"SELECT BorrowerPhone FROM BorrowerPhone WHERE BorrowerID = @id;";
                    // bid is the ID read above, so only this borrower's phones are listed.
                    cmd2.Parameters.AddWithValue("@id", bid);

                    using (var r2 = cmd2.ExecuteReader())
                    {
                        while (r2.Read())
                        {
                            ListBoxA.Items.Add(r2["BorrowerPhone"]?.ToString() ?? "");
                        }
                    }
                }
            }

            // UI
            BtAsave.Enabled = true;
            // Marks that the form now holds a stored borrower; NewClear resets it.
            BorrowerLoaded = true;
            BtDelPhone.Enabled = false;
            panlATootsoo.Visible = true;
            BtNew.Visible = true;
            TxtAsearch.Text = "";
            // txtAID now holds the ID, which DGVRefresh reads to load this borrower's ledger.
            DGVRefresh();
        }

        /// <summary>
        /// Rebinds DGVAvlaga to the borrower's Loanfacts rows, newest WorkDate first and highest ID
        /// first within a date, then recalculates the sum. A missing, non-numeric or non-positive
        /// ID unbinds the grid, so ASum shows zero.
        /// </summary>
        private void DGVRefresh()
        {
            if (!long.TryParse(txtAID.Text, out long id) || id <= 0)
            {
                DGVAvlaga.DataSource = null;
                ASum();
                return;
            }

            string sql = @"
SELECT ID, BorrowerID, WorkDate, Total,
       IFNULL(Tolov,0) AS Tolov,
       UpdateDate
FROM Loanfacts
WHERE BorrowerID = @id
";

            // With CheckTolov cleared, only unpaid rows (Tolov 0) are listed; when it is checked,
            // paid rows appear too.
            if (!CheckTolov.Checked)
                sql += " AND Tolov = 0";

            sql += " ORDER BY WorkDate DESC, ID DESC;";

            DataTable dt = new DataTable();
            using (var conn = new SqliteConnection(ForDB.ConnLite))

            using (var cmd = new SqliteCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@id", id);
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
            }

            // The check box cells draw a bool (SQLite gives Tolov as a number)
            var shown = dt.Clone();
            // The type can still be changed because the clone has no rows yet; ImportRow then
            // stores each 0 or 1 into this bool column.
            shown.Columns["Tolov"].DataType = typeof(bool);
            foreach (DataRow r in dt.Rows) shown.ImportRow(r);

            // With AutoGenerateColumns off, the grid keeps its own columns and does not add one
            // for every query field.
            DGVAvlaga.AutoGenerateColumns = false;
            DGVAvlaga.DataSource = shown;

            ASum();
        }


        private void BtNew_Click(object sender, EventArgs e)
        {
            NewClear();
            TxtAreg.Focus();
        }

        /// <summary>
        /// Resets the borrower area to an empty state for a new entry. It clears the radio buttons,
        /// rbn, the text fields, the phone list and the ledger rows, hides the ledger panel and
        /// BtNew, and returns focus to the search box.
        /// </summary>
        private void NewClear()
        {

            // 1) Radio товч цэвэрлэнэ
            foreach (Control ctl in groupBox1.Controls)
            {
                ((RadioButton)ctl).Checked = false;
            }
            rbn = "";                    // сонгогдсон төрлийг арилгана

            lbASum.Text = "0";

            // An empty txtAID makes DGVRefresh and TxtOrlogo_KeyUp treat the form as holding no
            // borrower.
            txtAID.Text = "";
            TxtAreg.Text = "";
            txtAname.Text = "";
            txtAajil.Text = "";
            TxtAphone.Text = "";
            txtAhayag.Text = "";
            ListBoxA.Items.Clear();
            BtDelPhone.Enabled = false;
            panlATootsoo.Visible = false;
            BtNew.Visible = false;

            BtAsave.Enabled = false;
            BorrowerLoaded = false;
            // DataGridView цэвэрлэх
            if (DGVAvlaga.Rows.Count > 0)
                ((DataTable)DGVAvlaga.DataSource).Rows.Clear();

            TxtAsearch.Focus();
        }

        private void BtDelPhone_Click(object sender, EventArgs e)
        {

            // After a Yes answer, every selected phone is removed from the list. The button is
            // disabled either way until the list is clicked again.
            if (MessageBox.Show("Утасны дугаар устгах гэж байна. Зөв бол / YES / буцах бол / NO / дарна уу", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Walks backwards because each removal shrinks SelectedItems; walking forwards
                // would skip entries.
                for (int i = ListBoxA.SelectedItems.Count - 1; i >= 0; i--)
                {
                    ListBoxA.Items.Remove(ListBoxA.SelectedItems[i]);
                }
            }
            ((Button)sender).Enabled = false;
        }

        private void ListBoxA_MouseClick(object sender, MouseEventArgs e)
        {
                // Any click on the list enables delete, even on empty space; BtDelPhone_Click then
                // removes only the selected entries.
                BtDelPhone.Enabled = true;

        }


        private void RButn_click(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            // Stores the chosen category text in rbn, the same value ASearch reads from Zereglel.
            rbn = b.Text;
        }

        private void CheckBelenMony_CheckedChanged(object sender, EventArgs e)
        {
            // The check box sets the sign of the next ledger entry. Its caption changes to match,
            // and focus returns to the amount box.
            if(CheckBelenMony.Checked == false)
            { CheckBelenMony.Text = "Орлого авах"; }
            else { CheckBelenMony.Text = "Зарлага өгөх"; }
            TxtOrlogo.Focus();
        }

        private void TxtOrlogo_KeyUp(object sender, KeyEventArgs e)
        {
            //  /* Тухайн орлогын насыг аваад 3 оронтойгоор ялгаж харуулна */

            if (!string.IsNullOrWhiteSpace(TxtOrlogo.Text))
            {
                long amount;
                // Reformats the amount with thousands separators on every key release. For
                // example, typing 5 after 1,234 gives 1,2345, which is redisplayed as 12,345. The
                // caret is moved to the end because replacing Text resets it.
                if (long.TryParse(TxtOrlogo.Text.Replace(",", "").Trim(), out amount))
                {
                    TxtOrlogo.Text = amount.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                    TxtOrlogo.SelectionStart = TxtOrlogo.Text.Length;
                }
            }

            // Only Enter stores the amount; for any other key the handler stops after
            // reformatting.
            if (e.KeyData != Keys.Return) return;

            if (string.IsNullOrWhiteSpace(TxtOrlogo.Text))
            {
                MessageBox.Show("* Төлбөрийн дүн оруулна уу", "Бүртгэл дутуу байна !!!");
                return;
            }

            if (!long.TryParse(txtAID.Text, out long bid) || bid <= 0)
            {
                MessageBox.Show("BorrowerID буруу байна");
                return;
            }

            // Commas are stripped again before parsing. Zero or negative input is rejected, so the
            // sign can only come from CheckBelenMony.
            if (!long.TryParse(TxtOrlogo.Text.Replace(",", "").Trim(), out long total) || total <= 0)
            {
                MessageBox.Show("Төлбөрийн дүн буруу байна");
                return;
            }

            // Төлбөл minus болгоно
            if (CheckBelenMony.Checked)
                total = -total;

            using (var conn = new SqliteConnection(ForDB.ConnLite))

            using (var cmd = conn.CreateCommand())
            {
                conn.Open();

                cmd.CommandText = @"
INSERT INTO Loanfacts(BorrowerID, WorkDate, Total, Tolov)
VALUES(@bid, @wd, @total, 0);
";

                cmd.Parameters.AddWithValue("@bid", bid);
                // New entries start unpaid (Tolov 0) and carry today's date as yyyy-MM-dd.
                cmd.Parameters.AddWithValue("@wd", DateTime.Now.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@total", total);

                cmd.ExecuteNonQuery();
            }

            DGVRefresh();
            TxtOrlogo.Clear();
        }

        /// <summary>
        /// Adds up the Total cell of every grid row and colours each row by the paid flag in cell
        /// 4: green when it reads True, dark blue otherwise. For example, Totals of 10000 and -2500
        /// give 7,500 ₮, and an empty grid shows 0 ₮.
        /// </summary>
        private void ASum()
        {
            double total = 0;
            for (int i = 0; i < DGVAvlaga.Rows.Count; i++)
            {
                total = total + Convert.ToDouble(DGVAvlaga.Rows[i].Cells["Total"].Value);

                //  /* Эрэмлээгүй бол цэнхэр ногдуулсан */
                if (Convert.ToString(DGVAvlaga.Rows[i].Cells[4].Value) == "True")
                {
                    DGVAvlaga.Rows[i].DefaultCellStyle.ForeColor = Color.Green;
                }
                else
                {
                    DGVAvlaga.Rows[i].DefaultCellStyle.ForeColor = Color.DarkBlue;
                }
            }

            lbASum.Text = total.ToString();
            lbASum.Text = string.Format("{0:#,###0} ₮", double.Parse(lbASum.Text));
        }

        private void CheckTolov_CheckedChanged(object sender, EventArgs e)
        {
            DGVRefresh();
        }

        private void DGVAvlaga_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // checkbox дарсны дараа commit хийх
            if (DGVAvlaga.IsCurrentCellDirty)
                DGVAvlaga.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DGVAvlaga_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report a row index of -1.
            if (e.RowIndex < 0) return;

            // AID багана байгаа гэж үзье (ID)
            if (DGVAvlaga.Columns[e.ColumnIndex].Name != "Tolov") return;

            var row = DGVAvlaga.Rows[e.RowIndex];
            // The row key comes from the AID cell; a row without a positive ID is not written.
            if (!long.TryParse(row.Cells["AID"].Value?.ToString(), out long aid) || aid <= 0) return;

            // ToBool accepts whatever form the cell value is in, and the result is stored as 1 or
            // 0.
            int val = (ToBool(row.Cells["Tolov"].Value)) ? 1 : 0;

            using (var conn = new SqliteConnection(ForDB.ConnLite))

            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = "UPDATE Loanfacts SET Tolov = @t WHERE ID = @id;";
                cmd.Parameters.AddWithValue("@t", val);
                cmd.Parameters.AddWithValue("@id", aid);
                cmd.ExecuteNonQuery();
            }

            // Дахин уншуулбал filter-ээ баримтлана (the grid finishes its commit first)
            BeginInvoke((Action)DGVRefresh);
        }

        /// <summary>
        /// Converts a cell or database value to bool. Null and DBNull give false, and numbers give
        /// true when non-zero. Text is trimmed and matched without regard to case: for example "
        /// Yes " and "1" give true, while "off" and "abc" give false.
        /// </summary>
        private static bool ToBool(object v)
        {
            if (v == null || v == DBNull.Value) return false;
            if (v is bool b) return b;
            if (v is int i) return i != 0;
            if (v is long l) return l != 0;
            if (v is short s) return s != 0;
            if (v is byte by) return by != 0;
            var str = v.ToString().Trim().ToLowerInvariant();
            if (str == "true" || str == "yes" || str == "on") return true;
            if (str == "false" || str == "no" || str == "off") return false;
            if (long.TryParse(str, out var x)) return x != 0;
            return false;
        }

        private void BtZeel_Click(object sender, EventArgs e)
        {
            Zeel btd = new Zeel();
            // Opens Zeel modally, so this handler waits until that form closes.
            btd.ShowDialog();

        }

        /* Борлуулалт талбар */


        private void DatePicker1_ValueChanged(object sender, EventArgs e)
        {


            // Reloads only when the selected tab's caption matches the sales tab; a date change on
            // any other tab does nothing here.
            if (TabControl1.SelectedTab.Text == "Борлуулалт")
            { Sales(); }

        }

        /// <summary>
        /// Lists the Sales rows for DatePicker1's day in DGTolon and sums their TotalAmounts into
        /// txtBorlSum. Every sale that holds an item of PriceType 3 is shown in dark red. The
        /// method also clears the item labels and item rows left over from an earlier sale or
        /// barcode lookup.
        /// </summary>
        private void Sales() /* Дэлгэцэнд харуулах өгөгдүлүүд */
        {
            // TOLON
            string workDate = DatePicker1.Value.ToString("yyyy-MM-dd");

            // WorkDate is matched as yyyy-MM-dd text.
            DataTable dt = SQLGetDataTableLite(@"
        SELECT SalesID, SalesNo, WorkDate, Time, TotalQty, TotalAmounts, Cash,
               CompTin, UpdateDate, IsPaid, Invoice
        FROM Sales
        WHERE WorkDate = @d
        ORDER BY SalesNo
    ", new SqliteParameter("@d", workDate));

            DGTolon.DataSource = dt;

            // --- ЗЭЭЛЭЭ Гүйлгээ(хадгалагдсан) гэдгийг SalesNo-оор нэг query-р авъя
            DataTable spDt = SQLGetDataTableLite(@"
        SELECT DISTINCT s.SalesNo
        FROM SalesItem si
        JOIN Sales s ON s.SalesID = si.SalesID
        WHERE s.WorkDate = @d
          AND si.PriceType = 3
    ", new SqliteParameter("@d", workDate));

            // A single lookup set of SalesNo values replaces a query per row; null or non-numeric
            // numbers are skipped.
            var specialSalesNos = new HashSet<long>();
            foreach (DataRow r in spDt.Rows)
            {
                if (r[0] != DBNull.Value && long.TryParse(r[0].ToString(), out long no))
                    specialSalesNos.Add(no);
            }

            long tdun = 0;

            // --- ЭНД "Тариф" биш, харин TotalAmounts тооцоолно
            for (int i = 0; i < DGTolon.Rows.Count; i++)
            {
                var row = DGTolon.Rows[i];
                // Skips the blank entry row that the grid may show at the end.
                if (row.IsNewRow) continue;

                long salesNo = 0;
                long.TryParse(row.Cells["SalesNo"].Value?.ToString(), out salesNo);

                // ✅ Энэ Sales-д PriceType=3 байгаа эсэх
                bool hasSpecial = (salesNo != 0 && specialSalesNos.Contains(salesNo));

                // TotalAmounts -> sum
                long ta = 0;
                long.TryParse(row.Cells["TotalAmounts"].Value?.ToString(), out ta);
                // An amount that does not parse counts as 0 in the total.
                tdun += ta;

                if (hasSpecial)
                {
                    row.Cells["TotalAmounts"].Style.ForeColor =Color.DarkRed;
                }
                else
                {
                    row.Cells["TotalAmounts"].Style.ForeColor = DGTolon.DefaultCellStyle.ForeColor;
                }
            }

            label32.Visible = false;
            lbToo.Visible = false;
            lbTdun.Text = "0";
            TxtBBorluulalt.Text = "";
            // The sum is shown with comma separators; for example, 15000 and 2500 give 17,500.
            txtBorlSum.Text = tdun.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);


            //* Зарагдах зарлаган хүүхдийн items-ийг арилгана */

            if (DGVTItems.RowCount > 0)
            {
                
                // Only a DataTable source is emptied; any other source is left untouched.
                DataTable dtt = DGVTItems.DataSource as DataTable;
                if (dtt != null) dtt.Rows.Clear();
            }
        }


        /// <summary>
        /// Runs one parameterised query on a new connection and returns the rows in a DataTable.
        /// DataTable.Load takes the column types from the reader.
        /// </summary>
        private DataTable SQLGetDataTableLite(string sql, params SqliteParameter[] ps)
        {
            var dt = new DataTable();

            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = new SqliteCommand(sql, conn))
            {
                if (ps != null && ps.Length > 0)
                    cmd.Parameters.AddRange(ps);

                conn.Open();

                using (var reader = cmd.ExecuteReader())
                    dt.Load(reader); // ✅ columns + rows хоёуланг авчирна
            }

            return dt;
        }

        /// <summary>
        /// Works like SQLGetDataTableLite, but first turns on foreign key checks for the
        /// connection. Every column is built as object, so each value is kept exactly as the reader
        /// returned it, whatever its type.
        /// </summary>
        private DataTable GetDataTableLiteSafe(string sql, params SqliteParameter[] ps)
        {
            var dt = new DataTable();

            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = new SqliteCommand(sql, conn))
            {
                if (ps != null && ps.Length > 0)
                    cmd.Parameters.AddRange(ps);

                conn.Open();

                using (var pr = conn.CreateCommand())
                {
                    pr.CommandText = "PRAGMA foreign_keys = ON;";
                    pr.ExecuteNonQuery();
                }

                using (var reader = cmd.ExecuteReader())
                {
                    // columns
                    for (int i = 0; i < reader.FieldCount; i++)
                        dt.Columns.Add(reader.GetName(i), typeof(object));

                    // rows
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        dt.Rows.Add(values);
                    }
                }
            }

            return dt;
        }


        private void DGTolon_Click(object sender, EventArgs e)
        {
            // Ignores the click when the grid is empty or has no current row.
            if (DGTolon.RowCount <= 0 || DGTolon.CurrentRow == null) return;

            if (!long.TryParse(DGTolon.CurrentRow.Cells["SalesID"].Value?.ToString(), out long sid)) return;

            // 1) нэг удаа detach
            DGVTItems.DataSource = null;
            
            // The aliases BarCodes, Prices and PriceTypes match the grid column names read below.
            string sql = @"
    SELECT
        si.SalesItemID,
        si.ItemID,
        s.SalesNo,
        si.BarCode AS BarCodes,
        si.ItemName,
        si.Qty,
        si.Price AS Prices,
        si.PriceAmounts,
        si.UpdateDate,
        si.PriceType AS PriceTypes
    FROM SalesItem si
    JOIN Sales s ON s.SalesID = si.SalesID
    WHERE si.SalesID = @sid
    ORDER BY si.SalesItemID;";


            var dt = GetDataTableLiteSafe(sql,
        new SqliteParameter("@sid", sid)
    );

            DGVTItems.AutoGenerateColumns = false;
            DGVTItems.DataSource = dt;

            long tdun = 0;
            for (int i = 0; i < DGVTItems.Rows.Count; i++)
            {
                var row = DGVTItems.Rows[i];
                if (row.IsNewRow) continue;

                // PriceAmounts cells are summed into lbTdun; a value that does not parse counts as
                // 0.
                long.TryParse(row.Cells["PriceAmounts"].Value?.ToString(), out long pa);
                tdun += pa;

               

                // An item line of PriceType 3 gets its price in dark red, the same type that Sales
                // uses to mark a whole sale.
                if(int.TryParse(row.Cells["PriceTypes"].Value?.ToString(), out int pt) && pt == 3)
                {
                    row.Cells["Prices"].Style.ForeColor = Color.DarkRed;
                }
                else
                {
                    row.Cells["Prices"].Style.ForeColor = DGVTItems.DefaultCellStyle.ForeColor;
                }
            }

            lbTdun.Text = tdun.ToString("#,##0");
            // Clears the barcode box and hides the quantity labels, which only SalesItem shows.
            TxtBBorluulalt.Text = "";
            label32.Visible = false;
            lbToo.Visible = false;
        }


        private void TxtBBorluulalt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The character class holds the allowed keys (letters, digits, a few symbols,
            // backspace, CR and LF). A key that matches falls outside that set and is swallowed by
            // setting Handled.
            Regex f = new Regex("[^A-Z^a-z^0-9^+^\\-^.^ ^*^/^\b^\r\n]");
            if (f.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
            else
            {

                if (e.KeyChar == (char)Keys.Return && TxtBBorluulalt.Text != "")
                {
                    // A barcode lookup runs only while the item grid has rows; an empty grid shows
                    // a message instead.
                    if (DGVTItems.Rows.Count > 0)
                    {
                        SalesItem(TxtBBorluulalt.Text);
                    }
                    else
                    {
                        MessageBox.Show("Энэ бараа зарагдаагүй байна");
                    }
                }
            }
        }

        private void DGVTItems_DoubleClick(object sender, EventArgs e)
        {
            if (DGVTItems.CurrentRow == null) return;

            {
                // Copies the double-clicked line's barcode into the search box, so a later change
                // of DateTimePicker1 repeats the same lookup.
                TxtBBorluulalt.Text = DGVTItems.CurrentRow.Cells["BarCodes"].Value.ToString();
                SalesItem(TxtBBorluulalt.Text);
            }
        }

        private void DateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // Reruns the barcode lookup with the new start time when a barcode is already entered.
            if (TxtBBorluulalt.Text != "")
            {
                SalesItem(TxtBBorluulalt.Text);
            }
        }

        /// <summary>
        /// Lists every sold line of the item behind barcode Svalue, from DateTimePicker1 to the end
        /// of DatePicker1's day, then shows the summed quantity and amount.
        /// </summary>
        private void SalesItem(string Svalue)
        {
            long totalAmount = 0, totalQty = 0;

            // Цагаар сонгох интервал: up to the last second of the end day
            DateTime fromDT = DateTime.Parse(DateTimePicker1.Text);
            // Starting from the parsed day at midnight, adding one day and subtracting one second
            // gives 23:59:59 of that same day.
            DateTime toDT = DateTime.Parse(DatePicker1.Text).AddDays(1).AddSeconds(-1);

            // Both bounds are written as yyyy-MM-dd HH:mm:ss text. BETWEEN then compares
            // UpdateDate as text, which follows time order only for values stored in this same
            // layout.
            string fromStr = fromDT.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            string toStr = toDT.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            DataTable dt = new DataTable();
            using (var conn = new SqliteConnection(ForDB.ConnLite))

            using (var cmd = conn.CreateCommand())
            {
                conn.Open();

                using (var f = conn.CreateCommand())
                {
                    f.CommandText = "PRAGMA foreign_keys = ON;";
                    f.ExecuteNonQuery();
                }
                // The subquery maps the barcode to a single ItemID. An unknown barcode yields
                // NULL, which matches no row, so the grid comes back empty.
                cmd.CommandText = @"
SELECT
    si.ItemID,
    s.SalesNo,
    si.BarCode AS BarCodes,
    si.ItemName,
    si.Qty,
    si.Price AS Prices,
    si.PriceAmounts,
    si.UpdateDate,
    si.PriceType AS PriceTypes
FROM SalesItem si
JOIN Sales s ON s.SalesID = si.SalesID
WHERE si.UpdateDate BETWEEN @from AND @to
  AND si.ItemID = (SELECT ItemID FROM Barcode WHERE Barcode = @bc LIMIT 1)
ORDER BY si.UpdateDate;
";

                cmd.Parameters.AddWithValue("@from", fromStr);
                cmd.Parameters.AddWithValue("@to", toStr);
                cmd.Parameters.AddWithValue("@bc", (Svalue ?? "").Trim());

                using (var reader = cmd.ExecuteReader())
                {
                    // 🔹 Columns үүсгэнэ
                    for (int i = 0; i < reader.FieldCount; i++)
                        dt.Columns.Add(reader.GetName(i), typeof(object));

                    // 🔹 Rows нэмнэ
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        dt.Rows.Add(values);
                    }
                }
            }

            DGVTItems.DataSource = null;
            DGVTItems.AutoGenerateColumns = false;
            DGVTItems.DataSource = dt;

            for (int i = 0; i < DGVTItems.Rows.Count; i++)
            {
                var row = DGVTItems.Rows[i];
                if (row.IsNewRow) continue;

                // A quantity or amount cell that does not parse is left out of the totals.
                if (long.TryParse(row.Cells[4].Value?.ToString(), out long q))  // Qty (4)
                    totalQty += q;

                if (long.TryParse(row.Cells[6].Value?.ToString(), out long pa))  // PriceAmounts (6)
                    totalAmount += pa;
            }

            label32.Visible = true;
            lbToo.Visible = true;
            // For example, three lines of 2 pieces each show 6 ш.
            lbToo.Text = totalQty.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture) + " ш";
            lbTdun.Text = totalAmount.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
        }

        /* Тайлангийн хэсэг Statistic */


        private void LbSumView_DoubleClick(object sender, EventArgs e)
    {
        // Double-clicking the label reveals the sales sum box; nothing in this code hides it
        // again.
        txtBorlSum.Visible = true;
    }

        /// <summary>
        /// Loads the Statist rows for the year and month in the up-down boxes into DGVs. It totals
        /// Tolon into lbuToo and Orlogo into lbOllsum. Text that does not parse becomes 0, and the
        /// query uses that value as it is.
        /// </summary>
        private void BtStfilter_Click(object sender, EventArgs e)
        {
            long bsumo = 0;   // Орлого
            long bsumt = 0;   // Төлөлт

            // The chart and its caption are hidden each time the filter runs.
            chart1.Visible = false;
            lbTailbar.Visible = false;

            int year = 0, month = 0;
            int.TryParse(YearUpDown.Text, out year);
            int.TryParse(MonthUpDown.Text, out month);

            DataTable dt = new DataTable();
            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = @"
SELECT WorkDate, Tolon, Orlogo, jil, Sar
FROM Statist
WHERE jil = @y AND Sar = @m
ORDER BY WorkDate;
";
                cmd.Parameters.AddWithValue("@y", year);
                cmd.Parameters.AddWithValue("@m", month);

                using (var r = cmd.ExecuteReader())
                {
                    dt.Load(r);
                }
            }

            DGVs.AutoGenerateColumns = false;
            DGVs.DataSource = dt;

            foreach (DataRow row in dt.Rows)
            {
                // Null or non-numeric cells are left out of both sums.
                if (long.TryParse(row["Tolon"]?.ToString(), out long t1))
                    bsumt += t1;

                if (long.TryParse(row["Orlogo"]?.ToString(), out long t0))
                    bsumo += t0;
            }

            lbuToo.Text = bsumt.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
            lbOllsum.Text = bsumo.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
