/*
 * Saves, edits and deletes sale items of the Kass form in a local SQLite database, together with
 * their barcodes and opening stock, and drives the item-entry controls. BtEdit_Click checks the
 * entry fields, inserts or updates the item row through AddItemParameters, then writes one BarCode
 * row per list entry, typed by IsValidGtin. Barcodes reach the list either typed and checked by
 * ShineBarCode or generated by NewBarCode_Click from the ID that NewID assigns. Class and
 * quick-button combos are filled by ClassTasag and HylbarTasag next to ID lists, whose positions
 * the selection handlers map to ClassID and HylbarID. All commands share the form's conn, opened
 * and closed around each command.
 */
using System;
using Microsoft.Data.Sqlite;
using Welledor.Class.Data;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Data.OleDb;
using ClosedXML.Excel;
using RestSharp;


namespace Welledor
{
    public partial class Kass : Form
    {
        private void BtEdit_Click(object sender, EventArgs e)
        {
            // Four things are required: at least one barcode, a name, a sale price and a class; if
            // any is missing the save stops before the database is touched.
            if (BarCodeLbox.Items.Count == 0 || txtName.Text == "" || txtPrice.Text == "" || ComClass.Text == "")
            {
                MessageBox.Show("* Барааны нэр _ \n * Зарах үнэ _ \n * Баркод бүртгэх _ \n * Тасаг сонгох _ \n    \n заавал бүртгэх ёстой", "Бараа бүртгэл дутуу байна !!!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else 
            {
                // If either wholesale field is blank, both are set to "0", so a wholesale quantity
                // given without a price is dropped rather than saved alone.
                if (txtWqty.Text == "" || txtWprice.Text == "")
                {
                    txtWqty.Text = "0";
                    txtWprice.Text = "0";
                }
                // A blank quick-button combo stores HylbarID 0, the ID that HylbarTasag leaves out
                // of the list.
                if(ComboHylbar.Text =="")
                {
                    HylbarID = 0;
                }
                string CodeType;
                // ItemLoaded is false for a new item and true after TSearch has loaded an existing
                // one. It chooses between INSERT and UPDATE.
                if (!ItemLoaded)
                {
                    // NewID writes the next free ItemID into txtID; the parameters, the image file
                    // name and the barcode rows below all read that text.
                    NewID();
                    // Without an image the INSERT leaves PicUrl out, so the column keeps whatever
                    // the table gives it by default.
                    if (pictureBox1.Image == null)
                    {
                        
                        SqliteCommand act = new SqliteCommand("INSERT INTO item(ItemID, ItemName, Price, WholeQty, WholePrice, ClassID, HylbarID, Unit, UpdateDate, ENXAT, Cost) VALUES(@id, @name, @price, @wqty, @wprice,'" + ClassID.ToString() + "','" + HylbarID.ToString() + "', @unit, datetime('now','localtime'), @nxat, @cost)", conn);
                        AddItemParameters(act);
                        conn.Open();
                        try { act.ExecuteNonQuery(); } finally { conn.Close(); }
                    }
                    else 
                    { 
                        SqliteCommand act = new SqliteCommand("INSERT INTO item(ItemID, ItemName, Price, WholeQty, WholePrice, ClassID, HylbarID, Unit, PicUrl, UpdateDate, ENXAT, Cost) VALUES(@id, @name, @price, @wqty, @wprice,'" + ClassID.ToString() + "','" + HylbarID.ToString() + "', @unit, @pic, datetime('now','localtime'), @nxat, @cost)", conn);
                        AddItemParameters(act);
                        conn.Open();
                        // The photo is saved as a JPEG file named after the item; its path is stored.
                        try
                        {
                            // The numeric ID for the file name comes from txtID, so a non-numeric
                            // ID text throws from Convert.ToInt32 here; the finally block still
                            // closes the connection.
                            act.Parameters.AddWithValue("@pic", SaveItemImageFullPath(pictureBox1.Image, Convert.ToInt32(txtID.Text)));
                            act.ExecuteNonQuery();
                        }
                        finally { conn.Close(); }
                    }

                    foreach (var item in BarCodeLbox.Items)
                    {
                        // Each listed code gets a type: a valid GTIN starting with 978 or 979 is
                        // ISBN, any other valid GTIN is GS1, anything else UNDEFINED. The prefix
                        // is read only after IsValidGtin passed, so the code has at least eight
                        // digits.
                        bool isGtin = IsValidGtin(item.ToString());
                         if (isGtin == true)
                                {
                                    if (item.ToString().Substring(0, 3) == "978" || item.ToString().Substring(0, 3) == "979")
                                    {
                                        CodeType = "ISBN";
                                    }
                                    else
                                    {
                                        CodeType = "GS1";
                                    }
                                }
                                else
                                {
                                    CodeType = "UNDEFINED";
                                }
                                SqliteCommand Bar_cor = new SqliteCommand("INSERT INTO BarCode(ItemID, BarCode, CodeType) VALUES(@id, @code, @type)", conn);
                                Bar_cor.Parameters.AddWithValue("@id", txtID.Text);
                                Bar_cor.Parameters.AddWithValue("@code", item.ToString());
                                Bar_cor.Parameters.AddWithValue("@type", CodeType);
                                conn.Open();
                                try { Bar_cor.ExecuteNonQuery(); } finally { conn.Close(); }
                    }
                    // Opening stock is written only when a new item is created, as an ActionHeader of
                    // type 1 with its ActionItem row. Updates never add stock here.
                    if(txtUld.Text !="")
                        {
                            // last_insert_rowid() ties the ActionItem row to the header inserted
                            // just before it; this holds because both statements run in one
                            // command on the same open connection.
                            SqliteCommand Act_a = new SqliteCommand("INSERT INTO ActionHeader (ActionType, WorkDate) VALUES (1, @date); INSERT INTO ActionItem (ActionID, ItemID, Qty) VALUES (last_insert_rowid(), @id, @qty)", conn);
                            Act_a.Parameters.AddWithValue("@date", Ognoo.Text);
                            Act_a.Parameters.AddWithValue("@id", txtID.Text);
                            Act_a.Parameters.AddWithValue("@qty", txtUld.Text);
                            conn.Open();
                            try { Act_a.ExecuteNonQuery(); } finally { conn.Close(); }
                        }
                }
                else 
                {
                    // The update mirrors the insert; PicUrl is overwritten only when an image is
                    // shown, otherwise the stored path stays.
                    if (pictureBox1.Image == null)
                    {
                        SqliteCommand Act = new SqliteCommand("UPDATE item SET ItemName = @name, Price = @price, Cost = @cost, WholeQty = @wqty, WholePrice = @wprice, ClassID = '" + ClassID.ToString() + "', HylbarID = '" + HylbarID.ToString() + "', Unit = @unit, ENXAT = @nxat WHERE ItemID= @id", conn);
                        AddItemParameters(Act);
                        conn.Open();
                        try { Act.ExecuteNonQuery(); } finally { conn.Close(); }
                    }
                    else
                    {
                        SqliteCommand Act = new SqliteCommand("UPDATE item SET ItemName = @name, Price = @price, Cost = @cost, WholeQty = @wqty,  WholePrice = @wprice, ClassID = '" + ClassID.ToString() + "', HylbarID = '" + HylbarID.ToString() + "', Unit = @unit, PicUrl = @pic, ENXAT = @nxat WHERE ItemID= @id", conn);
                        AddItemParameters(Act);
                        conn.Open();
                        try
                        {
                            Act.Parameters.AddWithValue("@pic", SaveItemImageFullPath(pictureBox1.Image, Convert.ToInt32(txtID.Text)));
                            Act.ExecuteNonQuery();
                        }
                        finally { conn.Close(); }
                    }
                    // Barcodes are replaced as a whole: all rows of the item are deleted and the
                    // list is written again, so codes removed from the list also leave the table.
                    SqliteCommand action = new SqliteCommand("DELETE FROM Barcode WHERE itemID = @id", conn);
                    action.Parameters.AddWithValue("@id", txtID.Text);
                    conn.Open();
                    try { action.ExecuteNonQuery(); } finally { conn.Close(); }


                    foreach (var item in BarCodeLbox.Items)
                    {
                        bool isGtin = IsValidGtin(item.ToString());
                        if (isGtin == true)
                        {
                            if (item.ToString().Substring(0, 3) == "978" || item.ToString().Substring(0, 3) == "979")
                            {
                                CodeType = "ISBN";
                            }
                            else
                            {
                                CodeType = "GS1";
                            }
                        }
                        else
                        {
                            CodeType = "UNDEFINED";
                        }
                        SqliteCommand Bar_cor = new SqliteCommand("INSERT INTO BarCode(ItemID, BarCode, CodeType) VALUES(@id, @code, @type)", conn);
                        Bar_cor.Parameters.AddWithValue("@id", txtID.Text);
                        Bar_cor.Parameters.AddWithValue("@code", item.ToString());
                        Bar_cor.Parameters.AddWithValue("@type", CodeType);
                        conn.Open();
                        try { Bar_cor.ExecuteNonQuery(); } finally { conn.Close(); }
                    }
                }
                // Both paths end here with Hyl_Duud and ItemClear; the save button then stays
                // disabled until Enter in txtNewCode or NewBarCode enables it.
                Hyl_Duud();
                ItemClear();
                MessageBox.Show("Бараа хадгалагдлаа");
                ((System.Windows.Forms.Button)sender).Enabled = false;
                TxtBBsearch.Focus();
            }
        }
        /// <summary>
        /// Shared by the INSERT and UPDATE commands. Money and quantities go in as numbers and the
        /// city-tax flag as 1 or 0.
        /// </summary>
        private void AddItemParameters(SqliteCommand cmd)
        {
            cmd.Parameters.AddWithValue("@id", txtID.Text);
            cmd.Parameters.AddWithValue("@name", txtName.Text);
            // The (long) cast drops any fraction of what ToDec returns, so 1250.75 is stored as
            // 1250; the wholesale values and cost are cut the same way.
            cmd.Parameters.AddWithValue("@price", (long)ToDec(txtPrice.Text));
            cmd.Parameters.AddWithValue("@wqty", (long)ToDec(txtWqty.Text));
            cmd.Parameters.AddWithValue("@wprice", (long)ToDec(txtWprice.Text));
            cmd.Parameters.AddWithValue("@unit", comboBox2.Text);
            cmd.Parameters.AddWithValue("@nxat", ChNXAT.Checked ? 1 : 0);
            cmd.Parameters.AddWithValue("@cost", (long)ToDec(txtCost.Text));
        }
        public static bool IsValidGtin(string code)
        {
        // Any non-digit makes the stripped copy differ from the input, so letters, spaces or
        // dashes fail at once; an empty string passes this test but fails the length switch.
        if (code != new Regex("[^0-9]").Replace(code, ""))
            {
                return false;
            }

            // Only lengths 8, 12, 13 and 14 are accepted; shorter codes get leading zeros up to 14
            // digits so one weighting fits all, e.g. 4006381333931 becomes 04006381333931.
            switch (code.Length)
            {
                case 8:
                    code = "000000" + code;
                    break;
                case 12:
                    code = "00" + code;
                    break;
                case 13:
                    code = "0" + code;
                    break;
                case 14:
                    break;
                default:
                    return false;
            }

            // The first 13 digits are weighted 3, 1, 3, ... ending with 3; the fourteenth is the
            // check digit.
            int[] arrInt = new int[13];
            arrInt[0] = int.Parse(code[0].ToString()) * 3;
            arrInt[1] = int.Parse(code[1].ToString());
            arrInt[2] = int.Parse(code[2].ToString()) * 3;
            arrInt[3] = int.Parse(code[3].ToString());
            arrInt[4] = int.Parse(code[4].ToString()) * 3;
            arrInt[5] = int.Parse(code[5].ToString());
            arrInt[6] = int.Parse(code[6].ToString()) * 3;
            arrInt[7] = int.Parse(code[7].ToString());
            arrInt[8] = int.Parse(code[8].ToString()) * 3;
            arrInt[9] = int.Parse(code[9].ToString());
            arrInt[10] = int.Parse(code[10].ToString()) * 3;
            arrInt[11] = int.Parse(code[11].ToString());
            arrInt[12] = int.Parse(code[12].ToString()) * 3;
            int sum = arrInt[0] + arrInt[1] + arrInt[2] + arrInt[3] + arrInt[4] + arrInt[5] + arrInt[6] + arrInt[7] + arrInt[8] + arrInt[9] + arrInt[10] + arrInt[11] + arrInt[12];
            // The check digit is what lifts the sum to a multiple of ten; the outer % 10 turns 10
            // into 0. For 04006381333931 the weighted sum is 89, so mod = (10 - 9) % 10 = 1, equal
            // to the last digit, and the code is valid.
            int mod = (10 - (sum % 10)) % 10;
            int iCheckSum = int.Parse(code[13].ToString());
            return mod == iCheckSum;
        }
        private void TxtNewCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Inside the brackets every ^ after the first is a literal, so letters, digits, + - .
            // space * / ^, backspace and CR/LF pass, and any other key is swallowed.
            Regex rgx = new Regex("[^A-Z^a-z^0-9^+^\\-^.^ ^*^/^\\b^\\r\\n]");
            if (rgx.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
            // Enter commits the typed code to the list.
            if (e.KeyChar == (char)Keys.Enter)
            {
                ShineBarCode();
                btEdit.Enabled = true;
            }
            // Every keypress disables barcode deletion, so an entry must be clicked again in the
            // list before BarCodeDel works.
            BarCodeDel.Enabled = false;
        }
        private void NewBarCode_Click(object sender, EventArgs e)
        {
            // A new item has no ID yet, so NewID supplies one before the code is built from it.
            if (txtID.Text == "")
            {
                NewID();
            }
            // Builds a 14-digit frame: six zeros, 9, the ID without its first digit, and a
            // placeholder 1 in the check position. For ID 5810001 this gives 00000098100011.
            string id_barcode = "0000009" + txtID.Text.Substring(1) + "1";
            int[] arrInt = new int[13];
            arrInt[0] = int.Parse(id_barcode[0].ToString()) * 3;
            arrInt[1] = int.Parse(id_barcode[1].ToString());
            arrInt[2] = int.Parse(id_barcode[2].ToString()) * 3;
            arrInt[3] = int.Parse(id_barcode[3].ToString());
            arrInt[4] = int.Parse(id_barcode[4].ToString()) * 3;
            arrInt[5] = int.Parse(id_barcode[5].ToString());
            arrInt[6] = int.Parse(id_barcode[6].ToString()) * 3;
            arrInt[7] = int.Parse(id_barcode[7].ToString());
            arrInt[8] = int.Parse(id_barcode[8].ToString()) * 3;
            arrInt[9] = int.Parse(id_barcode[9].ToString());
            arrInt[10] = int.Parse(id_barcode[10].ToString()) * 3;
            arrInt[11] = int.Parse(id_barcode[11].ToString());
            arrInt[12] = int.Parse(id_barcode[12].ToString()) * 3;
            // Same weighting as IsValidGtin; for 00000098100011 the sum is 27 + 8 + 3 + 3 = 41, so
            // mod is 9.
            int sum = arrInt[0] + arrInt[1] + arrInt[2] + arrInt[3] + arrInt[4] + arrInt[5] + arrInt[6] + arrInt[7] + arrInt[8] + arrInt[9] + arrInt[10] + arrInt[11] + arrInt[12];
            int mod = (10 - (sum % 10)) % 10;
            // Parsing as an integer drops the leading zeros (98100011); its first seven digits
            // plus the check digit give the eight-digit code 98100019, which IsValidGtin accepts
            // as GS1. This layout relies on a seven-digit ID.
            string i_barcode = Convert.ToInt32(id_barcode).ToString();
            string full_barcode = i_barcode.Substring(0, 7) + mod.ToString();

            // A generated code already in the list disables NewBarCode, and the test below then
            // skips adding it.
            foreach (var itm in BarCodeLbox.Items)
            {
                if (full_barcode == itm.ToString())
                {
                    txtNewCode.Text = "";
                    NewBarCode.Enabled = false;
                    MessageBox.Show("Энэ баркод давхцаж байна");
                }
            }
            if (NewBarCode.Enabled == true)
            {
                BarCodeLbox.Items.Add(full_barcode);
            }
            // Whether or not a code was added, NewBarCode ends disabled, so one click gives at
            // most one code.
            btEdit.Enabled = true;
            NewBarCode.Enabled = false;
            txtNewCode.Focus();
        }
        private void NewID()
        {
            // 5810001 is used when the table is empty: MAX over no rows returns one NULL row, so
            // the default is kept and still shown. Otherwise the ID is the highest plus one, e.g.
            // 5810123 gives 5810124.
            Int32 ii = 5810001;
            SqliteCommand ID = new SqliteCommand("SELECT MAX(ItemID) FROM item", conn);
            conn.Open();
            SqliteDataReader sdr = ID.ExecuteReader();
            while (sdr.Read())
            {
                if (sdr[0] != DBNull.Value)
                {
                    ii = sdr.GetInt32(0) + 1;
                }
                txtID.Text = ii.ToString();
            }
            conn.Close();
        }
        private void ShineBarCode()
        {
            // Codes shorter than two characters are refused with a message.
            if (txtNewCode.Text.Length >= 2)
            {
                SqliteCommand Bar_co = new SqliteCommand("SELECT * FROM BarCode WHERE Barcode=@code", conn);
                Bar_co.Parameters.AddWithValue("@code", txtNewCode.Text);
                conn.Open();
                SqliteDataReader sdr = Bar_co.ExecuteReader();
                
                // A code stored for any item is rejected, so this path never adds a barcode
                // another item already has.
                if (sdr.HasRows)
                {
                    MessageBox.Show("Энэ код бүртгэлтэй байна", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtNewCode.Text = "";
                } 
                else
                {
                    // Duplicates within the unsaved list are caught next; clearing the text box
                    // makes the add below skip the code.
                    foreach (var ite in BarCodeLbox.Items)
                    {
                        if (txtNewCode.Text == ite.ToString())
                        {
                            MessageBox.Show("Энэ баркод сая бүртгэгдсэн давхцаж байна", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtNewCode.Text = ""; txtNewCode.Focus();
                        }
                    }

                    if (txtNewCode.Text != "")
                    {
                        BarCodeLbox.Items.Add(txtNewCode.Text);
                        txtNewCode.Text = ""; txtNewCode.Focus();
                    }
                }
                conn.Close();
            }
            else
            {
                MessageBox.Show("Баркод нэг оронгоос их байх ёстой", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void BtClass_Click(object sender, EventArgs e)
        {
            // The dialog is modal; classes are reloaded after it closes so new ones appear in both
            // combos.
            ClassHylbar fc = new ClassHylbar();
            fc.ShowDialog();
            ClassTasag();
        }
        private void BtHylbar_Click(object sender, EventArgs e)
        {
            ClassHylbar fc = new ClassHylbar();
            // The same dialog edits quick buttons when HylbarMode is set before it is shown.
            fc.lbTasagHylbar.Text = "Хялбар товч нэмэх"; fc.HylbarMode = true;
            fc.ShowDialog();
            dataGridView1.DefaultCellStyle.Font = new Font("Arial Mon", 14);

            ListHylbar();

            HylbarTasag();
        }
        private void ClassTasag()
        {
            // Both combos and ClassIdList are cleared and refilled together, so position i in each
            // refers to the same class; ID 0 and rows with a NULL name are skipped in all three,
            // keeping them aligned in ID order.
            ComClass.Items.Clear();
            FilterClass.Items.Clear();
            ClassIdList.Clear();
            SqliteCommand TClass = new SqliteCommand("SELECT ClassName, ID FROM Class WHERE ID != 0 ORDER BY ID", conn);
            conn.Open();
            SqliteDataReader sdr = TClass.ExecuteReader();
            while (sdr.Read())
            {
                if (sdr[0] != DBNull.Value)
                {
                    ComClass.Items.Add(sdr.GetString(0));
                    FilterClass.Items.Add(sdr.GetString(0));
                    ClassIdList.Add(sdr.GetInt32(1));
                }
            }
            conn.Close();
        }
        private void HylbarTasag()
        {
            // Same parallel-list scheme for quick buttons, with HylbarIdList.
            ComboHylbar.Items.Clear();
            HylbarIdList.Clear();
            SqliteCommand THyl = new SqliteCommand("SELECT HylbarName, ID FROM Hylbar WHERE ID != 0 ORDER BY ID", conn);
            conn.Open();
            SqliteDataReader sdr1 = THyl.ExecuteReader();
            while (sdr1.Read())
            {
                if (sdr1[0] != DBNull.Value)
                {
                    ComboHylbar.Items.Add(sdr1.GetString(0));
                    HylbarIdList.Add(sdr1.GetInt32(1));
                }
            }
            conn.Close();
        }
        private void ComClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ID is the one ClassTasag read for that list position; no selection gives 0.
            ClassID = ComClass.SelectedIndex < 0 ? 0 : ClassIdList[ComClass.SelectedIndex];
        }
        private void ComboHylbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as ComClass, from the IDs HylbarTasag read.
            HylbarID = ComboHylbar.SelectedIndex < 0 ? 0 : HylbarIdList[ComboHylbar.SelectedIndex];
        }
        private void ComboHylbar_Click(object sender, EventArgs e)
        {
            // Clearing a selection on click raises SelectedIndexChanged, which sets HylbarID to 0
            // until a new entry is picked.
            ComboHylbar.SelectedIndex = -1;
        }
        private void BarCodeDel_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Баркод устгах гэж байна. Зөв бол / YES / буцах бол / NO / дарна уу", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dialogResult == DialogResult.Yes)
            {
                // Removal runs from the last selected entry back, since each Remove shrinks
                // SelectedItems and a forward loop would skip entries.
                for (int i = BarCodeLbox.SelectedItems.Count - 1; i >= 0; i--)
                {
                    BarCodeLbox.Items.Remove(BarCodeLbox.SelectedItems[i]);
                }
            }
            ((System.Windows.Forms.Button)sender).Enabled = false;
        }
        private void BarCodeLbox_MouseClick(object sender, MouseEventArgs e)
        {
            // The first barcode, at index 0, cannot be deleted through the button; any other
            // index, including -1 for no selection, enables it.
            if (BarCodeLbox.SelectedIndex == 0)
            {
                BarCodeDel.Enabled = false;
            }
            else
            {
                BarCodeDel.Enabled = true;
            }
        }
        private void DelItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Энэ барааг устгах гэж байна. /Устгах бол YES /", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dialogResult == DialogResult.Yes)
            {
                // The item's stock rows go first, since ActionItem restricts deleting its item; then
                // the item and its barcodes, each on its own connection open.
                SqliteCommand action = new SqliteCommand("DELETE FROM ActionItem WHERE ItemID = @id; DELETE FROM Item WHERE itemID = @id", conn);
                action.Parameters.AddWithValue("@id", txtID.Text);
                conn.Open();
                action.ExecuteNonQuery();
                conn.Close();

                SqliteCommand action2 = new SqliteCommand("DELETE FROM Barcode WHERE itemID = @id", conn);
                action2.Parameters.AddWithValue("@id", txtID.Text);
                conn.Open();
                action2.ExecuteNonQuery();
                conn.Close();
                ItemClear();
                MessageBox.Show("Бараа устгагдлаа");
                ((System.Windows.Forms.Button)sender).Enabled = false;
                TxtBBsearch.Focus();
            }
        }
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Branches match the tab caption text, so renaming a tab page changes which branch
            // runs. Tabs that call UnPass drop the unlocked state; the others show the password
            // prompt through TxtPass.
            if (TabControl1.SelectedTab.Text == "Хялбар товч")
            {
                UnPass();

            }
            if (TabControl1.SelectedTab.Text == "Шүүлт")
            {
                TxtPass();
            }
            if (TabControl1.SelectedTab.Text == "Бараа бүртгэл")
            {
                ItemClear();
                TxtBBsearch.Focus();
                TxtPass();
            }
            if (TabControl1.SelectedTab.Text == "Авлага")
            {
                if(CheckBelenMony.Checked)
                {
                    CheckBelenMony.Checked = false;
                    CheckBelenMony.Text = "Орлого авах";
                }
                panlATootsoo.Visible = false;
                TxtOrlogo.Text = ""; TxtAsearch.Focus();
                TxtPass();
            }
            if (TabControl1.SelectedTab.Text == "Борлуулалт")
            {
                Sales();
                TxtPass();
                DatePicker1.Value = DateTime.Now;
            }
            if (TabControl1.SelectedTab.Text == "Статистик")
            {
                TxtPass();
                lbOllsum.Text = "0"; lbuToo.Text = "0";
                // The previous statistics rows are cleared from the bound DataTable only when the
                // grid holds rows.
                if (DGVs.RowCount > 0)
                {
                    ((DataTable)DGVs.DataSource).Rows.Clear();
                    lbTailbar.Visible = false;
                }
                SecuretPass.Focus();
            }
            if (TabControl1.SelectedTab.Text == "Орлого")
            {
                UnPass();
                TxtOsearch.Focus();
            }
            if (TabControl1.SelectedTab.Text == "Шошиго")
            {
                UnPass();
                txtShSearch.Focus();
            }
        }
        private void TxtPass()
        {
            // The password box appears only while export is still disabled, as UnPass leaves it;
            // once export is enabled the box stays hidden.
            if (btSendExcel.Enabled == false)
            {
                SecuretPass.Visible = true;
                lbPass.Visible = true;
            }
        }
        private void UnPass()
        {
            // Resets what an unlock exposes: Ac goes false, edit and delete buttons are hidden,
            // export and filtering are disabled and column 3 of dataGridView1 becomes read-only.
            Ac = false;
            btEdit.Visible = false;
            BarCodeDel.Visible = false;
            DelItem.Visible = false;
            SecuretPass.Visible = false;
            lbPass.Visible = false;
            btSendExcel.Enabled = false;
            panAshig.Visible = false; BtZeel.Visible = false;
            btStfilter.Enabled = false;
            txtBorlSum.Visible = false;
            dataGridView1.Columns[3].ReadOnly = true;
        }
        private void TxtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+V pastes into the sending control; this handler must be attached only to
            // TextBox controls, since the as-cast yields null for anything else.
            if (e.KeyData == (Keys.V | Keys.Control)) (sender as TextBox).Paste();
        }
    }
}
