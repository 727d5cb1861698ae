/*
 * Edits the settings kept in row 1 of AppConfig, and fills the item and stock tables from Excel
 * sheets. On load it reads StoreName and StorePass and fills ComBranch from the web service whose
 * base address is in Settings. Typing a registration number calls getTinInfo, then TinFind calls
 * getInfo, and the reply sets the read-only tax check boxes. Picking a branch filters its
 * sub-branches into SubCombo, and picking one of those builds the district code and enables
 * btSave, which writes the company fields. The Excel handlers export the Baraa list, import new
 * items with their barcodes, and replace the opening stock under one new ActionHeader.
 */
using ClosedXML.Excel;
using ExcelDataReader;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Welledor.Class.Data;
using Welledor.Properties;
using BaraaCode = Tohirgoo.BaraaCode;

namespace Welledor
{
    /// <summary>
    /// Both events fire only after the matching UPDATE has run, and they carry the values just
    /// written, so a listener can use them without reading the database again.
    /// </summary>
    public class Tohirgoo : Form
    {
        /// <summary>The new store name, saved by BtPassSave.</summary>
        public event Action<string> OnSaved;
        /// <summary>The saved company: registration number, district code, VAT payer, city-tax payer.</summary>
        public event Action<string, string, bool, bool> OnUserBurtgelSaved;

        /// <summary>
        /// connect and con use the same connection string. The import loops open their own
        /// connections from connect and leave the shared con alone.
        /// </summary>
        private string connect = ForDB.ConnLite;
        /// <summary>
        /// con is shared by all handlers. Each use opens and closes it, so it must be closed again
        /// before the next handler opens it.
        /// </summary>
        private readonly SqliteConnection con = new SqliteConnection(ForDB.ConnLite);

        /// <summary>
        /// ognoo is the WorkDate given to the stock import. Load sets it to the date alone. Each
        /// click of btAddData_Click replaces it with date and time, so a stock import after that
        /// click in the same window carries the time as well.
        /// </summary>
        private string ognoo;
        /// <summary>
        /// dt holds every row the branch service returned, one per sub-branch. ComBranch shows a
        /// grouped copy, and ComBranch_SelectedIndexChanged filters dt itself for the sub-branches.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Starting ItemID, used only when the item table is empty.
        /// </summary>
        private int NewItemID = 5810001;
        /// <summary>
        /// AimagCode is the branch code from the last numeric branch selection.
        /// SubCombo_SelectedIndexChanged puts it in front of the sub-branch code.
        /// </summary>
        private string AimagCode;
        private IContainer components = null;
        private Label label1;
        public TextBox txtName;
        private TextBox txtPass;
        private Label label2;
        private Button btSave;
        private PictureBox pictureBox1;
        /// <summary>
        /// The designer limits this box to 10 characters, so 10 is the longest text the lookup can
        /// see.
        /// </summary>
        private TextBox txtCompaniReg;
        private Label lbEUld;
        private Button btSendExcel;
        private Button btBrowse;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label4;
        private Label label7;
        private Button btAddData;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// lbTIN is hidden, but it holds the TIN that TinFind sends and that btSave_Click checks.
        /// </summary>
        private Label lbTIN;
        private Label lbTilbar;
        private Label lbCompDate;
        private CheckBox ChGover;
        private CheckBox ChFound;
        private CheckBox ChVat;
        private CheckBox chCiti;
        private CheckBox ChFree;
        private Label lbCompName;
        private Label label12;
        private Label label13;
        private Label label14;
        private TextBox txtDistrictCode;
        private ComboBox SubCombo;
        private ComboBox ComBranch;
        private Label label3;
        private GroupBox groupBox3;
        private Button BtPassSave;
        private Label LbCompanCU;

        /// <summary>
        /// The lookup handler is attached after InitializeComponent because the box must exist
        /// first. The database and service work waits for Load.
        /// </summary>
        public Tohirgoo()
        {
            // Text that parses as an int is looked up at 7 characters. Text that does not parse
            // is looked up at 10. Each edit sets Lenchar anew from the text it leaves.
            int Lenchar = 7;
            InitializeComponent();
            txtCompaniReg.TextChanged += (sender, e) => {
                // int.Parse fails on empty text, on any non-digit and on numbers beyond the int
                // range. Examples: "1234567" sets 7 and matches. "AB12345678" sets 10 and matches.
                // "9999999999" overflows int and so also takes 10.
                try
                { int.Parse(txtCompaniReg.Text); Lenchar = 7; }
                catch { Lenchar = 10; }
                try
                {
                    // The lookup runs only when the length matches exactly, not on every
                    // keystroke.
                    if (txtCompaniReg.TextLength == Lenchar)
                    {
                        // This call turns the registration number into a TIN, and TinFind then
                        // uses the TIN to fetch the company details.
                        RestClient client = new RestClient(Settings.Default.InfoApiUrl + "getTinInfo?regNo=" + txtCompaniReg.Text);
                        // Any exception from the request, the JSON parsing or TinFind is caught
                        // below and shown as the same single message.
                        RestRequest request = new RestRequest { Method = Method.Get };
                        request.AddHeader("Accept", "application/json");
                        RestResponse response = client.Execute(request);
                        // DeserializeObject maps the JSON fields msg, status and data onto
                        // TinRequest by name. Only data is read.
                        TinRequest Tinrequest = JsonConvert.DeserializeObject<TinRequest>(response.Content);
                        // lbTIN must be set before TinFind runs, because TinFind reads its text to
                        // build the second request.
                        lbTIN.Text = Tinrequest.data;
                        TinFind();
                    }
                }
                catch
                {
                    // The message is the same for a failed request, an unreadable reply or a
                    // failed company lookup, so these causes are not told apart.
                    MessageBox.Show("Сайтад хандах боломжгүй байна");
                }
            };



        }

        /// <summary>
        /// The shape of the getTinInfo JSON. data holds the TIN.
        /// </summary>
        private class TinRequest
        {
            public string msg { get; set; }
            public int status { get; set; }
            public string data { get; set; }
        }

        /// <summary>
        /// Load handler, wired in InitializeComponent. The AppConfig read finishes and con is
        /// closed before AimagCombo calls the service.
        /// </summary>
        private void SetupForm_Load(object sender, EventArgs e)
        {
            // ognoo starts as a date-only string, and the stock import stores it as WorkDate.
            ognoo = DateTime.Now.ToString("yyyy-MM-dd");
            // Only row 1 is read. If that row is missing, both boxes stay empty.
            SqliteCommand cmd = new SqliteCommand(@"SELECT IFNULL(StoreName, ''), IFNULL(StorePass, '') FROM AppConfig WHERE ConfigID = 1", con);
            con.Open();
            SqliteDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                // GetString never meets NULL here, because IFNULL turns NULL into an empty string.
                txtName.Text = rd.GetString(0);
                txtPass.Text = rd.GetString(1);
            }
            con.Close();

            // AimagCombo fills dt and ComBranch from the branch service on every load.
            AimagCombo();
        }

        private void LbEUld_Click_1(object sender, EventArgs e)
        {
            // The label works as a toggle. Each click flips groupBox1, which the designer starts
            // hidden.
            if (!groupBox1.Visible)
            {
                groupBox1.Visible = true;
            }
            else
            {
                groupBox1.Visible = false;
            }
        }

        private void LbCompanCU_Click(object sender, EventArgs e)
        {
            // The same toggle for groupBox2. The focus moves to the registration box only when the
            // group opens, ready for typing.
            if (!groupBox2.Visible)
            {
                groupBox2.Visible = true;
                txtCompaniReg.Focus();
            }
            else
            {
                groupBox2.Visible = false;
            }
        }

        private void BtPassSave_Click(object sender, EventArgs e)
        {
            // Only row 1 is updated. If that row is missing, nothing changes, but the message
            // still appears.
            SqliteCommand cmd = new SqliteCommand(@"UPDATE AppConfig SET StoreName = @name, StorePass = @pass WHERE ConfigID = 1", con);
            // The designer limits the password box to 4 characters and masks it. The value is
            // saved as typed.
            cmd.Parameters.AddWithValue("@name", txtName.Text);
            cmd.Parameters.AddWithValue("@pass", txtPass.Text);
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            // OnSaved fires after the update and before the message box, with the name as typed.
            OnSaved?.Invoke(txtName.Text);
            MessageBox.Show("Засвар хадгалагдлаа");
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // The three values come from the lookups: the registration box, the TIN label and the
            // district code, which only SubCombo_SelectedIndexChanged fills.
            if (txtCompaniReg.Text != "" && lbTIN.Text != "" && txtDistrictCode.Text != "")
            {
                // The company goes into the one AppConfig row: registration number, district code,
                // VAT payer and city-tax payer flags as 1 or 0.
                SqliteCommand cmd2 = new SqliteCommand(@"UPDATE AppConfig SET CompanyReg = @reg, AimCode = @district, PayVAT = @vat, PayNXAT = @citi WHERE ConfigID = 1", con);
                cmd2.Parameters.AddWithValue("@reg", txtCompaniReg.Text);
                cmd2.Parameters.AddWithValue("@district", txtDistrictCode.Text);
                // The flags come from the disabled check boxes that TinFind filled, not from user
                // input.
                cmd2.Parameters.AddWithValue("@vat", ChVat.Checked ? 1 : 0);
                cmd2.Parameters.AddWithValue("@citi", chCiti.Checked ? 1 : 0);
                con.Open();
                cmd2.ExecuteNonQuery();
                con.Close();
                // The event carries the same four values that were written, with the flags as
                // bools rather than 1 or 0.
                OnUserBurtgelSaved?.Invoke(txtCompaniReg.Text, txtDistrictCode.Text, ChVat.Checked, chCiti.Checked);
                MessageBox.Show("Компаний бүртгэл хадгалагдлаа");
                // After a save the button stays off until another sub-branch is picked.
                btSave.Enabled = false;
            }
            else
            {
                MessageBox.Show("* Компаний регистер уншуулах _ \n * Аймаг, хот, сум, дүүрэг сонгох шаардлагатай _ \n    \n эдгээр заавал бүртгэгдсэн байх ёстой"
                    , "Компаний бүртгэл дутуу байна !!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Example: MAX(ItemID) = 5810042 sets NewItemID to 5810043, the first ID the import hands
        /// out.
        /// </summary>
        private void NewID()
        {
            // MAX returns NULL on an empty item table. In that case NewItemID keeps its previous
            // value, which is the starting value the first time.
            SqliteCommand maxitemid = new SqliteCommand("SELECT MAX(ItemID) FROM item", con);
            con.Open();
            // The loop reads the single row that MAX returns.
            SqliteDataReader reader = maxitemid.ExecuteReader();
            while (reader.Read())
            {
                if (reader[0] != DBNull.Value)
                {
                    NewItemID = reader.GetInt32(0) + 1;
                }
            }
            con.Close();
        }

        private void btAddData_Click(object sender, EventArgs e)
        {
            // DateTime.Parse reads this string back for each item's UpdateDate, which is later
            // written in this same format.
            ognoo = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // NewID runs before the file is chosen, so the IDs follow whatever the item table
            // holds at the moment of the click.
            NewID();
            // foundColumns counts how many required columns are present in the sheet.
            int foundColumns = 0;
            // count is shown in the final message. It counts queued rows, not the rows found in
            // the sheet.
            int count = 0;

            using (OpenFileDialog openFileDialog1 = new OpenFileDialog
            {
                Filter = "Excel Workbook|*.xlsx|Excel 97-2003 Workbook|*.xls"
            })
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    using (var stream = File.Open(openFileDialog1.FileName, FileMode.Open, FileAccess.Read))
                    {
                        // The factory picks the reader from the file's content, so the .xlsx and
                        // .xls choices in the filter open the same way.
                        using (var reader = ExcelReaderFactory.CreateReader(stream))
                        {
                            // UseHeaderRow takes the first sheet row as the column names, so
                            // Rows[0] is the second row of the sheet.
                            DataSet result = reader.AsDataSet(new ExcelDataSetConfiguration()
                            {
                                ConfigureDataTable = (_) => new ExcelDataTableConfiguration()
                                {
                                    UseHeaderRow = true
                                }
                            });

                            DataTableCollection tables = result.Tables;
                            // The sheet must be named exactly "Items". Otherwise the table is null
                            // and the error message below is shown.
                            DataTable dataTable = tables["Items"];

                            // This check runs before any row is read. A wrong sheet name ends the
                            // import with a message and writes nothing.
                            if (dataTable != null)
                            {
                                foreach (DataColumn column in dataTable.Columns)
                                {
                                    if (column.ColumnName == "BarCode" || column.ColumnName == "ItemName"
                                        || column.ColumnName == "Price" || column.ColumnName == "WholeQty"
                                        || column.ColumnName == "WholePrice" || column.ColumnName == "ClassID" || column.ColumnName == "hemj" || column.ColumnName == "ENXAT")
                                    {
                                        foundColumns++;
                                    }
                                }
                                // All eight column names must appear exactly as written, with
                                // matching case. Extra columns are ignored.
                                if (foundColumns == 8)
                                {
                                    // The two lists run in step. Each queued row adds one item and
                                    // one barcode with the same ID.
                                    List<Item> items = new List<Item>();
                                    List<BaraaCode> codes = new List<BaraaCode>();

                                    for (int i = 0; i < dataTable.Rows.Count; i++)
                                    {
                                        try
                                        {
                                            // The lookup runs on the shared con, which each branch
                                            // below closes before the next row opens it.
                                            SqliteCommand cmd2 = new SqliteCommand("SELECT Barcode FROM Barcode WHERE Barcode=@barcode", con);
                                            // The barcode is compared as the cell's text, both
                                            // against the table and against the codes already
                                            // queued.
                                            cmd2.Parameters.AddWithValue("@barcode", dataTable.Rows[i]["BarCode"].ToString());
                                            con.Open();
                                            SqliteDataReader barcodeReader = cmd2.ExecuteReader();
                                            // A barcode that already exists in the Barcode table,
                                            // or on an earlier row of the sheet, skips the whole
                                            // row, so no Item is created for it.
                                            if (barcodeReader.HasRows || codes.Exists(c => c.BarCode == dataTable.Rows[i]["BarCode"].ToString()))
                                            {
                                                // A skipped row only closes con. NewItemID and count
                                                // do not move.
                                                con.Close();
                                            }
                                            else
                                            {
                                                // ENXAT is true for "1" or for text that
                                                // bool.TryParse reads as true, such as "True". "0",
                                                // a blank cell or "yes" give false.
                                                Item item = new Item
                                                {
                                                    ItemID = NewItemID,
                                                    ItemName = dataTable.Rows[i]["ItemName"].ToString(),
                                                    Price = Convert.ToDecimal(dataTable.Rows[i]["Price"]),
                                                    WholeQty = Convert.ToDecimal(dataTable.Rows[i]["WholeQty"]),
                                                    WholePrice = Convert.ToDecimal(dataTable.Rows[i]["WholePrice"]),
                                                    ClassID = Convert.ToInt32(dataTable.Rows[i]["ClassID"]),
                                                    HylbarID = 0,
                                                    Unit = dataTable.Rows[i]["hemj"].ToString(),
                                                    UpdateDate = DateTime.Parse(ognoo),
                                                    ENXAT = "1" == dataTable.Rows[i]["ENXAT"].ToString() || bool.TryParse(dataTable.Rows[i]["ENXAT"].ToString(), out bool enxat) && enxat
                                                };
                                                // The item and its barcode are only queued here.
                                                // Nothing is written until the whole sheet has been
                                                // read.
                                                items.Add(item);

                                                BaraaCode codload = new BaraaCode
                                                {
                                                    ItemID = NewItemID.ToString(),
                                                    BarCode = dataTable.Rows[i]["BarCode"].ToString()
                                                };
                                                // IsValidGtin decides only CodeType. A barcode that
                                                // fails it is still stored, as UNDEFINED.
                                                bool isGtin = IsValidGtin(dataTable.Rows[i]["BarCode"].ToString());
                                                string codeType;
                                                if (isGtin)
                                                {
                                                    // Substring(0, 3) only runs once IsValidGtin has
                                                    // passed, which needs at least 8 digits, so it
                                                    // cannot run past the end of the string.
                                                    if (dataTable.Rows[i]["BarCode"].ToString().Substring(0, 3) == "978" || dataTable.Rows[i]["BarCode"].ToString().Substring(0, 3) == "979")
                                                        codeType = "ISBN";
                                                    else codeType = "GS1";
                                                }
                                                else codeType = "UNDEFINED";
                                                codload.CodeType = codeType;
                                                codes.Add(codload);
                                                // The item and its barcode share this ItemID. The
                                                // counter advances only for rows that are queued.
                                                NewItemID++;
                                                count++;
                                                con.Close();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A row that throws is reported in a message box, and
                                            // the loop goes on to the next index.
                                            MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        }
                                    }
                                    // Items are written before their barcodes, which refer to them.
                                    // Each row is committed on its own connection, so rows written
                                    // before a failure stay in the database.
                                    try
                                    {
                                        // One command is reused for every item: its parameters are
                                        // added, run and cleared per row, and newCon is opened and
                                        // closed around each insert.
                                        using (SqliteConnection newCon = new SqliteConnection(connect))
                                        {
                                            SqliteCommand newCmd1 = new SqliteCommand("INSERT INTO Item (ItemID, ItemName, Price, WholeQty, WholePrice, ClassID, HylbarID, Unit, UpdateDate, ENXAT) VALUES (@param1, @param2, @param3, @param4, @param5, @param6, @param7, @param8, @param9, @param10)")
                                            {
                                                CommandType = CommandType.Text,
                                                Connection = newCon
                                            };

                                            foreach (Item itload in items)
                                            {
                                                newCmd1.Parameters.AddWithValue("@param1", itload.ItemID);
                                                newCmd1.Parameters.AddWithValue("@param2", itload.ItemName);
                                                newCmd1.Parameters.AddWithValue("@param3", itload.Price);
                                                newCmd1.Parameters.AddWithValue("@param4", itload.WholeQty);
                                                newCmd1.Parameters.AddWithValue("@param5", itload.WholePrice);
                                                newCmd1.Parameters.AddWithValue("@param6", itload.ClassID);
                                                newCmd1.Parameters.AddWithValue("@param7", itload.HylbarID);
                                                newCmd1.Parameters.AddWithValue("@param8", itload.Unit);
                                                // UpdateDate is stored as text in the same
                                                // yyyy-MM-dd HH:mm:ss form as ognoo.
                                                newCmd1.Parameters.AddWithValue("@param9", itload.UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"));
                                                // The bool is stored as 1 or 0.
                                                newCmd1.Parameters.AddWithValue("@param10", itload.ENXAT ? 1 : 0);
                                                newCon.Open();
                                                newCmd1.ExecuteNonQuery();
                                                newCmd1.Parameters.Clear();
                                                newCon.Close();
                                            }
                                        }
                                        // The barcode loop starts only after every item insert has
                                        // run. A failure in the item loop skips it and lands in
                                        // the catch below.
                                        using (SqliteConnection newCon = new SqliteConnection(connect))
                                        {
                                            SqliteCommand newCmd = new SqliteCommand("INSERT INTO BarCode (ItemID, BarCode, CodeType) VALUES (@param1, @param2, @param3)")
                                            {
                                                CommandType = CommandType.Text,
                                                Connection = newCon
                                            };

                                            foreach (BaraaCode bcodeload in codes)
                                            {
                                                // ItemID here is the string form of the same number
                                                // given to the item.
                                                newCmd.Parameters.AddWithValue("@param1", bcodeload.ItemID);
                                                newCmd.Parameters.AddWithValue("@param2", bcodeload.BarCode);
                                                newCmd.Parameters.AddWithValue("@param3", bcodeload.CodeType);
                                                newCon.Open();
                                                newCmd.ExecuteNonQuery();
                                                // Parameters are cleared after each row so the same
                                                // command can add them again for the next one.
                                                newCmd.Parameters.Clear();
                                                newCon.Close();
                                            }
                                        }

                                        // This is reached only when both loops finish, so count
                                        // equals the number of items written.
                                        MessageBox.Show(count + " _  ширхэг Бараа бүртгэгдлээ", "Амжилттай", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any exception from either insert loop is shown here with
                                        // the exception's own text.
                                        MessageBox.Show(ex.Message, "Баркод давхацаж болохгүй", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else MessageBox.Show("Баганын нэр өөрчилсөн байна", "Алдаа гарлаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else { MessageBox.Show("Sheet нэр өөрчилсөн байна Items", "Алдаа гарлаа", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        }
                    }
                }
            }
        }

        public static bool IsValidGtin(string code)
        {
            // The code is rejected if stripping non-digits changes it, so only pure digit strings
            // go on to the checksum.
            if (code != new Regex("[^0-9]").Replace(code, ""))
            {
                // A code with any other character, such as "4006-381", stops here.
                return false;
            }

            // Padding with leading zeros brings 8, 12 and 13 digit codes up to 14 digits, so every
            // length uses the same 3,1,3… weights counted from the check digit. Any other length,
            // including an empty string, returns false.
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

            // Worked example: "12345670" is padded to "00000012345670". Weighting the first 13
            // digits 3,1,3,… gives 3·1 + 1·2 + 3·3 + 1·4 + 3·5 + 1·6 + 3·7 = 60. Then (10 − 60 %
            // 10) % 10 = 0, which matches the last digit 0, so the code is valid.
            int[] codes = {
                int.Parse(code[0].ToString())*3,
                int.Parse(code[1].ToString())*1,
                int.Parse(code[2].ToString())*3,
                int.Parse(code[3].ToString())*1,
                int.Parse(code[4].ToString())*3,
                int.Parse(code[5].ToString())*1,
                int.Parse(code[6].ToString())*3,
                int.Parse(code[7].ToString())*1,
                int.Parse(code[8].ToString())*3,
                int.Parse(code[9].ToString())*1,
                int.Parse(code[10].ToString())*3,
                int.Parse(code[11].ToString())*1,
                int.Parse(code[12].ToString())*3
            };
            // Only ASCII 0 to 9 pass the regex, so each single-character int.Parse above succeeds.
            // The padding zeros add nothing to the sum.
            int sum = codes[0] + codes[1] + codes[2] + codes[3] + codes[4] + codes[5] + codes[6] + codes[7] + codes[8] + codes[9] + codes[10] + codes[11] + codes[12];
            // A 13-digit example: "4006381333931" pads to "04006381333931", and the weighted sum
            // is 89. Then (10 − 9) % 10 = 1, which matches the last digit 1. The outer % 10 turns
            // a remainder of 0 into a check digit of 0 rather than 10.
            int mod = (10 - (sum % 10)) % 10;
            int iCheckSum = int.Parse(code[13].ToString());
            // After padding, the check digit is the 14th character, so for every accepted length
            // it is the last digit given.
            return mod == iCheckSum;
        }

        /// <summary>
        /// Exports ItemID, BarCode, ItemName and Price of every Baraa row into one sheet. The rows
        /// are read before the save dialog opens.
        /// </summary>
        private void btSendExcel_Click(object sender, EventArgs e)
        {
            // This local dt hides the field dt, which still holds the branch list used by
            // ComBranch_SelectedIndexChanged.
            SqliteCommand da = new SqliteCommand("select ItemID, BarCode, ItemName, Price from Baraa", con);
            DataTable dt = new DataTable();
            con.Open();
            using (SqliteDataReader rd = da.ExecuteReader())
                dt.Load(rd);
            con.Close();
            using (SaveFileDialog exceldata = new SaveFileDialog
            {
                Filter = "Excel Workbook|*.xlsx"
            })
            {
                if (exceldata.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (XLWorkbook wb = new XLWorkbook())
                        {
                            // The empty Qty column, together with the sheet name "Items" and the
                            // ItemID column, matches what btBrowse_Click reads. An exported file
                            // can be filled in and imported back as opening stock.
                            dt.Columns.Add("Qty", typeof(int));
                            // Worksheets.Add writes the table with its column names as row 1, in
                            // query order with Qty last, so columns 3 and 4 hold ItemName and
                            // Price.
                            IXLWorksheet worksheet = wb.Worksheets.Add(dt, "Items");
                            // Only the header text of columns 3 and 4 is replaced. The ItemID and
                            // Qty headers stay as btBrowse_Click expects them.
                            worksheet.Cell(1, 3).Value = "Барааны нэр";
                            worksheet.Cell(1, 4).Value = "Үнэ";
                            // ItemID is hidden, not removed, because the stock import needs it.
                            worksheet.Columns(1, 1).Hide();
                            // AdjustToContents sizes every column to its text, including the
                            // renamed headers.
                            worksheet.Columns().AdjustToContents();
                            // Freezes the header row and the first five columns.
                            worksheet.SheetView.Freeze(1, 5);
                            // The sheet lacks the eight columns btAddData_Click requires, so a
                            // file saved here suits only the stock import.
                            wb.SaveAs(exceldata.FileName);
                        }
                        MessageBox.Show("Бүртгэлтэй барааг Excel пайлд бэлдлээ", "Мэдээлэл", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        // Any failure while building or saving the workbook is shown here.
                        MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the opening stock from a sheet of ItemID and Qty, dated with ognoo.
        /// </summary>
        private void btBrowse_Click(object sender, EventArgs e)
        {
            int foundColumns = 0;

            using (OpenFileDialog filedialog1 = new OpenFileDialog
            {
                Filter = "Excel Workbook|*.xlsx|Excel 97-2003 Workbook|*.xls"
            })
            {
                if (filedialog1.ShowDialog() == DialogResult.OK)
                {
                    using (FileStream stream = File.Open(filedialog1.FileName, FileMode.Open, FileAccess.Read))
                    {
                        using (var reader = ExcelReaderFactory.CreateReader(stream))
                        {
                            var result = reader.AsDataSet(new ExcelDataSetConfiguration()
                            {
                                ConfigureDataTable = (_) => new ExcelDataTableConfiguration()
                                {
                                    UseHeaderRow = true
                                }
                            });
                            var tables = result.Tables;
                            var dataTable = tables["Items"];
                            // The stock import requires the sheet "Items" with the columns ItemID
                            // and Qty.
                            if (dataTable != null)
                            {
                                foreach (DataColumn column in dataTable.Columns)
                                {
                                    // Names are compared with case, so itemid or QTY does not
                                    // count.
                                    if (column.ColumnName == "ItemID" || column.ColumnName == "Qty")
                                    {
                                        foundColumns++;
                                    }
                                }
                                // Both names must be present. Other columns, such as BarCode or
                                // the renamed headers of an exported file, are ignored.
                                if (foundColumns == 2)
                                {
                                    List<BUld> builts = new List<BUld>();
                                    for (int i = 0; i < dataTable.Rows.Count; i++)
                                    {
                                        // Rows with an empty Qty cell are left out.
                                        if (dataTable.Rows[i]["Qty"].ToString() != "")
                                        {
                                            BUld bUld = new BUld
                                            {
                                                WorkDate = ognoo,
                                                ItemID = Convert.ToInt32(dataTable.Rows[i]["ItemID"]),
                                                Qty = Convert.ToDecimal(dataTable.Rows[i]["Qty"])
                                            };
                                            builts.Add(bUld);
                                        }
                                    }
                                    try
                                    {
                                        // The delete and the header insert both run on the shared
                                        // con, which is closed again before the item rows go in on
                                        // newCon.
                                        con.Open();
                                        // Every existing ActionItem row is deleted before the new
                                        // rows go in, even when no row in the file had a Qty. The
                                        // import therefore replaces the stock rather than adding
                                        // to it.
                                        SqliteCommand dltCmd = new SqliteCommand("DELETE FROM ActionItem;", con);
                                        dltCmd.ExecuteNonQuery();
                                        // The new stock is one ActionHeader of ActionType 1 (opening stock).
                                        SqliteCommand headCmd = new SqliteCommand("INSERT INTO ActionHeader (ActionType, WorkDate) VALUES (1, @date); SELECT last_insert_rowid();", con);
                                        // The header's WorkDate is ognoo, so the stock is dated by
                                        // when the form loaded, or by the last click of the item
                                        // import.
                                        headCmd.Parameters.AddWithValue("@date", ognoo);
                                        // ExecuteScalar returns the value from the SELECT after
                                        // the INSERT: the ID of the header just added. Every new
                                        // ActionItem row points to that ID.
                                        int actionId = Convert.ToInt32(headCmd.ExecuteScalar());
                                        con.Close();
                                        using (SqliteConnection newCon = new SqliteConnection(connect))
                                        {
                                            // The parameter names only have to match the three
                                            // added in the loop below.
                                            SqliteCommand newCmd = new SqliteCommand("INSERT INTO ActionItem (ActionID, ItemID, Qty) VALUES (@param1, @param3, @param4)")
                                            {
                                                CommandType = CommandType.Text,
                                                Connection = newCon
                                            };

                                            // One insert runs per counted row, each opening and
                                            // closing newCon.
                                            foreach (BUld buldload in builts)
                                            {
                                                newCmd.Parameters.AddWithValue("@param1", actionId);
                                                newCmd.Parameters.AddWithValue("@param3", buldload.ItemID);
                                                newCmd.Parameters.AddWithValue("@param4", buldload.Qty);
                                                newCon.Open();
                                                newCmd.ExecuteNonQuery();
                                                newCmd.Parameters.Clear();
                                                newCon.Close();
                                            }
                                        }
                                        // This message appears even when no row had a Qty, after
                                        // the delete and the header insert have run.
                                        MessageBox.Show("Барааны эхний үлдэгдэл орлоо", "Амжилттай", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }

                                    catch (Exception ex)
                                    {
                                        // Failures in the delete, the header insert or the item
                                        // loop are reported here. Statements that already ran stay
                                        // applied.
                                        MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                }
                                else MessageBox.Show("Баганын нэр өөрчилсөн байна ItemID, Qty", "Алдаа гарлаа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else { MessageBox.Show("Sheet нэр өөрчилсөн байна Items", "Алдаа гарлаа", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the read-only check boxes from the tax record. Their CheckedChanged handlers then
        /// update the labels and visibility.
        /// </summary>
        private void TinFind()
        {
            // Called only from the registration box's handler, whose catch also covers any failure
            // in this request or its parsing.
            RestClient client = new RestClient(Settings.Default.InfoApiUrl + "getInfo?tin=" + lbTIN.Text);
            RestRequest request = new RestRequest { Method = Method.Get };
            request.AddHeader("Accept", "application/json");
            RestResponse response = client.Execute(request);
            // The reply is mapped onto CompaniInfo. Its Data part carries the name, the flags and
            // the registration date.
            CompaniInfo Tinrequest = JsonConvert.DeserializeObject<CompaniInfo>(response.Content);
            lbCompName.Text = Tinrequest.Data.Name;
            // CheckedChanged fires only when a value changes. The designer texts match the
            // unchecked state, so a false that leaves a box unchanged still shows the right text.
            ChFree.Checked = Tinrequest.Data.FreeProject;
            chCiti.Checked = Tinrequest.Data.CityPayer;
            ChVat.Checked = Tinrequest.Data.VatPayer;
            ChFound.Checked = Tinrequest.Data.Found;
            // The date is shown as the service sent it. ChVat_CheckedChanged decides whether the
            // label lbTilbar beside it is visible.
            lbCompDate.Text = Tinrequest.Data.VatpayerRegisteredDate;
            ChGover.Checked = Tinrequest.Data.IsGovernment;

        }

        /// <summary>
        /// ChFree is shown only while the record marks the company as checked.
        /// </summary>
        private void ChFree_CheckedChanged(object sender, EventArgs e)
        {
            // The box is disabled in the designer, so only TinFind can change it.
            if (ChFree.Checked)
            {
                ChFree.Visible = true;
            }
            else
            {
                ChFree.Visible = false;
            }
        }

        private void ChCiti_CheckedChanged(object sender, EventArgs e)
        {
            // The caption follows the state that TinFind set. The box is disabled, so the user
            // cannot change it.
            if (!chCiti.Checked)
            {
                chCiti.Text = "НХАТ суутгахгүй";
            }

            else chCiti.Text = "НХАТ суутгагч";
        }

        private void ChVat_CheckedChanged(object sender, EventArgs e)
        {
            // lbTilbar is shown with the VAT payer state and hidden without it.
            if (!ChVat.Checked)
            {
                ChVat.Text = "НӨАТ төлөгч биш";
                lbTilbar.Visible = false;
            }

            else
            {
                ChVat.Text = "НӨАТ суутган төлөгч";
                lbTilbar.Visible = true;
            }
        }

        private void ChFound_CheckedChanged(object sender, EventArgs e)
        {
            // Only the caption follows the flag. ChFound starts hidden in the designer.
            if (!ChFound.Checked)
            {
                ChFound.Text = "Татвар төлөгч биш";
            }

            else ChFound.Text = "Татвар төлөгч";
        }

        /// <summary>
        /// ChGover is shown only while the record marks the company as government.
        /// </summary>
        private void ChGover_CheckedChanged(object sender, EventArgs e)
        {
            if (ChGover.Checked)
            {
                ChGover.Visible = true;
            }

            else ChGover.Visible = false;
        }

        private void AimagCombo()
        {
            var client = new RestClient(Settings.Default.InfoApiUrl + "getBranchInfo");
            var request = new RestRequest { Method = Method.Get };
            request.AddHeader("Accept", "application/javascript, application/xml, application/json");
            // Execute blocks until the reply arrives, and it runs during Load, so the window waits
            // for the service.
            RestResponse response = client.Execute(request);
            DistrictAdress Branchrequest = JsonConvert.DeserializeObject<DistrictAdress>(response.Content);
            // ConvertToDataTable turns the reply's Data list into dt, one column per property of
            // the branch entries.
            dt = ConvertToDataTable(Branchrequest.Data);
            // Keeps one row per branchName, the one with the lowest branchCode, so each district
            // appears once in ComBranch. CopyToDataTable throws if the service returns no rows.
            DataTable dtIndexGroup = dt.AsEnumerable().GroupBy(r => new { FieldBranchName = r["branchName"] })
                    .Select(g => g.OrderBy(r => r["branchCode"]).First()).CopyToDataTable();
            // DataSource is set before DisplayMember and ValueMember, so the selection events
            // raised during binding see whole rows. ComBranch_SelectedIndexChanged relies on
            // TryParse to pass over them.
            ComBranch.DataSource = dtIndexGroup;
            ComBranch.DisplayMember = "branchName";
            ComBranch.ValueMember = "branchCode";
            // Clears the shown text so no district looks chosen after binding.
            ComBranch.Text = "";
        }
        /// <summary>
        /// Builds one column per public property of T. Nullable types are unwrapped because a
        /// DataColumn cannot hold Nullable&lt;T&gt;, and null values are stored as DBNull. An empty
        /// list gives a table with columns and no rows.
        /// </summary>
        public DataTable ConvertToDataTable<T>(IList<T> data)
        {
            // TypeDescriptor.GetProperties lists the public properties of T, so the columns follow
            // the element type, not the runtime type of each item.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        private void ComBranch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the data source is being bound, SelectedValue can still be the bound row
            // rather than the code. TryParse filters that out, so the lookup below only runs with
            // a numeric branch code.
            if (int.TryParse(ComBranch.SelectedValue.ToString(), out _))
            {
                // The filter quotes the code as text, and the sub-branches are sorted by
                // subBranchCode in descending order.
                DataTable view = dt.Select("branchCode = '" + Convert.ToString(ComBranch.SelectedValue) + "'", "subBranchCode DESC").CopyToDataTable();

                // If binding SubCombo raises its own selection event, that event writes into
                // txtDistrictCode and enables btSave. The clears below run after it and wipe that
                // text.
                SubCombo.DataSource = view;
                SubCombo.DisplayMember = "subBranchName";
                SubCombo.ValueMember = "subBranchCode";
                // AimagCode is saved only for a numeric code, for use in
                // SubCombo_SelectedIndexChanged.
                AimagCode = Convert.ToString(ComBranch.SelectedValue);
                SubCombo.Text = "";
                // Clearing the district code here means a new sub-branch must be picked before
                // btSave passes its check.
                txtDistrictCode.Text = "";
            }
        }

        private void SubCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The district code is the branch code followed by the sub-branch code as text. For
            // example, branch "25" and sub-branch "10" give "2510". This selection is also the
            // only place that turns btSave back on.
            txtDistrictCode.Text = AimagCode;
            // Convert.ToString of a null SelectedValue gives an empty string, which leaves the
            // branch code alone.
            txtDistrictCode.Text += Convert.ToString(SubCombo.SelectedValue);
            btSave.Enabled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, then lets the base class dispose the
            // form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tohirgoo));
            label1 = new Label();
            txtName = new TextBox();
            txtPass = new TextBox();
            label2 = new Label();
            btSave = new Button();
            txtCompaniReg = new TextBox();
            lbEUld = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            btBrowse = new Button();
            btSendExcel = new Button();
            pictureBox1 = new PictureBox();
            groupBox1 = new GroupBox();
            panel2 = new Panel();
            label4 = new Label();
            label7 = new Label();
            btAddData = new Button();
            groupBox2 = new GroupBox();
            label3 = new Label();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            lbTIN = new Label();
            txtDistrictCode = new TextBox();
            SubCombo = new ComboBox();
            ComBranch = new ComboBox();
            lbCompName = new Label();
            ChVat = new CheckBox();
            chCiti = new CheckBox();
            panel1 = new Panel();
            lbTilbar = new Label();
            lbCompDate = new Label();
            ChGover = new CheckBox();
            ChFound = new CheckBox();
            ChFree = new CheckBox();
            groupBox3 = new GroupBox();
            BtPassSave = new Button();
            LbCompanCU = new Label();
            ((ISupportInitialize)pictureBox1).BeginInit();
            groupBox1.SuspendLayout();
            panel2.SuspendLayout();
            groupBox2.SuspendLayout();
            panel1.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = Color.Maroon;
            label1.Location = new System.Drawing.Point(88, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(140, 13);
            label1.TabIndex = 0;
            label1.Text = "Толон дээр хэвлэгдэх нэр";
            // 
            // txtName
            // 
            txtName.BackColor = SystemColors.Window;
            txtName.BorderStyle = BorderStyle.FixedSingle;
            txtName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtName.ForeColor = Color.Maroon;
            txtName.Location = new System.Drawing.Point(91, 34);
            txtName.MaxLength = 20;
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(137, 22);
            txtName.TabIndex = 1;
            txtName.TextAlign = HorizontalAlignment.Center;
            // 
            // txtPass
            // 
            txtPass.ForeColor = Color.Maroon;
            txtPass.Location = new System.Drawing.Point(11, 35);
            txtPass.MaxLength = 4;
            txtPass.Name = "txtPass";
            txtPass.PasswordChar = '*';
            txtPass.Size = new System.Drawing.Size(64, 20);
            txtPass.TabIndex = 3;
            txtPass.TextAlign = HorizontalAlignment.Center;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = Color.Maroon;
            label2.Location = new System.Drawing.Point(14, 12);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(44, 13);
            label2.TabIndex = 2;
            label2.Text = "Нууц үг";
            // 
            // btSave
            // 
            btSave.Enabled = false;
            btSave.ForeColor = Color.Maroon;
            btSave.Location = new System.Drawing.Point(199, 115);
            btSave.Name = "btSave";
            btSave.Size = new System.Drawing.Size(100, 33);
            btSave.TabIndex = 13;
            btSave.Text = "Хадгалах";
            btSave.UseVisualStyleBackColor = true;
            btSave.Click += btSave_Click;
            // 
            // txtCompaniReg
            // 
            txtCompaniReg.ForeColor = Color.Maroon;
            txtCompaniReg.Location = new System.Drawing.Point(9, 36);
            txtCompaniReg.MaxLength = 10;
            txtCompaniReg.Name = "txtCompaniReg";
            txtCompaniReg.Size = new System.Drawing.Size(105, 20);
            txtCompaniReg.TabIndex = 16;
            txtCompaniReg.TextAlign = HorizontalAlignment.Center;
            // 
            // lbEUld
            // 
            lbEUld.BackColor = Color.Cornsilk;
            lbEUld.Location = new System.Drawing.Point(12, 103);
            lbEUld.Name = "lbEUld";
            lbEUld.Size = new System.Drawing.Size(141, 33);
            lbEUld.TabIndex = 19;
            lbEUld.Text = "Шинээр барааны бүртгэл Эхний үлдэгдэл оруулах";
            lbEUld.TextAlign = ContentAlignment.MiddleLeft;
            lbEUld.Click += LbEUld_Click_1;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(59, 17);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(94, 13);
            label8.TabIndex = 23;
            label8.Text = "Барааны бүртгэл";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(59, 33);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(109, 13);
            label9.TabIndex = 24;
            label9.Text = "Excel пайлд гаргана";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(53, 72);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(78, 13);
            label10.TabIndex = 25;
            label10.Text = "Excel пайлаас";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(53, 88);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(128, 13);
            label11.TabIndex = 26;
            label11.Text = "Эхний үлдэгдэл оруулах";
            // 
            // btBrowse
            // 
            btBrowse.FlatAppearance.BorderSize = 0;
            btBrowse.FlatStyle = FlatStyle.Flat;
            btBrowse.Image = Resources.Treetog_I_Folder_Downloads;
            btBrowse.Location = new System.Drawing.Point(12, 65);
            btBrowse.Name = "btBrowse";
            btBrowse.Size = new System.Drawing.Size(37, 39);
            btBrowse.TabIndex = 22;
            btBrowse.UseVisualStyleBackColor = true;
            btBrowse.Click += btBrowse_Click;
            // 
            // btSendExcel
            // 
            btSendExcel.FlatAppearance.BorderSize = 0;
            btSendExcel.FlatStyle = FlatStyle.Flat;
            btSendExcel.Image = Resources.Benjigarner_Softdimension_Excel;
            btSendExcel.Location = new System.Drawing.Point(12, 12);
            btSendExcel.Name = "btSendExcel";
            btSendExcel.Size = new System.Drawing.Size(37, 42);
            btSendExcel.TabIndex = 20;
            btSendExcel.UseVisualStyleBackColor = true;
            btSendExcel.Click += btSendExcel_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.FloralWhite;
            pictureBox1.Image = Resources.Welledor;
            pictureBox1.Location = new System.Drawing.Point(10, 6);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(122, 73);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 14;
            pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = Color.Cornsilk;
            groupBox1.Controls.Add(panel2);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(btAddData);
            groupBox1.Location = new System.Drawing.Point(11, 148);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(224, 222);
            groupBox1.TabIndex = 27;
            groupBox1.TabStop = false;
            groupBox1.Visible = false;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FloralWhite;
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(label11);
            panel2.Controls.Add(btSendExcel);
            panel2.Controls.Add(label10);
            panel2.Controls.Add(label8);
            panel2.Controls.Add(btBrowse);
            panel2.Controls.Add(label9);
            panel2.Location = new System.Drawing.Point(16, 91);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(198, 121);
            panel2.TabIndex = 30;
            // 
            // label4
            // 
            label4.ForeColor = Color.SandyBrown;
            label4.Location = new System.Drawing.Point(53, 11);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(169, 42);
            label4.TabIndex = 29;
            label4.Text = "Шинэ барааны бүртгэл оруулах NewItems гэдэг нэртэй пайль дээр бэлдэж оруулна";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = Color.SaddleBrown;
            label7.Location = new System.Drawing.Point(6, 53);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(209, 13);
            label7.TabIndex = 28;
            label7.Text = "Excel пайлаас барааны бүртгэл оруулах";
            // 
            // btAddData
            // 
            btAddData.FlatAppearance.BorderSize = 0;
            btAddData.FlatStyle = FlatStyle.Flat;
            btAddData.Image = Resources.Treetog_I_Folder_Downloads;
            btAddData.Location = new System.Drawing.Point(9, 11);
            btAddData.Name = "btAddData";
            btAddData.Size = new System.Drawing.Size(37, 39);
            btAddData.TabIndex = 27;
            btAddData.UseVisualStyleBackColor = true;
            btAddData.Click += btAddData_Click;
            // 
            // groupBox2
            // 
            groupBox2.BackColor = Color.Bisque;
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(label12);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(label14);
            groupBox2.Controls.Add(lbTIN);
            groupBox2.Controls.Add(txtDistrictCode);
            groupBox2.Controls.Add(SubCombo);
            groupBox2.Controls.Add(ComBranch);
            groupBox2.Controls.Add(lbCompName);
            groupBox2.Controls.Add(txtCompaniReg);
            groupBox2.Controls.Add(btSave);
            groupBox2.Controls.Add(ChVat);
            groupBox2.Controls.Add(chCiti);
            groupBox2.ForeColor = Color.Maroon;
            groupBox2.Location = new System.Drawing.Point(260, 148);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(317, 222);
            groupBox2.TabIndex = 28;
            groupBox2.TabStop = false;
            groupBox2.Visible = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = Color.Maroon;
            label3.Location = new System.Drawing.Point(9, 20);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(107, 13);
            label3.TabIndex = 45;
            label3.Text = "Компаний регистер";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(214, 73);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(64, 13);
            label12.TabIndex = 44;
            label12.Text = "DistrictCode";
            label12.Visible = false;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(185, 175);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(69, 13);
            label13.TabIndex = 43;
            label13.Text = "Сум, Дүүрэг";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(29, 175);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(61, 13);
            label14.TabIndex = 42;
            label14.Text = "Аймаг, хот";
            // 
            // lbTIN
            // 
            lbTIN.AutoSize = true;
            lbTIN.Location = new System.Drawing.Point(14, 69);
            lbTIN.Name = "lbTIN";
            lbTIN.Size = new System.Drawing.Size(67, 13);
            lbTIN.TabIndex = 30;
            lbTIN.Text = "ТИН дугаар";
            lbTIN.Visible = false;
            // 
            // txtDistrictCode
            // 
            txtDistrictCode.Location = new System.Drawing.Point(200, 89);
            txtDistrictCode.Name = "txtDistrictCode";
            txtDistrictCode.Size = new System.Drawing.Size(100, 20);
            txtDistrictCode.TabIndex = 41;
            txtDistrictCode.Visible = false;
            // 
            // SubCombo
            // 
            SubCombo.FormattingEnabled = true;
            SubCombo.Location = new System.Drawing.Point(165, 191);
            SubCombo.Name = "SubCombo";
            SubCombo.Size = new System.Drawing.Size(142, 21);
            SubCombo.TabIndex = 40;
            SubCombo.SelectedIndexChanged += SubCombo_SelectedIndexChanged;
            // 
            // ComBranch
            // 
            ComBranch.FormattingEnabled = true;
            ComBranch.Location = new System.Drawing.Point(9, 191);
            ComBranch.Name = "ComBranch";
            ComBranch.Size = new System.Drawing.Size(125, 21);
            ComBranch.TabIndex = 39;
            ComBranch.SelectedIndexChanged += ComBranch_SelectedIndexChanged;
            // 
            // lbCompName
            // 
            lbCompName.AutoSize = true;
            lbCompName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbCompName.Location = new System.Drawing.Point(134, 37);
            lbCompName.Name = "lbCompName";
            lbCompName.Size = new System.Drawing.Size(0, 16);
            lbCompName.TabIndex = 38;
            // 
            // ChVat
            // 
            ChVat.AutoSize = true;
            ChVat.Enabled = false;
            ChVat.Location = new System.Drawing.Point(12, 102);
            ChVat.Name = "ChVat";
            ChVat.Size = new System.Drawing.Size(115, 17);
            ChVat.TabIndex = 33;
            ChVat.Text = "НӨАТ төлөгч биш";
            ChVat.UseVisualStyleBackColor = true;
            ChVat.CheckedChanged += ChVat_CheckedChanged;
            // 
            // chCiti
            // 
            chCiti.AutoSize = true;
            chCiti.Enabled = false;
            chCiti.Location = new System.Drawing.Point(12, 125);
            chCiti.Name = "chCiti";
            chCiti.Size = new System.Drawing.Size(111, 17);
            chCiti.TabIndex = 32;
            chCiti.Text = "НХАТ суутгахгүй";
            chCiti.UseVisualStyleBackColor = true;
            chCiti.CheckedChanged += ChCiti_CheckedChanged;
            // 
            // panel1
            // 
            panel1.BackColor = Color.SeaShell;
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(pictureBox1);
            panel1.Location = new System.Drawing.Point(11, 10);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(142, 87);
            panel1.TabIndex = 29;
            // 
            // lbTilbar
            // 
            lbTilbar.AutoSize = true;
            lbTilbar.ForeColor = SystemColors.Info;
            lbTilbar.Location = new System.Drawing.Point(331, 383);
            lbTilbar.Name = "lbTilbar";
            lbTilbar.Size = new System.Drawing.Size(228, 13);
            lbTilbar.TabIndex = 37;
            lbTilbar.Text = "НӨАТ суутган төлөгчөөр бүртгүүлсэн огноо";
            lbTilbar.Visible = false;
            // 
            // lbCompDate
            // 
            lbCompDate.AutoSize = true;
            lbCompDate.ForeColor = SystemColors.Info;
            lbCompDate.Location = new System.Drawing.Point(268, 383);
            lbCompDate.Name = "lbCompDate";
            lbCompDate.Size = new System.Drawing.Size(0, 13);
            lbCompDate.TabIndex = 36;
            // 
            // ChGover
            // 
            ChGover.AutoSize = true;
            ChGover.Checked = false;
            ChGover.CheckState = CheckState.Unchecked;
            ChGover.Enabled = false;
            ChGover.Location = new System.Drawing.Point(158, 35);
            ChGover.Name = "ChGover";
            ChGover.Size = new System.Drawing.Size(128, 17);
            ChGover.TabIndex = 35;
            ChGover.Text = "Төрийн байгууллага";
            ChGover.UseVisualStyleBackColor = true;
            ChGover.Visible = false;
            ChGover.CheckedChanged += ChGover_CheckedChanged;
            // 
            // ChFound
            // 
            ChFound.AutoSize = true;
            ChFound.Enabled = false;
            ChFound.Location = new System.Drawing.Point(159, 12);
            ChFound.Name = "ChFound";
            ChFound.Size = new System.Drawing.Size(121, 17);
            ChFound.TabIndex = 34;
            ChFound.Text = "Татвар төлөгч биш";
            ChFound.UseVisualStyleBackColor = true;
            ChFound.Visible = false;
            ChFound.CheckedChanged += ChFound_CheckedChanged;
            // 
            // ChFree
            // 
            ChFree.AutoSize = true;
            ChFree.Checked = false;
            ChFree.CheckState = CheckState.Unchecked;
            ChFree.Enabled = false;
            ChFree.Location = new System.Drawing.Point(417, 112);
            ChFree.Name = "ChFree";
            ChFree.Size = new System.Drawing.Size(150, 17);
            ChFree.TabIndex = 31;
            ChFree.Text = "НӨАТ-аас чөлөөлөгдөнө";
            ChFree.UseVisualStyleBackColor = true;
            ChFree.Visible = false;
            ChFree.CheckedChanged += ChFree_CheckedChanged;
            // 
            // groupBox3
            // 
            groupBox3.BackColor = Color.Bisque;
            groupBox3.Controls.Add(BtPassSave);
            groupBox3.Controls.Add(txtName);
            groupBox3.Controls.Add(label1);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(txtPass);
            groupBox3.ForeColor = Color.Maroon;
            groupBox3.Location = new System.Drawing.Point(260, 10);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(317, 87);
            groupBox3.TabIndex = 46;
            groupBox3.TabStop = false;
            // 
            // BtPassSave
            // 
            BtPassSave.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtPassSave.ForeColor = Color.Maroon;
            BtPassSave.Location = new System.Drawing.Point(243, 12);
            BtPassSave.Name = "BtPassSave";
            BtPassSave.Size = new System.Drawing.Size(57, 46);
            BtPassSave.TabIndex = 14;
            BtPassSave.Text = "Засварыг хадгалах";
            BtPassSave.UseVisualStyleBackColor = true;
            BtPassSave.Click += BtPassSave_Click;
            // 
            // LbCompanCU
            // 
            LbCompanCU.BackColor = Color.Cornsilk;
            LbCompanCU.Location = new System.Drawing.Point(260, 103);
            LbCompanCU.Name = "LbCompanCU";
            LbCompanCU.Size = new System.Drawing.Size(141, 33);
            LbCompanCU.TabIndex = 47;
            LbCompanCU.Text = "Компаний бүртгэл хийнэ";
            LbCompanCU.TextAlign = ContentAlignment.MiddleLeft;
            LbCompanCU.Click += LbCompanCU_Click;
            // 
            // SetupForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DarkSalmon;
            ClientSize = new System.Drawing.Size(589, 407);
            Controls.Add(LbCompanCU);
            Controls.Add(groupBox3);
            Controls.Add(lbTilbar);
            Controls.Add(lbCompDate);
            Controls.Add(groupBox2);
            Controls.Add(ChGover);
            Controls.Add(ChFound);
            Controls.Add(ChFree);
            Controls.Add(panel1);
            Controls.Add(lbEUld);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetupForm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Програмын тохиргоо";
            Load += SetupForm_Load;
            ((ISupportInitialize)pictureBox1).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            panel1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
