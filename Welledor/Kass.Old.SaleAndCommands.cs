/*
 * Handles the sale grid of the Kass form and the commands around it: adding items by typed code,
 * by category button or from the item lookup grid, editing quantity and price, removing rows,
 * taking payment, printing a slip, exporting stock to Excel, and opening helper programs and info
 * boxes. Every path that changes dataGridView1 ends by calling Dun, which rebuilds the fields sum,
 * not and nxt and the labels. The payment dialog reads those fields, so they are only current
 * after Dun has run. The fields Ifor and i carry the duplicate-row result from the add and edit
 * paths into Dun, which uses them to decide which row stays selected. Each query opens and closes
 * the shared con itself.
 */
using System;
using System.Windows.Forms;
using WebCam_Capture;
using System.Drawing.Drawing2D;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZXing;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;

namespace Welledor
{
    public partial class Kass : Form
    {
        /// <summary>
        /// Looks up BID in Baraa. For each matching row it either adds a new sale line with
        /// quantity "1" or adds one to the existing line for that ItemID. An unknown code shows a
        /// warning instead.
        /// </summary>
        void Search(String BID)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM Baraa WHERE ItemID = @ItemID", con);
            cmd.Parameters.AddWithValue("@ItemID", BID ?? "");
            con.Open();
            // The reader stays open while Dun runs inside the loop. Dun does not touch con, so
            // this works.
            SqlDataReader myreder = cmd.ExecuteReader();
            if (myreder.HasRows)
            {
                while (myreder.Read())
                {
                    Ifor = false;
                    // Scans every grid row. If the item is found, its row index is stored in i and
                    // Ifor is set, and both are later read by Dun to keep that row selected.
                    foreach (DataGridViewRow dr in dataGridView1.Rows)
                    {
                        if (dr.Cells["ID"].Value.ToString() == myreder["ItemID"].ToString())
                        {
                            Ifor = true;
                            i = dr.Index;
                        }
                    }
                    if (Ifor == false)
                    {
                        // New line columns in order: ItemID, the scanned text, name, unit price,
                        // quantity "1", 0, amount equal to the price, unit, 0, ENXAT, the marker
                        // "1" and BarCodeType.
                        dataGridView1.Rows.Add(myreder["ItemID"], TxtSearch.Text, myreder["ItemName"], Convert.ToDouble(myreder["Price"]),
                        "1", Convert.ToDouble(0), Convert.ToDouble(myreder["Price"]), myreder["Unit"], Convert.ToDouble(0), myreder["ENXAT"],
                        "1", BarCodeType);
                    }
                    else
                    {
                        // Qty is stored as text. For example, Qty "2" with Une 1500 becomes Qty
                        // "3" and Amount 4500.
                        dataGridView1.Rows[i].Cells["Qty"].Value = (Convert.ToDouble(dataGridView1.Rows[i].Cells["Qty"].Value) + 1).ToString();
                        dataGridView1.Rows[i].Cells["Amount"].Value = Convert.ToDouble(dataGridView1.Rows[i].Cells["Qty"].Value) *
                            Convert.ToDouble(dataGridView1.Rows[i].Cells["Une"].Value);
                    }
                    // Clearing the box lets the next scan start from empty.
                    TxtSearch.Text = "";
                    Dun();
                }
            }
            else
            {
                // timer2 is started at 500 ms before the modal warning, and the box is emptied
                // afterwards.
                timer2.Interval = 500;
                timer2.Enabled = true;
                MessageBox.Show("Энэ код бүртгэлгүй байна", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TxtSearch.Text = "";
            }
            con.Close();
        }
        /// <summary>
        /// Recomputes the VAT and NXATdun cells of every row and totals Amount, VAT and NXATdun
        /// into sum, not and nxt. The totals are what the payment dialog receives.
        /// </summary>
        public void Dun() //Бараануудын дүнг татах функц
        {
            not = 0;
            nxt = 0;
            sum = 0;
                       
            foreach (DataGridViewRow dg in dataGridView1.Rows)
            {
                // When Bnot is set, VAT is taken out of the tax-inclusive unit price. Rows with
                // ENXAT "True" (while NXAT is on) divide by 1.12 and split into 10% and 2% parts.
                // Other rows divide by 1.1.
                if (Bnot)
                {
                    if (dataGridView1.Rows[dg.Index].Cells["ENXAT"].Value.ToString() == "True" && NXAT)
                    {
                        // Example: Une 1120 and Qty 2 give a base of 1000, so VAT is 2 × 100 = 200
                        // and NXATdun is 2 × 20 = 40.
                        double not = Math.Round((Convert.ToDouble(dataGridView1.Rows[dg.Index].Cells["Une"].Value) / 1.12), 6);
                        dataGridView1.Rows[dg.Index].Cells["VAT"].Value = Convert.ToDouble(dataGridView1.Rows[dg.Index].Cells["Qty"].Value) * ((not) * 0.1);
                        dataGridView1.Rows[dg.Index].Cells["NXATdun"].Value = Convert.ToDouble(dataGridView1.Rows[dg.Index].Cells["Qty"].Value) * ((not) * 0.02);
                    }
                    else
                    {
                        // Example: Une 1100 and Qty 2 give a base of 1000, so VAT is 200.
                        dataGridView1.Rows[dg.Index].Cells["VAT"].Value =
                            Convert.ToDouble(dataGridView1.Rows[dg.Index].Cells["Qty"].Value) * ((Math.Round((Convert.ToDouble(dataGridView1.Rows[dg.Index].Cells["Une"].Value) / 1.1), 6)) * 0.1);

                    }
                }
                else
                {
                    // Without Bnot, VAT is left as it stands. NXATdun is 2% of the full price
                    // times quantity, for example 2 × 1120 × 0.02 = 44.8.
                    if (dataGridView1.Rows[dg.Index].Cells["ENXAT"].Value.ToString() == "True" && NXAT)
                    {
                        dataGridView1.Rows[dg.Index].Cells["NXATdun"].Value =
                            Convert.ToDouble(dataGridView1.Rows[dg.Index].Cells["Qty"].Value) * ((Convert.ToDouble(dataGridView1.Rows[dg.Index].Cells["Une"].Value)) * 0.02);
                    }
                }
                // The totals read the Amount, VAT and NXATdun cells as they are now. A row whose
                // VAT was never set adds 0, because new lines start with 0 there.
                sum = sum + Convert.ToDouble(dataGridView1.Rows[dg.Index].Cells["Amount"].Value);
                not = not + Convert.ToDouble(dataGridView1.Rows[dg.Index].Cells["VAT"].Value);
                nxt = nxt + Convert.ToDouble(dataGridView1.Rows[dg.Index].Cells["NXATdun"].Value);

                // When Ifor is false, each row is selected in turn, so the last row ends up
                // current. This is where a newly added line lands. Otherwise row i, the line just
                // changed, is kept current.
                if (Ifor == false)
                {
                    try
                    {
                        dataGridView1.Rows[dg.Index].Selected = true;
                        dataGridView1.CurrentCell = dataGridView1.Rows[dg.Index].Cells[1];
                    }
                    catch (IndexOutOfRangeException) { }
                    catch (ArgumentOutOfRangeException) { }
                }
                else
                {
                    try
                    {
                        dataGridView1.Rows[i].Selected = true;
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[1];
                    }
                    catch (IndexOutOfRangeException) { }
                    catch (ArgumentOutOfRangeException) { }
                }
            }
            txtSum.Text = sum.ToString();
            DGRCount = dataGridView1.Rows.Count;
            RowCount.Text = DGRCount.ToString();
            // The sum is written out and then reformatted with grouping, no decimals and the ₮
            // sign. For example, 12345.4 becomes "12,345 ₮".
            txtSum.Text = string.Format("{0:#,###0} ₮", double.Parse(txtSum.Text));
            TxtSearch.Focus();
        }

        /// <summary>
        /// Opens TooZas on the current row. On OK it applies the new quantity, and the new price
        /// unless the price was already edited in the cell. It then recomputes Amount and totals.
        /// </summary>
        public void TooZasah() //Тоо, үнэ засах функц
        {
            if (dataGridView1.RowCount == 0)
            {
                timer2.Interval = 1000;
                timer2.Enabled = true;
                MessageBox.Show("Урьдаар бараагаа уншуулна уу", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Cells 0, 2, 3 and 4 hold ID, name, price and quantity, in the same order Search
                // and SearchBaraa add them.
                TooZas tzs = new TooZas();
                tzs.txtID.Text = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                tzs.txtNer.Text = dataGridView1.CurrentRow.Cells[2].Value.ToString();
                tzs.txtUne.Text = dataGridView1.CurrentRow.Cells[3].Value.ToString();
                tzs.txtToo.Text = dataGridView1.CurrentRow.Cells[4].Value.ToString();
                if (tzs.ShowDialog() == DialogResult.OK)
                {
                    // DarkRed is set only by DataGridView1_CellEndEdit after a direct price edit.
                    // Such a price is kept, and only the quantity below is applied.
                    if (dataGridView1.CurrentRow.Cells["Une"].Style.ForeColor != Color.DarkRed) //үнэ гараар өөрчлөгдөөгүй бол
                    {
                        // Cells[10] is the row's marker. It is set to "2" with green text when
                        // GetBool is false, and back to "1" with black text when it is true. A
                        // direct cell edit sets it to "3".
                        if (!tzs.GetBool)
                        {
                            dataGridView1.CurrentRow.DefaultCellStyle.ForeColor = Color.Green;
                            dataGridView1.CurrentRow.Cells[10].Value = "2";
                        }
                        else
                        {
                            dataGridView1.CurrentRow.DefaultCellStyle.ForeColor = Color.Black;
                            dataGridView1.CurrentRow.Cells[10].Value = "1";
                        }
                        dataGridView1.CurrentRow.Cells[3].Value = string.Format("{0:#,###0}", double.Parse(tzs.GetText1));
                    }
                    dataGridView1.CurrentRow.Cells[4].Value = tzs.GetText2;
                    dataGridView1.CurrentRow.Cells["Amount"].Value = Convert.ToDouble(dataGridView1.CurrentRow.Cells["Qty"].Value) *
                                                             Convert.ToDouble(dataGridView1.CurrentRow.Cells["Une"].Value); //дүн нь тоог үнээр үржүүлнэ
                    // Setting Ifor and i makes Dun keep this edited row selected instead of
                    // jumping to the last row.
                    Ifor = true;
                    i = dataGridView1.CurrentRow.Index;
                    Dun();
                }
            }
        }
        private void TooToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TooZasah();
        }

        /// <summary>
        /// A click on column 4 (quantity) opens the edit dialog. A click on column 3 (price)
        /// records the current price in PrEd so DataGridView1_CellEndEdit can tell whether it
        /// changed.
        /// </summary>
        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                TooZasah();
            }
            if (e.ColumnIndex == 3)
            {
                PrEd = Convert.ToDouble(dataGridView1.CurrentRow.Cells["Une"].Value);
            }
        }

        /// <summary>
        /// A price that differs from PrEd is marked "3" and shown DarkRed, which stops TooZasah
        /// from overwriting it. Amount is then recomputed, UnPass is called and the totals are
        /// rebuilt.
        /// </summary>
        private void DataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                if (PrEd != Convert.ToDouble(dataGridView1.CurrentRow.Cells["Une"].Value)) //хуучин 
                {
                    dataGridView1.CurrentRow.Cells[10].Value = "3";
                    dataGridView1.CurrentRow.Cells["Une"].Style.ForeColor = Color.DarkRed;

                    dataGridView1.CurrentRow.Cells["Amount"].Value = Convert.ToDouble(dataGridView1.CurrentRow.Cells["Qty"].Value) *
                                                                                    Convert.ToDouble(dataGridView1.CurrentRow.Cells["Une"].Value);
                    UnPass();
                    Dun();
                }
            }
        }
        private void DataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl dgt = (DataGridViewTextBoxEditingControl)e.Control;
            // ZovhonToo is attached once to the editing control's KeyPress here; the grid reuses
            // that control, so the earlier attachment goes first.
            dgt.KeyPress -= new KeyPressEventHandler(ZovhonToo);
            e.Control.KeyPress += new KeyPressEventHandler(ZovhonToo);
        }

        private void DataGridView1_KeyUp(object sender, KeyEventArgs e)
        {            
            // Delete asks for confirmation using the third selected cell's value. If confirmed, it
            // removes the current row and recomputes the totals.
            if (e.KeyCode == Keys.Delete)
            {
                if(MessageBox.Show( dataGridView1.SelectedCells[2].Value.ToString() + "... _гэсэн барааг хасах уу ?", 
                    "Борлуулалтаас хасах", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
                {
                    int s = dataGridView1.CurrentRow.Index;
                    dataGridView1.Rows.Remove(dataGridView1.Rows[s]);
                    Dun();
                    TxtSearch.Focus();
                }
            }
        }

        /// <summary>
        /// Passes the grid and the totals from the last Dun run into the Tolbor dialog. When it
        /// returns OK, the result text is shown and the sum and count labels are reset to "0".
        /// </summary>
        private void TolborF5ToolStripMenuItem_Click(object sender, EventArgs e) //F5-аар төлбөр төлөх 
        {
            if (dataGridView1.RowCount > 0)
            {
                Tolbor z = new Tolbor(dataGridView1)
                {
                    Bill_Name = Bill_Name,
                    MyTin = InfoTin,
                    BankNo = BankDans,
                    LokHchek = LHchek,
                    Token = acctoken,
                    BAID = BAID,
                    Bnot = Bnot,
                    NXAT = NXAT,
                    Tolborsum = sum,
                    not = not,
                    nxt = nxt,
                    DGRCount=DGRCount
                };
                z.txtTolbor.Text = sum.ToString();
                z.txtTolbor.Text = string.Format("{0:#,###0}", double.Parse(z.txtTolbor.Text));
                if (z.ShowDialog() == DialogResult.OK)
                {
                    txthariu.Text = z.GetText;
                    txtSum.Text = "0";
                    RowCount.Text = "0";
                }
            }
        }
        private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is picked, so the category buttons are rebuilt only
            // for a real selection.
            if (ListBox1.SelectedIndex + 1 >= 1)
            {
                Hyl_Duud();
            }
            TxtSearch.Focus();
        }
        /// <summary>
        /// Rebuilds panel6 with one button per item of the selected category. Each button's Name
        /// carries ItemID for HylbarZar_Click, and its Tag carries the name and price for the
        /// tooltip.
        /// </summary>
        public void Hyl_Duud()
        {
            // The category id is the list position plus one, so the first entry (index 0) queries
            // HylbarID '1'.
            SqlDataAdapter Sht = new SqlDataAdapter("SELECT ItemID, ItemName, Price, Pic, HylbarID FROM Item WHERE HylbarID = '" + (ListBox1.SelectedIndex + 1) + "'", con);
            DataTable dt = new DataTable();
            Sht.Fill(dt);
            // Buttons are laid out left to right, 85 px apart, starting at 10,10. A new row 65 px
            // lower starts once x reaches panel6.Width - 70. For example, with a width of 400 the
            // limit is 330, so x runs 10, 95, 180, 265 and the fifth button wraps.
            int x = 10, y = 10, count = dt.Rows.Count;
            // The old buttons and their pictures are disposed (Dispose takes each off the panel).
            while (panel6.Controls.Count > 0) { panel6.Controls[0].BackgroundImage?.Dispose(); panel6.Controls[0].Dispose(); }
            panel6.Controls.Clear();
            for (int i = 0; i < count; i++)
            {
                Button btn = new Button()
                {
                    BackgroundImageLayout = ImageLayout.Stretch,
                    Height = 60,
                    Width = 80,
                    Name = dt.Rows[i]["ItemID"].ToString(),
                    Tag = (dt.Rows[i]["ItemName"].ToString() + "\n" + Convert.ToDouble(dt.Rows[i]["Price"]).ToString() + "₮") //барааны нэрийг хадгалж байна
                };
                btn.Click += new EventHandler(HylbarZar_Click);
                btn.MouseHover += new EventHandler(Hylbarbutn_MouseHover);

                // Items with a stored picture show it as the background. Items without one show
                // their name and price as button text.
                if (!(dt.Rows[i]["Pic"] is DBNull)) //Зураг байвал зургийг харуулна
                {
                    byte[] img = new byte[0];
                    img = (byte[])dt.Rows[i]["Pic"];
                    // The stream is left open because Image.FromStream needs it for as long as the
                    // image is used.
                    MemoryStream ms = new MemoryStream(img);
                    btn.BackgroundImage = Image.FromStream(ms);
                }
                else
                {
                    btn.Text = dt.Rows[i]["ItemName"].ToString() + "\n" + Convert.ToDouble(dt.Rows[i]["Price"]).ToString() + "₮";
                }
                if (x >= panel6.Width - 70)
                {
                    x = 10;
                    y = y + 65;
                }
                btn.Location = new Point(x, y);
                x = x + 85;
                panel6.Controls.Add(btn);
            }
        }
        private void Hylbarbutn_MouseHover(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            toolTip1.SetToolTip(btn, btn.Tag.ToString());
        }
        /// <summary>
        /// Loads the clicked item's Baraa row into the shared field dt and hands it to SearchBaraa.
        /// That method reads dt.Rows[0], so the item must exist.
        /// </summary>
        private void HylbarZar_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            SqlDataAdapter SalesHyl = new SqlDataAdapter("SELECT * FROM Baraa WHERE ItemID= @ItemID", con);
            SalesHyl.SelectCommand.Parameters.AddWithValue("@ItemID", btn.Name ?? "");
            dt = new DataTable();
            SalesHyl.Fill(dt);
            SearchBaraa();
        }
        /// <summary>
        /// Works like Search but takes the item from dt. It adds a new line or adds one to the
        /// existing line, then refreshes the totals.
        /// </summary>
        private void SearchBaraa()
        {
            //Урьд нь байгаа эсэхээ шалгана
            Ifor = false;
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                if (dr.Cells["ID"].Value.ToString() == dt.Rows[0]["ItemID"].ToString())
                {
                    Ifor = true;
                    i = dr.Index;
                }
            }
            if (Ifor == false)
            {
                // The code type comes from the Barcode table for the item's BarCode. If several
                // rows match, the last one wins. If none match, it stays "".
                string a = "";
                SqlCommand cmdme = new SqlCommand("SELECT CodeType FROM Barcode WHERE Barcode=@Barcode", con);
                cmdme.Parameters.AddWithValue("@Barcode", dt.Rows[0]["BarCode"]?.ToString() ?? "");
                con.Open();
                SqlDataReader myreder = cmdme.ExecuteReader();
                while (myreder.Read())
                {
                    a = myreder.GetString(0);
                }
                con.Close();
                // Unlike Search, the second column gets the item's BarCode from Baraa rather than
                // typed text.
                dataGridView1.Rows.Add(dt.Rows[0]["ItemID"],
                        dt.Rows[0]["BarCode"],
                        dt.Rows[0]["ItemName"],
                        Convert.ToDouble(dt.Rows[0]["Price"]),
                        "1",
                        Convert.ToDouble(0),
                        Convert.ToDouble(dt.Rows[0]["Price"]),
                        dt.Rows[0]["Unit"],
                        Convert.ToDouble(0),
                        dt.Rows[0]["ENXAT"],
                        "1",
                        a);
            }
            else
            {
                dataGridView1.Rows[i].Cells["Qty"].Value = (Convert.ToDouble(dataGridView1.Rows[i].Cells["Qty"].Value) + 1).ToString();
                dataGridView1.Rows[i].Cells["Amount"].Value = Convert.ToDouble(dataGridView1.Rows[i].Cells["Qty"].Value) *
                                                                    Convert.ToDouble(dataGridView1.Rows[i].Cells["Une"].Value);
            }
            TxtSearch.Focus();
            Dun();
        }

        /// <summary>
        /// Clearing the class pick sets SelectedIndex to -1, which FilterClass_SelectedIndexChanged
        /// ignores, so the lookup grid is not reloaded.
        /// </summary>
        private void TxtFilter_Click(object sender, EventArgs e)
        {
            FilterClass.SelectedIndex = -1;
            FilterClass.Text = "";
        }

        /// <summary>
        /// Fills DGItem with items whose name contains the text, for example "ab" matches "%ab%".
        /// An empty box instead clears the rows of the table currently bound.
        /// </summary>
        private void TxtFilter_TextChanged(object sender, EventArgs e) //Хайх хэсэг
        {
            // A lone apostrophe is wiped. Setting Text raises this handler again with an empty
            // box, which takes the clearing branch.
            if (txtFilter.Text == "'")
            {
                txtFilter.Text = "";
            }
            if (txtFilter.Text != "")
            {
                con.Open();
                SqlCommand cmdSc = con.CreateCommand();
                cmdSc.CommandType = CommandType.Text;
                cmdSc.CommandText = "SELECT * FROM Baraa WHERE ItemName LIKE @ItemName ORDER BY ItemID";
                cmdSc.Parameters.AddWithValue("@ItemName", "%" + txtFilter.Text + "%");
                cmdSc.ExecuteNonQuery();
                DataTable dt = new DataTable();
                SqlDataAdapter Search = new SqlDataAdapter(cmdSc);
                Search.Fill(dt);
                DGItem.DataSource = dt;
                con.Close();
                // Only one filter stays active: a name search drops the class pick.
                FilterClass.SelectedIndex = -1;
                FilterClass.Text = "";
            }
            else
            {
                ((DataTable)DGItem.DataSource).Rows.Clear(); //Цэвэрлэнэ
            }
            panUld.Visible = false;
        }
        private void FilterClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a picked class filters; clearing the pick leaves the other filters alone.
            if (FilterClass.SelectedIndex < 0) return;
            // Emptying the name box first runs its clearing branch on the old table. Binding the
            // class result afterwards keeps it from being wiped.
            txtFilter.Text = "";
            con.Open();
            SqlDataAdapter Search = new SqlDataAdapter("SELECT * FROM Baraa WHERE ClassID = (SELECT ID FROM Class WHERE ClassName = @ClassName)", con);
            Search.SelectCommand.Parameters.AddWithValue("@ClassName", FilterClass.Text ?? "");
            DataTable dt = new DataTable();
            Search.Fill(dt);
            DGItem.DataSource = dt;
            con.Close();
            panUld.Visible = false;
        }

        /// <summary>
        /// Blocks typed characters outside the regex class. On Enter with text, it shows the item
        /// linked to that barcode in DGItem, after clearing the name and class filters.
        /// </summary>
        private void TxtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            Regex regcheck = new Regex(@"[^A-Z^a-z^0-9^+^\-^.^ ^*^/^\b^\r\n]");
            if (regcheck.IsMatch(e.KeyChar.ToString()) == true)
            {
                e.Handled = true;
            }
            else
            {

                if (e.KeyChar == '\r')
                {
                    if (TxtBarCode.Text != "")
                    {
                        txtFilter.Text = "";
                        FilterClass.SelectedIndex = -1;
                        con.Open();
                        // The subquery turns the barcode into its ItemID through the Barcode
                        // table.
                        SqlDataAdapter Search = new SqlDataAdapter("SELECT * FROM Baraa WHERE ItemID = (SELECT ItemID FROM Barcode WHERE Barcode = @Barcode)", con);
                        Search.SelectCommand.Parameters.AddWithValue("@Barcode", TxtBarCode.Text);
                        DataTable dt = new DataTable();
                        Search.Fill(dt);
                        DGItem.DataSource = dt;
                        con.Close();
                        TxtBarCode.Text = "";
                        // An empty result leaves DGItem bound to an empty table and shows the same
                        // warning as Search.
                        if (dt.Rows.Count == 0)
                        {
                            MessageBox.Show("Энэ код бүртгэлгүй байна", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    panUld.Visible = false;
                }
            }
        }
        /// <summary>
        /// Shows stock figures for the clicked lookup item. The stock is the sum of ActionItem Qty,
        /// and the two labels are stock × cell 11 and stock × (cell 4 − cell 11).
        /// </summary>
        private void DGItem_Click(object sender, EventArgs e)
        {
            int sum1 = 0;
            if (DGItem.RowCount > 0)
            {
                SqlDataAdapter Search = new SqlDataAdapter("SELECT SUM(Qty) FROM ActionItem WHERE ItemID = @ItemID", con);
                Search.SelectCommand.Parameters.AddWithValue("@ItemID", DGItem.CurrentRow.Cells["ItemID"].Value?.ToString() ?? "");
                DataTable dt = new DataTable();
                Search.Fill(dt);
                // SUM over no rows returns DBNull, whose text is "", so stock shows "0" and sum1
                // stays 0.
                if (Convert.ToString(dt.Rows[0][0].ToString()) == "")
                {
                    lbUld.Text = "0";
                } 
                else
                {
                    lbUld.Text = Convert.ToString(dt.Rows[0][0].ToString());
                    sum1 = Convert.ToInt32(dt.Rows[0][0]);
                }
                
                panUld.Visible = true;
                lbUldName.Text = Convert.ToString(DGItem.CurrentRow.Cells[3].Value);
                // Cells 4 and 11 are read by position from the Baraa SELECT * columns. Example:
                // stock 10, cell 4 = 1500 and cell 11 = 1200 give "12,000 ₮" and "3,000 ₮".
                int UneZ = Convert.ToInt32(DGItem.CurrentRow.Cells[4].Value);
                int Zard = Convert.ToInt32(DGItem.CurrentRow.Cells[11].Value);
                lbAvDun.Text = (sum1 * Zard).ToString();
                lbAshig.Text = (sum1 * (UneZ - Zard)).ToString();
                lbAvDun.Text = string.Format("{0:#,###0} ₮", double.Parse(lbAvDun.Text));
                lbAshig.Text = string.Format("{0:#,###0} ₮", double.Parse(lbAshig.Text));
            }
        }
        /// <summary>
        /// Adds the double-clicked lookup item to the sale through dt and SearchBaraa, the same
        /// path as a category button.
        /// </summary>
        private void DGItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DGItem.CurrentRow != null)
            {
                SqlDataAdapter SalesHyl = new SqlDataAdapter("SELECT * FROM Baraa WHERE ItemID= @ItemID", con);
                SalesHyl.SelectCommand.Parameters.AddWithValue("@ItemID", DGItem.CurrentRow.Cells["ItemID"].Value?.ToString() ?? "");
                dt = new DataTable();
                SalesHyl.Fill(dt);
                SearchBaraa();
            }
        }

        /// <summary>
        /// Writes the whole Remainder table to a user-chosen .xlsx file as a worksheet table named
        /// Items, with an extra amount column and a total in G1.
        /// </summary>
        private void BtSendExcel_Click(object sender, EventArgs e)
        {
            SqlDataAdapter Search = new SqlDataAdapter("SELECT * FROM Remainder", con);
            DataTable dt = new DataTable();
            Search.Fill(dt);

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel Workbook|*.xlsx";

            using (SaveFileDialog sfd = saveFileDialog)
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (XLWorkbook wb = new XLWorkbook())
                        {
                            // The extra column is added before the table is created, so it becomes
                            // part of Items and can be named in formulas.
                            dt.Columns.Add("Үнийн дүн");
                            var worksheet = wb.Worksheets.Add(dt, "Items");
                            worksheet.Columns(1, 1).Hide();   //Айди-г нууна
                            // Row 1 holds the table's headers. The formula in row 2 and the SUM
                            // refer to the header names written here, so they must stay in step.
                            worksheet.Cell(1, 3).Value = "Барааны нэр";
                            worksheet.Cell(1, 4).Value = "Үнэ";
                            worksheet.Cell(1, 5).Value = "Тоо";
                            worksheet.Cell(2, 6).Value = "=[@Үнэ]*[@[Тоо]]";
                            worksheet.Cell(1, 7).FormulaA1 = "=SUM(Items[Үнийн дүн])";
                            worksheet.Cell(1, 7).Style.NumberFormat.Format = "#,##0";
                            worksheet.Cell(1, 7).Style.Font.Bold = true;
                            // The fixed width of 15 is then replaced by AdjustToContents for every
                            // used column.
                            worksheet.Columns(1, 7).Width = 15; //Баганын өргөнийг тохируулна
                            worksheet.Columns().AdjustToContents();
                            // Freezes the first row and the first six columns.
                            worksheet.SheetView.Freeze(1, 6); //толгой хэсгийн 1-р мөрийг хөлдөөнө

                            //Төгсгөлд хадгалах
                            wb.SaveAs(sfd.FileName);
                        }
                        MessageBox.Show("Барааны үлдэгдэлийг Excel пайлд бэлдлээ", "Мэдээлэл", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// The flag h toggles between starting Help.exe from the program folder and killing every
        /// process named "Help". The flag changes only on these clicks, so after Help is closed
        /// some other way, the next click only resets it.
        /// </summary>
        private void BtHelp_Click(object sender, EventArgs e) //Тусламж
        {
            if (h == false)
            {
                Process.Start(Application.StartupPath + "\\Help.exe");
                h = true;
            }
            else
            {
                // GetProcessesByName takes the name without ".exe", hence the Replace.
                string name = "Help.exe".Replace(".exe", "");
                if ("Help.exe".Contains(".exe"))
                {
                    foreach (var process in Process.GetProcessesByName(name))
                    {
                        process.Kill();
                    }
                    h = false;
                }
            }
        }

        /// <summary>
        /// Same toggle as BtHelp_Click, using the flag m and Oskeyboard.exe. On start, focus goes
        /// to txtFilter so keys typed on the on-screen keyboard land in the name search.
        /// </summary>
        private void MОНГар_Click(object sender, EventArgs e)
        {
            if (m == false)
            {
                Process.Start(Application.StartupPath + "\\Oskeyboard.exe");
                m = true;
                txtFilter.Focus();
            }
            else
            {
                string name = "Oskeyboard.exe".Replace(".exe", "");
                if ("Oskeyboard.exe".Contains(".exe"))
                {
                    foreach (var process in Process.GetProcessesByName(name))
                    {
                        process.Kill();
                    }
                }
                m = false;
            }
        }

        private void БаримтИлгээхToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendBarimt();
        }

        /// <summary>
        /// Shows the stored connection and terminal fields in one box, but only while LHchek is
        /// false.
        /// </summary>
        private void МэдээлэлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LHchek == false)
            {
                MessageBox.Show("Operator: _  " + OpName + "\n"+
                                " Company: _  " + OrganName + "\n" +
                                " Tin: _  " + InfoTin + "\n" +
                                " PosId: _  " + PosId + "\n" +
                                " PosNo: _  " + PosNo + "\n" +
                                " Lotteries: _  " + Lotteries + "\n" +
                                " Vers: _  " + Vers + "\n" +
                                " SendDate: _  " + SendDate + "\n" +
                                " WorkDir: _  " + WorkDir + "", "POS server Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Downloads a version string and compares it with lblVersion.Text. If the current version
        /// is not contained in it and the user agrees, Update.exe is started and the form closes.
        /// Any failure, such as no network, is swallowed without a message.
        /// </summary>
        private void UpdateToolStripMenuItem_Click(object sender, EventArgs e) //Update
        {
            WebClient NetCheck = new WebClient();
            try
            {
                if (!NetCheck.DownloadString("http://pos-updates.example/version").Contains(lblVersion.Text))
                if (MessageBox.Show("Үүнийг зөвшөөрөх бол Yes \n Түр татгалзах бол No дарна уу", 
                    "Програмд шинэчлэл хийгдэх гэж байна", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Process.Start(Application.StartupPath + "\\Update.exe");
                    Close();
                }
                // The version is downloaded a second time. When it contains the current version,
                // the user is told there is no newer release.
                if (NetCheck.DownloadString("http://pos-updates.example/version").Contains(lblVersion.Text))
                    MessageBox.Show("Шинэчилсэн хувилбар гараагүй байна");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks a local REST service for the bank accounts registered to InfoTin, only while LHchek
        /// is false. Each account's bank name, number and account name is shown.
        /// </summary>
        private void Bankinfo_Click(object sender, EventArgs e)
        {
            if (LHchek == false)
            {
                var client = new RestSharp.RestClient("http://localhost:7080/rest/bankAccounts?tin=" + InfoTin);
                var request = new RestSharp.RestRequest(RestSharp.Method.GET);
                request.AddHeader("Accept", "application/json");
                RestSharp.IRestResponse response = client.Execute(request);
                // A failed request is reported. A response of exactly "null\n" means no accounts
                // are registered. Otherwise each account in the JSON array gets its own message box.
                if (!response.IsSuccessful)
                {
                    MessageBox.Show("Е-Баримт серверт холбогдох боломжгүй байна:\n" + response.ErrorMessage, "Алдаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (response.Content != "null\n")
                {
                    // Each element must be an object with these keys. The (int) casts throw if id
                    // or bankId is missing or not numeric.
                    foreach (JToken token in JArray.Parse(response.Content))
                    {
                        var data = (JObject)token;
                        int id = (int)data["id"];
                        string tin = (string)data["tin"];
                        string bankAccountNo = (string)data["bankAccountNo"];
                        string bankAccountName = (string)data["bankAccountName"];
                        int bankId = (int)data["bankId"];
                        string bankName = (string)data["bankName"];

                        MessageBox.Show(" Банк нэр :  " + bankName + " \n\n Данс :_  " + bankAccountNo + "  \n\n " + bankAccountName,
                            "Компаны данс", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Данс бүртгэгдээгүй байна", "Компаны данс", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Opens Bill_Data with the same bill settings that are passed to the payment dialog.
        /// </summary>
        private void TolonPrint_Click(object sender, EventArgs e)
        {
            Bill_Data bd = new Bill_Data()
            {
                Bill_Name = Bill_Name,
                LokHchek = LHchek,
                MyTin = InfoTin,
                BankNo = BankDans,
                BAID = BAID,
                Bnot = Bnot,
                NXAT = NXAT
            };
            bd.ShowDialog();
        }

        /// <summary>
        /// Prints the current sale straight to the default printer settings. The PrintDialog is
        /// attached but never shown, and nothing is printed when the grid is empty.
        /// </summary>
        private void БаримтХэвлэх_Click(object sender, EventArgs e)
        {
            if (dataGridView1.RowCount > 0)
            {
                PrintDialog printDialog = new PrintDialog();
                PrintDocument printDocument = new PrintDocument();
                printDialog.Document = printDocument; //add the document to the dialog box

                printDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
                DialogResult = DialogResult.OK;
                //Printing
                printDocument.Print();
            }
        }
        /// <summary>
        /// Draws the slip on one page: the title, the date, a header box, one fixed-width line per
        /// sale row, a thick rule, the total and a closing line. Courier New is monospaced, so
        /// padded fields line up in columns.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            //declaration and initialisation
            Graphics graph = e.Graphics;
            Font fontHead = new Font("Courier New", 7, FontStyle.Bold);
            Font font = new Font("Courier New", 8, FontStyle.Bold);
            float fontHeight = fontHead.GetHeight();
            int startX = 0;
            int startY = 0;
            int Offset = 100;
            //Sample Heading

            string Barimtname = Bill_Name;
            graph.DrawString(Barimtname, new Font("Courier New", 11, FontStyle.Bold), new SolidBrush(Color.Black), 30, startY); //X темдэгт хаана эхлэх, Y тэнхлэгийн байрлал
            Pen p = new Pen(Color.Black, 2);
            // The box frames the header line drawn at y 80 inside its 75–95 band.
            Rectangle r1 = new Rectangle(-1, 75, 191, 20);
            graph.DrawRectangle(p, r1); //Барааны дээр гарах тэгш өнцөгт

            //Sample for current date
            string Currentdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            graph.DrawString(Currentdate, font, new SolidBrush(Color.Black), 0, startY + 30);


            //Оноосон мөр + Зай
            string items = "Барааны нэр".PadLeft(6);
            string qty = "Тоо".PadLeft(4);
            string price = "Үнэ".PadLeft(6);
            string amount = "Дүн".PadLeft(5);
            // The header follows the same order as each row below: name, price, quantity, amount.
            string head = items + price + qty + amount;
            graph.DrawString(head, font, new SolidBrush(Color.Black), startX, startY + 80);

            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                // Pads to 16 and cuts to 14, so every name takes exactly 14 characters. "Milk"
                // gets 10 trailing spaces, and a 20-character name loses its last 6.
                string itemsv = dr.Cells[2].Value.ToString().PadRight(16).Substring(0, 14);
                string qtyv = dr.Cells[4].Value.ToString().PadLeft(4);
                // Price and amount are printed as whole numbers. Cell 6 is the Amount column set
                // when the line is added or changed.
                string pricev = Convert.ToInt32(Convert.ToDouble(dr.Cells[3].Value)).ToString().PadLeft(6);
                string amountv = Convert.ToInt32(dr.Cells[6].Value).ToString().PadLeft(7);
                string body = itemsv + pricev + qtyv + amountv;
                graph.DrawString(body, fontHead, new SolidBrush(Color.Black), startX, startY + Offset);
                // Each row moves down by the font height plus 5 px.
                Offset = Offset + (int)fontHeight + 5;
            }
            Offset = Offset + 10;
            Pen p1 = new Pen(Color.Black, 5);
            graph.DrawLine(p1, 0, startY + Offset, 189, startY + Offset);

            Offset = Offset + (int)fontHeight + 3;
            string sampleline = "Төлөх дүн:".PadRight(7); //Total:
            // txtSum.Text is already formatted by Dun with grouping and ₮.
            string sampleline1 = txtSum.Text.PadRight(9);
            string sample = sampleline + sampleline1;
            graph.DrawString(sample, fontHead, new SolidBrush(Color.Black), startX, startY + Offset);

            Offset = Offset + (int)fontHeight + 15;
            graph.DrawString("Үйлчлүүлсэнд баярлалаа", fontHead, new SolidBrush(Color.Black), 10, startY + Offset);
        }

        /// <summary>
        /// Toggles the version panel. lbLHinfo is shown with it only when LHchek is true at
        /// opening, and it is always hidden on closing.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)// Аппликейшны талаар
        {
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
    }
}
