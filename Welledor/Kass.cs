/*
 * Main shop window. The constructor reads the machine identifier, the form image and the path of a
 * hidden tracking file. Kass_Load then copies the first AppConfig row from the local SQLite
 * database into fields, prepares the first webcam, fills lists and date pickers and starts the
 * timers. If the receipt service folder exists, it also loads company info and, when no sale is
 * recorded for today, sends pending receipts at once. The licence helpers compare a key built from
 * the machine identifier with the saved activation key; a trial copy shows its remaining days and
 * runs, and DisableProgram locks the main controls once a limit is reached or the recorded machine
 * differs. SendBarimt calls the local receipt service over HTTP and clears the saved Local flag
 * after a successful send.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.Http;
using RestSharp;
using System.Windows.Forms;
using System.Data.Common;
using Microsoft.Data.Sqlite;
using SQLitePCL;
using System.Security.Cryptography;
using ZXing;
using AForge.Video;
using AForge.Video.DirectShow;
using Microsoft.Win32;
using zXingHelp=Welledor.Class.zXingHelp;
using System.IO;

namespace Welledor
{
    public partial class Kass : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kass_Load fills this once with all DirectShow video input devices, and only its first
        /// entry is turned into a capture source.
        /// </summary>
        private FilterInfoCollection videoDevices;
        /// <summary>
        /// Stays null when Kass_Load finds no camera. Otherwise it is created and wired to
        /// VideoSource_NewFrame, but Kass_Load does not start it.
        /// </summary>
        private VideoCaptureDevice videoSource;
        /// <summary>
        /// VideoSource_NewFrame replaces this with a clone of each incoming frame, puts the same
        /// bitmap into pictureBox1 and disposes the one it replaces.
        /// </summary>
        private Bitmap currentFrame;
        int _DefDays = 30;
        /// <summary>
        /// Shown as the remaining run count by ValidateLicenseAndApplyUI; a value of zero or below
        /// makes that method call DisableProgram.
        /// </summary>
        int _Runed = 31;
        /// <summary>
        /// Form-wide connection built from the shared connection string. In Kass_Load it is opened
        /// only around the today's-sale query and closed straight after, so it is closed between
        /// uses there.
        /// </summary>
        readonly Microsoft.Data.Sqlite.SqliteConnection conn = new Microsoft.Data.Sqlite.SqliteConnection(Class.Data.ForDB.ConnLite);
        /// <summary>
        /// Machine identifier read once in the constructor. It is the input for the expected
        /// activation key and is compared with fileComId through StringEqualsSafe.
        /// </summary>
        readonly string ComID;
        readonly Image bcImage;
        /// <summary>
        /// Expected activation key, rebuilt from ComID on every call to ValidateLicenseAndApplyUI.
        /// </summary>
        string Newsec;
        string imgLocation = "";
        /// <summary>
        /// Path under the user's roaming application data folder, set in the constructor and used
        /// for the hidden trial tracking file.
        /// </summary>
        string _HideFilePath;
        /// <summary>
        /// Days left as returned by CheckHideFile. Zero or less disables the program in
        /// ValidateLicenseAndApplyUI.
        /// </summary>
        int DayToEnd;
        bool KID;
        /// <summary>
        /// Public so other forms can read the store name from AppConfig; it stays null when
        /// AppConfig has no row.
        /// </summary>
        public string Bill_Name;
        private string BAID;
        string rbn = "";
        string BurtgelID;
        bool Bnot;
        bool NXAT;
        /// <summary>
        /// Filled from StorePass in AppConfig; stays null when the table is empty.
        /// </summary>
        string ErhiinPass;
        /// <summary>
        /// Mirrors the saved Local setting. HandleRegistryFirstRunAndUser loads it, and SendBarimt
        /// sets both the field and the setting to false after a successful send.
        /// </summary>
        bool LHchek;
        int LabelType = 1;
        string OpName;
        string OrganName;
        string PosId;
        string PosNo;
        string Vers;
        string SendDate;
        string Lotteries;
        string WorkDir;
        string InfoTin;
        int ClassID;
        int HylbarID;
        /// <summary>
        /// The Class and Hylbar IDs of the ComClass and ComboHylbar (and ListBox1) entries, in list
        /// order.
        /// </summary>
        readonly System.Collections.Generic.List<int> ClassIdList = new System.Collections.Generic.List<int>(), HylbarIdList = new System.Collections.Generic.List<int>();
        bool BNXAT;
        int ind;
        string ItemPrice;
        string ItemCost;
        public double sum;
        public int DGRCount;
        double PrEd;
        MonKeyboard _monK;
        bool Ac;
        bool BorrowerLoaded;
        bool SearchByRegister;
        bool FillingRegister;
        bool LabelListOpen;
        bool _licenseChecked;
        /// <summary>
        /// Compared with ComID in ValidateLicenseAndApplyUI. A null value counts as empty there, so
        /// it matches only if ComID is also null or empty.
        /// </summary>
        string fileComId;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel PanHylbar;
        private System.Windows.Forms.ListBox ListBox1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView DGItem;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Button btSendExcel;
        private System.Windows.Forms.Panel panUld;
        private System.Windows.Forms.Panel panAshig;
        public System.Windows.Forms.Label lbAshig;
        public System.Windows.Forms.Label label53;
        public System.Windows.Forms.Label lbAvDun;
        public System.Windows.Forms.Label label51;
        public System.Windows.Forms.Label lbUld;
        public System.Windows.Forms.Label lbUldBna;
        public System.Windows.Forms.Label lbUldName;
        private System.Windows.Forms.ComboBox FilterClass;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TxtBarCode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panelVersion;
        private System.Windows.Forms.Label txtUserID;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lblProDate;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox TxtBBsearch;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TextBox txtUld;
        private System.Windows.Forms.Label lbBuld;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCost;
        private System.Windows.Forms.Label lbAune;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button NewBarCode;
        private System.Windows.Forms.ComboBox ComClass;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btNClose;
        private System.Windows.Forms.Label NewItem;
        private System.Windows.Forms.TextBox txtWprice;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox txtWqty;
        private System.Windows.Forms.Button DelItem;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtNewCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button BtClass;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button BtHylbar;
        private System.Windows.Forms.Button BarCodeDel;
        private System.Windows.Forms.Button BtPcSend;
        private System.Windows.Forms.Label txtID;
        private System.Windows.Forms.ListBox BarCodeLbox;
        private System.Windows.Forms.Button BtDelete;
        private System.Windows.Forms.Button USB_Cam;
        private System.Windows.Forms.ComboBox ComboHylbar;
        private System.Windows.Forms.Button BtBrowse;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Button BtAsave;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RB1;
        private System.Windows.Forms.RadioButton RB2;
        private System.Windows.Forms.RadioButton RB4;
        private System.Windows.Forms.RadioButton RB3;
        private System.Windows.Forms.Button BtDelPhone;
        private System.Windows.Forms.ListBox ListBoxA;
        private System.Windows.Forms.TextBox TxtAphone;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtAajil;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtAhayag;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtAname;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox TxtAreg;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button BtNew;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button BtZeel;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox TxtAsearch;
        private System.Windows.Forms.Panel panlATootsoo;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.CheckBox CheckBelenMony;
        private System.Windows.Forms.TextBox TxtOrlogo;
        private System.Windows.Forms.CheckBox CheckTolov;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lbASum;
        private System.Windows.Forms.DataGridView DGVAvlaga;
        private System.Windows.Forms.DataGridViewTextBoxColumn AID;
        private System.Windows.Forms.DataGridViewTextBoxColumn BorrowerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AWorkDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Tolov;
        private System.Windows.Forms.DataGridViewTextBoxColumn UpdateDate;
        private System.Windows.Forms.Label txtAID;
        private System.Windows.Forms.TabPage tabPage5;
        public System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lbToo;
        public System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lbTdun;
        private System.Windows.Forms.DataGridView DGVTItems;
        public System.Windows.Forms.Label LbSumView;
        private System.Windows.Forms.Label txtBorlSum;
        private System.Windows.Forms.DataGridView DGTolon;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TxtBBorluulalt;
        private System.Windows.Forms.DateTimePicker DateTimePicker1;
        private System.Windows.Forms.DateTimePicker DatePicker1;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.DataGridView OfilterDGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorkDateo;
        public System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label OZToo;
        public System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label OZDun;
        private System.Windows.Forms.DataGridView IncomeDGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Button BtClear;
        private System.Windows.Forms.DateTimePicker dateTimeOZ2;
        private System.Windows.Forms.Button BtOFilter;
        private System.Windows.Forms.DateTimePicker dateTimeOZ1;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.RadioButton rbOutcome;
        private System.Windows.Forms.Button BtInvise;
        private System.Windows.Forms.RadioButton RbIncome;
        private System.Windows.Forms.TextBox OName;
        private System.Windows.Forms.Label OID;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox TxtOToo;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtOUne;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox TxtOsearch;
        private System.Windows.Forms.TabPage Shoshigo;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lbBaraanii_Too;
        public System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.RadioButton lbBar;
        private System.Windows.Forms.RadioButton rbSmall;
        private System.Windows.Forms.RadioButton rbBig;
        private System.Windows.Forms.Button btDel;
        private System.Windows.Forms.Button btOpen;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtShSearch;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label lbTailbar;
        private System.Windows.Forms.NumericUpDown YearUpDown;
        private System.Windows.Forms.NumericUpDown MonthUpDown;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lbuToo;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lbOllsum;
        private System.Windows.Forms.DataGridView DGVs;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorkDates;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tolon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Orlogo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Jil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sar;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button btStfilter;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbPass;
        private System.Windows.Forms.TextBox SecuretPass;
        public System.Windows.Forms.Label txthariu;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label RowCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label txtSum;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BtHelp;
        private System.Windows.Forms.Label Sek;
        private System.Windows.Forms.Label Ognoo;
        private System.Windows.Forms.Label Tsag;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MОНГар;
        private System.Windows.Forms.ToolStripMenuItem TooToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TolborF5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem БаримтХэвлэх;
        private System.Windows.Forms.ToolStripMenuItem TolonPrint;
        private System.Windows.Forms.ToolStripMenuItem comandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem баримтИлгээхToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem мэдээлэлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem шалгахToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtSearch;
        /// <summary>
        /// Started by Kass_Load before the class and group lists are filled and before any
        /// receipt-service call.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Started as the last step of Kass_Load, after any blocking SendBarimt call has returned.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox ChNXAT;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label lblDaysToEnd;
        private System.Windows.Forms.Label lblRunTimesLeft;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Label lblTimes;
        /// <summary>
        /// Trial status panel. It becomes visible only when the saved activation key does not
        /// match, and DisableProgram turns it red.
        /// </summary>
        private System.Windows.Forms.Panel Lestpanel;
        private System.Windows.Forms.Button btRefresh;
        /// <summary>
        /// Hidden until DisableProgram shows it in place of the day and run counters.
        /// </summary>
        private System.Windows.Forms.Label LbWaring;
        public System.Windows.Forms.Button BtBurtgel;
        public System.Windows.Forms.Button BtLitsenz;
        /// <summary>
        /// Made visible by HandleRegistryFirstRunAndUser when the registry holds a stored
        /// ChekValue.
        /// </summary>
        public System.Windows.Forms.TextBox sebPassword;
        private System.Windows.Forms.Label lbLHinfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn WholeQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn WholePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassIDs;
        private System.Windows.Forms.DataGridViewTextBoxColumn HylbarIDs;
        private System.Windows.Forms.DataGridViewTextBoxColumn hemj;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FENXAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cost;
        private System.Windows.Forms.ToolStripMenuItem listenzToolStripMenuItem;
        private System.Windows.Forms.Button Trial;
        private System.Windows.Forms.Label Activat;
        private System.Windows.Forms.Button BtCancel;
        private System.Windows.Forms.ToolStripMenuItem тохиргооЦэсToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Baraa;
        private System.Windows.Forms.DataGridViewTextBoxColumn Une;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn VAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn NXATdun;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ENXAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn CType;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorkDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalAmounts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cash;
        private System.Windows.Forms.DataGridViewTextBoxColumn isPaid;
        private System.Windows.Forms.DataGridViewTextBoxColumn UpdateDate0;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoice;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompTin;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemIDs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarCodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNam;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prices;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceAmounts;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemUpdateDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarCode1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price_percent;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn Zurag;

        /// <summary>
        /// InitializeComponent must run first so the designer-created controls exist. The readonly
        /// fields ComID and bcImage can only be assigned here in the constructor.
        /// </summary>
        public Kass()
        {
            InitializeComponent();
            bcImage = Welledor.Properties.Resources.Welledor;
            ComID = LicenseKey.ComputerGetid.GetMachineGuid();
            // Builds a fixed file path under the roaming application data folder; nothing is
            // created at this point.
            _HideFilePath = Path.Combine(
         Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
         "Microsoft", "AppUzTrVB.dbf");

        }

        /// <summary>
        /// Runs once when the form first shows. Its order matters: settings load first, then the
        /// camera and lists, then the optional receipt-service steps, and finally timer2.
        /// </summary>
        private void Kass_Load(object sender, EventArgs e)
        {
            txtFilter.Tag = "kb"; txtName.Tag = "kb"; txtAname.Tag = "kb"; TxtAreg.Tag = "kb"; txtAajil.Tag = "kb"; txtAhayag.Tag = "kb";
            // Called with the form itself as the root, after the "kb" tags above have been
            // assigned.
            BindKeyboardToAllInputs(this);

            // This separate connection serves only the settings read. Because it is declared with
            // using var, the connection, command and reader are disposed only when Kass_Load
            // returns, so this connection stays open for the rest of the method.
            using var cnn = new Microsoft.Data.Sqlite.SqliteConnection(Class.Data.ForDB.ConnLite);
            using var cmd = cnn.CreateCommand();
            cnn.Open();
            // LIMIT 1 means only the first AppConfig row is read. If there is no row, every
            // settings field keeps its default: null strings and false flags.
            cmd.CommandText = @"
SELECT StoreName, StorePass, AimCode, PayVAT, PayNXAT, PurchaseDate, ComputerId
FROM AppConfig
LIMIT 1;
";
            using var reader = cmd.ExecuteReader();
            DataTable ds = new DataTable();
            // Loading into a DataTable reads all rows at once, so the values below are read by
            // column name from Rows[0] rather than through the reader.
            ds.Load(reader);

            if (ds.Rows.Count >= 1)
            {
                Bill_Name = Convert.ToString(ds.Rows[0]["StoreName"]);
                ErhiinPass = Convert.ToString(ds.Rows[0]["StorePass"]);
                BAID = Convert.ToString(ds.Rows[0]["AimCode"]);
                // PayVAT and PayNXAT are stored as integers, and only exactly 1 counts as true;
                // for example, 2 or -1 both give false. A NULL column makes Convert.ToInt32 throw,
                // which ends Kass_Load at this point.
                Bnot = Convert.ToInt32(ds.Rows[0]["PayVAT"]) == 1;
                NXAT = Convert.ToInt32(ds.Rows[0]["PayNXAT"]) == 1;

                // PurchaseDate is parsed with the current culture. If it does not parse, the label
                // keeps its designer text; otherwise it shows only the year, month and day.
                if (DateTime.TryParse(Convert.ToString(ds.Rows[0]["PurchaseDate"]), out var pd))
                    lblProDate.Text = pd.ToString("yyyy-MM-dd");

                // ComputerId from AppConfig is kept in BurtgelID as text; a missing value gives an
                // empty string through Convert.ToString.
                BurtgelID = Convert.ToString(ds.Rows[0]["ComputerId"]);
            }

            // Enumerates the DirectShow video input devices present when the form loads; a camera
            // plugged in later is not seen by this list.
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);

            if (videoDevices.Count > 0)
            {
                // Only the first device is used. The frame handler is attached here, but capture
                // is not started in this method.
                videoSource = new VideoCaptureDevice(videoDevices[0].MonikerString);
                videoSource.NewFrame += VideoSource_NewFrame;
            }
           
            ListHylbar();

            // A single DateTime.Now snapshot keeps all pickers on the same instant. The range
            // ending at DatePicker1 starts 10 days earlier, and the one ending at dateTimeOZ2
            // starts 7 days earlier.
            DateTime now = DateTime.Now;
            DatePicker1.Value = now;
            dateTimeOZ2.Value = now;
            DateTimePicker1.Value = now.AddDays(-10);
            dateTimeOZ1.Value = now.AddDays(-7);
            // The numeric boxes are set through Text. YearUpDown gets the four-digit year, and
            // MonthUpDown gets the month number from 1 to 12.
            YearUpDown.Text = now.Year.ToString();
            MonthUpDown.Text = now.Month.ToString();

            // timer1 starts before ClassTasag, HylbarTasag and any network call, so it already
            // ticks while they run.
            timer1.Start();
            ClassTasag();
            HylbarTasag();

            // The only test for the receipt service is whether its install folder and executable
            // exist; whether the service is actually running is not checked.
            bool isInstalled = IsPosApiInstalledByFolder();

            if (isInstalled)
            {
                Cominfo();
            }

            bool hasSale;
            // date('now','localtime') yields today's local date as YYYY-MM-DD. The match therefore
            // succeeds only when WorkDate holds text in exactly that form, and EXISTS returns 0 or
            // 1.
            using (var cmdToday = new SqliteCommand(
    "SELECT EXISTS(SELECT 1 FROM Sales WHERE WorkDate = date('now','localtime'));", conn))
            {
                // The form-wide conn is opened just for this scalar and closed right after, unlike
                // the settings connection above.
                conn.Open();
                hasSale = Convert.ToInt32(cmdToday.ExecuteScalar()) == 1;
                conn.Close();
            }

            // Pending receipts are pushed only at the start of a day with no sales yet, and only
            // when the service is installed. SendBarimt runs synchronously on the UI thread, so
            // the form waits for the HTTP call before timer2 starts.
            if (!hasSale && isInstalled)
            {
                SendBarimt();
            }

            timer2.Start();
        }

        /// <summary>
        /// Returns early for an activated copy. Otherwise it shows the trial panel with days and
        /// runs left and locks the program when any limit is exceeded.
        /// </summary>
        private void ValidateLicenseAndApplyUI()
        {
            // The expected key is rebuilt from ComID and a fixed second argument each time, then
            // compared with the saved AktivactionKey setting.
            Newsec = SoftwareLocker.Encryption.MakePassword(ComID, "316");

            // An exact, case-sensitive match means the copy is activated, so the method returns
            // before the trial panel appears or any limit is checked.
            if (Welledor.Properties.Settings.Default.AktivactionKey == Newsec)
                return;

            Lestpanel.Visible = true;
            // CheckHideFile supplies the remaining days. The labels below are filled before the
            // check so the counts are visible even when the program is then locked.
            DayToEnd = CheckHideFile();
            lblDays.Text = DayToEnd.ToString() + " хоног";
            lblTimes.Text = _Runed.ToString() + " удаа";

            // Any single condition is enough to disable: no days left, no runs left, KID set, or a
            // machine identifier that differs from fileComId. For example, DayToEnd 5 with _Runed
            // 31 and KID false still disables if fileComId belongs to another machine.
            if (DayToEnd <= 0 || _Runed <= 0 || KID || !StringEqualsSafe(ComID, fileComId))
            {
                DisableProgram();
            }
        }

        /// <summary>
        /// Reads or creates HKCU\AdvanceUser, shows the stored user when present, and otherwise
        /// calls EnsureHideFileExists. It always reloads LHchek from settings at the end.
        /// </summary>
        private void HandleRegistryFirstRunAndUser()
        {
            // Opens the key for writing and falls back to creating it when it is missing. The
            // using block disposes the key after the lookup.
            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey("AdvanceUser", writable: true)
                    ?? Registry.CurrentUser.CreateSubKey("AdvanceUser", writable: true))
            {
                object regValue = regKey.GetValue("ChekValue");

                // A stored ChekValue means a registered user: its text goes into txtUserID, the
                // register button is hidden and the password box is shown.
                if (regValue != null)
                {
                    txtUserID.Text = regValue.ToString();
                    BtBurtgel.Visible = false;
                    sebPassword.Visible = true;
                }
                else
                {
                    // Reached only when the registry has no ChekValue.
                    EnsureHideFileExists();
                }
            }

            // Runs on both branches, so LHchek always reflects the saved Local setting after this
            // method.
            LHchek = Welledor.Properties.Settings.Default.Local;
        }

        /// <summary>
        /// Null on either side is treated as an empty string, and letters are compared
        /// case-insensitively by ordinal value, so "AB" matches "ab".
        /// </summary>
        private static bool StringEqualsSafe(string a, string b)
            => string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Locks the menu, every tab and the main search box, and swaps the countdown labels for
        /// the warning. Nothing in this method re-enables them.
        /// </summary>
        private void DisableProgram()
        {
            menuStrip1.Enabled = false;
            TabControl1.Enabled = false;
            TxtSearch.Enabled = false;
            LbWaring.Visible = true;
            Lestpanel.BackColor = Color.Red;
            lblDaysToEnd.Visible = false;
            lblRunTimesLeft.Visible = false;
            lblDays.Visible = false;
            lblTimes.Visible = false;
        }

        /// <summary>
        /// The capture library raises this for every frame, on its own thread. Each frame is cloned
        /// and handed to the UI thread, which keeps it in currentFrame and shows the same bitmap in
        /// pictureBox1, replacing and disposing the previous frame.
        /// </summary>
        private void VideoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
            BeginInvoke((Action)(() => { Bitmap old = currentFrame; currentFrame = frame; pictureBox1.Image = frame; old?.Dispose(); }));
        }
        /// <summary>
        /// Asks the local receipt service to send its stored receipts and reports the outcome in a
        /// message box. The only side effect on success is clearing the Local setting.
        /// </summary>
        private void SendBarimt()
        {
            try
            {
                // Plain HTTP GET to port 7080 on localhost, with a fixed path and no parameters.
                var client = new RestClient("http://localhost:7080/rest/sendData");
                var request = new RestRequest { Method = Method.Get };

                // Execute reports transport failures in the returned response instead of throwing,
                // so a refused connection usually reaches the error branch below with a zero
                // status.
                RestResponse response = client.Execute(request);

                // Only HTTP 200 counts as success; any other status, including a redirect or 204,
                // is shown as an error.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // Settings are written only when Local was true, so repeated successful sends
                    // do not save the same value again.
                    if (Welledor.Properties.Settings.Default.Local)
                    {
                        LHchek = false;
                        Welledor.Properties.Settings.Default.Local = false;
                        Welledor.Properties.Settings.Default.Save();
                    }
                    MessageBox.Show("Баримт амжилттай илгээгдлээ", "Е-Баримт", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Shows the status code, the status description and the library's error
                    // message together, so a transport failure and a server-side error can be told
                    // apart.
                    MessageBox.Show(
                        $"HTTP: {response.StatusCode}\n" +
                        $"Тайлбар: {response.StatusDescription}\n" +
                        $"Алдаа: {response.ErrorMessage}",
                        "Е-Баримтын алдаа",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Covers exceptions thrown while building the request or executing it; the message
                // includes the exception text.
                MessageBox.Show(
                    "Е-Баримт серверт холбогдох боломжгүй байна:\n" + ex.Message,
                    "Алдаа",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Checks one fixed path under the 32-bit Program Files folder and returns true only when
        /// both the folder and the executable inside it exist. An install anywhere else is not
        /// found.
        /// </summary>
        public static bool IsPosApiInstalledByFolder()
        {
            string dir = @"C:\Program Files (x86)\PosAPI";
            string exe = Path.Combine(dir, "PosAPI.exe");
            return Directory.Exists(dir) && File.Exists(exe);
        }
    }
}
