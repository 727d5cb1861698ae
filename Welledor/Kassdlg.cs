/*
 * Handles the item-income filter, barcode label preparation and printing, and the trial and
 * activation screens of the Kass form. The grid and button handlers open and close the shared
 * connection `con` around each query. The label list lives in dataGridView5, and the Item.Shoshigo
 * flag marks which items belong to it: ShSearch sets the flag, BtOpen_Click reloads flagged items,
 * and BtDel_Click clears it. The trial count is kept in a semicolon-separated file that
 * MakeHideFile writes and CheckHideFile reads back and rewrites. Activation compares the typed key
 * with Newsec and saves it to Settings.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.Win32;
using Newtonsoft.Json;
using RestSharp;
using SoftwareLocker;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Welledor.Properties;

namespace Welledor
{
    public partial class Kass : Form
    {
        private void BtOFilter_Click(object sender, EventArgs e)
        {
            con.Open();
            try
            {
                // An empty OID filters by date only. Otherwise OID must be numeric, or
                // Convert.ToInt32 throws before the adapter is built; the finally block still
                // closes the connection.
                string z = OID.Text == "" ?
                "SELECT * FROM Income WHERE WorkDate BETWEEN @data1 AND @data2" :
                "SELECT * FROM Income WHERE WorkDate BETWEEN @data1 AND @data2 AND ItemID = '" + Convert.ToInt32(OID.Text) + "'";
                var da = new SqlDataAdapter(z, con);
                // The dates are passed as the pickers' display text, so SQL Server has to convert
                // that text to a date.
                da.SelectCommand.Parameters.AddWithValue("@data1", dateTimeOZ1.Text);
                da.SelectCommand.Parameters.AddWithValue("@data2", dateTimeOZ2.Text);
                var dt = new DataTable();
                da.Fill(dt);
                // The grid is bound to a new DataTable on every click, so the earlier result is
                // replaced, not added to.
                OfilterDGV.DataSource = dt;
            }
            finally { con.Close(); }
        }
        private void BtClear_Click(object sender, EventArgs e)
        {
            ItemCost = "";
            ItemPrice = "";
            OID.Text = ""; OName.Text = ""; txtOUne.Text = ""; TxtOToo.Text = "";

        }

        private void IncomeDGV_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The prompt shows the second selected cell, but the row removed is CurrentRow.
                if (MessageBox.Show(IncomeDGV.SelectedCells[1].Value + "... _гэсэн барааг хасах уу ?", "Борлуулалтаас хасах", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int r = IncomeDGV.CurrentRow.Index;
                    IncomeDGV.Rows.Remove(IncomeDGV.Rows[r]);
                }
                // The total is recalculated whether or not the user confirmed.
                OZSum();
            }
        }

        private void OfilterDGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (OfilterDGV.SelectedCells.Count > 0)
            {
                DataGridViewCell cell = OfilterDGV.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Each tooltip shows the first ten characters of the row's column-5 text. It is
                // set only while the grid has a selection.
                cell.ToolTipText = OfilterDGV.Rows[e.RowIndex].Cells[5].Value.ToString().Substring(0, 10);
            }
        }

        private void TxtShSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                ShSearch(txtShSearch.Text);
                lbBaraanii_Too.Text = dataGridView5.RowCount.ToString();
                // A single row means this was the first scan, so the list is switched to its open
                // state and the next BtOpen click clears it.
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
                    // Warnings come at 36, 72 and 108 rows, which are one to three full pages of
                    // 36 labels. A fourth page gets no warning.
                    if (dataGridView5.RowCount == (36) || dataGridView5.RowCount == 72 || dataGridView5.RowCount == 108)
                    {
                        MessageBox.Show("Хуудас дүүрлээ");
                    }
                    txtShSearch.Text = "";
                }
                if (LabelType == 2)
                {
                    // Same check for the 51-per-page size: 51, 102 and 153 rows.
                    if (dataGridView5.RowCount == (51) || dataGridView5.RowCount == 102 || dataGridView5.RowCount == 153)
                    {
                        MessageBox.Show("Хуудас дүүрлээ");
                    }
                    txtShSearch.Text = "";
                }
            }

        }

        private void ShSearch(string BCode)
        {
            string z = "";
            con.Open();
            try
            {
                // The barcode is resolved to an ItemID through the Barcode table. Each matching
                // item is added with a quantity of 1.
                SqlCommand cmd3 = new SqlCommand("SELECT ItemID, Barcode, ItemName, Price FROM Baraa WHERE ItemID=(SELECT ItemID FROM Barcode WHERE Barcode=@BCode)", con);
                cmd3.Parameters.AddWithValue("@BCode", BCode ?? "");
                SqlDataReader dr = cmd3.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Only the last ItemID read is kept, and that one is flagged below.
                        z = dr["ItemID"].ToString();
                        dataGridView5.Rows.Add(dr["ItemID"], dr["Barcode"], dr["ItemName"], Convert.ToDouble(dr["Price"]), 1);
                    }
                    // The connection is closed first, which also ends the open reader, so that the
                    // UPDATE can run on the same connection.
                    con.Close();
                    // Setting Shoshigo lets BtOpen_Click's `Shoshigo = 1` query list this item
                    // again later.
                    SqlCommand cmoth = new SqlCommand("UPDATE Item SET Shoshigo = 'True' WHERE ItemID = @ItemID", con);
                    cmoth.Parameters.AddWithValue("@ItemID", z);
                    con.Open();
                    cmoth.ExecuteNonQuery();
                    con.Close();
                }
                else { MessageBox.Show("Энэ код бүртгэлгүй байна"); con.Close(); }
            }
            finally { con.Close(); }
            txtShSearch.Focus();
        }

        private void BtPrint_Click(object sender, EventArgs e)
        {
            // Type 3 prints a single barcode from the current row. Every other value, including an
            // unchosen type, sends the whole grid to the sheet printer.
            if (LabelType == 3)
            {
                PrBarCode crs = new PrBarCode
                {
                    BcCode = dataGridView5.CurrentRow.Cells[1].Value.ToString(),
                    BcName = dataGridView5.CurrentRow.Cells[2].Value.ToString(),
                    cr = LabelType
                }; crs.ShowDialog();
            }
            else
            {
                PrShoshgo crs = new PrShoshgo(dataGridView5)
                {
                    cr = LabelType,
                    Delgur = Bill_Name
                }; crs.ShowDialog();
            }
        }

        private void RbBig_CheckedChanged(object sender, EventArgs e)
        {
            label48.Text = "Нэг нүүрэнд 36 ширхэг хэвлэгдэнэ";
            // LabelType drives both the page-full checks in TxtShSearch_KeyPress and the dialog
            // chosen in BtPrint_Click.
            LabelType = 1;

        }
        private void RbSmall_CheckedChanged(object sender, EventArgs e)
        {
            label48.Text = "Нэг нүүрэнд 51 ширхэг хэвлэгдэнэ";
            LabelType = 2;
        }
        private void RbBar_CheckedChanged(object sender, EventArgs e)
        {
            label48.Text = "Бар Код 1282 хэвлэх гэж байна";
            LabelType = 3;
        }

        private void BtOpen_Click(object sender, EventArgs e)
        {
            // The button toggles. When the list is closed it loads the flagged items; when open it
            // clears the grid and returns to the closed state.
            if (!LabelListOpen)
            {
                con.Open();
                // TOP (1) picks one barcode per item, so an item with several barcodes still gives
                // one row.
                SqlCommand cmoth = new SqlCommand("SELECT dbo.Item.ItemID, (SELECT TOP (1) BarCode FROM dbo.BarCode WHERE (ItemID = dbo.Item.ItemID)) BarCode " +
                                                        ", dbo.Item.ItemName, dbo.Item.Price FROM dbo.Item WHERE Shoshigo = 1", con);
                SqlDataReader dr = cmoth.ExecuteReader();
                while (dr.Read())
                {
                    dataGridView5.Rows.Add(dr["ItemID"], dr["Barcode"], dr["ItemName"], Convert.ToDouble(dr["Price"]));
                    // The colour pass over every row is repeated after each added row, so rows
                    // with a value in column 5 turn green.
                    foreach (DataGridViewRow row in dataGridView5.Rows)
                    {
                        if (row.Cells[5].Value != null)
                        { row.DefaultCellStyle.ForeColor = Color.Green; }
                    }
                }
                con.Close();
                // If no item is flagged, the list stays closed and the button text is unchanged.
                if (dataGridView5.RowCount != 0)
                {
                    lbBaraanii_Too.Text = dataGridView5.RowCount.ToString();
                    btOpen.Text = "Буцах";
                    btDel.Visible = true;
                    btPrint.Visible = true;
                    LabelListOpen = true;
                }
            }
            else
            {
                dataGridView5.Rows.Clear();
                btOpen.Text = "Бэлдсэн";
                btDel.Visible = false;
                btPrint.Visible = false;
                lbBaraanii_Too.Text = "0";
                LabelListOpen = false;
            }
        }

        private void BtDel_Click(object sender, EventArgs e)
        {
            // Each row's flag is cleared in its own open–execute–close cycle. A null ItemID is
            // sent as an empty string.
            foreach (DataGridViewRow row in dataGridView5.Rows)
            {
                SqlCommand cmd = new SqlCommand("UPDATE Item SET Shoshigo = 'False' WHERE ItemID = @ItemID", con);
                cmd.Parameters.AddWithValue("@ItemID", row.Cells[0].Value?.ToString() ?? "");
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            dataGridView5.Rows.Clear();
            // btOpen stays disabled until a scan again leaves exactly one row in the grid.
            btOpen.Enabled = false;
            btDel.Visible = false;
            btPrint.Visible = false;
            lbBaraanii_Too.Text = "0";
        }
        private void ActivatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lbPass.Visible = true;
            SecuretPass.Visible = true;
            // The Act flag records that activation entry was started from the menu.
            Act = true;
            SecuretPass.Focus();
        }
        private void Lbzero_DoubleClick(object sender, EventArgs e)
        {
            btRefresh.Visible = false;
            BtActivated.Visible = true;
        }
        private void BtActivated_Click(object sender, EventArgs e)
        {
            BtBurtgel.Visible = false;
            sebPassword.Visible = true;
            BtLitsenz.Visible = true;
            BtLitsenz.Enabled = true;
            // The key is derived from ComID and Code3 and shown in sebPassword, ready for
            // BtLitsenz_Click to compare with Newsec.
            sebPassword.Text = Encryption.MakePassword(ComID, Code3);
            Lbzero.Visible = false;
            btRefresh.Visible = false;
            BtActivated.Visible = false;
        }
        private void MakeHideFile()
        {
            // Record layout: ticks of the write time, remaining days, run count and ComID. For
            // example, "638000000000000000;27;4;ABC" gives index 0 ticks, 1 days, 2 runs and 3
            // ComID.
            string msg = DateTime.Now.Ticks.ToString() + ";";
            msg = msg + _DefDays + ";" + _Runed + ";" + ComID;
            FileReadWrite.WriteFile(_HideFilePath, msg);
        }

        #region*************************************************************************************
        private int DaysToEnd()
        {
            FileInfo file = new FileInfo(_HideFilePath);
            // With no file yet, one is created holding the current _DefDays, and that value is
            // returned unchanged.
            if (file.Exists == false)
            {
                MakeHideFile();
                return _DefDays;
            }

            return CheckHideFile();
        }

        private int CheckHideFile()
        {
            var rfl = FileReadWrite.ReadFile(_HideFilePath);
            // The record needs four fields; fewer makes words[3] throw.
            string[] words = rfl.Split(';');
            // A file written for another ComID leaves the counters untouched, sets KID and returns
            // the current _DefDays.
            if (ComID == words[3])
            {
                long str;
                int CountDays = Convert.ToInt32(words[1]);
                // An exhausted count sets both counters to zero without rewriting the file.
                if (CountDays <= 0)
                {
                    _Runed = 0;
                    _DefDays = 0;
                    return _DefDays;
                }

                DateTime oldData = new DateTime(Convert.ToInt64((words[0])));
                str = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day,
                    oldData.Date, DateTime.Now.Date);
                CountDays = Convert.ToInt32(words[1]);
                _Runed = Convert.ToInt32(words[2]);
                _Runed--;
                // Math.Abs makes a clock set backwards count as elapsed days too.
                str = Math.Abs(str);
                // Days are counted from the last write, and the file is then rewritten with
                // today's ticks. So 30 days stored three days ago gives 27, and the next check
                // subtracts only the days since then.
                _DefDays = CountDays - Convert.ToInt32(str);
                MakeHideFile();
            }
            else
            {
                KID = true;
            }

            return _DefDays;
        }
        #endregion         

        private void BtBurtgel_Click(object sender, EventArgs e)
        {
            subkey = Registry.CurrentUser.OpenSubKey("AdvanceUser");
            // If a user ID is already saved in the registry, registration is skipped and the key
            // entry is shown. Otherwise the registration dialog opens.
            if (subkey != null && subkey.GetValue("ChekValue") != null)
            {
                txtUserID.Text = subkey.GetValue("ChekValue").ToString();
                BtBurtgel.Visible = false;
                sebPassword.Visible = true;
                BtLitsenz.Visible = true;
            }
            else
            {
                Burtgel brt = new Burtgel
                {
                    Usercom = ComID,
                    DayStart = DayToEnd
                };
                brt.ShowDialog();
            }
        }

        private void BtLitsenz_Click(object sender, EventArgs e)
        {
            if (Newsec == sebPassword.Text)
            {
                // The accepted key is saved to Settings, then the panel is hidden and the menu,
                // tabs and search box are enabled.
                Settings.Default.AktivactionKey = sebPassword.Text;
                Settings.Default.Save();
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
            return;
        }

        private void SebPassword_Click(object sender, EventArgs e)
        {
            // Clicking the key box empties it, so any key shown there must be typed again.
            sebPassword.Text = "";
            BtLitsenz.Enabled = true;
        }
        private void BtRefresh_Click(object sender, EventArgs e)
        {
            File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Microsoft\\AppUzTrVB.dbf");
            // DeleteSubKeyTree throws if AdvanceUser does not exist, which skips the lines below.
            // File.Delete does not throw on a missing file.
            Registry.CurrentUser.DeleteSubKeyTree("AdvanceUser");
            btRefresh.Visible = false;
            BtActivated.Visible = false;
            Lbzero.Visible = false;
            // The reset takes effect only after a restart.
            MessageBox.Show("Welledor програмыг хаагаад дахин орно уу.", "Туршилтын хугацаа сунгагдлаа.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
