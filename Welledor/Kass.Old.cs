/*
 * Sets up the main point-of-sale form: at construction it makes sure the local database can be
 * reached, records first-run data, and checks the activation state. At load it fills fields and
 * controls from the database, then may send receipts. The constructor tests the shared connection
 * `con` and, if opening fails, runs the SqlLocalDB tool to create an instance before any query
 * runs. It then compares the saved activation key with one derived from this computer's ID; on a
 * mismatch it shows the trial panel and may disable the menu, tabs and search box. `Kass_Load`
 * reads the `UserBurtgel` rows into fields, fills the list and date controls, and starts both
 * timers. When no sale is dated today and this computer matches the registered one, it calls
 * `SendBarimt`, which calls a local REST service and clears the `Local` setting once that call
 * succeeds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using FoxLearn.License;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Welledor.Properties;
using ZXing;
using ZXing.Common;

namespace Welledor
{
    public partial class Kass : Form
    {
        /// <summary>
        /// Identifier of this computer, set once in the constructor by
        /// `ComputerInfo.GetComputerId`. It is written to `UserBurtgel` on first run, fed into the
        /// activation key, and compared with the stored registration in both the constructor and
        /// `Kass_Load`.
        /// </summary>
        private readonly string ComID;

        private WebCam webcam;

        private const string Code3 = "316";
        private bool Bnot = false;
        /// <summary>
        /// One connection shared by the whole form. Each use opens it just before a command and
        /// closes it right after, so it is never expected to be open between calls.
        /// </summary>
        private readonly SqlConnection con = new SqlConnection(ForDB.ConnFor);


        Image bcImage;
        /// <summary>
        /// Handle to the `AdvanceUser` key under the current user's registry hive. Whether that key
        /// exists decides the first-run branch in the constructor.
        /// </summary>
        private RegistryKey subkey;
        private string Bill_Name;
        private string BAID;

        private readonly string _HideFilePath;
        /// <summary>
        /// Remaining trial days. It is set from `DaysToEnd()` on first run and from
        /// `CheckHideFile()` when the activation key does not match. Any value of zero or less
        /// locks the form.
        /// </summary>
        public int DayToEnd;
        int _DefDays = 30;
        /// <summary>
        /// Shown as the run count in `lblTimes`; the lock check requires it to be above zero.
        /// </summary>
        int _Runed = 31;
        /// <summary>
        /// Filled from the `ENot` column of the second `UserBurtgel` row in `Kass_Load`.
        /// </summary>
        private bool NXAT = false;
        /// <summary>
        /// Computer ID stored in the first `UserBurtgel` row. `Kass_Load` sends receipts only when
        /// it equals `ComID`.
        /// </summary>
        private string BurtgelID;
        bool ItemLoaded = false;
        int ClassID = 0;
        int HylbarID = 0;
        bool BNXAT = false;
        /// <summary>
        /// Mirrors the persisted `Settings.Default.Local` flag. While it is true, `Kass_Load` skips
        /// the automatic receipt send; `SendBarimt` clears both after a successful call.
        /// </summary>
        private bool LHchek;
        int ind = 0;
        string OpName;
        string OrganName;
        string PosId;
        string PosNo;
        string Vers;
        private string SendDate;
        string Lotteries;
        string WorkDir;
        string InfoTin;
        string BankDans;
        string acctoken;
        string ItemPrice;
        string ItemCost;
        string BarCodeType;
        string imgLocation = "";
        public double not = 0;
        public double nxt = 0;
        public double sum = 0;
        public int DGRCount = 0;
        private bool Ifor = false;
        int i = 0;
        DataTable dt;
        double PrEd = 0;
        bool h = false, m = false;
        private bool BorrowerLoaded = false;
        private bool SearchByRegister = false;
        /// <summary>
        /// Activation key expected for this machine, derived from `ComID` and `Code3`. The saved
        /// setting must equal it for the trial checks to be skipped.
        /// </summary>
        private readonly string Newsec;
        private bool FillingRegister = false;

        string rbn = "";
        String Svalue = "";
        int LabelType = 1;

        bool LabelListOpen = false;
        private bool Act = false;
        /// <summary>
        /// Starts false and is read by the lock condition; a true value locks the form regardless
        /// of days and runs left.
        /// </summary>
        private bool KID = false;

        private System.ComponentModel.IContainer components = null;
        private TabControl TabControl1;
        private TabPage tabPage1;
        private Panel panel6;
        private ListBox ListBox1;
        private TabPage tabPage2;
        private DataGridView DGItem;
        private Panel panel11;
        private Button btSendExcel;
        private Panel panUld;
        private Panel panAshig;
        public Label lbAshig;
        public Label label53;
        public Label lbAvDun;
        public Label label51;
        public Label lbUld;
        public Label lbUldBna;
        public Label lbUldName;
        private ComboBox FilterClass;
        private Label label16;
        private Label label15;
        private TextBox TxtBarCode;
        private Label label9;
        private TextBox txtFilter;
        private TabPage tabPage3;
        private Panel panel14;
        private Label label23;
        private Panel panelVersion;
        private Label txtUserID;
        private Label label39;
        private Label lblProDate;
        private Label lblVersion;
        private Label label19;
        private Label label20;
        private TextBox TxtBBsearch;
        private Panel panel8;
        private TextBox txtUld;
        private Label lbBuld;
        private TextBox txtName;
        private TextBox txtCost;
        private Label lbAune;
        private Button btEdit;
        private Label label28;
        private Label label27;
        private Label label7;
        private Button NewBarCode;
        private ComboBox ComClass;
        private Panel panel7;
        private Button btNClose;
        private Label NewItem;
        private TextBox txtWprice;
        private ComboBox comboBox2;
        private TextBox txtWqty;
        private Button DelItem;
        private TextBox txtPrice;
        private Label label6;
        private Label label8;
        private Label label12;
        private TextBox txtNewCode;
        private Label label10;
        private Button BtClass;
        private Label label11;
        private Button BtHylbar;
        private Button BarCodeDel;
        private Button BtPcSend;
        private Label txtID;
        private ListBox BarCodeLbox;
        private Button BtDelete;
        private Button USB_Cam;
        private ComboBox ComboHylbar;
        private Button BtBrowse;
        private PictureBox pictureBox1;
        private TabPage tabPage4;
        private Panel panel13;
        private Button BtAsave;
        private Label label37;
        private GroupBox groupBox1;
        private RadioButton RB1;
        private RadioButton RB2;
        private RadioButton RB4;
        private RadioButton RB3;
        private Button BtDelPhone;
        private ListBox ListBoxA;
        private TextBox TxtAphone;
        private Label label24;
        private TextBox txtAajil;
        private Label label22;
        private TextBox txtAhayag;
        private Label label21;
        private TextBox txtAname;
        private Label label18;
        private TextBox TxtAreg;
        private Label label13;
        private Panel panel12;
        private Button BtNew;
        private Label label40;
        private Button BtZeel;
        private Label label25;
        private TextBox TxtAsearch;
        private Panel panlATootsoo;
        private Panel panel15;
        private CheckBox CheckBelenMony;
        private TextBox TxtOrlogo;
        private CheckBox CheckTolov;
        private Label label26;
        private Label lbASum;
        private DataGridView DGVAvlaga;
        private DataGridViewTextBoxColumn AID;
        private DataGridViewTextBoxColumn BorrowerID;
        private DataGridViewTextBoxColumn AWorkDate;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewCheckBoxColumn Tolov;
        private DataGridViewTextBoxColumn UpdateDate;
        private Label txtAID;
        private TabPage tabPage5;
        public Label label32;
        private Label lbToo;
        public Label label29;
        private Label lbTdun;
        private DataGridView DGVTItems;
        private DataGridViewTextBoxColumn ItemI;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn TypeName;
        private DataGridViewTextBoxColumn ItemNam;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Pric;
        private DataGridViewTextBoxColumn PriceAmounts;
        private DataGridViewTextBoxColumn UpdateDate1;
        private DataGridViewTextBoxColumn PriceType1;
        public Label label14;
        private Label txtBorlSum;
        private DataGridView DGTolon;
        private Panel panel16;
        private Label label33;
        private Label label31;
        private Label label30;
        private Label label17;
        private TextBox TxtBBorluulalt;
        private DateTimePicker DateTimePicker1;
        private DateTimePicker DatePicker1;
        private TabPage tabPage7;
        private DataGridView OfilterDGV;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn WorkDateo;
        public Label label41;
        private Label OZToo;
        public Label label45;
        private Label OZDun;
        private DataGridView IncomeDGV;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private Panel panel18;
        private Button BtClear;
        private DateTimePicker dateTimeOZ2;
        private Button BtOFilter;
        private DateTimePicker dateTimeOZ1;
        private Panel panel19;
        private RadioButton rbOutcome;
        private Button BtInvise;
        private RadioButton RbIncome;
        private TextBox OName;
        private Label OID;
        private Label label47;
        private TextBox TxtOToo;
        private Label label43;
        private TextBox txtOUne;
        private Label label42;
        private TextBox TxtOsearch;
        private TabPage Shoshigo;
        private Label label48;
        private Label label49;
        private Label lbBaraanii_Too;
        public DataGridView dataGridView5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn Price_percent;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewImageColumn Zurag;
        private Panel panel10;
        private Button btPrint;
        private RadioButton lbBar;
        private RadioButton rbSmall;
        private RadioButton rbBig;
        private Button btDel;
        private Button btOpen;
        private Label label46;
        private TextBox txtShSearch;
        private TabPage tabPage6;
        private Label lbTailbar;
        private NumericUpDown YearUpDown;
        private NumericUpDown MonthUpDown;
        private Label label36;
        private Label lbuToo;
        private Label label38;
        private Label lbOllsum;
        private DataGridView DGVs;
        private DataGridViewTextBoxColumn WorkDates;
        private DataGridViewTextBoxColumn Tolon;
        private DataGridViewTextBoxColumn Orlogo;
        private DataGridViewTextBoxColumn Jil;
        private DataGridViewTextBoxColumn Sar;
        private Label label34;
        private Label label35;
        private Panel panel17;
        private Label label44;
        private Button btStfilter;
        private Panel panel3;
        public DataGridView dataGridView1;
        private Panel panel2;
        private Panel panel4;
        private Label lbPass;
        private TextBox SecuretPass;
        public Label txthariu;
        private Label label1;
        public Label RowCount;
        private Label label3;
        private Label label2;
        public Label txtSum;
        private Panel panel1;
        private Button BtHelp;
        private Label Sek;
        private Label Ognoo;
        private Label Tsag;
        private Panel panel5;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem MОНГар;
        private ToolStripMenuItem TooToolStripMenuItem;
        private ToolStripMenuItem TolborF5ToolStripMenuItem;
        private ToolStripMenuItem БаримтХэвлэх;
        private ToolStripMenuItem TolonPrint;
        private ToolStripMenuItem comandToolStripMenuItem;
        private ToolStripMenuItem баримтИлгээхToolStripMenuItem;
        private ToolStripMenuItem мэдээлэлToolStripMenuItem;
        private ToolStripMenuItem шалгахToolStripMenuItem;
        private ToolStripMenuItem AboutToolStripMenuItem;
        private ToolStripMenuItem updateToolStripMenuItem;
        private Label label4;
        private TextBox TxtSearch;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private ToolTip toolTip1;
        private DataGridViewTextBoxColumn SalesNo;
        private DataGridViewTextBoxColumn Time;
        private DataGridViewTextBoxColumn WorkDate;
        private DataGridViewTextBoxColumn TotalQty;
        private DataGridViewTextBoxColumn TotalVAT;
        private DataGridViewTextBoxColumn TotalAmounts;
        private DataGridViewTextBoxColumn Cash;
        private DataGridViewTextBoxColumn TotalNXAT;
        private DataGridViewTextBoxColumn isPaid;
        private DataGridViewTextBoxColumn UpdateDate0;
        private DataGridViewTextBoxColumn invoice;
        private DataGridViewTextBoxColumn CompTin;
        private CheckBox ChNXAT;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private Label lblDaysToEnd;
        private Label lblRunTimesLeft;
        private Label lblDays;
        private Label lblTimes;
        private Panel Lestpanel;
        private Button btRefresh;
        private Label LbWaring;
        public Button BtBurtgel;
        public Button BtLitsenz;
        public TextBox sebPassword;
        private Label lbLHinfo;
        private DataGridViewTextBoxColumn ItemID;
        private DataGridViewTextBoxColumn BarCode;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn WholeQty;
        private DataGridViewTextBoxColumn WholePrice;
        private DataGridViewTextBoxColumn ClassIDs;
        private DataGridViewTextBoxColumn HylbarIDs;
        private DataGridViewTextBoxColumn Fhemj;
        private DataGridViewCheckBoxColumn FENXAT;
        private DataGridViewTextBoxColumn Cost;
        private DataGridViewTextBoxColumn CodeType1;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn Baraa;
        private DataGridViewTextBoxColumn Une;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn VAT;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn hemj;
        private DataGridViewTextBoxColumn NXATdun;
        private DataGridViewCheckBoxColumn ENXAT;
        private DataGridViewTextBoxColumn PriceType;
        private DataGridViewTextBoxColumn CodeType;
        private ToolStripMenuItem activatedToolStripMenuItem;
        private Button BtActivated;
        private Label Lbzero;

        #region =============================================================================== Формууд

        #region ===============================================Main =======================================

        public Kass()
        {
            InitializeComponent();
            DateTime sysDate = DateTime.Now;
            // Applied process-wide, so every later HTTPS request from this application negotiates
            // TLS 1.2.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
             
            #region ============= Connection open CLose  ==========================     
            // A bare open and close tests whether the database is reachable before the license
            // code runs queries on it. Any exception is treated as a missing instance.
            try {
                con.Open();con.Close();
            } catch {
                // Runs the SqlLocalDB command-line tool with `create KassDB` and blocks until it
                // exits. Its output is redirected and not read, so nothing is shown to the user.
                string cmdPath = @"""C:\Program Files\Microsoft SQL Server\160\Tools\Binn\SqlLocalDB.exe""";
                ProcessStartInfo processsInfo = new ProcessStartInfo(cmdPath, " create KassDB");
                Process ps = new Process {
                    StartInfo = processsInfo
                };
                ps.StartInfo.UseShellExecute = false;
                ps.StartInfo.RedirectStandardOutput = true;
                ps.StartInfo.RedirectStandardError = true;
                ps.Start();
                ps.WaitForExit();
            }
            #endregion =============Connection open CLose  ==========================

            #region ============= license ==========================            
            // Loaded from the application's startup folder; a missing file throws here and stops
            // construction.
            bcImage = Image.FromFile(Application.StartupPath + "\\Welledor.png");
            ComID = ComputerInfo.GetComputerId();
            subkey = Registry.CurrentUser.OpenSubKey("AdvanceUser");
            _HideFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Microsoft\\AppUzTrVB.dbf";
            // A missing `AdvanceUser` key marks a first run. The key is created, and the current
            // date and this computer's ID are stored in `UserBurtgel` row 1. A null `ComID` is
            // stored as `DBNull`.
            if (subkey == null)
            {
                subkey = Registry.CurrentUser.CreateSubKey("AdvanceUser");
                DayToEnd = DaysToEnd();
                SqlCommand Date = new SqlCommand("UPDATE UserBurtgel SET Ognoo = @Ognoo, ComID = @ComID WHERE ID= 1", con);
                Date.Parameters.AddWithValue("@Ognoo", sysDate.ToString());
                Date.Parameters.AddWithValue("@ComID", (object)ComID ?? DBNull.Value);
                con.Open();
                Date.ExecuteNonQuery(); con.Close();
            }
            else
            {
                // Reopened read-only. If a `ChekValue` entry exists, the user ID is shown, the
                // register button is hidden, and the password box and license button appear.
                subkey = Registry.CurrentUser.OpenSubKey("AdvanceUser");
                if (subkey.GetValue("ChekValue") != null)
                {                    
                    txtUserID.Text = subkey.GetValue("ChekValue").ToString();
                    BtBurtgel.Visible = false;
                    sebPassword.Visible = true;
                    BtLitsenz.Visible = true;
                }
            }
            #endregion============= license ==========================

            #region ============= Hereglegch boloh esehiig shalgah ===============
            LHchek = Settings.Default.Local;

            Newsec = SoftwareLocker.Encryption.MakePassword(ComID, Code3);
            // Only a machine whose saved key equals `Newsec` skips this block. Any other machine
            // is treated as a trial and shows `Lestpanel` with the days and runs left.
            if (Settings.Default.AktivactionKey != Newsec)
            {
                string Burtbill = "";
                // Reads the computer ID stored in row 1. If no row comes back, `Burtbill` stays
                // empty and so cannot equal `ComID`.
                SqlCommand BurtComid = new SqlCommand("SELECT ComID FROM UserBurtgel WHERE ID= 1", con);
                con.Open(); SqlDataReader dr = BurtComid.ExecuteReader();
                while (dr.Read())
                    Burtbill = dr.GetString(0);
                con.Close();
                Lestpanel.Visible = true;
                DayToEnd = CheckHideFile();
                lblDays.Text = DayToEnd + " хоног";
                lblTimes.Text = _Runed + " удаа";
                // The form locks when days or runs are used up, when `KID` is set, or when the
                // stored ID differs from this computer. Example: `DayToEnd` 5, `_Runed` 31, `KID`
                // false and matching IDs keep it usable. `DayToEnd` 0 hides the counters, disables
                // the menu, tabs and search, shows the warning and turns the panel red.
                if (!(DayToEnd > 0 && _Runed > 0 && !KID) || (ComID != Burtbill))
                {
                    lblDaysToEnd.Visible = false;
                    lblRunTimesLeft.Visible = false;
                    lblDays.Visible = false;
                    lblTimes.Visible = false;
                    menuStrip1.Enabled = false;
                    TabControl1.Enabled = false;
                    TxtSearch.Enabled = false;
                    LbWaring.Visible = true;
                    Lestpanel.BackColor = Color.Red;
                }
            }

            #endregion ============= Hereglegch boloh esehiig shalgah ===============

        }

        /// <summary>
        /// Needs at least two `UserBurtgel` rows. Row 0 supplies the bill name, its `ENot` flag,
        /// the registration date and the registered computer ID. Row 1 supplies `BAID` and `NXAT`.
        /// </summary>
        private void Kass_Load(object sender, EventArgs e)
        {
            SqlDataAdapter sa = new SqlDataAdapter("SELECT BName, Password, ENot, Ognoo, ComID  FROM UserBurtgel", con);
            DataTable dt = new DataTable();
            sa.Fill(dt);
            int Br = dt.Rows.Count;
            foreach (DataColumn dc in dt.Columns)
            {
                // Each pass reads the same fixed rows 0 and 1, so the fields end up holding those
                // rows' values. A table with only one row throws at the `Rows[1]` read.
                for (int i = 0; i < Br; i++)
                {
                    Bill_Name = dt.Rows[0]["BName"].ToString();
                    Bnot = Convert.ToBoolean(dt.Rows[0]["ENot"]);
                    // The registration date is shown as year, month and day, whatever the culture.
                    lblProDate.Text = Convert.ToDateTime(dt.Rows[0]["Ognoo"]).ToString("yyyy-MM-dd");
                    BurtgelID = dt.Rows[0]["ComID"].ToString();
                    BAID = dt.Rows[1]["Password"].ToString();
                    NXAT = Convert.ToBoolean(dt.Rows[1]["ENot"]);
                }
            }            
            dataGridView1.DefaultCellStyle.Font = new Font("Arial Mon", 14);
            // Fills `ListBox1` with `HylbarName` values in `ID` order, displaying the table's
            // first column.
            SqlDataAdapter LB = new SqlDataAdapter("SELECT HylbarName FROM Hylbar ORDER BY ID", con);
            DataTable dLstb = new DataTable();
            LB.Fill(dLstb);
            ListBox1.DataSource = dLstb;
            ListBox1.DisplayMember = dLstb.Columns[0].ToString();
            DateTime sysDate = DateTime.Now;
            DatePicker1.Value = sysDate;
            dateTimeOZ2.Value = sysDate;
            // Default filter ranges: the sales history starts ten days back, and the
            // income/outcome view starts seven days back. Both end today.
            DateTimePicker1.Value = sysDate.AddDays(-10);
            dateTimeOZ1.Value = sysDate.AddDays(-7);

            // Sets `YearUpDown` to the current year so the statistics filter opens on the present
            // month.
            YearUpDown.Text = sysDate.Year.ToString();
            // The MonthUpDown control holds the month. Together with YearUpDown it selects the
            // month for the statistics filter.
            MonthUpDown.Text = sysDate.Month.ToString();
            // Only after the controls hold their defaults does `timer1` start, followed by the
            // setup calls for classes, units and company info.
            timer1.Start();

            ClassTasag();
            HylbarTasag();
            Cominfo();
            // Style 102 converts the server's current date to `yyyy.mm.dd`, so the query returns
            // only `Sales` rows dated today. An empty result means nothing has been sold today.
            SqlDataAdapter sas = new SqlDataAdapter("SELECT WorkDate FROM Sales WHERE WorkDate = convert(varchar, getdate(),102)", con);
            DataTable dts = new DataTable();
            sas.Fill(dts);
            // Receipts go out automatically only on the first load of a day with no sales, only on
            // the registered computer, and only when local mode is off. Example: no rows today,
            // `BurtgelID` equal to `ComID`, and `LHchek` false leads to a call to `SendBarimt`.
            if (dts.Rows.Count == 0 && BurtgelID == ComID)
            {
                if (!LHchek)
                    SendBarimt();
            }
            // Started last, after any receipt send has finished, because `SendBarimt` blocks the
            // load until its request and message box complete.
            timer2.Start();
        }
        /// <summary>
        /// Sends a synchronous GET to a REST endpoint on the local machine and judges success only
        /// by the status description being "OK". On success it calls `ServerToken`, persists
        /// `Local` as false if it was set, and shows a success box.
        /// </summary>
        private void SendBarimt()
        {
            var RClient = new RestClient("http://localhost:7080/rest/sendData");
            var Request = new RestRequest(Method.GET);
            var response = RClient.Execute(Request);
            if (response.StatusDescription == "OK")
            {
                ServerToken();
                if (Settings.Default.Local)
                {
                    LHchek = false;
                    Settings.Default.Local = false;
                    Settings.Default.Save();
                }
                MessageBox.Show("Баримт Амжилттай илгээгдлээ", "Е-Баримт",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
                MessageBox.Show(response.StatusDescription);
        }
        #endregion ===============  MAIN ======

        #endregion==================================================== Формууд



    }
}
