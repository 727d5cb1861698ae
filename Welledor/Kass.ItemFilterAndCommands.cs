/*
 * Loads item rows from the SQLite database into the DGItem grid through three filters: name text,
 * class pick and a scanned barcode. Each filter clears the other two, so only one applies at a
 * time. Clicking a row shows that item's summed stock quantity with its value and margin, and
 * double-click or Enter passes its ItemID to SearchBaraa. The rest are menu and button handlers:
 * an Excel export of Remainder, the settings and keyboard dialogs, local-service queries, an
 * update check, receipt printing from dataGridView1, password unlocking, and saving a borrower in
 * one transaction. Every query opens its own connection from ForDB.ConnLite and disposes it before
 * the handler continues.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using ClosedXML.Excel;
using Welledor.Class.Data;
using System.Net;
using System.Globalization;
using Newtonsoft.Json.Linq;
using RestSharp;


namespace Welledor
{
    public partial class Kass : Form
    {
        /// <summary>
        /// Runs on every keystroke. Non-blank text reloads the items whose name contains it, and
        /// blank text empties the bound table instead of reloading every item.
        /// </summary>
        private void TxtFilter_TextChanged(object sender, EventArgs e)
        {
            // Setting Text here raises TextChanged again, and that nested call takes the blank
            // branch.
            if (txtFilter.Text == "'")
                txtFilter.Text = "";

            if (!string.IsNullOrWhiteSpace(txtFilter.Text))
            {
                DataTable db = new DataTable();

                using (var conn = new SqliteConnection(Welledor.Class.Data.ForDB.ConnLite))
                using (var cmd = conn.CreateCommand())
                {
                    conn.Open();
                    // The text is bound as a parameter and wrapped in wildcards inside SQL, so
                    // typing "su" matches names containing "su" anywhere. SQLite LIKE ignores case
                    // only for ASCII letters.
                    cmd.CommandText = @"
SELECT *
FROM Baraa
WHERE ItemName LIKE '%' || @txt || '%'
ORDER BY ItemID;";
                    cmd.Parameters.AddWithValue("@txt", txtFilter.Text);

                    using (var r = cmd.ExecuteReader())
                        db.Load(r);
                }

                // Binding a fresh table replaces whatever an earlier filter showed.
                DGItem.DataSource = db;
                // SelectedIndex -1 is ignored by FilterClass_SelectedIndexChanged's early return,
                // so these name results stay.
                FilterClass.SelectedIndex = -1;
                FilterClass.Text = "";
            }
            else
            {
                // Only the rows are removed, so the grid keeps its column headers and shows no
                // rows.
                if (DGItem.DataSource is DataTable db)
                    db.Rows.Clear();
            }

            // The stock panel is hidden because it may describe a row that is no longer listed.
            panUld.Visible = false;
        }

        private void FilterClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a picked class filters; clearing the pick (the name and barcode filters do)
            // leaves their results and typed text alone.
            if (FilterClass.SelectedIndex < 0) return;
            // Clearing the name box runs its handler, which empties the bound table's rows before
            // the class result replaces it.
            txtFilter.Text = "";
            DataTable db = new DataTable();

            using (var conn = new SqliteConnection(Welledor.Class.Data.ForDB.ConnLite))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();

                // The subquery resolves the picked name to one class ID, and LIMIT 1 keeps
                // duplicate names to a single ID. An unknown name gives NULL, and ClassID = NULL
                // matches nothing, so the grid comes back empty.
                cmd.CommandText = @"
SELECT *
FROM Baraa
WHERE ClassID = (
    SELECT ID
    FROM Class
    WHERE ClassName = @cname
    LIMIT 1
);";
                cmd.Parameters.AddWithValue("@cname", FilterClass.Text);

                using (var r = cmd.ExecuteReader())
                    db.Load(r);
            }

            DGItem.DataSource = db;
            panUld.Visible = false;
        }

        /// <summary>
        /// The caller owns the command's connection and must open it before calling; this only runs
        /// the reader and loads it into a new table.
        /// </summary>
        private static DataTable FillTable(SqliteCommand cmd)
        {
            DataTable db = new DataTable();
            using (var r = cmd.ExecuteReader())
                db.Load(r);
            return db;
        }


        private void TxtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The class is negated by its first caret only, so later carets are literal and "^"
            // itself passes. The accepted keys are ASCII letters, digits, + - . space * /,
            // backspace (\b inside a class), CR and LF. Any other key is swallowed by setting
            // Handled.
            var pattern = new System.Text.RegularExpressions.Regex(@"[^A-Z^a-z^0-9^+^\-^.^ ^*^/^\b^\r\n]");

            if (pattern.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
                return;
            }

            // Only Enter starts a lookup; the other accepted keys just type into the box.
            if (e.KeyChar != '\r') return;
            // Handled keeps the Enter keystroke from reaching the text box.
            e.Handled = true;
            if (string.IsNullOrWhiteSpace(TxtBarCode.Text))
            {
                panUld.Visible = false;
                return;
            }

            // Resetting the other filters goes through their handlers: the name box empties the
            // bound rows, and the class reset is ignored by its early return.
            txtFilter.Text = "";
            FilterClass.SelectedIndex = -1;

            DataTable db;

            using (var conn = new SqliteConnection(Welledor.Class.Data.ForDB.ConnLite))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    // A scalar subquery uses only the first matching Barcode row, so a barcode
                    // listed twice resolves to one item. An unknown barcode gives NULL and no
                    // rows.
                    cmd.CommandText = @"
                            SELECT * FROM Baraa
                            WHERE ItemID = (SELECT ItemID FROM Barcode WHERE Barcode = @bc)
                            ORDER BY ItemID;";
                    cmd.Parameters.AddWithValue("@bc", TxtBarCode.Text.Trim());

                    db = FillTable(cmd);
                }
            }

            DGItem.DataSource = db;
            // The box is cleared so the next scan starts empty.
            TxtBarCode.Text = "";

            if (db.Rows.Count == 0)
                MessageBox.Show("Энэ код бүртгэлгүй байна", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            panUld.Visible = false;
        }

        private void DGItem_Click(object sender, EventArgs e)
        {
            // Item ID is read from cell 0 by position, while the double-click and Enter paths read
            // the "ItemID" column by name.
            if (DGItem.CurrentRow == null) return;

            // A null or non-numeric first cell ends the handler and leaves the stock panel as it
            // was.
            if (!long.TryParse(DGItem.CurrentRow.Cells[0].Value?.ToString(), out long itemId))
                return;

            double uldegdelQty = 0;

            using (var conn = new SqliteConnection(Welledor.Class.Data.ForDB.ConnLite))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();

                // FK on for connection
                using (var p = conn.CreateCommand())
                {
                    p.CommandText = "PRAGMA foreign_keys = ON;";
                    p.ExecuteNonQuery();
                }

                // SUM over no rows is NULL, and IFNULL turns that into 0 for items with no
                // ActionItem rows.
                cmd.CommandText = @"SELECT IFNULL(SUM(Qty), 0) FROM ActionItem WHERE ItemID = @id;";
                cmd.Parameters.AddWithValue("@id", itemId);

                var val = cmd.ExecuteScalar();
                if (val != null && val != DBNull.Value)
                {
                    // Invariant culture parsing reads a dot decimal separator whatever the system
                    // locale is. A failed parse leaves the quantity at 0.
                    double.TryParse(val.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out uldegdelQty);
                }
            }

            panUld.Visible = true;
            // "0.###" shows up to three decimals without trailing zeros: 12.5 gives "12.5" and 3
            // gives "3".
            lbUld.Text = uldegdelQty.ToString("0.###", CultureInfo.InvariantCulture);
            lbUldName.Text = DGItem.CurrentRow.Cells[2].Value?.ToString() ?? "";

            // Price and cost come from cells 3 and 10 by position, so reordering the grid columns
            // changes these figures.
            decimal price = ToDec(DGItem.CurrentRow.Cells[3].Value);
            decimal cost = ToDec(DGItem.CurrentRow.Cells[10].Value);

            decimal q = (decimal)uldegdelQty;

            // Value at cost is qty × cost, and the margin is qty × (price − cost). With qty 4,
            // cost 1500 and price 2000, that is 6000 and 2000, shown as "6,000 ₮" and "2,000 ₮".
            // "#,##0" rounds to whole units and groups thousands.
            decimal dun = q * cost;
            decimal ash = q * (price - cost);

            lbAvDun.Text = dun.ToString("#,##0", CultureInfo.InvariantCulture) + " ₮";
            lbAshig.Text = ash.ToString("#,##0", CultureInfo.InvariantCulture) + " ₮";
        }

        private void DGItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DGItem.CurrentRow != null)
            {
                // The search box is emptied before SearchBaraa runs for the double-clicked row's
                // ItemID.
                TxtSearch.Text = "";
                SearchBaraa(DGItem.CurrentRow.Cells["ItemID"].Value.ToString());
            }
        }

        private void DGItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // SuppressKeyPress stops the grid from also acting on Enter, which by default moves
            // the current row down one.
            e.Handled = true;
            e.SuppressKeyPress = true;

            RunSearchFromGridRow();
        }


        private void RunSearchFromGridRow()
        {
            if (DGItem.CurrentRow == null)
                return;

            // A null or DBNull ItemID, or one that does not parse as an int, ends the Enter path
            // without searching.
            object idValue = DGItem.CurrentRow.Cells["ItemID"].Value;
            if (idValue == null || idValue == DBNull.Value)
                return;

            if (!int.TryParse(idValue.ToString(), out int id))
                return;

            TxtSearch.Text = "";

            SearchBaraa(id.ToString());

            // Focus goes back to the grid after the search so keyboard navigation can continue
            // from the same row.
            RestoreGridFocusAndSelection();
        }

        private void RestoreGridFocusAndSelection()
        {
            if (!DGItem.CanFocus)
                return;

            DGItem.Focus();

            // An empty current cell is set to the first row's first cell when rows exist.
            if (DGItem.CurrentCell == null && DGItem.Rows.Count > 0)
                DGItem.CurrentCell = DGItem.Rows[0].Cells[0];

            if (DGItem.CurrentRow != null)
            {
                // Clearing first leaves exactly one highlighted row, the current one.
                DGItem.ClearSelection();
                DGItem.CurrentRow.Selected = true;
            }
        }
        private void BtSendExcel_Click(object sender, EventArgs e)
        {
            // Loads all of Remainder, then asks for a target path; cancelling the dialog ends the
            // handler before any workbook is built.
            DataTable db = new DataTable();

            using (var conn = new SqliteConnection(Welledor.Class.Data.ForDB.ConnLite))
            using (var cmd = new SqliteCommand("SELECT * FROM Remainder;", conn))
            {
                conn.Open();
                using (var r = cmd.ExecuteReader())
                    db.Load(r);
            }

            using (SaveFileDialog sf = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx" })
            {
                if (sf.ShowDialog() != DialogResult.OK) return;

                try
                {
                    using (var wb = new XLWorkbook())
                    {
                        // The amount column is added only when Remainder lacks it, so it sits
                        // after the existing columns.
                        if (!db.Columns.Contains("Үнийн дүн"))
                            db.Columns.Add("Үнийн дүн", typeof(double));

                        var ws = wb.Worksheets.Add("Items");

                        // With headers on, InsertTable writes column names in row 1 and data from
                        // row 2 as an Excel table named "Items".
                        ws.Cell(1, 1).InsertTable(db, "Items", true);
                        // Headers 3 to 6 are overwritten by position, which assumes Remainder puts
                        // name, price and quantity in columns 3, 4 and 5.
                        ws.Cell(1, 3).Value = "Барааны нэр";
                        ws.Cell(1, 4).Value = "Үнэ";
                        ws.Cell(1, 5).Value = "Тоо";
                        ws.Cell(1, 6).Value = "Үнийн дүн";

                        // LastRowUsed is the last data row. With no data it is the header row 1,
                        // and the formula loop does not run.
                        int lastRow = ws.LastRowUsed().RowNumber();
                        for (int r = 2; r <= lastRow; r++)
                        {
                            // Each row's amount is price × quantity as a live formula; row 2 gets
                            // =D2*E2.
                            ws.Cell(r, 6).FormulaA1 = $"=D{r}*E{r}";
                        }

                        ws.Cell(1, 7).Value = "Нийт";
                        // The grand total goes in G2 over every amount cell; data in rows 2–11
                        // gives =SUM(F2:F11).
                        ws.Cell(2, 7).FormulaA1 = $"=SUM(F2:F{lastRow})";
                        ws.Cell(2, 7).Style.NumberFormat.Format = "#,##0";
                        ws.Cell(2, 7).Style.Font.Bold = true;

                        // The first Remainder column is hidden, not removed, so it stays in the
                        // saved table.
                        ws.Column(1).Hide();
                        ws.Columns().AdjustToContents();
                        // Freezing row 1 keeps the headers visible while scrolling.
                        ws.SheetView.FreezeRows(1);
                        wb.SaveAs(sf.FileName);
                    }

                    MessageBox.Show("Барааны үлдэгдэлийг Excel пайлд бэлдлээ", "Мэдээлэл",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Any exception while building or saving is shown as a message, and no success
                    // notice appears.
                    MessageBox.Show(ex.Message, "Алдаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
   
        private void Tohirgoo_Click(object sender, EventArgs e)
        {
            Tohirgoo f11 = new Tohirgoo();

            // Both callbacks are attached before ShowDialog, so values saved inside the dialog
            // update this form's fields while it is still open.
            f11.OnSaved += (shineUtsag) =>
            {
                Bill_Name = shineUtsag;
            };
            f11.OnUserBurtgelSaved += (compReg, districtCode, vat, cityTax) =>
            {
                label4.Text = compReg;
                BAID = districtCode;
                Bnot = vat;
                NXAT = cityTax;
            };

            // The current bill name is prefilled so the dialog starts from the existing value.
            f11.txtName.Text = Bill_Name;
            f11.ShowDialog();
        }

        private void BtHelp_Click(object sender, EventArgs e)
        {
            Help ms = new Help();
            ms.ShowDialog();
        }

        private void MОНГар_Click(object sender, EventArgs e)
        {
            // One keyboard instance is reused and recreated only after it has been closed and
            // disposed.
            if (_monK == null || _monK.IsDisposed)
                _monK = new MonKeyboard();

            Control target = this.ActiveControl;
            // ActiveControl can be a nested container, so the loop descends to the innermost
            // focused control.
            while (target is ContainerControl cc && cc.ActiveControl != null)
                target = cc.ActiveControl;

            // Only text boxes and combo boxes are bound; for any other focus, the keyboard is
            // shown without rebinding.
            if (target is TextBoxBase || target is ComboBox)
                _monK.Bind(target);

            _monK.Show();
            _monK.BringToFront();
        }

        /// <summary>
        /// Walks the whole control tree recursively and hooks Input_Enter on every text box and
        /// combo box.
        /// </summary>
        private void BindKeyboardToAllInputs(Control root)
        {
            foreach (Control c in root.Controls)
            {
                if (c.HasChildren)
                    BindKeyboardToAllInputs(c);

                if (c is TextBoxBase || c is ComboBox)
                {
                    // Removing before adding keeps exactly one subscription even if this runs more
                    // than once.
                    c.Enter -= Input_Enter; 
                    c.Enter += Input_Enter;
                }
            }
        }

        private void Input_Enter(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // Every hooked input reaches this handler, but only those whose Tag is "kb" bring up
            // the keyboard.
            if (c.Tag?.ToString() != "kb") return;

            if (_monK == null || _monK.IsDisposed)
                _monK = new MonKeyboard();

            _monK.Bind(c); 

            // Show is called only while hidden; BringToFront runs on every entry so the keyboard
            // stays on top.
            if (!_monK.Visible) _monK.Show();
            _monK.BringToFront();
        }
        private void БаримтИлгээхToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendBarimt();
        }

        private void МэдээлэлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown only when LHchek is false; all values are fields already held by the form.
            if (LHchek == false)
                MessageBox.Show("Operator: _  " + OpName + "\n Company: _  " + OrganName + "\n Tin: _  " + InfoTin
                                + "\n PosId: _  " + PosId + "\n PosNo: _  " + PosNo + "\n Lotteries: _  " + Lotteries +
                                "\n Vers: _  " + Vers + "\n SendDate: _  " + SendDate + "\n WorkDir: _  " + WorkDir, "POS server Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void UpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using var client = new WebClient();
            DialogResult result;

            try
            {
                // The downloaded text counts as current when it contains the version label text
                // anywhere.
                var versionInfo = client.DownloadString(Welledor.Properties.Settings.Default.UpdateUrl);
                if (!versionInfo.Contains(lblVersion.Text))
                {
                    // On Yes, Update.exe is started from the application folder and this form
                    // closes; on No, nothing changes.
                    result = MessageBox.Show("Үүнийг зөвшөөрөх бол Yes \n Түр татгалзах бол No дарна уу", "Програмд шинэчлэл хийгдэх гэж байна", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\Update.exe");
                        this.Close();
                    }

                }
                if (versionInfo.Contains(lblVersion.Text))
                {
                    MessageBox.Show("Шинэчилсэн хувилбар гараагүй байна");
                }
            }
            catch (Exception ex)
            {
                // Download or process-start errors are caught and shown here.
                MessageBox.Show("Шинэчлэл хийх боломжгүй байна:\n" + ex.Message, "Алдаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Bankinfo_Click(object sender, EventArgs e)
        {
            // Only runs when LHchek is false; it asks the local service for bank accounts
            // registered to InfoTin.
            if (LHchek == false)
            {
                var client1 = new RestClient("http://localhost:7080/rest/bankAccounts?tin=" + InfoTin) { };
                var request = new RestRequest();
                request.AddHeader("Accept", "application/json");
                var BankJson = client1.Execute(request);

                if (!BankJson.IsSuccessful)
                {
                    MessageBox.Show("Е-Баримт серверт холбогдох боломжгүй байна:\n" + BankJson.ErrorMessage, "Алдаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (BankJson.Content != "null\n")
                {
                    // A body of exactly "null" plus newline means no accounts and takes the else
                    // branch. Any other body is parsed as an array, and each account gets its own
                    // message box.
                    var json = JArray.Parse(BankJson.Content);
                    foreach (var item in json)
                    {
                        JObject strjson = (JObject)item;
                        var accountNo = (string)strjson["bankAccountNo"];
                        var accountName = (string)strjson["bankAccountName"];
                        var bankName = (string)strjson["bankName"];
                        MessageBox.Show(" Банк нэр :  " + bankName + " \n\n Данс :_  " + accountNo + "  \n\n " + accountName, "Компаны данс", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Данс бүртгэгдээгүй байна", "Компаны данс", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        private void TolonPrint_Click(object sender, EventArgs e)
        {
            // The dialog gets copies of the form's current bill name, mode flag, TIN and tax
            // fields before it opens modally.
            Bill_Data t = new Bill_Data();
            t.Bill_Name = Bill_Name;
            t.LokHchek = LHchek;
            t.MyTin = InfoTin;
            t.BAID = BAID; 
            t.Bnot = Bnot; 
            t.NXAT = NXAT; 
            t.ShowDialog();
        }
  
        private void БаримтХэвлэх_Click(object sender, EventArgs e)
        {
            // Printing starts only when dataGridView1 has rows.
            if (dataGridView1.RowCount > 0)
            {
                PrintDialog printDialog = new PrintDialog();
                PrintDocument printDocument = new PrintDocument();
                printDialog.Document = printDocument;
                printDocument.PrintPage += PrintDocument_PrintPage;
                this.DialogResult = DialogResult.OK;
                // Print raises PrintPage once. HasMorePages is never set, so every row is drawn on
                // a single page.
                printDocument.Print();

            }
        }
        /// <summary>
        /// Draws a narrow receipt in the page's default units, hundredths of an inch. Title and
        /// date come first, then a boxed header at y 75–95, one line per grid row, a thick rule,
        /// the total and a closing line.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Font font = new Font("Courier New", 7, FontStyle.Bold);
            Font headFont = new Font("Courier New", 8, FontStyle.Bold);

            float fontHeight = font.GetHeight();
            int startX = 0;
            int startY = 0;
            // Offset is the y of the next line, starting at 100 just below the header box (75 + 20
            // = 95).
            int Offset = 100;
            graphics.DrawString(Bill_Name, new Font("Courier New", 11, FontStyle.Bold),
            new SolidBrush(Color.Black), startX + 30, startY);

            Pen blackPen = new Pen(Color.Black, 2);
            Rectangle rect = new Rectangle(-1, 75, 191, 20);
            graphics.DrawRectangle(blackPen, rect);
            string currentDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            graphics.DrawString(currentDate, headFont, new SolidBrush(Color.Black),
            startX, startY + 30);

            // PadLeft leaves strings already at the width unchanged, so only the short headers
            // gain spaces: "Тоо" becomes " Тоо".
            string itemNameString = "Барааны нэр".PadLeft(6);
            string qtyHeader = "Тоо".PadLeft(4);
            string itemPriceString = "Үнэ".PadLeft(6);

            string sumHeader = "Дүн".PadLeft(5);
            string headerLine = itemNameString + itemPriceString + qtyHeader + sumHeader;

            graphics.DrawString(headerLine, headFont, new SolidBrush(Color.Black), startX, startY + 80);
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Names are padded to 16 and then cut to 14, so every name takes exactly 14
                // characters. Longer names are truncated.
                string itemName = row.Cells[2].Value.ToString().PadRight(16).Substring(0, 14);
                string itemQty = row.Cells[4].Value.ToString().PadLeft(4);
                // The price goes through double to int, and Convert.ToInt32 rounds to nearest with
                // ties to even: 1250.5 prints as 1250.
                string itemPrice = Convert.ToInt32(Convert.ToDouble(row.Cells[3].Value)).ToString().PadLeft(6);
                string ItemSum = Convert.ToInt32(row.Cells[6].Value).ToString().PadLeft(7);
                string itemLine = itemName + itemPrice + itemQty + ItemSum;
                
                graphics.DrawString(itemLine, font, new SolidBrush(Color.Black), startX, startY + Offset);
                // Each row moves the cursor down by the font height plus 5 units.
                Offset = Offset + (int)fontHeight + 5;
            }

            Offset = Offset + 10;

            Pen blackSolid = new Pen(Color.Black, 5);
            graphics.DrawLine(blackSolid, 0, startY + Offset, 189, startY + Offset);

            Offset = Offset + (int)fontHeight + 3;
            // The label is longer than 7 characters, so PadRight leaves it unchanged.
            string totalLabel = "Төлөх дүн:".PadRight(7);
            string itemSumPrice = txtSum.Text.PadRight(9);
            string itemSumLine = totalLabel + itemSumPrice;
            graphics.DrawString(itemSumLine, font, new SolidBrush(Color.Black), startX, startY + Offset);

            Offset = Offset + (int)fontHeight + 15;
            graphics.DrawString("Үйлчлүүлсэнд баярлалаа", font, new SolidBrush(Color.Black), startX + 10, startY + Offset);
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opening the panel shows the LH label only when LHchek is true, and closing hides
            // both.
            if (panelVersion.Visible == false)
            {
                panelVersion.Visible = true;

                if (LHchek == true)
                {
                    lbLHinfo.Visible = true;
                }
            }
            else
            {
                panelVersion.Visible = false;
                lbLHinfo.Visible = false;
            }
        }
        
        private void ListenzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ac switches the next Enter in SecuretPass to the activation check instead of the
            // admin password check.
            Ac = true;
            SecuretPass.Visible = true;
            SecuretPass.Focus();
        }

        private void SecuretPass_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // With Ac false, a match with ErhiinPass reveals the admin controls and makes
                // price column 3 editable; a mismatch warns.
                if (Ac == false)
                {
                    if (SecuretPass.Text == ErhiinPass)
                    {
                        btSendExcel.Enabled = true;
                        panAshig.Visible = true;
                        BtZeel.Visible = true;
                        btStfilter.Enabled = true;
                        txtBorlSum.Visible = true;
                        btEdit.Visible = true;
                        BarCodeDel.Visible = true;
                        DelItem.Visible = true;

                        dataGridView1.Columns[3].ReadOnly = false;
                    }
                    else
                    {
                        MessageBox.Show("Нууц үг буруу байна.", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if(SecuretPass.Text=="ACTIVATION_PASSWORD_PLACEHOLDER")
                {
                    // A match here reveals the trial and activation controls; a wrong entry gives
                    // no message.
                    Trial.Visible = true;
                    Activat.Visible = true;
                    BtCancel.Visible = true;
                }

                // The box is hidden and cleared after every Enter, matched or not.
                SecuretPass.Visible = false;
                lbPass.Visible = false;
                SecuretPass.Text = "";
            }
        }
        private void TxtAphone_TextChanged(object sender, EventArgs e)
        {
            // Exactly 8 characters triggers AddPhone automatically, enables saving and disables
            // phone deletion.
            if (TxtAphone.TextLength == 8)
            {
                AddPhone();
                BtAsave.Enabled = true;
                // SendKeys TAB moves focus to the next control in tab order.
                SendKeys.Send("{TAB}");
                BtDelPhone.Enabled = false;
            }
        }
        private void BtAsave_Click(object sender, EventArgs e)
        {
            // Name, address and at least one phone are required before anything is written.
            if (ListBoxA.Items == null || string.IsNullOrWhiteSpace(txtAname.Text) || string.IsNullOrWhiteSpace(txtAhayag.Text))
            {
                MessageBox.Show(" * Нэр _ \n * Хаяг _ \n * Утасны дугаар _ \n    \n заавал бүртгэх ёстой", "Бүртгэл дутуу байна !!!"); 
                return;
            }

            if (ListBoxA.Items.Count == 0)
            {
                MessageBox.Show(" * Утасны дугаар _ \n    \n заавал бүртгэх ёстой", "Бүртгэл дутуу байна !!!"); 
                return;
            }
            // Insert or update, and the phone list, commit together in one transaction or not at
            // all.
            using (var conn = new SqliteConnection(Welledor.Class.Data.ForDB.ConnLite))
            {
                conn.Open();

                using (var tx = conn.BeginTransaction())
                {
                    // ---------- INSERT (new) ----------
                    if (!BorrowerLoaded) 
                    {
                        // A borrower not loaded for editing is inserted as a new record.
                        long newId;

                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = tx;
                            // The SELECT in the same command returns the rowid just created, read
                            // as long because SQLite integers come back as Int64.
                            cmd.CommandText = @"
INSERT INTO Borrower(Register, BorrowerName, Profession, Address, Zereglel, Ognoo)
VALUES(@reg, @name, @pro, @addr, @zer, @og);
SELECT last_insert_rowid();
";
                            cmd.Parameters.AddWithValue("@reg", (TxtAreg.Text ?? "").Trim());
                            cmd.Parameters.AddWithValue("@name", (txtAname.Text ?? "").Trim());
                            cmd.Parameters.AddWithValue("@pro", (txtAajil.Text ?? "").Trim());
                            cmd.Parameters.AddWithValue("@addr", (txtAhayag.Text ?? "").Trim());
                            cmd.Parameters.AddWithValue("@zer", (rbn ?? "").Trim());
                            // The date is set only here; the update path leaves Ognoo as it was.
                            cmd.Parameters.AddWithValue("@og", DateTime.Now.ToString("yyyy-MM-dd"));

                            newId = (long)cmd.ExecuteScalar(); // BorrowerID
                        }

                        txtAID.Text = newId.ToString();

                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = tx;
                            cmd.CommandText = @"
INSERT INTO BorrowerPhone(BorrowerID, BorrowerPhone)
VALUES(@id, @ph);
";
                            // Parameters are created once and reassigned per number, so the
                            // command runs once for each non-blank list entry.
                            var pId = cmd.Parameters.Add("@id", SqliteType.Integer);
                            var pPh = cmd.Parameters.Add("@ph", SqliteType.Text);

                            foreach (var item in ListBoxA.Items)
                            {
                                var ph = (item?.ToString() ?? "").Trim();
                                if (ph == "") continue;

                                pId.Value = newId;
                                pPh.Value = ph;
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    // ---------- UPDATE (modify existing) ----------
                    else
                    {
                        long id;
                        // Editing needs a positive numeric ID in txtAID.
                        if (!long.TryParse(txtAID.Text, out id) || id <= 0)
                        {
                            MessageBox.Show("BorrowerID буруу байна. Дахин сонгоод үзнэ үү.");
                            // The open transaction is rolled back before leaving, so nothing is
                            // written.
                            tx.Rollback();
                            return;
                        }

                        // Answering No rolls back, and the record stays unchanged.
                        if (MessageBox.Show("Өөрчилсөн бүх бичлэг засагдах тул сайн шалгаарай. /Хадгалах бол YES /", "Анхааруулга",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            tx.Rollback();
                            return;
                        }

                        // 1) Update main Borrower
                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = tx;
                            cmd.CommandText = @"
UPDATE Borrower
SET Register = @reg,
    BorrowerName = @name,
    Profession = @pro,
    Address = @addr,
    Zereglel = @zer
WHERE BorrowerID = @id;
";
                            cmd.Parameters.AddWithValue("@reg", (TxtAreg.Text ?? "").Trim());
                            cmd.Parameters.AddWithValue("@name", (txtAname.Text ?? "").Trim());
                            cmd.Parameters.AddWithValue("@pro", (txtAajil.Text ?? "").Trim());
                            cmd.Parameters.AddWithValue("@addr", (txtAhayag.Text ?? "").Trim());
                            cmd.Parameters.AddWithValue("@zer", (rbn ?? "").Trim());
                            cmd.Parameters.AddWithValue("@id", id);

                            cmd.ExecuteNonQuery();
                        }

                      
                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = tx;
                            // Phones are replaced wholesale: all old rows are deleted and the
                            // current list is reinserted, so numbers removed from the list
                            // disappear.
                            cmd.CommandText = @"DELETE FROM BorrowerPhone WHERE BorrowerID = @id;";
                            cmd.Parameters.AddWithValue("@id", id);
                            cmd.ExecuteNonQuery();
                        }


                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = tx;
                            cmd.CommandText = @"
INSERT INTO BorrowerPhone(BorrowerID, BorrowerPhone)
VALUES(@id, @ph);
";
                            var pId = cmd.Parameters.Add("@id", SqliteType.Integer);
                            var pPh = cmd.Parameters.Add("@ph", SqliteType.Text);

                            foreach (var item in ListBoxA.Items)
                            {
                                var ph = (item?.ToString() ?? "").Trim();
                                if (ph == "") continue;

                                pId.Value = id;
                                pPh.Value = ph;
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }

                    // Commit is reached only after every statement succeeds. An exception skips
                    // it, and disposing the uncommitted transaction rolls it back.
                    tx.Commit();
                }
            }

            // Only the radio buttons inside groupBox1 are cleared, and NewClear runs after them.
            foreach (Control c in groupBox1.Controls)
            {
                if (c is RadioButton rb) rb.Checked = false;
            }

            NewClear();
            MessageBox.Show("Харилцагчийн бүртгэл хадгалагдлаа");
            ((Button)sender).Enabled = false;
            // The registration panel is hidden once the save has completed.
            panel13.Visible = false;
        }
    }
}
