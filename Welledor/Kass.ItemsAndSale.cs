/*
 * Finds products by barcode, edits them, builds the current sale list and shows category buttons
 * for quick picks. A code typed into TxtBBsearch goes through TSearch, which fills the edit fields
 * from Item, Barcode, Class, Hylbar and the ActionItem stock sum, then calls View to load the
 * stored photo. On the sale side, TxtSearch_KeyPress turns a scanned code into an ItemID and
 * passes it to SearchBaraa, which adds a row to dataGridView1 or raises that row's quantity.
 * Category buttons built by Hyl_Duud feed the same SearchBaraa through their Name. Every change to
 * the sale grid ends in Dun, which refreshes the sum and DGRCount that the payment form later
 * receives. Form fields such as ClassID, HylbarID, BNXAT, ind, PrEd, ItemPrice, ItemCost, sum and
 * DGRCount carry state from one handler to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Remoting.Channels;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using ClosedXML.Excel;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using SQLitePCL;
using Welledor.Class.Data;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewCellEventArgs = System.Windows.Forms.DataGridViewCellEventArgs;
using DataGridViewRow = System.Windows.Forms.DataGridViewRow;
using DataGridViewTextBoxEditingControl = System.Windows.Forms.DataGridViewTextBoxEditingControl;
using DataGridViewEditingControlShowingEventArgs = System.Windows.Forms.DataGridViewEditingControlShowingEventArgs;
using DataGridViewCellMouseEventArgs = System.Windows.Forms.DataGridViewCellMouseEventArgs;
using DataGridViewCellPaintingEventArgs = System.Windows.Forms.DataGridViewCellPaintingEventArgs;
using DataGridViewAdvancedBorderStyle = System.Windows.Forms.DataGridViewAdvancedBorderStyle;
using DateTimePicker = System.Windows.Forms.DateTimePicker;
using DialogResult = System.Windows.Forms.DialogResult;
using Keys = System.Windows.Forms.Keys;
using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Label = System.Windows.Forms.Label;
using LinkLabel = System.Windows.Forms.LinkLabel;
using LinkLabelLinkClickedEventArgs = System.Windows.Forms.LinkLabelLinkClickedEventArgs;
using LinkLabelLinkClickedEventHandler = System.Windows.Forms.LinkLabelLinkClickedEventHandler;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using ListViewItem = System.Windows.Forms.ListViewItem;
using ListViewItemSelectionChangedEventArgs = System.Windows.Forms.ListViewItemSelectionChangedEventArgs;
using ListViewItemSelectionChangedEventHandler = System.Windows.Forms.ListViewItemSelectionChangedEventHandler;
using ContextMenuStrip = System.Windows.Forms.ContextMenuStrip;
using PaintEventArgs = System.Windows.Forms.PaintEventArgs;
using PictureBox = System.Windows.Forms.PictureBox;
using ProgressBar = System.Windows.Forms.ProgressBar;
using RichTextBox = System.Windows.Forms.RichTextBox;
using Cursors = System.Windows.Forms.Cursors;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using ToolStripItemClickedEventArgs = System.Windows.Forms.ToolStripItemClickedEventArgs;
using ToolStripItemClickedEventHandler = System.Windows.Forms.ToolStripItemClickedEventHandler;
using Timer = System.Windows.Forms.Timer;
using ZXing;

namespace Welledor
{
    public partial class Kass : Form
    {
        //---------------------------------Бараа хайх----------------------------------
        private void TSearch(string BCode)
        {
            // The guard checks the search box itself, not BCode; callers pass TxtBBsearch.Text, so
            // an empty box returns before anything is cleared or queried.
            if (string.IsNullOrWhiteSpace(TxtBBsearch.Text))
                return;

            // This runs before the lookup because the check after the query treats an empty txtID
            // as an unknown code.
            ItemClear();

            // One connection serves all six lookups below and is disposed at the end of the block.
            using (var conn = new SqliteConnection(ForDB.ConnLite))
            {
                conn.Open();

                // 1) BarCode-оор эхлээд ItemID олж Item-аас мэдээлэл татна
                using (var cmd = conn.CreateCommand())
                {
                    // The subquery maps the barcode to an ItemID. It has LIMIT 1 and no ORDER BY,
                    // so if the same code is stored for several items, SQLite picks one of them.
                    cmd.CommandText = @"
SELECT i.ItemID, i.ItemName, i.Price, i.WholeQty, i.WholePrice, i.ClassID, i.HylbarID, i.Unit, i.ENXAT, i.Cost
FROM Item i
WHERE i.ItemID = (SELECT ItemID FROM Barcode WHERE BarCode = @bc LIMIT 1)
LIMIT 1;";
                    cmd.Parameters.AddWithValue("@bc", BCode);

                    using (var r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            txtID.Text = Convert.ToInt32(r["ItemID"]).ToString();
                            txtName.Text = Convert.ToString(r["ItemName"]);
                            // Convert.ToInt32 on a double rounds half to even rather than
                            // truncating. A stored price of 12.5 shows as 12 and 13.5 shows as 14,
                            // and the same applies to the quantity and cost fields.
                            txtPrice.Text = Convert.ToInt32(Convert.ToDouble(r["Price"])).ToString();
                            txtWqty.Text = Convert.ToInt32(Convert.ToDouble(r["WholeQty"])).ToString();
                            txtWprice.Text = Convert.ToInt32(Convert.ToDouble(r["WholePrice"])).ToString();

                            // ClassID and HylbarID are form fields. Steps 3 and 4 read them to
                            // look up the display names.
                            ClassID = Convert.ToInt32(r["ClassID"]);
                            HylbarID = Convert.ToInt32(r["HylbarID"]);

                            comboBox2.Text = Convert.ToString(r["Unit"]);
                            // The ENXAT column is an integer flag. Only the value 1 makes BNXAT
                            // true.
                            BNXAT = Convert.ToInt32(r["ENXAT"]) == 1;

                            txtCost.Text = Convert.ToInt32(Convert.ToDouble(r["Cost"])).ToString();
                        }
                    }
                }

                // An empty txtID means the query read no row. The search boxes are cleared so the
                // next scan starts fresh.
                if (string.IsNullOrWhiteSpace(txtID.Text))
                {
                    MessageBox.Show("Энэ код бүртгэлгүй байна", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtNewCode.Text = "";
                    TxtBBsearch.Text = "";
                    return;
                }

                // 2) Нэмэлт кодууд (Barcode listbox)
                BarCodeLbox.Items.Clear();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT BarCode FROM Barcode WHERE ItemID = @id;";
                    // Every barcode stored for the item is listed, including the one just scanned.
                    cmd.Parameters.AddWithValue("@id", Convert.ToInt32(txtID.Text));

                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            BarCodeLbox.Items.Add(Convert.ToString(r["BarCode"]));
                        }
                    }
                }

                // 3) Class (id-р)
                if (ClassID > 0)
                {
                    // The class name is looked up only for a positive ClassID. A missing Class row
                    // leaves the combo text empty.
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT ClassName FROM Class WHERE ID = @cid LIMIT 1;";
                        cmd.Parameters.AddWithValue("@cid", ClassID);
                        object val = cmd.ExecuteScalar();
                        ComClass.Text = (val == null) ? "" : Convert.ToString(val);
                    }
                }

                // 4) Hylbar (id-р)
                if (HylbarID > 0)
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT HylbarName FROM Hylbar WHERE ID = @hid LIMIT 1;";
                        cmd.Parameters.AddWithValue("@hid", HylbarID);
                        object val = cmd.ExecuteScalar();
                        ComboHylbar.Text = (val == null) ? "" : Convert.ToString(val);
                    }
                }
                else
                {
                    // With no category (HylbarID 0), the selection is removed so that no stale
                    // category stays shown.
                    ComboHylbar.SelectedIndex = -1;
                }

                // 5) UI төлөв
                if (BNXAT)
                {
                    // ENXAT items get their barcode, name and unit controls locked. Other items
                    // get them unlocked.
                    NewBarCode.Enabled = false;
                    txtName.Enabled = false;
                    comboBox2.Enabled = false;
                }
                else
                {
                    NewBarCode.Enabled = true;
                    txtName.Enabled = true;
                    comboBox2.Enabled = true;
                }

                ChNXAT.Checked = BNXAT;
                // Whichever branch ran above, NewBarCode ends up disabled for every item that was
                // found.
                NewBarCode.Enabled = false;
                DelItem.Enabled = true;
                btEdit.Enabled = true;
                ItemLoaded = true;

                // View reads PicUrl by txtID, so it must run after txtID has been filled.
                View(); // image

                // 6) Үлдэгдэл (ActionItem-оос)
                using (var cmd = conn.CreateCommand())
                {
                    // Stock is the sum of Qty over every ActionItem row of the item. For example,
                    // rows of 10 and -3 give 7. IFNULL turns the NULL of an item with no rows into
                    // 0.
                    cmd.CommandText = "SELECT IFNULL(SUM(Qty), 0) FROM ActionItem WHERE ItemID = @id;";
                    cmd.Parameters.AddWithValue("@id", Convert.ToInt32(txtID.Text));

                    object val = cmd.ExecuteScalar();
                    // The stock box is read-only here; it shows a computed value, not an editable
                    // field.
                    txtUld.Text = Convert.ToString(val);
                    txtUld.Enabled = false;
                }
            }

            txtNewCode.Text = "";
            TxtBBsearch.Text = "";

            // The cost box and its label appear only when the rounded cost is exactly "0", so that
            // staff can enter a missing cost.
            if (txtCost.Text == "0")
            {
                txtCost.Visible = true;
                lbAune.Visible = true;
            }
            else
            {
                txtCost.Visible = false;
                lbAune.Visible = false;
            }
        }
        private void TxtBBsearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every ^ after the first one inside the brackets is a literal caret. The keys let
            // through are letters, digits, + - . space * / ^, backspace, CR and LF. Any other
            // character matches and is swallowed.
            Regex re = new Regex("[^A-Z^a-z^0-9^+^\\-^.^ ^*^/^\\b^\\r\\n]");
            if (re.IsMatch(e.KeyChar.ToString()) == true)
            {
                e.Handled = true;
            }
            else
            {
                // Barcode scanners send Enter after the code, so the lookup runs once per scan.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    TSearch(TxtBBsearch.Text);
                }
            }
        }
        //--------------------------------------------------------------------------------
        //--------------------------------------Бараа засварлах бараа хасах---------------------
        private void DGItem_MouseClick(object sender, MouseEventArgs e)
        {
            // The context menu opens only on a right-click over a real row. Clicks on headers or
            // empty space give RowIndex -1 and are ignored.
            if (e.Button == MouseButtons.Right)
            {
                if (DGItem.HitTest(e.X, e.Y).RowIndex != -1)
                {
                    DataGridView.HitTestInfo hitTestInfo = DGItem.HitTest(e.X, e.Y);
                    DGItem.ClearSelection();
                    DGItem.Rows[hitTestInfo.RowIndex].Selected = true;
                    // ind keeps the clicked row so that ItemEdit, which runs later from the menu
                    // event, knows which row to use.
                    ind = DGItem.HitTest(e.X, e.Y).RowIndex;

                    ContextMenuStrip PopUp = new ContextMenuStrip();

                    PopUp.Items.Add("Бараа засварлах").Name = "Edit";
                    PopUp.Items.Add("Борлуулалт шүүх").Name = "Filter";
                    PopUp.Items.Add("Орлого, Зарлага").Name = "Income";
                    PopUp.Show(DGItem, new Point(e.X, e.Y));
                    // A new menu is built on each click and disposed once it has closed. Item Name
                    // values are the keys that ItemEdit switches on.
                    PopUp.ItemClicked += new ToolStripItemClickedEventHandler(ItemEdit);
                    PopUp.Closed += (s, a) => BeginInvoke((Action)PopUp.Dispose);
                }
            }
        }
        private void ItemEdit(object sender, ToolStripItemClickedEventArgs e)
        {
            // Columns of DGItem as used here are: 0 item ID, 1 barcode, 2 name, 3 price, and 10
            // the value used as the income price.
            switch (e.ClickedItem.Name)
            {
                case "Edit":
                    TabControl1.SelectTab(tabPage3);
                    // The row's barcode is copied into the search box because TSearch checks that
                    // box before querying.
                    TxtBBsearch.Text = DGItem.Rows[ind].Cells[1].Value.ToString();
                    TSearch(TxtBBsearch.Text);
                    txtPrice.Focus();
                    break;
                case "Filter":
                    TabControl1.SelectTab(tabPage5);
                    TxtBBorluulalt.Text = DGItem.Rows[ind].Cells[1].Value.ToString();
                    // SalesItem gets the row's barcode through TxtBBorluulalt, which is filled
                    // first.
                    SalesItem(TxtBBorluulalt.Text);
                    break;
                case "Income":
                    TabControl1.SelectTab(tabPage7);
                    OID.Text = DGItem.Rows[ind].Cells[0].Value.ToString();
                    OName.Text = DGItem.Rows[ind].Cells[2].Value.ToString();
                    // Both values are kept as strings so that RbIncome_CheckedChanged can switch
                    // the price box between them without reading the grid again.
                    txtOUne.Text = Convert.ToInt32(DGItem.Rows[ind].Cells[3].Value).ToString();
                    ItemPrice = Convert.ToInt32(DGItem.Rows[ind].Cells[3].Value).ToString();
                    ItemCost = Convert.ToInt32(DGItem.Rows[ind].Cells[10].Value).ToString();
                    if (RbIncome.Checked == true)
                    {
                        txtOUne.Text = Convert.ToInt32(DGItem.Rows[ind].Cells[10].Value).ToString();
                    }
                    // A zero price sends focus to the price box so one can be typed; otherwise
                    // focus goes straight to the quantity.
                    if (txtOUne.Text == "0")
                    {
                        txtOUne.Focus();
                    }
                    else
                    {
                        TxtOToo.Focus();
                    }

                    break;
            }
        }
        private void RbIncome_CheckedChanged(object sender, EventArgs e)
        {
            // This switches between the cost and sale price cached by ItemEdit, then moves focus
            // by the same zero-price rule.
            if (RbIncome.Checked == true)
                txtOUne.Text = ItemCost;
            else
                txtOUne.Text = ItemPrice;
            if (txtOUne.Text == "0")
            {
                txtOUne.Focus();
            }
            else
            {
                TxtOToo.Focus();
            }
        }
        //-------------------------------------------------------------------
        //---------------------------------Бараа засварлахдаа image оруулах-----------
        private void USB_Cam_Click(object sender, EventArgs e)
        {
            // A null videoSource means no camera is set up. The click then only switches the
            // buttons to capture mode.
            if (videoSource != null)
            {
                if (!videoSource.IsRunning)
                {
                    videoSource.Start();
                }
            }
            // Capture mode hides browse and delete and shows BtPcSend, the only way back in this
            // code.
            USB_Cam.Visible = false;
            BtBrowse.Visible = false;
            BtDelete.Visible = false;
            BtPcSend.Visible = true;
        }
        private void BtPcSend_Click(object sender, EventArgs e)
        {
            // SignalToStop followed by WaitForStop blocks until the capture thread has ended, so
            // the buttons are switched back only after the camera stops.
            if (videoSource != null) { if (videoSource.IsRunning) { videoSource.SignalToStop(); videoSource.WaitForStop(); } }
            BtPcSend.Visible = false;
            USB_Cam.Visible = true;
            BtBrowse.Visible = true;
            BtDelete.Visible = true;
        }
        private void BtBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "JPG Files(*.jpg)|*.jpg|PNG Files(*.png)|*.png|All Files(*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // imgLocation keeps the chosen path. Setting ImageLocation makes the PictureBox
                // load the file for preview.
                imgLocation = openFileDialog.FileName;
                pictureBox1.ImageLocation = imgLocation;
            }
        }

        private void BtDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Энэ барааны зураг устгах гэж байна. /Устгах бол YES /", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The preview is cleared first. DeleteItemImageSafe then removes the DB link and
                // the file, and View reloads and finds nothing.
                pictureBox1.Image = null;
                imgLocation = "";
                DeleteItemImageSafe();
                View();
                BtDelete.Enabled = false;
            }
        }

        private void View()
        {
            // The photo path comes from the item's PicUrl column, keyed by the ID currently in
            // txtID.
            string picPath = null;

            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = "SELECT PicUrl FROM Item WHERE ItemID = @id LIMIT 1;";
                cmd.Parameters.AddWithValue("@id", txtID.Text.Trim());

                object val = cmd.ExecuteScalar();
                // Both a missing row and a NULL PicUrl leave picPath null, which shows no picture.
                if (val != null && val != DBNull.Value)
                    picPath = Convert.ToString(val);
            }

            // ✅ Хуучин зургийг чөлөөлөөд (файл locked болохоос сэргийлнэ)
            ReleasePictureBoxImage();

            // ✅ Файл байвал Stream-ээр уншаад Bitmap хуулбар тавина
            if (!string.IsNullOrWhiteSpace(picPath) && File.Exists(picPath))
            {
                // The image comes from LoadImageNoLock, which keeps no handle on the file, so the
                // file can still be deleted or overwritten while it is shown.
                pictureBox1.Image = LoadImageNoLock(picPath);
            }
            else
            {
                pictureBox1.Image = null;
            }

            // The delete button is enabled exactly when a picture is actually shown.
            BtDelete.Enabled = (pictureBox1.Image != null);
        }

        // Stream-ээр уншдаг (File-ийг үргэлж чөлөөлдөг)
        private static Image LoadImageNoLock(string path)
        {
            // 1) Файлыг байтаар унших
            byte[] bytes = File.ReadAllBytes(path);

            // 2) MemoryStream дээрээс Image үүсгэх → файл locked болохгүй
            using (var ms = new MemoryStream(bytes))
            using (Image img = Image.FromStream(ms))
            {
                // 3) Stream-д холбоотой Image-ийг хадгалахгүйн тулд Clone авна
                return (Image)img.Clone();
            }
        }
        /// <summary>
        /// The image is taken off the control before Dispose so the PictureBox never paints a
        /// disposed image. The forced collection lets finalizers free GDI+ handles that may still
        /// hold the file.
        /// </summary>
        private void ReleasePictureBoxImage()
        {
            var old = pictureBox1.Image;
            pictureBox1.Image = null;

            if (old != null)
            {
                old.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        /// <summary>
        /// Without an item ID there is nothing to look up, and the method does nothing.
        /// </summary>
        private void DeleteItemImageSafe()
        {
            if (string.IsNullOrWhiteSpace(txtID.Text))
                return;

            // 1) DB-ээс picUrl авна
            string picPath = null;
            // The same trimmed ID is used for both the SELECT and the UPDATE.
            string itemId = txtID.Text.Trim();

            // 2) Эхлээд зургийг чөлөөлнө (хамгийн чухал)
            ReleasePictureBoxImage();

            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();

                // picUrl авах
                cmd.CommandText = "SELECT PicUrl FROM Item WHERE ItemID = @id LIMIT 1;";
                cmd.Parameters.AddWithValue("@id", itemId);

                object val = cmd.ExecuteScalar();
                if (val != null && val != DBNull.Value)
                    picPath = Convert.ToString(val);

                // DB-ээс эхлээд устгана
                cmd.Parameters.Clear();
                // The parameters are cleared before reuse; adding @id a second time without this
                // would give the command a duplicate parameter.
                cmd.CommandText = "UPDATE Item SET PicUrl = NULL WHERE ItemID = @id;";
                cmd.Parameters.AddWithValue("@id", itemId);
                cmd.ExecuteNonQuery();
            }

            // 3) Файлыг retry-той устгана
            if (!string.IsNullOrWhiteSpace(picPath) && File.Exists(picPath))
            {
                // Eight tries with an 80 ms pause give up after roughly 640 ms. If every try
                // fails, PicUrl is already NULL and the file stays on disk without any message.
                TryDeleteFileWithRetry(picPath, retries: 8, delayMs: 80);
            }

            BtDelete.Enabled = false;
        }

        /// <summary>
        /// Returns on the first successful delete. FileNotFoundException derives from IOException,
        /// so a file that disappears between tries is retried like a locked one until the loop runs
        /// out. Exceptions of other types propagate to the caller.
        /// </summary>
        private void TryDeleteFileWithRetry(string path, int retries, int delayMs)
        {
            for (int i = 0; i < retries; i++)
            {
                try
                {
                    // read-only бол хасна
                    FileAttributes attr = File.GetAttributes(path);
                    if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        File.SetAttributes(path, attr & ~FileAttributes.ReadOnly);

                    File.Delete(path);
                    return;
                }
                catch (IOException)
                {
                    // lock байвал → хүлээж дахин оролд
                    Thread.Sleep(delayMs);

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch (UnauthorizedAccessException)
                {
                    Thread.Sleep(delayMs);
                }
            }
        }

        /// <summary>
        /// The file name is the item ID, for example 42.jpg for item 42, so saving again overwrites
        /// that item's earlier photo. CreateDirectory does nothing if the folder already exists.
        /// </summary>
        private static string SaveItemImageFullPath(Image img, int itemId)
        {
            if (img == null) return null;

            string folder = @"C:\ProgramData\Welledor\Image";
            Directory.CreateDirectory(folder);

            string fileName = $"{itemId}.jpg";
            string savePath = Path.Combine(folder, fileName);

            // ✅ Файлыг өөрөө блоклов
            using (var fs = new FileStream(
                savePath,
                FileMode.Create,
                FileAccess.Write,
                FileShare.None)) // 👈 бусад process бичигдэхгүй
            {
                // The image is always re-encoded as JPEG, whatever format it was loaded from.
                // FileShare.None keeps other handles out until the stream closes.
                img.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg);
            }

            return savePath;
        }
        //------------------------------------------------------------------------------

        //-------------------------------борлуулалтын хэсэг-----------------------------
        private void TxtSearch_Enter(object sender, EventArgs e)
        {
            English();
        }
        private void TxtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This is the same key filter as the product search box, so scanners send the same
            // characters to both.
            Regex re = new Regex(@"[^A-Z^a-z^0-9^+^\-^.^ ^*^/^\b^\r\n]");
            if (re.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
                return;
            }

            // Enter дарснан үед л barcode-оор бараа илрүүлнэ
            if (e.KeyChar != (char)Keys.Enter)
                return;

            // Surrounding whitespace is trimmed so that an extra space from the scanner does not
            // break the match.
            string scanned = TxtSearch.Text.Trim();
            if (string.IsNullOrWhiteSpace(scanned))
                return;

            try
            {
                // Connection Open байлгана (давхар нээхгүй)
                if (conn.State != ConnectionState.Open)
                    conn.Open();

                using (var cmd = conn.CreateCommand())
                {
                    // SQLite table names ignore case, so BarCode here and Barcode in TSearch name
                    // the same table.
                    cmd.CommandText = "SELECT ItemID FROM BarCode WHERE BarCode = @code LIMIT 1;";
                    cmd.Parameters.AddWithValue("@code", scanned);

                    object result = cmd.ExecuteScalar();

                    if (result != null && result != DBNull.Value)
                    {
                        // The ID goes on as a string because SearchBaraa compares it as text with
                        // the grid's ID cells.
                        string itemid = Convert.ToInt32(result).ToString();
                        SearchBaraa(itemid);
                    }
                    else
                    {
                        // timer2 is started before the warning box, so it runs while the message
                        // is open.
                        timer2.Interval = 1000;
                        timer2.Enabled = true;

                        MessageBox.Show("Энэ код бүртгэлгүй байна", "Анхаар",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Алдаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // scanner-д дараагийн баркод оруулах гэж Clear
                TxtSearch.Text = "";

                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        //------------------------------------------------------------
        private void SearchBaraa(string BItemID)
        {
            // If no Item row matches, these defaults are what goes into the grid: an empty name,
            // price 0 and no barcode.
            string BName = "";
            double BUne = 0;
            string Bunit = "";
            bool BENXAT = false;
            string BBarCode = "";     // ⭐ BarCode.Code
            string BCodeType = "";    // ⭐ BarCode.CodeType

            // 1) Барааны үндсэн мэдээллийг авна
            using (SqliteConnection conString = new SqliteConnection(ForDB.ConnLite))
            using (SqliteCommand query = new SqliteCommand(@"
SELECT i.ItemID, i.ItemName, i.Price, i.Unit, i.ENXAT,
       bc.BarCode, bc.CodeType
FROM Item i
LEFT JOIN BarCode bc ON i.ItemID = bc.ItemID
WHERE i.ItemID = @id
ORDER BY
  CASE WHEN LENGTH(bc.BarCode) = 13 THEN 0 ELSE 1 END,
  LENGTH(bc.BarCode) DESC,
  bc.BarCode
LIMIT 1;", conString))
            {
                // The ORDER BY prefers a 13-character barcode, then the longest, then alphabetical
                // order. For codes 123, 12345678 and 4901234567894 the last is shown. Without a
                // 13-character code, 12345678 beats 123. The LEFT JOIN keeps items that have no
                // barcode, whose code is read as "".
                query.Parameters.AddWithValue("@id", BItemID);
                conString.Open();

                using (SqliteDataReader dr = query.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        BName = Convert.ToString(dr["ItemName"]);
                        BUne = Convert.ToDouble(dr["Price"]);
                        Bunit = Convert.ToString(dr["Unit"]);
                        BENXAT = Convert.ToInt32(dr["ENXAT"]) == 1;

                        BBarCode = dr["BarCode"] == DBNull.Value ? "" : Convert.ToString(dr["BarCode"]);
                        BCodeType = dr["CodeType"] == DBNull.Value ? "" : Convert.ToString(dr["CodeType"]);
                    }
                }
            }

            // 2) DataGridView дээр давхардсан эсэхийг шалгана
            int rowIndex = -1;
            bool exists = false;
            // This is the VAT contained in a tax-inclusive price at 10%. For a price of 1100 it
            // gives 1100 - 1000 = 100.
            double bVat = BUne - (BUne / 1.1);
            double ENXATdun = 0;

            // The matching is on the ID text. Scans and category buttons both pass plain integer
            // strings, so the same item always lands on one row.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow) continue;

                if (Convert.ToString(row.Cells["ID"].Value) == BItemID)
                {
                    exists = true;
                    rowIndex = row.Index;
                    break;
                }
            }

            // 3) ENXAT бол НХАТ тооцоолол
            if (BENXAT && NXAT)
            {
                // The extra 1% applies only when the item is flagged ENXAT and the form-level NXAT
                // is on. For a price of 1100 it gives 11 per unit.
                ENXATdun = BUne * 0.01;
            }

            // 4) Шинэ мөр нэмэх эсвэл тоо хэмжээ нэмэгдүүлэх
            if (!exists)
            {
                // The values follow the grid's column order, and later code reads them by these
                // indexes: 3 price, 4 quantity, 10 the 1/2/3 marker set by the price-editing
                // handlers.
                dataGridView1.Rows.Add(
                    BItemID,          // Cells[0] - ID
                    BBarCode,         // Cells[1] - Code
                    BName,            // Cells[2] - Name
                    BUne,             // Cells[3] - Une
                    1,                // Cells[4] - Qty
                    bVat,             // Cells[5] - Vat
                    BUne,             // Cells[6] - Amount
                    Bunit,            // Cells[7] - Unit
                    ENXATdun,         // Cells[8] - NHATdun
                    BENXAT,           // Cells[9] - ENXAT
                    1,                // Cells[10] - Hutulult
                    BCodeType         // Cells[11] - CodeType
                );

                // 5) Шинээр нэмсэн мөр рүү очих
                try
                {
                    // The last row index is taken as the row just added. Any selection error is
                    // swallowed so a scan is never stopped by it.
                    int newRow = dataGridView1.Rows.Count - 1;

                    // Сонгогдсон мөр болгож өгнө
                    dataGridView1.Rows[newRow].Selected = true;

                    // Code багана (1-р багана)-г active cell болгоно
                    dataGridView1.CurrentCell = dataGridView1.Rows[newRow].Cells[1];
                }
                catch { }
            }
            else
            {
                DataGridViewRow r = dataGridView1.Rows[rowIndex];
                // The amount is the row's own price times the new quantity, so a price changed in
                // the grid or the quantity dialog stays in force; VAT and extra tax are rebuilt from
                // the database price BUne. At 1100 going from 2 to 3 units, Amount becomes 3300 and
                // VAT becomes 300.
                double qty = Convert.ToDouble(r.Cells["Qty"].Value) + 1;

                r.Cells["Qty"].Value = qty;
                r.Cells["Amount"].Value = qty * Convert.ToDouble(r.Cells["Une"].Value);
                r.Cells["VAT"].Value = qty * bVat;
                r.Cells["NXATdun"].Value = qty * ENXATdun;

                // Тухайн мөрөө сонгоно
                try
                {
                    r.Selected = true;
                    dataGridView1.CurrentCell = r.Cells["Code"];
                }
                catch { }
            }

            // 6) Нийт дүн
            Dun();
        }
        /// <summary>
        /// The total is always summed again from every row's Amount instead of adjusted, so
        /// additions, edits and removals all end up consistent.
        /// </summary>
        public void Dun()
        {
            sum = 0.0;
            for (int i = 0; i < dataGridView1.Rows.Count; ++i)
            {
                sum += Convert.ToDouble(dataGridView1.Rows[i].Cells["Amount"].Value);
            }
            txtSum.Text = sum.ToString();
            // DGRCount and sum are the values that the payment form later receives, so Dun must
            // run after every grid change.
            DGRCount = dataGridView1.Rows.Count;
            RowCount.Text = DGRCount.ToString();
            // The total is shown with thousand separators and no decimals. A sum of 12345.6
            // displays as 12,346 ₮.
            txtSum.Text = string.Format("{0:#,###0} ₮", double.Parse(txtSum.Text));
            // Focus goes back to the scan box so the next barcode can be read at once.
            TxtSearch.Focus();
        }
        public void TooZasah()
        {
            // With an empty sale there is no row to edit, so only a warning is shown.
            if (dataGridView1.RowCount == 0)
            {
                timer2.Interval = 1000;
                timer2.Enabled = true;
                MessageBox.Show("Урьдаар бараагаа уншуулна уу", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The dialog gets the current row's ID, name, price and quantity. Its results are
                // read only when it closes with OK.
                TooZas zas = new TooZas();
                zas.txtID.Text = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                zas.txtNer.Text = dataGridView1.CurrentRow.Cells[2].Value.ToString();
                zas.txtUne.Text = dataGridView1.CurrentRow.Cells[3].Value.ToString();
                zas.txtToo.Text = dataGridView1.CurrentRow.Cells[4].Value.ToString();
                if (zas.ShowDialog() == DialogResult.OK)
                {
                    // A DarkRed price means it was typed straight into the cell (see CellEndEdit).
                    // Such a price keeps its value and marker, and only the quantity is taken from
                    // the dialog.
                    if (dataGridView1.CurrentRow.Cells["Une"].Style.ForeColor != Color.DarkRed)
                    {
                        // GetBool chooses the marker in column 10 and the row colour: false gives
                        // green and "2", true gives black and "1".
                        if (zas.GetBool == false)
                        {
                            dataGridView1.CurrentRow.DefaultCellStyle.ForeColor = Color.Green;
                            dataGridView1.CurrentRow.Cells[10].Value = "2";
                        }
                        else
                        {
                            dataGridView1.CurrentRow.DefaultCellStyle.ForeColor = Color.Black;
                            dataGridView1.CurrentRow.Cells[10].Value = "1";
                        }
                        dataGridView1.CurrentRow.Cells[3].Value = string.Format("{0:#,###0}", double.Parse(zas.GetText1));
                    }
                    dataGridView1.CurrentRow.Cells[4].Value = zas.GetText2;
                    // The line amount is recomputed from the possibly new price and quantity
                    // before the total is refreshed.
                    dataGridView1.CurrentRow.Cells["Amount"].Value = Convert.ToDouble(dataGridView1.CurrentRow.Cells["Qty"].Value) * Convert.ToDouble(dataGridView1.CurrentRow.Cells["Une"].Value);
                    Dun();
                }
            }
        }
        private void TooToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TooZasah();
        }

        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking the quantity column opens the edit dialog. Clicking the price column
            // records the current price in PrEd, which CellEndEdit compares against.
            if (e.ColumnIndex == 4)
            {
                TooZasah();
            }
            if (e.ColumnIndex == 3)
            {
                PrEd = Convert.ToDouble(dataGridView1.CurrentRow.Cells["Une"].Value);
            }
        }
        private void DataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                // The row changes only if the typed price differs from the one recorded when the
                // cell was clicked; re-entering the same price does nothing.
                if (PrEd != Convert.ToDouble(dataGridView1.CurrentRow.Cells["Une"].Value))
                {
                    // Marker "3" and DarkRed flag a price typed in the grid, and TooZasah will not
                    // overwrite it afterwards.
                    dataGridView1.CurrentRow.Cells[10].Value = "3";
                    dataGridView1.CurrentRow.Cells["Une"].Style.ForeColor = Color.DarkRed;
                    dataGridView1.CurrentRow.Cells["Amount"].Value = Convert.ToDouble(dataGridView1.CurrentRow.Cells["Qty"].Value) * Convert.ToDouble(dataGridView1.CurrentRow.Cells["Une"].Value);
                    UnPass();
                    Dun();
                }
            }
        }

        private void DataGridView1_EditingControlShowing(Object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ((DataGridViewTextBoxEditingControl)e.Control).KeyPress -= new KeyPressEventHandler(ZovhonToo);
            // ZovhonToo is attached once to the KeyPress of the editing control the grid provides
            // for a cell edit; the grid reuses that control, so the earlier attachment goes first.
            e.Control.KeyPress += new KeyPressEventHandler(ZovhonToo);
        }

        private void DataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // After confirmation, the current row is removed and the total is recalculated.
                if (MessageBox.Show(dataGridView1.SelectedCells[2].Value.ToString() + "... _гэсэн барааг хасах уу ?", "Борлуулалтаас хасах", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
                    Dun();
                    TxtSearch.Focus();
                }
            }
        }
        private void TolborF5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The payment form opens only when the sale has rows. It receives the grid itself
            // together with the sum and DGRCount computed by Dun.
            if (dataGridView1.RowCount > 0)
            {
                using (Tolbor tolbor = new Tolbor(this.dataGridView1)
                {
                    Bill_Name = this.Bill_Name,
                    MyTin = this.InfoTin,
                    LokHchek = this.LHchek,
                    BAID= this.BAID,
                    Bnot = this.Bnot,
                    NXAT = this.NXAT,
                    Tolborsum = sum,
                    DGRCount = DGRCount
                })
                {
                    tolbor.txtTolbor.Text = sum.ToString();
                    if (tolbor.ShowDialog() == DialogResult.OK)
                    {
                        // After an OK, the returned text goes into txthariu and the displayed totals
                        // read zero. The sum field itself is not reset here.
                        txthariu.Text = tolbor.GetText;
                        txtSum.Text = "0";
                        RowCount.Text = "0";
                    }
                }

            }
        }
        private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so this test is true for any real
            // selection.
            if (ListBox1.SelectedIndex >= 0)
            {
                Hyl_Duud();
            }
            TxtSearch.Focus();
        }
        /// <summary>
        /// For a width of 800 the cells are 110 wide by default: (800-10)/120 gives 6 per row, gap
        /// = 800-70 = 730, cellWidth = 730/6 = 121 and cellHeight = round(90.75) = 91.
        /// </summary>
        public void Hyl_Duud()
        {
            // Layout тохиргоо
            int margin = 10;
            int availableWidth = PanHylbar.ClientSize.Width;
            if (availableWidth <= 0) availableWidth = PanHylbar.Width;
            int preferredCellWidth;
            if (availableWidth >= 700) preferredCellWidth = 110;
            else if (availableWidth >= 500) preferredCellWidth = 70;
            else preferredCellWidth = 50;
            int cellsPerRow = Math.Max(1, (availableWidth - margin) / (preferredCellWidth + margin));
            int gap = availableWidth - margin * (cellsPerRow + 1);
            int cellWidth = Math.Max(40, gap / cellsPerRow);
            int cellHeight = Math.Max(40, (int)Math.Round(cellWidth * 0.75));

            // The category ID is the one ListHylbar read for that position. With no selection it
            // is 0.
            int hylbarId = ListBox1.SelectedIndex < 0 ? 0 : HylbarIdList[ListBox1.SelectedIndex];

            // 1) Өгөгдлийг DB-ээс татна
            DataTable ttable = new DataTable();

            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();

                cmd.CommandText = @"
SELECT ItemID, ItemName, Price, PicUrl, HylbarID
FROM Item
WHERE HylbarID = @hid;";

                cmd.Parameters.AddWithValue("@hid", hylbarId);

                using (var reader = cmd.ExecuteReader())
                {
                    ttable.Load(reader);
                }
            }

            // 2) Хуучин товчуудыг цэвэрлэнэ
            PanHylbar.SuspendLayout();
            // Layout is suspended while the panel is rebuilt, so the buttons are placed in one
            // pass when layout resumes. The old buttons and their photos are disposed.
            foreach (Control old in PanHylbar.Controls.Cast<Control>().ToArray()) { old.BackgroundImage?.Dispose(); old.Dispose(); }
            PanHylbar.Controls.Clear();

            // 3) Байрлуулж эхэлнэ
            for (int i = 0; i < ttable.Rows.Count; i++)
            {
                string itemId = Convert.ToString(ttable.Rows[i]["ItemID"]);
                string itemName = Convert.ToString(ttable.Rows[i]["ItemName"]);

                double price = 0;
                if (ttable.Rows[i]["Price"] != DBNull.Value)
                    price = Convert.ToDouble(ttable.Rows[i]["Price"]);

                Button btnCell = new Button();
                btnCell.BackgroundImageLayout = ImageLayout.Stretch;
                btnCell.Width = cellWidth;
                btnCell.Height = cellHeight;
                // The button Name holds the ItemID, which HylbarZar_Click passes to SearchBaraa.
                // The Tag holds the tooltip text.
                btnCell.Name = itemId;
                btnCell.Tag = itemName + "\n" + price.ToString("N0") + "₮";
                btnCell.Click += HylbarZar_Click;
                btnCell.MouseHover += Hylbarbutn_MouseHover;

                // The row and column come from the index. With 6 per row, i = 7 gives row 1,
                // column 1, at x = 10+131 = 141 and y = 10+101 = 111.
                int row = i / cellsPerRow;
                int col = i % cellsPerRow;

                int x = margin + col * (cellWidth + margin);
                int y = margin + row * (cellHeight + margin);
                btnCell.Location = new Point(x, y);

                string picPath = ttable.Rows[i]["PicUrl"] == DBNull.Value
                    ? null
                    : Convert.ToString(ttable.Rows[i]["PicUrl"]);

                // A missing or vanished photo falls back to showing the name and price as button
                // text.
                if (string.IsNullOrWhiteSpace(picPath) || !File.Exists(picPath))
                {
                    btnCell.Text = itemName + "\n" + price.ToString("N0") + "₮";
                }
                else
                {
                    // The loaded image is disposed right after cloning, so the button keeps its
                    // own copy instead of the image read from the file.
                    using (var img = Image.FromFile(picPath))
                    {
                        btnCell.BackgroundImage = (Image)img.Clone();
                    }
                }

                PanHylbar.Controls.Add(btnCell);
            }

            // 4) Scroll хийх хэмжээ
            int maxRow = (int)Math.Ceiling(ttable.Rows.Count / (double)cellsPerRow);
            int totalHeight = margin + maxRow * (cellHeight + margin);
            PanHylbar.AutoScrollMinSize = new Size(0, totalHeight);

            PanHylbar.ResumeLayout();
        }

        /// <summary>
        /// Each resize reloads the category from the database and lays the buttons out again for
        /// the new width.
        /// </summary>
        private void PanHylbar_SizeChanged(object sender, EventArgs e)
        {
            Hyl_Duud();
        }
        private void Hylbarbutn_MouseHover(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The tooltip shows the name and price kept in Tag, which matters when a photo hides
            // the button text.
            toolTip1.SetToolTip(btn, btn.Tag.ToString());
        }

        private void HylbarZar_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // This reuses the scan path, so a button click and a barcode scan of the same item
            // increment the same row.
            SearchBaraa(btn.Name);
        }

        private void TxtFilter_Click(object sender, EventArgs e)
        {
            // Clicking the filter box clears the class filter both by selection and by text.
            FilterClass.SelectedIndex = -1;
            FilterClass.Text = "";
        }

    }
}
