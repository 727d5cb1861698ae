using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using RestSharp;
using ZXing;
using Microsoft.Win32;
using ClosedXML.Excel;
using Microsoft.VisualBasic;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;

namespace Welledor
{
    public partial class Kass : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Kass));
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            TabControl1 = new TabControl();
            tabPage1 = new TabPage();
            PanHylbar = new Panel();
            ListBox1 = new ListBox();
            tabPage2 = new TabPage();
            DGItem = new DataGridView();
            ItemID = new DataGridViewTextBoxColumn();
            BarCode = new DataGridViewTextBoxColumn();
            ItemName = new DataGridViewTextBoxColumn();
            Price = new DataGridViewTextBoxColumn();
            WholeQty = new DataGridViewTextBoxColumn();
            WholePrice = new DataGridViewTextBoxColumn();
            ClassIDs = new DataGridViewTextBoxColumn();
            HylbarIDs = new DataGridViewTextBoxColumn();
            hemj = new DataGridViewTextBoxColumn();
            FENXAT = new DataGridViewCheckBoxColumn();
            Cost = new DataGridViewTextBoxColumn();
            panel11 = new Panel();
            btSendExcel = new Button();
            panUld = new Panel();
            panAshig = new Panel();
            lbAshig = new Label();
            label53 = new Label();
            lbAvDun = new Label();
            label51 = new Label();
            lbUld = new Label();
            lbUldBna = new Label();
            lbUldName = new Label();
            FilterClass = new ComboBox();
            label16 = new Label();
            label15 = new Label();
            TxtBarCode = new TextBox();
            label9 = new Label();
            txtFilter = new TextBox();
            tabPage3 = new TabPage();
            panel14 = new Panel();
            lbLHinfo = new Label();
            label23 = new Label();
            panelVersion = new Panel();
            txtUserID = new Label();
            label39 = new Label();
            lblProDate = new Label();
            lblVersion = new Label();
            label19 = new Label();
            label20 = new Label();
            TxtBBsearch = new TextBox();
            panel8 = new Panel();
            ChNXAT = new CheckBox();
            txtUld = new TextBox();
            lbBuld = new Label();
            txtName = new TextBox();
            txtCost = new TextBox();
            lbAune = new Label();
            btEdit = new Button();
            label28 = new Label();
            label27 = new Label();
            label7 = new Label();
            NewBarCode = new Button();
            ComClass = new ComboBox();
            panel7 = new Panel();
            btNClose = new Button();
            NewItem = new Label();
            txtWprice = new TextBox();
            comboBox2 = new ComboBox();
            txtWqty = new TextBox();
            DelItem = new Button();
            txtPrice = new TextBox();
            label6 = new Label();
            label8 = new Label();
            label12 = new Label();
            txtNewCode = new TextBox();
            label10 = new Label();
            BtClass = new Button();
            label11 = new Label();
            BtHylbar = new Button();
            BarCodeDel = new Button();
            BtPcSend = new Button();
            txtID = new Label();
            BarCodeLbox = new ListBox();
            BtDelete = new Button();
            USB_Cam = new Button();
            ComboHylbar = new ComboBox();
            BtBrowse = new Button();
            pictureBox1 = new PictureBox();
            tabPage4 = new TabPage();
            panel13 = new Panel();
            BtAsave = new Button();
            label37 = new Label();
            groupBox1 = new GroupBox();
            RB1 = new RadioButton();
            RB2 = new RadioButton();
            RB4 = new RadioButton();
            RB3 = new RadioButton();
            BtDelPhone = new Button();
            ListBoxA = new ListBox();
            TxtAphone = new TextBox();
            label24 = new Label();
            txtAajil = new TextBox();
            label22 = new Label();
            txtAhayag = new TextBox();
            label21 = new Label();
            txtAname = new TextBox();
            label18 = new Label();
            TxtAreg = new TextBox();
            label13 = new Label();
            panel12 = new Panel();
            BtNew = new Button();
            label40 = new Label();
            BtZeel = new Button();
            label25 = new Label();
            TxtAsearch = new TextBox();
            panlATootsoo = new Panel();
            panel15 = new Panel();
            CheckBelenMony = new CheckBox();
            TxtOrlogo = new TextBox();
            CheckTolov = new CheckBox();
            label26 = new Label();
            lbASum = new Label();
            DGVAvlaga = new DataGridView();
            AID = new DataGridViewTextBoxColumn();
            BorrowerID = new DataGridViewTextBoxColumn();
            AWorkDate = new DataGridViewTextBoxColumn();
            Total = new DataGridViewTextBoxColumn();
            Tolov = new DataGridViewCheckBoxColumn();
            UpdateDate = new DataGridViewTextBoxColumn();
            txtAID = new Label();
            tabPage5 = new TabPage();
            label32 = new Label();
            lbToo = new Label();
            label29 = new Label();
            lbTdun = new Label();
            DGVTItems = new DataGridView();
            ItemIDs = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            BarCodes = new DataGridViewTextBoxColumn();
            ItemNam = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            Prices = new DataGridViewTextBoxColumn();
            PriceAmounts = new DataGridViewTextBoxColumn();
            ItemUpdateDate = new DataGridViewTextBoxColumn();
            PriceTypes = new DataGridViewTextBoxColumn();
            SalesItemID = new DataGridViewTextBoxColumn();
            LbSumView = new Label();
            txtBorlSum = new Label();
            DGTolon = new DataGridView();
            SalesID = new DataGridViewTextBoxColumn();
            SalesNo = new DataGridViewTextBoxColumn();
            Time = new DataGridViewTextBoxColumn();
            WorkDate = new DataGridViewTextBoxColumn();
            TotalQty = new DataGridViewTextBoxColumn();
            TotalAmounts = new DataGridViewTextBoxColumn();
            Cash = new DataGridViewTextBoxColumn();
            isPaid = new DataGridViewTextBoxColumn();
            UpdateDate0 = new DataGridViewTextBoxColumn();
            invoice = new DataGridViewTextBoxColumn();
            CompTin = new DataGridViewTextBoxColumn();
            panel16 = new Panel();
            label33 = new Label();
            label31 = new Label();
            label30 = new Label();
            label17 = new Label();
            TxtBBorluulalt = new TextBox();
            DateTimePicker1 = new DateTimePicker();
            DatePicker1 = new DateTimePicker();
            tabPage7 = new TabPage();
            OfilterDGV = new DataGridView();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            WorkDateo = new DataGridViewTextBoxColumn();
            label41 = new Label();
            OZToo = new Label();
            label45 = new Label();
            OZDun = new Label();
            IncomeDGV = new DataGridView();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            panel18 = new Panel();
            BtClear = new Button();
            dateTimeOZ2 = new DateTimePicker();
            BtOFilter = new Button();
            dateTimeOZ1 = new DateTimePicker();
            panel19 = new Panel();
            rbOutcome = new RadioButton();
            BtInvise = new Button();
            RbIncome = new RadioButton();
            OName = new TextBox();
            OID = new Label();
            label47 = new Label();
            TxtOToo = new TextBox();
            label43 = new Label();
            txtOUne = new TextBox();
            label42 = new Label();
            TxtOsearch = new TextBox();
            Shoshigo = new TabPage();
            label48 = new Label();
            label49 = new Label();
            lbBaraanii_Too = new Label();
            dataGridView5 = new DataGridView();
            dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            BarCode1 = new DataGridViewTextBoxColumn();
            ItemName1 = new DataGridViewTextBoxColumn();
            Price_percent = new DataGridViewTextBoxColumn();
            dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            Zurag = new DataGridViewImageColumn();
            panel10 = new Panel();
            btPrint = new Button();
            lbBar = new RadioButton();
            rbSmall = new RadioButton();
            rbBig = new RadioButton();
            btDel = new Button();
            btOpen = new Button();
            label46 = new Label();
            txtShSearch = new TextBox();
            tabPage6 = new TabPage();
            chart1 = new Chart();
            lbTailbar = new Label();
            YearUpDown = new NumericUpDown();
            MonthUpDown = new NumericUpDown();
            label36 = new Label();
            lbuToo = new Label();
            label38 = new Label();
            lbOllsum = new Label();
            DGVs = new DataGridView();
            WorkDates = new DataGridViewTextBoxColumn();
            Tolon = new DataGridViewTextBoxColumn();
            Orlogo = new DataGridViewTextBoxColumn();
            Jil = new DataGridViewTextBoxColumn();
            Sar = new DataGridViewTextBoxColumn();
            label34 = new Label();
            label35 = new Label();
            panel17 = new Panel();
            label44 = new Label();
            btStfilter = new Button();
            panel3 = new Panel();
            dataGridView1 = new DataGridView();
            ID = new DataGridViewTextBoxColumn();
            Code = new DataGridViewTextBoxColumn();
            Baraa = new DataGridViewTextBoxColumn();
            Une = new DataGridViewTextBoxColumn();
            Qty = new DataGridViewTextBoxColumn();
            VAT = new DataGridViewTextBoxColumn();
            Amount = new DataGridViewTextBoxColumn();
            Unit = new DataGridViewTextBoxColumn();
            NXATdun = new DataGridViewTextBoxColumn();
            ENXAT = new DataGridViewCheckBoxColumn();
            PriceType = new DataGridViewTextBoxColumn();
            CType = new DataGridViewTextBoxColumn();
            panel2 = new Panel();
            Activat = new Label();
            Trial = new Button();
            BtCancel = new Button();
            btRefresh = new Button();
            panel4 = new Panel();
            Lestpanel = new Panel();
            LbWaring = new Label();
            BtBurtgel = new Button();
            BtLitsenz = new Button();
            sebPassword = new TextBox();
            lblDays = new Label();
            lblDaysToEnd = new Label();
            lblRunTimesLeft = new Label();
            lblTimes = new Label();
            lbPass = new Label();
            SecuretPass = new TextBox();
            txthariu = new Label();
            label1 = new Label();
            RowCount = new Label();
            label3 = new Label();
            label2 = new Label();
            txtSum = new Label();
            panel1 = new Panel();
            BtHelp = new Button();
            Sek = new Label();
            Ognoo = new Label();
            Tsag = new Label();
            panel5 = new Panel();
            menuStrip1 = new MenuStrip();
            MОНГар = new ToolStripMenuItem();
            TooToolStripMenuItem = new ToolStripMenuItem();
            TolborF5ToolStripMenuItem = new ToolStripMenuItem();
            БаримтХэвлэх = new ToolStripMenuItem();
            TolonPrint = new ToolStripMenuItem();
            comandToolStripMenuItem = new ToolStripMenuItem();
            баримтИлгээхToolStripMenuItem = new ToolStripMenuItem();
            мэдээлэлToolStripMenuItem = new ToolStripMenuItem();
            шалгахToolStripMenuItem = new ToolStripMenuItem();
            AboutToolStripMenuItem = new ToolStripMenuItem();
            updateToolStripMenuItem = new ToolStripMenuItem();
            listenzToolStripMenuItem = new ToolStripMenuItem();
            тохиргооЦэсToolStripMenuItem = new ToolStripMenuItem();
            label4 = new Label();
            TxtSearch = new TextBox();
            timer1 = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            toolTip1 = new ToolTip(components);

            TabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            ((ISupportInitialize)DGItem).BeginInit();
            panel11.SuspendLayout();
            panUld.SuspendLayout();
            panAshig.SuspendLayout();
            tabPage3.SuspendLayout();
            panel14.SuspendLayout();
            panelVersion.SuspendLayout();
            panel8.SuspendLayout();
            panel7.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            tabPage4.SuspendLayout();
            panel13.SuspendLayout();
            groupBox1.SuspendLayout();
            panel12.SuspendLayout();
            panlATootsoo.SuspendLayout();
            panel15.SuspendLayout();
            ((ISupportInitialize)DGVAvlaga).BeginInit();
            tabPage5.SuspendLayout();
            ((ISupportInitialize)DGVTItems).BeginInit();
            ((ISupportInitialize)DGTolon).BeginInit();
            panel16.SuspendLayout();
            tabPage7.SuspendLayout();
            ((ISupportInitialize)OfilterDGV).BeginInit();
            ((ISupportInitialize)IncomeDGV).BeginInit();
            panel18.SuspendLayout();
            panel19.SuspendLayout();
            Shoshigo.SuspendLayout();
            ((ISupportInitialize)dataGridView5).BeginInit();
            panel10.SuspendLayout();
            tabPage6.SuspendLayout();
            ((ISupportInitialize)chart1).BeginInit();
            ((ISupportInitialize)YearUpDown).BeginInit();
            ((ISupportInitialize)MonthUpDown).BeginInit();
            ((ISupportInitialize)DGVs).BeginInit();
            panel17.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)dataGridView1).BeginInit();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            Lestpanel.SuspendLayout();
            panel1.SuspendLayout();
            panel5.SuspendLayout();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // TabControl1
            // 
            TabControl1.Controls.Add(tabPage1);
            TabControl1.Controls.Add(tabPage2);
            TabControl1.Controls.Add(tabPage3);
            TabControl1.Controls.Add(tabPage4);
            TabControl1.Controls.Add(tabPage5);
            TabControl1.Controls.Add(tabPage7);
            TabControl1.Controls.Add(Shoshigo);
            TabControl1.Controls.Add(tabPage6);
            TabControl1.Dock = DockStyle.Fill;
            TabControl1.Font = new Font("Microsoft Sans Serif", 9.75F);
            TabControl1.Location = new Point(523, 67);
            TabControl1.Name = "TabControl1";
            TabControl1.SelectedIndex = 0;
            TabControl1.Size = new Size(641, 501);
            TabControl1.TabIndex = 63;
            TabControl1.SelectedIndexChanged += TabControl1_SelectedIndexChanged;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = SystemColors.Control;
            tabPage1.BorderStyle = BorderStyle.Fixed3D;
            tabPage1.Controls.Add(PanHylbar);
            tabPage1.Controls.Add(ListBox1);
            tabPage1.Font = new Font("Microsoft Sans Serif", 9.75F);
            tabPage1.ForeColor = Color.Black;
            tabPage1.Location = new Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(633, 472);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Хялбар товч";
            // 
            // PanHylbar
            // 
            PanHylbar.BackColor = Color.Azure;
            PanHylbar.Dock = DockStyle.Fill;
            PanHylbar.Location = new Point(100, 3);
            PanHylbar.Name = "PanHylbar";
            PanHylbar.SizeChanged += PanHylbar_SizeChanged;
            PanHylbar.Size = new Size(526, 462);
            PanHylbar.TabIndex = 2;
            // 
            // ListBox1
            // 
            ListBox1.BackColor = Color.LightCyan;
            ListBox1.Dock = DockStyle.Left;
            ListBox1.FormattingEnabled = true;
            ListBox1.ItemHeight = 16;
            ListBox1.Location = new Point(3, 3);
            ListBox1.Name = "ListBox1";
            ListBox1.Size = new Size(97, 462);
            ListBox1.TabIndex = 3;
            ListBox1.SelectedIndexChanged += ListBox1_SelectedIndexChanged;
            // 
            // tabPage2
            // 
            tabPage2.BackColor = Color.White;
            tabPage2.Controls.Add(DGItem);
            tabPage2.Controls.Add(panel11);
            tabPage2.Font = new Font("Microsoft Sans Serif", 9.75F);
            tabPage2.Location = new Point(4, 25);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(633, 472);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Шүүлт";
            // 
            // DGItem
            // 
            DGItem.AllowUserToAddRows = false;
            DGItem.AllowUserToDeleteRows = false;
            DGItem.AllowUserToResizeColumns = false;
            DGItem.AllowUserToResizeRows = false;
            DGItem.BackgroundColor = SystemColors.Window;
            DGItem.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGItem.Columns.AddRange(new DataGridViewColumn[] { ItemID, BarCode, ItemName, Price, WholeQty, WholePrice, ClassIDs, HylbarIDs, hemj, FENXAT, Cost });
            DGItem.Dock = DockStyle.Fill;
            DGItem.GridColor = SystemColors.ActiveCaption;
            DGItem.Location = new Point(3, 90);
            DGItem.Name = "DGItem";
            DGItem.RowHeadersVisible = false;
            DGItem.RowHeadersWidth = 62;
            DGItem.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DGItem.Size = new Size(627, 379);
            DGItem.TabIndex = 34;
            DGItem.Click += DGItem_Click;
            DGItem.MouseClick += DGItem_MouseClick;
            DGItem.MouseDoubleClick += DGItem_MouseDoubleClick;
            DGItem.KeyDown += DGItem_KeyDown;
            // 
            // ItemID
            // 
            ItemID.DataPropertyName = "ItemID";
            ItemID.HeaderText = "Sigment";
            ItemID.MinimumWidth = 8;
            ItemID.Name = "ItemID";
            ItemID.Visible = false;
            ItemID.Width = 150;
            // 
            // BarCode
            // 
            BarCode.DataPropertyName = "BarCode";
            BarCode.FillWeight = 120F;
            BarCode.HeaderText = "Бар код";
            BarCode.MinimumWidth = 8;
            BarCode.Name = "BarCode";
            BarCode.ReadOnly = true;
            BarCode.Width = 110;
            // 
            // ItemName
            // 
            ItemName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ItemName.DataPropertyName = "ItemName";
            ItemName.HeaderText = "Барааны нэр";
            ItemName.MinimumWidth = 8;
            ItemName.Name = "ItemName";
            ItemName.ReadOnly = true;
            // 
            // Price
            // 
            Price.DataPropertyName = "Price";
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            Price.DefaultCellStyle = dataGridViewCellStyle1;
            Price.HeaderText = "Үнэ";
            Price.MinimumWidth = 8;
            Price.Name = "Price";
            Price.ReadOnly = true;
            Price.Width = 70;
            // 
            // WholeQty
            // 
            WholeQty.DataPropertyName = "WholeQty";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            WholeQty.DefaultCellStyle = dataGridViewCellStyle2;
            WholeQty.HeaderText = "Бөөн тоо";
            WholeQty.MinimumWidth = 8;
            WholeQty.Name = "WholeQty";
            WholeQty.ReadOnly = true;
            WholeQty.Width = 60;
            // 
            // WholePrice
            // 
            WholePrice.DataPropertyName = "WholePrice";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            WholePrice.DefaultCellStyle = dataGridViewCellStyle3;
            WholePrice.HeaderText = "Бөөн үнэ";
            WholePrice.MinimumWidth = 8;
            WholePrice.Name = "WholePrice";
            WholePrice.ReadOnly = true;
            WholePrice.Width = 70;
            // 
            // ClassIDs
            // 
            ClassIDs.DataPropertyName = "ClassID";
            ClassIDs.HeaderText = "Тасаг";
            ClassIDs.MinimumWidth = 8;
            ClassIDs.Name = "ClassIDs";
            ClassIDs.Visible = false;
            ClassIDs.Width = 150;
            // 
            // HylbarIDs
            // 
            HylbarIDs.DataPropertyName = "HylbarID";
            HylbarIDs.HeaderText = "Хялбар товч";
            HylbarIDs.MinimumWidth = 8;
            HylbarIDs.Name = "HylbarIDs";
            HylbarIDs.Visible = false;
            HylbarIDs.Width = 150;
            // 
            // hemj
            // 
            hemj.DataPropertyName = "Unit";
            hemj.HeaderText = "хэмжээ";
            hemj.MinimumWidth = 8;
            hemj.Name = "hemj";
            hemj.Visible = false;
            hemj.Width = 150;
            // 
            // FENXAT
            // 
            FENXAT.DataPropertyName = "ENXAT";
            FENXAT.HeaderText = "НХАТ";
            FENXAT.MinimumWidth = 8;
            FENXAT.Name = "FENXAT";
            FENXAT.Visible = false;
            FENXAT.Width = 150;
            // 
            // Cost
            // 
            Cost.DataPropertyName = "Cost";
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            Cost.DefaultCellStyle = dataGridViewCellStyle4;
            Cost.HeaderText = "Авсан үнэ";
            Cost.Name = "Cost";
            Cost.Visible = false;
            // 
            // panel11
            // 
            panel11.BackColor = Color.PaleTurquoise;
            panel11.Controls.Add(btSendExcel);
            panel11.Controls.Add(panUld);
            panel11.Controls.Add(FilterClass);
            panel11.Controls.Add(label16);
            panel11.Controls.Add(label15);
            panel11.Controls.Add(TxtBarCode);
            panel11.Controls.Add(label9);
            panel11.Controls.Add(txtFilter);
            panel11.Dock = DockStyle.Top;
            panel11.Location = new Point(3, 3);
            panel11.Name = "panel11";
            panel11.Size = new Size(627, 87);
            panel11.TabIndex = 66;
            // 
            // btSendExcel
            // 
            btSendExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btSendExcel.Enabled = false;
            btSendExcel.FlatAppearance.BorderSize = 0;
            btSendExcel.FlatStyle = FlatStyle.Flat;
            btSendExcel.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btSendExcel.Image = Properties.Resources.Benjigarner_Softdimension_Excel;
            btSendExcel.Location = new Point(534, 6);
            btSendExcel.Name = "btSendExcel";
            btSendExcel.Size = new Size(87, 42);
            btSendExcel.TabIndex = 71;
            btSendExcel.Text = "Үлдэгдэл тайлан";
            btSendExcel.TextAlign = ContentAlignment.MiddleRight;
            btSendExcel.TextImageRelation = TextImageRelation.TextBeforeImage;
            btSendExcel.UseVisualStyleBackColor = true;
            btSendExcel.Click += BtSendExcel_Click;
            // 
            // panUld
            // 
            panUld.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panUld.Controls.Add(panAshig);
            panUld.Controls.Add(lbUld);
            panUld.Controls.Add(lbUldBna);
            panUld.Controls.Add(lbUldName);
            panUld.Location = new Point(9, 53);
            panUld.Name = "panUld";
            panUld.Size = new Size(615, 32);
            panUld.TabIndex = 69;
            panUld.Visible = false;
            // 
            // panAshig
            // 
            panAshig.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panAshig.Controls.Add(lbAshig);
            panAshig.Controls.Add(label53);
            panAshig.Controls.Add(lbAvDun);
            panAshig.Controls.Add(label51);
            panAshig.Location = new Point(410, 4);
            panAshig.Name = "panAshig";
            panAshig.Size = new Size(202, 29);
            panAshig.TabIndex = 72;
            panAshig.Visible = false;
            // 
            // lbAshig
            // 
            lbAshig.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbAshig.AutoSize = true;
            lbAshig.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbAshig.ForeColor = Color.FromArgb(128, 128, 255);
            lbAshig.Location = new Point(137, 0);
            lbAshig.Name = "lbAshig";
            lbAshig.Size = new Size(29, 15);
            lbAshig.TabIndex = 80;
            lbAshig.Text = "ширх";
            lbAshig.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label53
            // 
            label53.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label53.AutoSize = true;
            label53.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label53.ForeColor = Color.FromArgb(128, 128, 255);
            label53.Location = new Point(131, 13);
            label53.Name = "label53";
            label53.Size = new Size(68, 15);
            label53.TabIndex = 79;
            label53.Text = "Зарагдах ашиг";
            // 
            // lbAvDun
            // 
            lbAvDun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbAvDun.AutoSize = true;
            lbAvDun.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbAvDun.ForeColor = Color.FromArgb(128, 128, 255);
            lbAvDun.Location = new Point(28, 0);
            lbAvDun.Name = "lbAvDun";
            lbAvDun.Size = new Size(29, 15);
            lbAvDun.TabIndex = 78;
            lbAvDun.Text = "ширх";
            lbAvDun.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label51
            // 
            label51.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label51.AutoSize = true;
            label51.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label51.ForeColor = Color.FromArgb(128, 128, 255);
            label51.Location = new Point(26, 13);
            label51.Name = "label51";
            label51.Size = new Size(51, 15);
            label51.TabIndex = 77;
            label51.Text = "Авсан дүн";
            // 
            // lbUld
            // 
            lbUld.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbUld.AutoSize = true;
            lbUld.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            lbUld.ForeColor = Color.FromArgb(192, 64, 0);
            lbUld.Location = new Point(247, 4);
            lbUld.Name = "lbUld";
            lbUld.Size = new Size(36, 13);
            lbUld.TabIndex = 68;
            lbUld.Text = "ширх";
            lbUld.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbUldBna
            // 
            lbUldBna.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbUldBna.AutoSize = true;
            lbUldBna.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lbUldBna.ForeColor = Color.FromArgb(192, 64, 0);
            lbUldBna.Location = new Point(233, 17);
            lbUldBna.Name = "lbUldBna";
            lbUldBna.Size = new Size(76, 13);
            lbUldBna.TabIndex = 67;
            lbUldBna.Text = "ширхэг байна";
            // 
            // lbUldName
            // 
            lbUldName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbUldName.AutoSize = true;
            lbUldName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lbUldName.ForeColor = Color.FromArgb(192, 64, 0);
            lbUldName.Location = new Point(9, 11);
            lbUldName.Name = "lbUldName";
            lbUldName.Size = new Size(0, 13);
            lbUldName.TabIndex = 66;
            // 
            // FilterClass
            // 
            FilterClass.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            FilterClass.BackColor = Color.AliceBlue;
            FilterClass.Cursor = Cursors.Default;
            FilterClass.DropDownStyle = ComboBoxStyle.DropDownList;
            FilterClass.Font = new Font("Microsoft Sans Serif", 12F);
            FilterClass.FormattingEnabled = true;
            FilterClass.Location = new Point(354, 21);
            FilterClass.Name = "FilterClass";
            FilterClass.Size = new Size(175, 28);
            FilterClass.TabIndex = 65;
            FilterClass.SelectedIndexChanged += FilterClass_SelectedIndexChanged;
            // 
            // label16
            // 
            label16.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label16.AutoSize = true;
            label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label16.ForeColor = Color.Black;
            label16.ImeMode = ImeMode.NoControl;
            label16.Location = new Point(397, 4);
            label16.Name = "label16";
            label16.Size = new Size(75, 13);
            label16.TabIndex = 64;
            label16.Text = "Тасгаар шүүх";
            // 
            // label15
            // 
            label15.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label15.AutoSize = true;
            label15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label15.ForeColor = Color.Black;
            label15.ImeMode = ImeMode.NoControl;
            label15.Location = new Point(8, 4);
            label15.Name = "label15";
            label15.Size = new Size(90, 13);
            label15.TabIndex = 63;
            label15.Text = "Бар кодоор хайх";
            // 
            // TxtBarCode
            // 
            TxtBarCode.BackColor = Color.White;
            TxtBarCode.Font = new Font("Microsoft Sans Serif", 12F);
            TxtBarCode.Location = new Point(9, 23);
            TxtBarCode.MaxLength = 25;
            TxtBarCode.Name = "TxtBarCode";
            TxtBarCode.Size = new Size(102, 26);
            TxtBarCode.TabIndex = 62;
            TxtBarCode.Enter += TxtSearch_Enter;
            TxtBarCode.KeyPress += TxtBarCode_KeyPress;
            TxtBarCode.KeyUp += TxtSearch_KeyUp;
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.ForeColor = Color.Black;
            label9.ImeMode = ImeMode.NoControl;
            label9.Location = new Point(144, 4);
            label9.Name = "label9";
            label9.Size = new Size(70, 13);
            label9.TabIndex = 55;
            label9.Text = "Нэрээр хайх";
            // 
            // txtFilter
            // 
            txtFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtFilter.BackColor = Color.White;
            txtFilter.Font = new Font("Microsoft Sans Serif", 12F);
            txtFilter.Location = new Point(120, 23);
            txtFilter.MaxLength = 100;
            txtFilter.Name = "txtFilter";
            txtFilter.Size = new Size(227, 26);
            txtFilter.TabIndex = 32;
            txtFilter.Click += TxtFilter_Click;
            txtFilter.TextChanged += TxtFilter_TextChanged;
            // 
            // tabPage3
            // 
            tabPage3.BackColor = Color.LightCyan;
            tabPage3.Controls.Add(panel14);
            tabPage3.Controls.Add(panel8);
            tabPage3.Location = new Point(4, 25);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(633, 472);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Бараа бүртгэл";
            // 
            // panel14
            // 
            panel14.BackColor = Color.PaleTurquoise;
            panel14.Controls.Add(lbLHinfo);
            panel14.Controls.Add(label23);
            panel14.Controls.Add(panelVersion);
            panel14.Controls.Add(TxtBBsearch);
            panel14.Dock = DockStyle.Top;
            panel14.Location = new Point(3, 3);
            panel14.Name = "panel14";
            panel14.Size = new Size(627, 65);
            panel14.TabIndex = 150;
            // 
            // lbLHinfo
            // 
            lbLHinfo.AutoSize = true;
            lbLHinfo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbLHinfo.ForeColor = Color.DarkRed;
            lbLHinfo.Location = new Point(300, 24);
            lbLHinfo.Name = "lbLHinfo";
            lbLHinfo.Size = new Size(181, 26);
            lbLHinfo.TabIndex = 150;
            lbLHinfo.Text = "Татварын сервис суугаагүй байна\r\nБаримт илгээх боломжгүй";
            lbLHinfo.Visible = false;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label23.ForeColor = SystemColors.ControlText;
            label23.ImeMode = ImeMode.NoControl;
            label23.Location = new Point(22, 31);
            label23.Name = "label23";
            label23.Size = new Size(105, 15);
            label23.TabIndex = 147;
            label23.Text = "Бар кодоор хайх ";
            // 
            // panelVersion
            // 
            panelVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panelVersion.Controls.Add(txtUserID);
            panelVersion.Controls.Add(label39);
            panelVersion.Controls.Add(lblProDate);
            panelVersion.Controls.Add(lblVersion);
            panelVersion.Controls.Add(label19);
            panelVersion.Controls.Add(label20);
            panelVersion.Location = new Point(441, 6);
            panelVersion.Name = "panelVersion";
            panelVersion.Size = new Size(178, 54);
            panelVersion.TabIndex = 149;
            panelVersion.Visible = false;
            // 
            // txtUserID
            // 
            txtUserID.AutoSize = true;
            txtUserID.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtUserID.ForeColor = Color.Maroon;
            txtUserID.Location = new Point(63, 7);
            txtUserID.Name = "txtUserID";
            txtUserID.Size = new Size(10, 12);
            txtUserID.TabIndex = 25;
            txtUserID.Text = "?";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label39.Location = new Point(25, 8);
            label39.Name = "label39";
            label39.Size = new Size(40, 12);
            label39.TabIndex = 24;
            label39.Text = "UserID_";
            // 
            // lblProDate
            // 
            lblProDate.AutoSize = true;
            lblProDate.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Underline, GraphicsUnit.Point, 0);
            lblProDate.ForeColor = Color.Maroon;
            lblProDate.Location = new Point(95, 29);
            lblProDate.Name = "lblProDate";
            lblProDate.Size = new Size(10, 12);
            lblProDate.TabIndex = 23;
            lblProDate.Text = "?";
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVersion.ForeColor = Color.Maroon;
            lblVersion.Location = new Point(136, 7);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(40, 13);
            lblVersion.TabIndex = 20;
            lblVersion.Text = "1.2.0.0";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label19.Location = new Point(90, 7);
            label19.Name = "label19";
            label19.Size = new Size(42, 13);
            label19.TabIndex = 18;
            label19.Text = "Version";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label20.Location = new Point(21, 29);
            label20.Name = "label20";
            label20.Size = new Size(70, 13);
            label20.TabIndex = 17;
            label20.Text = "Авсан огноо";
            // 
            // TxtBBsearch
            // 
            TxtBBsearch.BackColor = Color.White;
            TxtBBsearch.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtBBsearch.Location = new Point(146, 24);
            TxtBBsearch.MaxLength = 25;
            TxtBBsearch.Name = "TxtBBsearch";
            TxtBBsearch.Size = new Size(148, 26);
            TxtBBsearch.TabIndex = 146;
            TxtBBsearch.Enter += TxtSearch_Enter;
            TxtBBsearch.KeyPress += TxtBBsearch_KeyPress;
            TxtBBsearch.KeyUp += TxtSearch_KeyUp;
            // 
            // panel8
            // 
            panel8.BackColor = Color.AliceBlue;
            panel8.BorderStyle = BorderStyle.FixedSingle;
            panel8.Controls.Add(ChNXAT);
            panel8.Controls.Add(txtUld);
            panel8.Controls.Add(lbBuld);
            panel8.Controls.Add(txtName);
            panel8.Controls.Add(txtCost);
            panel8.Controls.Add(lbAune);
            panel8.Controls.Add(btEdit);
            panel8.Controls.Add(label28);
            panel8.Controls.Add(label27);
            panel8.Controls.Add(label7);
            panel8.Controls.Add(NewBarCode);
            panel8.Controls.Add(ComClass);
            panel8.Controls.Add(panel7);
            panel8.Controls.Add(txtWprice);
            panel8.Controls.Add(comboBox2);
            panel8.Controls.Add(txtWqty);
            panel8.Controls.Add(DelItem);
            panel8.Controls.Add(txtPrice);
            panel8.Controls.Add(label6);
            panel8.Controls.Add(label8);
            panel8.Controls.Add(label12);
            panel8.Controls.Add(txtNewCode);
            panel8.Controls.Add(label10);
            panel8.Controls.Add(BtClass);
            panel8.Controls.Add(label11);
            panel8.Controls.Add(BtHylbar);
            panel8.Controls.Add(BarCodeDel);
            panel8.Controls.Add(BtPcSend);
            panel8.Controls.Add(txtID);
            panel8.Controls.Add(BarCodeLbox);
            panel8.Controls.Add(BtDelete);
            panel8.Controls.Add(USB_Cam);
            panel8.Controls.Add(ComboHylbar);
            panel8.Controls.Add(BtBrowse);
            panel8.Controls.Add(pictureBox1);
            panel8.Location = new Point(15, 77);
            panel8.Name = "panel8";
            panel8.Size = new Size(575, 364);
            panel8.TabIndex = 143;
            // 
            // ChNXAT
            // 
            ChNXAT.AutoSize = true;
            ChNXAT.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            ChNXAT.ForeColor = Color.DarkRed;
            ChNXAT.Location = new Point(215, 296);
            ChNXAT.Name = "ChNXAT";
            ChNXAT.Size = new Size(55, 17);
            ChNXAT.TabIndex = 206;
            ChNXAT.Text = "НХАТ";
            ChNXAT.UseVisualStyleBackColor = true;
            // 
            // txtUld
            // 
            txtUld.BackColor = Color.LavenderBlush;
            txtUld.Font = new Font("Microsoft Sans Serif", 9.75F);
            txtUld.Location = new Point(307, 325);
            txtUld.MaxLength = 10;
            txtUld.Name = "txtUld";
            txtUld.Size = new Size(66, 22);
            txtUld.TabIndex = 203;
            txtUld.TextAlign = HorizontalAlignment.Center;
            txtUld.KeyPress += ZovhonToo;
            // 
            // lbBuld
            // 
            lbBuld.AutoSize = true;
            lbBuld.BackColor = Color.AliceBlue;
            lbBuld.Font = new Font("Microsoft Sans Serif", 9F);
            lbBuld.ForeColor = Color.Orchid;
            lbBuld.ImeMode = ImeMode.NoControl;
            lbBuld.Location = new Point(287, 298);
            lbBuld.Name = "lbBuld";
            lbBuld.Size = new Size(112, 15);
            lbBuld.TabIndex = 204;
            lbBuld.Text = "Барааны үлдэгдэл";
            // 
            // txtName
            // 
            txtName.BackColor = Color.Ivory;
            txtName.Font = new Font("Microsoft Sans Serif", 9.75F);
            txtName.Location = new Point(142, 73);
            txtName.MaxLength = 100;
            txtName.Name = "txtName";
            txtName.Size = new Size(247, 22);
            txtName.TabIndex = 124;
            txtName.KeyUp += TxtName_KeyUp;
            // 
            // txtCost
            // 
            txtCost.BackColor = Color.LavenderBlush;
            txtCost.Font = new Font("Microsoft Sans Serif", 9.75F);
            txtCost.Location = new Point(142, 325);
            txtCost.MaxLength = 10;
            txtCost.Name = "txtCost";
            txtCost.Size = new Size(66, 22);
            txtCost.TabIndex = 201;
            txtCost.KeyPress += ZovhonToo;
            // 
            // lbAune
            // 
            lbAune.AutoSize = true;
            lbAune.BackColor = Color.AliceBlue;
            lbAune.Font = new Font("Microsoft Sans Serif", 9F);
            lbAune.ForeColor = Color.Orchid;
            lbAune.ImeMode = ImeMode.NoControl;
            lbAune.Location = new Point(13, 329);
            lbAune.Name = "lbAune";
            lbAune.Size = new Size(62, 15);
            lbAune.TabIndex = 202;
            lbAune.Text = "Авсан үнэ";
            // 
            // btEdit
            // 
            btEdit.BackColor = Color.Beige;
            btEdit.FlatAppearance.MouseOverBackColor = Color.Yellow;
            btEdit.FlatStyle = FlatStyle.Flat;
            btEdit.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btEdit.ForeColor = Color.ForestGreen;
            btEdit.Image = Properties.Resources.Save;
            btEdit.ImageAlign = ContentAlignment.MiddleLeft;
            btEdit.Location = new Point(306, 247);
            btEdit.Name = "btEdit";
            btEdit.Size = new Size(82, 37);
            btEdit.TabIndex = 200;
            btEdit.Text = "Хадгалах";
            btEdit.TextAlign = ContentAlignment.BottomRight;
            btEdit.UseVisualStyleBackColor = false;
            btEdit.Visible = false;
            btEdit.Click += BtEdit_Click;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.BackColor = Color.AliceBlue;
            label28.Font = new Font("Microsoft Sans Serif", 9F);
            label28.ForeColor = Color.Black;
            label28.ImeMode = ImeMode.NoControl;
            label28.Location = new Point(14, 251);
            label28.Name = "label28";
            label28.Size = new Size(80, 15);
            label28.TabIndex = 199;
            label28.Text = "Хялбар товч";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.BackColor = Color.AliceBlue;
            label27.Font = new Font("Microsoft Sans Serif", 9F);
            label27.ForeColor = Color.Black;
            label27.ImeMode = ImeMode.NoControl;
            label27.Location = new Point(14, 215);
            label27.Name = "label27";
            label27.Size = new Size(80, 15);
            label27.TabIndex = 150;
            label27.Text = "Тасаг сонгох";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.AliceBlue;
            label7.Font = new Font("Microsoft Sans Serif", 9F);
            label7.ForeColor = Color.Black;
            label7.ImeMode = ImeMode.NoControl;
            label7.Location = new Point(14, 143);
            label7.Name = "label7";
            label7.Size = new Size(74, 15);
            label7.TabIndex = 137;
            label7.Text = "Бөөний тоо";
            // 
            // NewBarCode
            // 
            NewBarCode.BackColor = Color.Gainsboro;
            NewBarCode.Image = (Image)resources.GetObject("NewBarCode.Image");
            NewBarCode.Location = new Point(544, 71);
            NewBarCode.Name = "NewBarCode";
            NewBarCode.Size = new Size(18, 20);
            NewBarCode.TabIndex = 198;
            NewBarCode.UseVisualStyleBackColor = false;
            NewBarCode.Click += NewBarCode_Click;
            // 
            // ComClass
            // 
            ComClass.BackColor = Color.Ivory;
            ComClass.Cursor = Cursors.Default;
            ComClass.DropDownStyle = ComboBoxStyle.DropDownList;
            ComClass.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ComClass.FormattingEnabled = true;
            ComClass.Location = new Point(142, 210);
            ComClass.Name = "ComClass";
            ComClass.Size = new Size(121, 24);
            ComClass.TabIndex = 128;
            ComClass.SelectedIndexChanged += ComClass_SelectedIndexChanged;
            // 
            // panel7
            // 
            panel7.BackColor = Color.CornflowerBlue;
            panel7.Controls.Add(btNClose);
            panel7.Controls.Add(NewItem);
            panel7.Location = new Point(-2, -2);
            panel7.Name = "panel7";
            panel7.Size = new Size(576, 36);
            panel7.TabIndex = 197;
            // 
            // btNClose
            // 
            btNClose.BackColor = Color.Transparent;
            btNClose.FlatStyle = FlatStyle.Flat;
            btNClose.ForeColor = Color.Khaki;
            btNClose.Image = (Image)resources.GetObject("btNClose.Image");
            btNClose.Location = new Point(536, 3);
            btNClose.Name = "btNClose";
            btNClose.Size = new Size(26, 26);
            btNClose.TabIndex = 200;
            btNClose.UseVisualStyleBackColor = false;
            btNClose.Click += NewItem_Click;
            // 
            // NewItem
            // 
            NewItem.AutoSize = true;
            NewItem.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            NewItem.ForeColor = Color.White;
            NewItem.ImeMode = ImeMode.NoControl;
            NewItem.Location = new Point(14, 9);
            NewItem.Name = "NewItem";
            NewItem.Size = new Size(164, 18);
            NewItem.TabIndex = 155;
            NewItem.Text = "Шинэ бараа бүртгэх";
            NewItem.Click += NewItem_Click;
            // 
            // txtWprice
            // 
            txtWprice.Font = new Font("Microsoft Sans Serif", 9.75F);
            txtWprice.Location = new Point(142, 175);
            txtWprice.MaxLength = 10;
            txtWprice.Name = "txtWprice";
            txtWprice.Size = new Size(66, 22);
            txtWprice.TabIndex = 127;
            txtWprice.KeyPress += ZovhonToo;
            txtWprice.KeyUp += TxtName_KeyUp;
            // 
            // comboBox2
            // 
            comboBox2.BackColor = Color.Ivory;
            comboBox2.Cursor = Cursors.Hand;
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.Font = new Font("Microsoft Sans Serif", 9.75F);
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { "ш", "кг", "м", "л" });
            comboBox2.Location = new Point(142, 289);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(67, 24);
            comboBox2.TabIndex = 130;
            // 
            // txtWqty
            // 
            txtWqty.Font = new Font("Microsoft Sans Serif", 9.75F);
            txtWqty.Location = new Point(142, 141);
            txtWqty.MaxLength = 5;
            txtWqty.Name = "txtWqty";
            txtWqty.Size = new Size(66, 22);
            txtWqty.TabIndex = 126;
            txtWqty.KeyPress += ZovhonToo;
            txtWqty.KeyUp += TxtName_KeyUp;
            // 
            // DelItem
            // 
            DelItem.BackColor = Color.Gainsboro;
            DelItem.Enabled = false;
            DelItem.FlatAppearance.BorderColor = Color.FromArgb(192, 192, 255);
            DelItem.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 255, 192);
            DelItem.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 224, 192);
            DelItem.FlatStyle = FlatStyle.Flat;
            DelItem.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DelItem.ForeColor = Color.FromArgb(192, 0, 0);
            DelItem.ImeMode = ImeMode.NoControl;
            DelItem.Location = new Point(426, 319);
            DelItem.Name = "DelItem";
            DelItem.Size = new Size(115, 23);
            DelItem.TabIndex = 54;
            DelItem.Text = "Бараа устгах";
            DelItem.UseVisualStyleBackColor = false;
            DelItem.Visible = false;
            DelItem.Click += DelItem_Click;
            // 
            // txtPrice
            // 
            txtPrice.BackColor = Color.Ivory;
            txtPrice.Font = new Font("Microsoft Sans Serif", 9.75F);
            txtPrice.Location = new Point(142, 106);
            txtPrice.MaxLength = 10;
            txtPrice.Name = "txtPrice";
            txtPrice.Size = new Size(66, 22);
            txtPrice.TabIndex = 125;
            txtPrice.KeyPress += ZovhonToo;
            txtPrice.KeyUp += TxtName_KeyUp;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = Color.AliceBlue;
            label6.Font = new Font("Microsoft Sans Serif", 9F);
            label6.ForeColor = Color.Black;
            label6.ImeMode = ImeMode.NoControl;
            label6.Location = new Point(14, 179);
            label6.Name = "label6";
            label6.Size = new Size(71, 15);
            label6.TabIndex = 139;
            label6.Text = "Бөөний үнэ";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.Location = new Point(14, 292);
            label8.Name = "label8";
            label8.Size = new Size(87, 15);
            label8.TabIndex = 195;
            label8.Text = "Хэмжигдэхүүн";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.AliceBlue;
            label12.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.ForeColor = SystemColors.ActiveCaptionText;
            label12.ImeMode = ImeMode.NoControl;
            label12.Location = new Point(426, 48);
            label12.Name = "label12";
            label12.Size = new Size(86, 15);
            label12.TabIndex = 128;
            label12.Text = "Баркод нэмэх";
            // 
            // txtNewCode
            // 
            txtNewCode.Font = new Font("Microsoft Sans Serif", 9.75F);
            txtNewCode.Location = new Point(426, 70);
            txtNewCode.MaxLength = 25;
            txtNewCode.Name = "txtNewCode";
            txtNewCode.Size = new Size(115, 22);
            txtNewCode.TabIndex = 131;
            txtNewCode.Enter += TxtSearch_Enter;
            txtNewCode.KeyPress += TxtNewCode_KeyPress;
            txtNewCode.KeyUp += TxtSearch_KeyUp;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = Color.AliceBlue;
            label10.Font = new Font("Microsoft Sans Serif", 9F);
            label10.ForeColor = Color.Black;
            label10.ImeMode = ImeMode.NoControl;
            label10.Location = new Point(14, 109);
            label10.Name = "label10";
            label10.Size = new Size(63, 15);
            label10.TabIndex = 135;
            label10.Text = "Зарах үнэ";
            // 
            // BtClass
            // 
            BtClass.BackColor = SystemColors.ControlLight;
            BtClass.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtClass.ForeColor = Color.RoyalBlue;
            BtClass.Image = (Image)resources.GetObject("BtClass.Image");
            BtClass.Location = new Point(103, 213);
            BtClass.Name = "BtClass";
            BtClass.Size = new Size(20, 20);
            BtClass.TabIndex = 194;
            BtClass.UseVisualStyleBackColor = false;
            BtClass.Click += BtClass_Click;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = Color.AliceBlue;
            label11.Font = new Font("Microsoft Sans Serif", 9F);
            label11.ForeColor = Color.Black;
            label11.ImeMode = ImeMode.NoControl;
            label11.Location = new Point(14, 73);
            label11.Name = "label11";
            label11.Size = new Size(82, 15);
            label11.TabIndex = 133;
            label11.Text = "Барааны нэр";
            // 
            // BtHylbar
            // 
            BtHylbar.BackColor = SystemColors.ControlLight;
            BtHylbar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtHylbar.ForeColor = Color.RoyalBlue;
            BtHylbar.Image = (Image)resources.GetObject("BtHylbar.Image");
            BtHylbar.Location = new Point(103, 249);
            BtHylbar.Name = "BtHylbar";
            BtHylbar.Size = new Size(20, 20);
            BtHylbar.TabIndex = 195;
            BtHylbar.UseVisualStyleBackColor = false;
            BtHylbar.Click += BtHylbar_Click;
            // 
            // BarCodeDel
            // 
            BarCodeDel.BackColor = Color.Gainsboro;
            BarCodeDel.Enabled = false;
            BarCodeDel.FlatAppearance.BorderColor = Color.FromArgb(192, 192, 255);
            BarCodeDel.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 255, 192);
            BarCodeDel.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 224, 192);
            BarCodeDel.FlatStyle = FlatStyle.Flat;
            BarCodeDel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BarCodeDel.ForeColor = Color.FromArgb(192, 0, 0);
            BarCodeDel.Location = new Point(426, 289);
            BarCodeDel.Name = "BarCodeDel";
            BarCodeDel.Size = new Size(115, 23);
            BarCodeDel.TabIndex = 192;
            BarCodeDel.Text = "Баркод устгах";
            BarCodeDel.UseVisualStyleBackColor = false;
            BarCodeDel.Visible = false;
            BarCodeDel.Click += BarCodeDel_Click;
            // 
            // BtPcSend
            // 
            BtPcSend.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtPcSend.Location = new Point(307, 228);
            BtPcSend.Name = "BtPcSend";
            BtPcSend.Size = new Size(82, 24);
            BtPcSend.TabIndex = 135;
            BtPcSend.Text = "Зураг дарах";
            BtPcSend.UseVisualStyleBackColor = true;
            BtPcSend.Visible = false;
            BtPcSend.Click += BtPcSend_Click;
            // 
            // txtID
            // 
            txtID.AutoSize = true;
            txtID.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtID.Location = new Point(238, 48);
            txtID.Name = "txtID";
            txtID.Size = new Size(0, 13);
            txtID.TabIndex = 156;
            txtID.Visible = false;
            // 
            // BarCodeLbox
            // 
            BarCodeLbox.BackColor = Color.Ivory;
            BarCodeLbox.Font = new Font("Microsoft Sans Serif", 9.75F);
            BarCodeLbox.FormattingEnabled = true;
            BarCodeLbox.ItemHeight = 16;
            BarCodeLbox.Location = new Point(426, 98);
            BarCodeLbox.Name = "BarCodeLbox";
            BarCodeLbox.Size = new Size(115, 164);
            BarCodeLbox.TabIndex = 148;
            BarCodeLbox.MouseClick += BarCodeLbox_MouseClick;
            // 
            // BtDelete
            // 
            BtDelete.Image = (Image)resources.GetObject("BtDelete.Image");
            BtDelete.ImeMode = ImeMode.NoControl;
            BtDelete.Location = new Point(362, 206);
            BtDelete.Name = "BtDelete";
            BtDelete.Size = new Size(27, 28);
            BtDelete.TabIndex = 140;
            BtDelete.UseVisualStyleBackColor = true;
            BtDelete.Click += BtDelete_Click;
            // 
            // USB_Cam
            // 
            USB_Cam.Image = (Image)resources.GetObject("USB_Cam.Image");
            USB_Cam.ImeMode = ImeMode.NoControl;
            USB_Cam.Location = new Point(307, 206);
            USB_Cam.Name = "USB_Cam";
            USB_Cam.Size = new Size(27, 28);
            USB_Cam.TabIndex = 133;
            USB_Cam.UseVisualStyleBackColor = true;
            USB_Cam.Click += USB_Cam_Click;
            // 
            // ComboHylbar
            // 
            ComboHylbar.Cursor = Cursors.Default;
            ComboHylbar.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboHylbar.Font = new Font("Microsoft Sans Serif", 9.75F);
            ComboHylbar.Location = new Point(142, 249);
            ComboHylbar.Name = "ComboHylbar";
            ComboHylbar.Size = new Size(121, 24);
            ComboHylbar.TabIndex = 129;
            ComboHylbar.SelectedIndexChanged += ComboHylbar_SelectedIndexChanged;
            ComboHylbar.Click += ComboHylbar_Click;
            // 
            // BtBrowse
            // 
            BtBrowse.Image = (Image)resources.GetObject("BtBrowse.Image");
            BtBrowse.ImeMode = ImeMode.NoControl;
            BtBrowse.Location = new Point(335, 206);
            BtBrowse.Name = "BtBrowse";
            BtBrowse.Size = new Size(27, 28);
            BtBrowse.TabIndex = 134;
            BtBrowse.UseVisualStyleBackColor = true;
            BtBrowse.Click += BtBrowse_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = SystemColors.ButtonFace;
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.ImeMode = ImeMode.NoControl;
            pictureBox1.Location = new Point(260, 106);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(129, 91);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 123;
            pictureBox1.TabStop = false;
            // 
            // tabPage4
            // 
            tabPage4.BackColor = Color.LightCyan;
            tabPage4.Controls.Add(panel13);
            tabPage4.Controls.Add(panel12);
            tabPage4.Controls.Add(panlATootsoo);
            tabPage4.Controls.Add(txtAID);
            tabPage4.Location = new Point(4, 25);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new Padding(3);
            tabPage4.Size = new Size(633, 472);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Авлага";
            // 
            // panel13
            // 
            panel13.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panel13.Controls.Add(BtAsave);
            panel13.Controls.Add(label37);
            panel13.Controls.Add(groupBox1);
            panel13.Controls.Add(BtDelPhone);
            panel13.Controls.Add(ListBoxA);
            panel13.Controls.Add(TxtAphone);
            panel13.Controls.Add(label24);
            panel13.Controls.Add(txtAajil);
            panel13.Controls.Add(label22);
            panel13.Controls.Add(txtAhayag);
            panel13.Controls.Add(label21);
            panel13.Controls.Add(txtAname);
            panel13.Controls.Add(label18);
            panel13.Controls.Add(TxtAreg);
            panel13.Controls.Add(label13);
            panel13.Location = new Point(6, 81);
            panel13.Name = "panel13";
            panel13.Size = new Size(288, 385);
            panel13.TabIndex = 28;
            // 
            // BtAsave
            // 
            BtAsave.BackColor = Color.Beige;
            BtAsave.FlatAppearance.MouseOverBackColor = Color.Yellow;
            BtAsave.FlatStyle = FlatStyle.Flat;
            BtAsave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtAsave.ForeColor = Color.ForestGreen;
            BtAsave.Image = Properties.Resources.Save;
            BtAsave.ImageAlign = ContentAlignment.TopCenter;
            BtAsave.Location = new Point(182, 289);
            BtAsave.Name = "BtAsave";
            BtAsave.Size = new Size(91, 32);
            BtAsave.TabIndex = 28;
            BtAsave.Text = "Хадгалах";
            BtAsave.TextAlign = ContentAlignment.BottomCenter;
            BtAsave.TextImageRelation = TextImageRelation.ImageBeforeText;
            BtAsave.UseVisualStyleBackColor = false;
            BtAsave.Click += BtAsave_Click;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Underline, GraphicsUnit.Point, 0);
            label37.Location = new Point(12, 175);
            label37.Name = "label37";
            label37.Size = new Size(111, 12);
            label37.TabIndex = 16;
            label37.Text = "Зээлдэгчийн хариуцлага";
            // 
            // groupBox1
            // 
            groupBox1.BackgroundImageLayout = ImageLayout.Center;
            groupBox1.Controls.Add(RB1);
            groupBox1.Controls.Add(RB2);
            groupBox1.Controls.Add(RB4);
            groupBox1.Controls.Add(RB3);
            groupBox1.Font = new Font("Microsoft Sans Serif", 9.75F);
            groupBox1.Location = new Point(18, 184);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(82, 112);
            groupBox1.TabIndex = 7;
            groupBox1.TabStop = false;
            // 
            // RB1
            // 
            RB1.AutoSize = true;
            RB1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RB1.Location = new Point(0, 10);
            RB1.Name = "RB1";
            RB1.Size = new Size(54, 19);
            RB1.TabIndex = 17;
            RB1.Text = "Сайн";
            RB1.UseVisualStyleBackColor = true;
            RB1.Click += RButn_click;
            // 
            // RB2
            // 
            RB2.AutoSize = true;
            RB2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RB2.Location = new Point(0, 36);
            RB2.Name = "RB2";
            RB2.Size = new Size(53, 19);
            RB2.TabIndex = 18;
            RB2.Text = "Дунд";
            RB2.UseVisualStyleBackColor = true;
            RB2.Click += RButn_click;
            // 
            // RB4
            // 
            RB4.AutoSize = true;
            RB4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RB4.Location = new Point(0, 88);
            RB4.Name = "RB4";
            RB4.Size = new Size(69, 19);
            RB4.TabIndex = 20;
            RB4.Text = "Өгөхгүй";
            RB4.UseVisualStyleBackColor = true;
            RB4.Click += RButn_click;
            // 
            // RB3
            // 
            RB3.AutoSize = true;
            RB3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RB3.Location = new Point(0, 62);
            RB3.Name = "RB3";
            RB3.Size = new Size(46, 19);
            RB3.TabIndex = 19;
            RB3.Text = "Муу";
            RB3.UseVisualStyleBackColor = true;
            RB3.Click += RButn_click;
            // 
            // BtDelPhone
            // 
            BtDelPhone.Enabled = false;
            BtDelPhone.FlatAppearance.BorderSize = 0;
            BtDelPhone.FlatStyle = FlatStyle.Flat;
            BtDelPhone.Image = Properties.Resources.Recycle_Bin;
            BtDelPhone.Location = new Point(118, 258);
            BtDelPhone.Name = "BtDelPhone";
            BtDelPhone.Size = new Size(24, 32);
            BtDelPhone.TabIndex = 15;
            BtDelPhone.UseVisualStyleBackColor = true;
            BtDelPhone.Click += BtDelPhone_Click;
            // 
            // ListBoxA
            // 
            ListBoxA.BackColor = Color.Ivory;
            ListBoxA.Font = new Font("Microsoft Sans Serif", 9.75F);
            ListBoxA.FormattingEnabled = true;
            ListBoxA.ItemHeight = 16;
            ListBoxA.Location = new Point(160, 175);
            ListBoxA.Name = "ListBoxA";
            ListBoxA.Size = new Size(114, 100);
            ListBoxA.TabIndex = 10;
            ListBoxA.MouseClick += ListBoxA_MouseClick;
            // 
            // TxtAphone
            // 
            TxtAphone.Font = new Font("Microsoft Sans Serif", 9.75F);
            TxtAphone.Location = new Point(118, 132);
            TxtAphone.MaxLength = 8;
            TxtAphone.Name = "TxtAphone";
            TxtAphone.Size = new Size(155, 22);
            TxtAphone.TabIndex = 5;
            TxtAphone.TextChanged += TxtAphone_TextChanged;
            TxtAphone.KeyPress += ZovhonToo;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label24.Location = new Point(9, 132);
            label24.Name = "label24";
            label24.Size = new Size(95, 15);
            label24.TabIndex = 8;
            label24.Text = "Утасны дугаар:";
            // 
            // txtAajil
            // 
            txtAajil.Font = new Font("Microsoft Sans Serif", 9.75F);
            txtAajil.Location = new Point(118, 89);
            txtAajil.MaxLength = 20;
            txtAajil.Name = "txtAajil";
            txtAajil.Size = new Size(155, 22);
            txtAajil.TabIndex = 4;
            txtAajil.KeyUp += TxtName_KeyUp;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label22.Location = new Point(9, 93);
            label22.Name = "label22";
            label22.Size = new Size(101, 15);
            label22.TabIndex = 6;
            label22.Text = "Ажил, Мэргэжил";
            // 
            // txtAhayag
            // 
            txtAhayag.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtAhayag.BackColor = Color.Ivory;
            txtAhayag.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtAhayag.ImeMode = ImeMode.NoControl;
            txtAhayag.Location = new Point(14, 328);
            txtAhayag.Multiline = true;
            txtAhayag.Name = "txtAhayag";
            txtAhayag.Size = new Size(260, 50);
            txtAhayag.TabIndex = 6;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label21.Location = new Point(16, 306);
            label21.Name = "label21";
            label21.Size = new Size(79, 15);
            label21.TabIndex = 4;
            label21.Text = "Гэрийн хаяг:";
            // 
            // txtAname
            // 
            txtAname.BackColor = Color.Ivory;
            txtAname.Font = new Font("Microsoft Sans Serif", 9.75F);
            txtAname.Location = new Point(118, 49);
            txtAname.MaxLength = 20;
            txtAname.Name = "txtAname";
            txtAname.Size = new Size(155, 22);
            txtAname.TabIndex = 3;
            txtAname.KeyUp += TxtName_KeyUp;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.Location = new Point(9, 52);
            label18.Name = "label18";
            label18.Size = new Size(63, 15);
            label18.TabIndex = 2;
            label18.Text = "Овог, Нэр";
            // 
            // TxtAreg
            // 
            TxtAreg.BackColor = Color.Ivory;
            TxtAreg.Font = new Font("Microsoft Sans Serif", 9.75F);
            TxtAreg.Location = new Point(118, 6);
            TxtAreg.MaxLength = 10;
            TxtAreg.Name = "TxtAreg";
            TxtAreg.Size = new Size(155, 22);
            TxtAreg.TabIndex = 1;
            TxtAreg.TextChanged += TxtAreg_TextChanged;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.Location = new Point(9, 9);
            label13.Name = "label13";
            label13.Size = new Size(61, 15);
            label13.TabIndex = 0;
            label13.Text = "Регистер";
            // 
            // panel12
            // 
            panel12.BackColor = Color.PaleTurquoise;
            panel12.Controls.Add(BtNew);
            panel12.Controls.Add(label40);
            panel12.Controls.Add(BtZeel);
            panel12.Controls.Add(label25);
            panel12.Controls.Add(TxtAsearch);
            panel12.Dock = DockStyle.Top;
            panel12.Location = new Point(3, 3);
            panel12.Name = "panel12";
            panel12.Size = new Size(627, 65);
            panel12.TabIndex = 27;
            // 
            // BtNew
            // 
            BtNew.BackColor = Color.Transparent;
            BtNew.FlatStyle = FlatStyle.Flat;
            BtNew.ForeColor = Color.Khaki;
            BtNew.Image = (Image)resources.GetObject("BtNew.Image");
            BtNew.Location = new Point(265, 3);
            BtNew.Name = "BtNew";
            BtNew.Size = new Size(26, 26);
            BtNew.TabIndex = 201;
            BtNew.UseVisualStyleBackColor = false;
            BtNew.Visible = false;
            BtNew.Click += BtNew_Click;
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label40.ForeColor = SystemColors.AppWorkspace;
            label40.Location = new Point(128, 10);
            label40.Name = "label40";
            label40.Size = new Size(94, 15);
            label40.TabIndex = 27;
            label40.Text = "Утас, регистер";
            // 
            // BtZeel
            // 
            BtZeel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtZeel.BackColor = Color.AliceBlue;
            BtZeel.FlatAppearance.BorderColor = Color.FromArgb(0, 192, 0);
            BtZeel.FlatAppearance.MouseDownBackColor = Color.Bisque;
            BtZeel.FlatAppearance.MouseOverBackColor = Color.Bisque;
            BtZeel.FlatStyle = FlatStyle.Flat;
            BtZeel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtZeel.ForeColor = Color.Green;
            BtZeel.Location = new Point(521, 23);
            BtZeel.Name = "BtZeel";
            BtZeel.Size = new Size(87, 28);
            BtZeel.TabIndex = 26;
            BtZeel.Text = "Нийт тооцоо";
            BtZeel.UseVisualStyleBackColor = false;
            BtZeel.Visible = false;
            BtZeel.Click += BtZeel_Click;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label25.Location = new Point(17, 30);
            label25.Name = "label25";
            label25.Size = new Size(97, 15);
            label25.TabIndex = 11;
            label25.Text = "Харилцагч хайх";
            // 
            // TxtAsearch
            // 
            TxtAsearch.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtAsearch.Location = new Point(122, 28);
            TxtAsearch.MaxLength = 10;
            TxtAsearch.Name = "TxtAsearch";
            TxtAsearch.Size = new Size(114, 22);
            TxtAsearch.TabIndex = 12;
            TxtAsearch.KeyPress += TxtAsearch_KeyPress;
            // 
            // panlATootsoo
            // 
            panlATootsoo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            panlATootsoo.Controls.Add(panel15);
            panlATootsoo.Controls.Add(CheckTolov);
            panlATootsoo.Controls.Add(label26);
            panlATootsoo.Controls.Add(lbASum);
            panlATootsoo.Controls.Add(DGVAvlaga);
            panlATootsoo.Location = new Point(392, 84);
            panlATootsoo.Name = "panlATootsoo";
            panlATootsoo.Size = new Size(233, 385);
            panlATootsoo.TabIndex = 25;
            panlATootsoo.Visible = false;
            // 
            // panel15
            // 
            panel15.BackColor = Color.Linen;
            panel15.BorderStyle = BorderStyle.FixedSingle;
            panel15.Controls.Add(CheckBelenMony);
            panel15.Controls.Add(TxtOrlogo);
            panel15.Location = new Point(5, 3);
            panel15.Name = "panel15";
            panel15.Size = new Size(221, 35);
            panel15.TabIndex = 25;
            // 
            // CheckBelenMony
            // 
            CheckBelenMony.AutoSize = true;
            CheckBelenMony.FlatStyle = FlatStyle.Popup;
            CheckBelenMony.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBelenMony.Location = new Point(6, 8);
            CheckBelenMony.Name = "CheckBelenMony";
            CheckBelenMony.Size = new Size(96, 19);
            CheckBelenMony.TabIndex = 19;
            CheckBelenMony.Text = "Орлого авах";
            CheckBelenMony.UseVisualStyleBackColor = true;
            CheckBelenMony.CheckedChanged += CheckBelenMony_CheckedChanged;
            // 
            // TxtOrlogo
            // 
            TxtOrlogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            TxtOrlogo.Font = new Font("Microsoft Sans Serif", 9.75F);
            TxtOrlogo.Location = new Point(126, 6);
            TxtOrlogo.MaxLength = 11;
            TxtOrlogo.Name = "TxtOrlogo";
            TxtOrlogo.Size = new Size(86, 22);
            TxtOrlogo.TabIndex = 18;
            TxtOrlogo.KeyPress += ZovhonToo;
            TxtOrlogo.KeyUp += TxtOrlogo_KeyUp;
            // 
            // CheckTolov
            // 
            CheckTolov.AutoSize = true;
            CheckTolov.FlatStyle = FlatStyle.Popup;
            CheckTolov.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckTolov.Location = new Point(12, 50);
            CheckTolov.Name = "CheckTolov";
            CheckTolov.RightToLeft = RightToLeft.No;
            CheckTolov.Size = new Size(88, 19);
            CheckTolov.TabIndex = 24;
            CheckTolov.Text = "Бүх тооцоо";
            CheckTolov.UseVisualStyleBackColor = true;
            CheckTolov.CheckedChanged += CheckTolov_CheckedChanged;
            // 
            // label26
            // 
            label26.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label26.AutoSize = true;
            label26.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label26.Location = new Point(78, 360);
            label26.Name = "label26";
            label26.Size = new Size(31, 15);
            label26.TabIndex = 22;
            label26.Text = "Дүн:";
            // 
            // lbASum
            // 
            lbASum.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbASum.AutoSize = true;
            lbASum.Font = new Font("Microsoft Sans Serif", 9.75F);
            lbASum.Location = new Point(115, 360);
            lbASum.Name = "lbASum";
            lbASum.Size = new Size(15, 16);
            lbASum.TabIndex = 21;
            lbASum.Text = "0";
            // 
            // DGVAvlaga
            // 
            DGVAvlaga.AllowUserToAddRows = false;
            DGVAvlaga.AllowUserToDeleteRows = false;
            DGVAvlaga.AllowUserToResizeColumns = false;
            DGVAvlaga.AllowUserToResizeRows = false;
            DGVAvlaga.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            DGVAvlaga.BackgroundColor = SystemColors.Window;
            DGVAvlaga.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVAvlaga.Columns.AddRange(new DataGridViewColumn[] { AID, BorrowerID, AWorkDate, Total, Tolov, UpdateDate });
            DGVAvlaga.Location = new Point(8, 87);
            DGVAvlaga.Name = "DGVAvlaga";
            DGVAvlaga.RowHeadersVisible = false;
            DGVAvlaga.RowHeadersWidth = 62;
            DGVAvlaga.Size = new Size(218, 270);
            DGVAvlaga.TabIndex = 20;
            DGVAvlaga.CurrentCellDirtyStateChanged += DGVAvlaga_CurrentCellDirtyStateChanged;
            DGVAvlaga.CellValueChanged += DGVAvlaga_CellValueChanged;
            DGVAvlaga.CellContentClick += (s, e) => DGVAvlaga.EndEdit();
            // 
            // AID
            // 
            AID.DataPropertyName = "ID";
            AID.HeaderText = "ID";
            AID.MinimumWidth = 8;
            AID.Name = "AID";
            AID.Visible = false;
            AID.Width = 150;
            // 
            // BorrowerID
            // 
            BorrowerID.DataPropertyName = "BorrowerID";
            BorrowerID.HeaderText = "BorrowerID";
            BorrowerID.MinimumWidth = 8;
            BorrowerID.Name = "BorrowerID";
            BorrowerID.Visible = false;
            BorrowerID.Width = 150;
            // 
            // AWorkDate
            // 
            AWorkDate.DataPropertyName = "WorkDate";
            AWorkDate.HeaderText = "WorkDate";
            AWorkDate.MinimumWidth = 8;
            AWorkDate.Name = "AWorkDate";
            AWorkDate.Visible = false;
            AWorkDate.Width = 150;
            // 
            // Total
            // 
            Total.DataPropertyName = "Total";
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            Total.DefaultCellStyle = dataGridViewCellStyle5;
            Total.HeaderText = "Дүн";
            Total.MinimumWidth = 8;
            Total.Name = "Total";
            Total.ReadOnly = true;
            Total.Width = 80;
            // 
            // Tolov
            // 
            Tolov.DataPropertyName = "Tolov";
            Tolov.HeaderText = "Зөв";
            Tolov.MinimumWidth = 8;
            Tolov.Name = "Tolov";
            Tolov.Width = 43;
            // 
            // UpdateDate
            // 
            UpdateDate.DataPropertyName = "UpdateDate";
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            UpdateDate.DefaultCellStyle = dataGridViewCellStyle6;
            UpdateDate.HeaderText = "Огноо, цаг";
            UpdateDate.MinimumWidth = 8;
            UpdateDate.Name = "UpdateDate";
            UpdateDate.ReadOnly = true;
            UpdateDate.Resizable = DataGridViewTriState.True;
            UpdateDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            UpdateDate.Width = 90;
            // 
            // txtAID
            // 
            txtAID.AutoSize = true;
            txtAID.Font = new Font("Microsoft Sans Serif", 9.75F);
            txtAID.Location = new Point(19, 57);
            txtAID.Name = "txtAID";
            txtAID.Size = new Size(0, 16);
            txtAID.TabIndex = 14;
            txtAID.Visible = false;
            // 
            // tabPage5
            // 
            tabPage5.BackColor = Color.LightCyan;
            tabPage5.Controls.Add(label32);
            tabPage5.Controls.Add(lbToo);
            tabPage5.Controls.Add(label29);
            tabPage5.Controls.Add(lbTdun);
            tabPage5.Controls.Add(DGVTItems);
            tabPage5.Controls.Add(LbSumView);
            tabPage5.Controls.Add(txtBorlSum);
            tabPage5.Controls.Add(DGTolon);
            tabPage5.Controls.Add(panel16);
            tabPage5.Location = new Point(4, 25);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new Padding(3);
            tabPage5.Size = new Size(633, 472);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Борлуулалт";
            // 
            // label32
            // 
            label32.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label32.AutoSize = true;
            label32.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            label32.ForeColor = Color.Black;
            label32.Location = new Point(256, 520);
            label32.Name = "label32";
            label32.Size = new Size(59, 12);
            label32.TabIndex = 168;
            label32.Text = "Барааны тоо";
            label32.Visible = false;
            // 
            // lbToo
            // 
            lbToo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbToo.AutoSize = true;
            lbToo.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 204);
            lbToo.ForeColor = Color.FromArgb(192, 64, 0);
            lbToo.Location = new Point(317, 520);
            lbToo.Name = "lbToo";
            lbToo.Size = new Size(11, 12);
            lbToo.TabIndex = 167;
            lbToo.Text = "0";
            // 
            // label29
            // 
            label29.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label29.AutoSize = true;
            label29.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            label29.ForeColor = Color.Black;
            label29.Location = new Point(426, 520);
            label29.Name = "label29";
            label29.Size = new Size(33, 13);
            label29.TabIndex = 165;
            label29.Text = "Дүн :";
            // 
            // lbTdun
            // 
            lbTdun.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbTdun.AutoSize = true;
            lbTdun.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
            lbTdun.ForeColor = Color.FromArgb(192, 64, 0);
            lbTdun.Location = new Point(458, 516);
            lbTdun.Name = "lbTdun";
            lbTdun.Size = new Size(19, 20);
            lbTdun.TabIndex = 164;
            lbTdun.Text = "0";
            // 
            // DGVTItems
            // 
            DGVTItems.AllowUserToAddRows = false;
            DGVTItems.AllowUserToDeleteRows = false;
            DGVTItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DGVTItems.BackgroundColor = SystemColors.Window;
            DGVTItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVTItems.Columns.AddRange(new DataGridViewColumn[] { ItemIDs, dataGridViewTextBoxColumn1, BarCodes, ItemNam, dataGridViewTextBoxColumn3, Prices, PriceAmounts, ItemUpdateDate, PriceTypes, SalesItemID });
            DGVTItems.Location = new Point(273, 70);
            DGVTItems.Name = "DGVTItems";
            DGVTItems.ReadOnly = true;
            DGVTItems.RowHeadersVisible = false;
            DGVTItems.RowHeadersWidth = 62;
            DGVTItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DGVTItems.Size = new Size(335, 376);
            DGVTItems.TabIndex = 163;
            DGVTItems.CellFormatting += DGVTItems_CellFormatting;
            DGVTItems.DoubleClick += DGVTItems_DoubleClick;
            // 
            // ItemIDs
            // 
            ItemIDs.DataPropertyName = "ItemID";
            ItemIDs.HeaderText = "Сигмент";
            ItemIDs.MinimumWidth = 8;
            ItemIDs.Name = "ItemIDs";
            ItemIDs.ReadOnly = true;
            ItemIDs.Visible = false;
            ItemIDs.Width = 150;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "SalesNo";
            dataGridViewTextBoxColumn1.HeaderText = "Толоны дугаар";
            dataGridViewTextBoxColumn1.MinimumWidth = 8;
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Visible = false;
            dataGridViewTextBoxColumn1.Width = 80;
            // 
            // BarCodes
            // 
            BarCodes.DataPropertyName = "BarCodes";
            BarCodes.HeaderText = "Баркод";
            BarCodes.MinimumWidth = 8;
            BarCodes.Name = "BarCodes";
            BarCodes.ReadOnly = true;
            BarCodes.Visible = false;
            BarCodes.Width = 70;
            // 
            // ItemNam
            // 
            ItemNam.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ItemNam.DataPropertyName = "ItemName";
            ItemNam.HeaderText = "Барааны нэр";
            ItemNam.MinimumWidth = 8;
            ItemNam.Name = "ItemNam";
            ItemNam.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "Qty";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle7;
            dataGridViewTextBoxColumn3.HeaderText = "Тоо";
            dataGridViewTextBoxColumn3.MinimumWidth = 8;
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Width = 40;
            // 
            // Prices
            // 
            Prices.DataPropertyName = "Prices";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            Prices.DefaultCellStyle = dataGridViewCellStyle8;
            Prices.HeaderText = "Үнэ";
            Prices.MinimumWidth = 8;
            Prices.Name = "Prices";
            Prices.ReadOnly = true;
            Prices.Width = 50;
            // 
            // PriceAmounts
            // 
            PriceAmounts.DataPropertyName = "PriceAmounts";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            PriceAmounts.DefaultCellStyle = dataGridViewCellStyle9;
            PriceAmounts.HeaderText = "Дүн";
            PriceAmounts.MinimumWidth = 8;
            PriceAmounts.Name = "PriceAmounts";
            PriceAmounts.ReadOnly = true;
            PriceAmounts.Width = 60;
            // 
            // ItemUpdateDate
            // 
            ItemUpdateDate.DataPropertyName = "UpdateDate";
            dataGridViewCellStyle10.Format = "d";
            dataGridViewCellStyle10.NullValue = null;
            ItemUpdateDate.DefaultCellStyle = dataGridViewCellStyle10;
            ItemUpdateDate.HeaderText = "ognoo";
            ItemUpdateDate.MinimumWidth = 8;
            ItemUpdateDate.Name = "ItemUpdateDate";
            ItemUpdateDate.ReadOnly = true;
            ItemUpdateDate.Visible = false;
            ItemUpdateDate.Width = 150;
            // 
            // PriceTypes
            // 
            PriceTypes.DataPropertyName = "PriceTypes";
            PriceTypes.HeaderText = "PriceType";
            PriceTypes.MinimumWidth = 8;
            PriceTypes.Name = "PriceTypes";
            PriceTypes.ReadOnly = true;
            PriceTypes.Visible = false;
            PriceTypes.Width = 150;
            // 
            // SalesItemID
            // 
            SalesItemID.DataPropertyName = "SalesItemID";
            SalesItemID.HeaderText = "SalesItemID";
            SalesItemID.Name = "SalesItemID";
            SalesItemID.ReadOnly = true;
            SalesItemID.Visible = false;
            // 
            // LbSumView
            // 
            LbSumView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            LbSumView.AutoSize = true;
            LbSumView.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            LbSumView.ForeColor = Color.Black;
            LbSumView.Location = new Point(63, 451);
            LbSumView.Name = "LbSumView";
            LbSumView.Size = new Size(86, 13);
            LbSumView.TabIndex = 162;
            LbSumView.Text = "Борлуулсан дүн";
            LbSumView.DoubleClick += LbSumView_DoubleClick;
            // 
            // txtBorlSum
            // 
            txtBorlSum.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtBorlSum.AutoSize = true;
            txtBorlSum.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 204);
            txtBorlSum.ForeColor = Color.FromArgb(192, 64, 0);
            txtBorlSum.Location = new Point(151, 449);
            txtBorlSum.Name = "txtBorlSum";
            txtBorlSum.Size = new Size(16, 16);
            txtBorlSum.TabIndex = 161;
            txtBorlSum.Text = "0";
            txtBorlSum.Visible = false;
            // 
            // DGTolon
            // 
            DGTolon.AllowUserToAddRows = false;
            DGTolon.AllowUserToDeleteRows = false;
            DGTolon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            DGTolon.BackgroundColor = SystemColors.Window;
            DGTolon.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGTolon.Columns.AddRange(new DataGridViewColumn[] { SalesID, SalesNo, Time, WorkDate, TotalQty, TotalAmounts, Cash, isPaid, UpdateDate0, invoice, CompTin });
            DGTolon.Location = new Point(20, 70);
            DGTolon.Name = "DGTolon";
            DGTolon.ReadOnly = true;
            DGTolon.RowHeadersVisible = false;
            DGTolon.RowHeadersWidth = 62;
            DGTolon.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DGTolon.Size = new Size(225, 376);
            DGTolon.TabIndex = 160;
            DGTolon.Click += DGTolon_Click;
            // 
            // SalesID
            // 
            SalesID.DataPropertyName = "SalesID";
            SalesID.HeaderText = "SalesID";
            SalesID.Name = "SalesID";
            SalesID.ReadOnly = true;
            SalesID.Visible = false;
            // 
            // SalesNo
            // 
            SalesNo.DataPropertyName = "SalesNo";
            SalesNo.HeaderText = "Толон";
            SalesNo.MinimumWidth = 8;
            SalesNo.Name = "SalesNo";
            SalesNo.ReadOnly = true;
            SalesNo.Width = 55;
            // 
            // Time
            // 
            Time.DataPropertyName = "Time";
            dataGridViewCellStyle11.Format = "T";
            dataGridViewCellStyle11.NullValue = null;
            Time.DefaultCellStyle = dataGridViewCellStyle11;
            Time.HeaderText = "Цаг";
            Time.MinimumWidth = 8;
            Time.Name = "Time";
            Time.ReadOnly = true;
            Time.Width = 58;
            // 
            // WorkDate
            // 
            WorkDate.DataPropertyName = "WorkDate";
            WorkDate.HeaderText = "Огноо";
            WorkDate.MinimumWidth = 8;
            WorkDate.Name = "WorkDate";
            WorkDate.ReadOnly = true;
            WorkDate.Visible = false;
            WorkDate.Width = 150;
            // 
            // TotalQty
            // 
            TotalQty.DataPropertyName = "TotalQty";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TotalQty.DefaultCellStyle = dataGridViewCellStyle12;
            TotalQty.HeaderText = "Тоо";
            TotalQty.MinimumWidth = 8;
            TotalQty.Name = "TotalQty";
            TotalQty.ReadOnly = true;
            TotalQty.Width = 40;
            // 
            // TotalAmounts
            // 
            TotalAmounts.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            TotalAmounts.DataPropertyName = "TotalAmounts";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Format = "N0";
            dataGridViewCellStyle14.NullValue = null;
            TotalAmounts.DefaultCellStyle = dataGridViewCellStyle14;
            TotalAmounts.HeaderText = "Дүн";
            TotalAmounts.MinimumWidth = 8;
            TotalAmounts.Name = "TotalAmounts";
            TotalAmounts.ReadOnly = true;
            // 
            // Cash
            // 
            Cash.DataPropertyName = "Cash";
            Cash.HeaderText = "Төлсөн дүн";
            Cash.MinimumWidth = 8;
            Cash.Name = "Cash";
            Cash.ReadOnly = true;
            Cash.Visible = false;
            Cash.Width = 150;
            // 
            // isPaid
            // 
            isPaid.DataPropertyName = "isPaid";
            isPaid.HeaderText = "Tolov";
            isPaid.MinimumWidth = 8;
            isPaid.Name = "isPaid";
            isPaid.ReadOnly = true;
            isPaid.Visible = false;
            isPaid.Width = 150;
            // 
            // UpdateDate0
            // 
            UpdateDate0.DataPropertyName = "UpdateDate";
            UpdateDate0.HeaderText = "UpdateDate";
            UpdateDate0.MinimumWidth = 8;
            UpdateDate0.Name = "UpdateDate0";
            UpdateDate0.ReadOnly = true;
            UpdateDate0.Visible = false;
            UpdateDate0.Width = 150;
            // 
            // invoice
            // 
            invoice.DataPropertyName = "invoice";
            invoice.HeaderText = "invoice";
            invoice.Name = "invoice";
            invoice.ReadOnly = true;
            invoice.Visible = false;
            // 
            // CompTin
            // 
            CompTin.DataPropertyName = "CompTin";
            CompTin.HeaderText = "CompTin";
            CompTin.Name = "CompTin";
            CompTin.ReadOnly = true;
            CompTin.Visible = false;
            // 
            // panel16
            // 
            panel16.BackColor = Color.PaleTurquoise;
            panel16.Controls.Add(label33);
            panel16.Controls.Add(label31);
            panel16.Controls.Add(label30);
            panel16.Controls.Add(label17);
            panel16.Controls.Add(TxtBBorluulalt);
            panel16.Controls.Add(DateTimePicker1);
            panel16.Controls.Add(DatePicker1);
            panel16.Dock = DockStyle.Top;
            panel16.Location = new Point(3, 3);
            panel16.Name = "panel16";
            panel16.Size = new Size(627, 65);
            panel16.TabIndex = 166;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label33.ForeColor = Color.DarkGray;
            label33.Location = new Point(6, 49);
            label33.Name = "label33";
            label33.Size = new Size(497, 15);
            label33.TabIndex = 172;
            label33.Text = "Зөвхөн нэг барааны борлуулалт шүүхдээ Эхлэх огнооноос Өнөөдөр хооронд шүүгдэнэ";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label31.Location = new Point(160, 8);
            label31.Name = "label31";
            label31.Size = new Size(58, 15);
            label31.TabIndex = 171;
            label31.Text = "Өнөөдөр";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label30.Location = new Point(21, 8);
            label30.Name = "label30";
            label30.Size = new Size(76, 15);
            label30.TabIndex = 170;
            label30.Text = "Эхлэх огноо";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label17.Location = new Point(281, 6);
            label17.Name = "label17";
            label17.Size = new Size(105, 15);
            label17.TabIndex = 169;
            label17.Text = "Баркодоор шүүнэ";
            // 
            // TxtBBorluulalt
            // 
            TxtBBorluulalt.Font = new Font("Microsoft Sans Serif", 9.75F);
            TxtBBorluulalt.ForeColor = SystemColors.MenuHighlight;
            TxtBBorluulalt.Location = new Point(270, 24);
            TxtBBorluulalt.Name = "TxtBBorluulalt";
            TxtBBorluulalt.Size = new Size(155, 22);
            TxtBBorluulalt.TabIndex = 168;
            TxtBBorluulalt.Enter += TxtSearch_Enter;
            TxtBBorluulalt.KeyPress += TxtBBorluulalt_KeyPress;
            TxtBBorluulalt.KeyUp += TxtSearch_KeyUp;
            // 
            // DateTimePicker1
            // 
            DateTimePicker1.CustomFormat = "yyyy-MM-dd";
            DateTimePicker1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DateTimePicker1.Format = DateTimePickerFormat.Custom;
            DateTimePicker1.ImeMode = ImeMode.NoControl;
            DateTimePicker1.Location = new Point(17, 28);
            DateTimePicker1.Name = "DateTimePicker1";
            DateTimePicker1.Size = new Size(91, 20);
            DateTimePicker1.TabIndex = 167;
            DateTimePicker1.Value = new DateTime(2018, 5, 11, 0, 0, 0, 0);
            DateTimePicker1.ValueChanged += DateTimePicker1_ValueChanged;
            // 
            // DatePicker1
            // 
            DatePicker1.CustomFormat = "yyyy-MM-dd";
            DatePicker1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DatePicker1.Format = DateTimePickerFormat.Custom;
            DatePicker1.ImeMode = ImeMode.NoControl;
            DatePicker1.Location = new Point(146, 28);
            DatePicker1.Name = "DatePicker1";
            DatePicker1.Size = new Size(96, 20);
            DatePicker1.TabIndex = 154;
            DatePicker1.Value = new DateTime(2018, 5, 11, 0, 0, 0, 0);
            DatePicker1.ValueChanged += DatePicker1_ValueChanged;
            // 
            // tabPage7
            // 
            tabPage7.BackColor = Color.LightCyan;
            tabPage7.Controls.Add(OfilterDGV);
            tabPage7.Controls.Add(label41);
            tabPage7.Controls.Add(OZToo);
            tabPage7.Controls.Add(label45);
            tabPage7.Controls.Add(OZDun);
            tabPage7.Controls.Add(IncomeDGV);
            tabPage7.Controls.Add(panel18);
            tabPage7.Location = new Point(4, 25);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new Padding(3);
            tabPage7.Size = new Size(633, 472);
            tabPage7.TabIndex = 6;
            tabPage7.Text = "Орлого";
            // 
            // OfilterDGV
            // 
            OfilterDGV.AllowUserToAddRows = false;
            OfilterDGV.AllowUserToDeleteRows = false;
            OfilterDGV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            OfilterDGV.BackgroundColor = SystemColors.Window;
            OfilterDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            OfilterDGV.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn4, dataGridViewTextBoxColumn5, dataGridViewTextBoxColumn10, dataGridViewTextBoxColumn11, dataGridViewTextBoxColumn12, WorkDateo });
            OfilterDGV.Location = new Point(303, 93);
            OfilterDGV.Name = "OfilterDGV";
            OfilterDGV.ReadOnly = true;
            OfilterDGV.RowHeadersVisible = false;
            OfilterDGV.RowHeadersWidth = 62;
            OfilterDGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            OfilterDGV.Size = new Size(321, 357);
            OfilterDGV.TabIndex = 173;
            OfilterDGV.CellFormatting += OfilterDGV_CellFormatting;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.DataPropertyName = "ItemID";
            dataGridViewTextBoxColumn4.HeaderText = "Сигмент";
            dataGridViewTextBoxColumn4.MinimumWidth = 8;
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            dataGridViewTextBoxColumn4.Visible = false;
            dataGridViewTextBoxColumn4.Width = 150;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn5.DataPropertyName = "ItemName";
            dataGridViewTextBoxColumn5.HeaderText = "Барааны нэр";
            dataGridViewTextBoxColumn5.MinimumWidth = 8;
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewTextBoxColumn10.DataPropertyName = "Price";
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.Format = "N0";
            dataGridViewCellStyle15.NullValue = null;
            dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle15;
            dataGridViewTextBoxColumn10.HeaderText = "Үнэ";
            dataGridViewTextBoxColumn10.MinimumWidth = 8;
            dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            dataGridViewTextBoxColumn10.ReadOnly = true;
            dataGridViewTextBoxColumn10.Width = 50;
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewTextBoxColumn11.DataPropertyName = "Qty";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle16;
            dataGridViewTextBoxColumn11.HeaderText = "Тоо";
            dataGridViewTextBoxColumn11.MinimumWidth = 8;
            dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            dataGridViewTextBoxColumn11.ReadOnly = true;
            dataGridViewTextBoxColumn11.Width = 35;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewTextBoxColumn12.DataPropertyName = "PriceAmounts";
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.Format = "N0";
            dataGridViewCellStyle17.NullValue = null;
            dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle17;
            dataGridViewTextBoxColumn12.HeaderText = "Дүн";
            dataGridViewTextBoxColumn12.MinimumWidth = 8;
            dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            dataGridViewTextBoxColumn12.ReadOnly = true;
            dataGridViewTextBoxColumn12.Width = 80;
            // 
            // WorkDateo
            // 
            WorkDateo.DataPropertyName = "WorkDate";
            WorkDateo.HeaderText = "WorkDate";
            WorkDateo.MinimumWidth = 8;
            WorkDateo.Name = "WorkDateo";
            WorkDateo.ReadOnly = true;
            WorkDateo.Visible = false;
            WorkDateo.Width = 150;
            // 
            // label41
            // 
            label41.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label41.AutoSize = true;
            label41.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            label41.ForeColor = Color.Black;
            label41.Location = new Point(10, 455);
            label41.Name = "label41";
            label41.Size = new Size(59, 12);
            label41.TabIndex = 172;
            label41.Text = "Барааны тоо";
            // 
            // OZToo
            // 
            OZToo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            OZToo.AutoSize = true;
            OZToo.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, 204);
            OZToo.ForeColor = Color.FromArgb(192, 64, 0);
            OZToo.Location = new Point(70, 455);
            OZToo.Name = "OZToo";
            OZToo.Size = new Size(11, 12);
            OZToo.TabIndex = 171;
            OZToo.Text = "0";
            // 
            // label45
            // 
            label45.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label45.AutoSize = true;
            label45.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            label45.ForeColor = Color.Black;
            label45.Location = new Point(154, 455);
            label45.Name = "label45";
            label45.Size = new Size(33, 13);
            label45.TabIndex = 170;
            label45.Text = "Дүн :";
            // 
            // OZDun
            // 
            OZDun.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            OZDun.AutoSize = true;
            OZDun.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 204);
            OZDun.ForeColor = Color.FromArgb(192, 64, 0);
            OZDun.Location = new Point(186, 453);
            OZDun.Name = "OZDun";
            OZDun.Size = new Size(16, 16);
            OZDun.TabIndex = 169;
            OZDun.Text = "0";
            // 
            // IncomeDGV
            // 
            IncomeDGV.AllowUserToAddRows = false;
            IncomeDGV.AllowUserToDeleteRows = false;
            IncomeDGV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            IncomeDGV.BackgroundColor = SystemColors.Window;
            IncomeDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            IncomeDGV.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn6, dataGridViewTextBoxColumn8, dataGridViewTextBoxColumn7, dataGridViewTextBoxColumn9 });
            IncomeDGV.Location = new Point(3, 93);
            IncomeDGV.Name = "IncomeDGV";
            IncomeDGV.ReadOnly = true;
            IncomeDGV.RowHeadersVisible = false;
            IncomeDGV.RowHeadersWidth = 62;
            IncomeDGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            IncomeDGV.Size = new Size(281, 357);
            IncomeDGV.TabIndex = 164;
            IncomeDGV.KeyUp += IncomeDGV_KeyUp;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "ItemID";
            dataGridViewTextBoxColumn2.HeaderText = "Сигмент";
            dataGridViewTextBoxColumn2.MinimumWidth = 8;
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Visible = false;
            dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn6.DataPropertyName = "ItemName";
            dataGridViewTextBoxColumn6.HeaderText = "Барааны нэр";
            dataGridViewTextBoxColumn6.MinimumWidth = 8;
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8.DataPropertyName = "Price";
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.Format = "N0";
            dataGridViewCellStyle18.NullValue = null;
            dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle18;
            dataGridViewTextBoxColumn8.HeaderText = "Үнэ";
            dataGridViewTextBoxColumn8.MinimumWidth = 8;
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.ReadOnly = true;
            dataGridViewTextBoxColumn8.Width = 45;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewTextBoxColumn7.DataPropertyName = "Qty";
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle19;
            dataGridViewTextBoxColumn7.HeaderText = "Тоо";
            dataGridViewTextBoxColumn7.MinimumWidth = 8;
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            dataGridViewTextBoxColumn7.Width = 35;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewTextBoxColumn9.DataPropertyName = "PriceAmounts";
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.Format = "N0";
            dataGridViewCellStyle20.NullValue = null;
            dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle20;
            dataGridViewTextBoxColumn9.HeaderText = "Дүн";
            dataGridViewTextBoxColumn9.MinimumWidth = 8;
            dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            dataGridViewTextBoxColumn9.ReadOnly = true;
            dataGridViewTextBoxColumn9.Width = 55;
            // 
            // panel18
            // 
            panel18.BackColor = Color.PaleTurquoise;
            panel18.Controls.Add(BtClear);
            panel18.Controls.Add(dateTimeOZ2);
            panel18.Controls.Add(BtOFilter);
            panel18.Controls.Add(dateTimeOZ1);
            panel18.Controls.Add(panel19);
            panel18.Controls.Add(OName);
            panel18.Controls.Add(OID);
            panel18.Controls.Add(label47);
            panel18.Controls.Add(TxtOToo);
            panel18.Controls.Add(label43);
            panel18.Controls.Add(txtOUne);
            panel18.Controls.Add(label42);
            panel18.Controls.Add(TxtOsearch);
            panel18.Dock = DockStyle.Top;
            panel18.Location = new Point(3, 3);
            panel18.Name = "panel18";
            panel18.Size = new Size(627, 88);
            panel18.TabIndex = 67;
            // 
            // BtClear
            // 
            BtClear.FlatAppearance.BorderSize = 0;
            BtClear.FlatAppearance.MouseDownBackColor = Color.Yellow;
            BtClear.FlatAppearance.MouseOverBackColor = Color.Yellow;
            BtClear.FlatStyle = FlatStyle.Flat;
            BtClear.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtClear.ForeColor = Color.Maroon;
            BtClear.Location = new Point(48, 43);
            BtClear.Name = "BtClear";
            BtClear.Size = new Size(31, 15);
            BtClear.TabIndex = 157;
            BtClear.Text = "***";
            BtClear.TextAlign = ContentAlignment.TopCenter;
            BtClear.UseVisualStyleBackColor = true;
            BtClear.Click += BtClear_Click;
            // 
            // dateTimeOZ2
            // 
            dateTimeOZ2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dateTimeOZ2.CustomFormat = "yyyy-MM-dd";
            dateTimeOZ2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateTimeOZ2.Format = DateTimePickerFormat.Custom;
            dateTimeOZ2.ImeMode = ImeMode.NoControl;
            dateTimeOZ2.Location = new Point(525, 61);
            dateTimeOZ2.Name = "dateTimeOZ2";
            dateTimeOZ2.Size = new Size(96, 20);
            dateTimeOZ2.TabIndex = 156;
            dateTimeOZ2.Value = new DateTime(2018, 5, 11, 0, 0, 0, 0);
            // 
            // BtOFilter
            // 
            BtOFilter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtOFilter.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtOFilter.Location = new Point(530, 8);
            BtOFilter.Name = "BtOFilter";
            BtOFilter.Size = new Size(86, 23);
            BtOFilter.TabIndex = 74;
            BtOFilter.Text = "Орлого шүүх";
            BtOFilter.UseVisualStyleBackColor = true;
            BtOFilter.Click += BtOFilter_Click;
            // 
            // dateTimeOZ1
            // 
            dateTimeOZ1.CustomFormat = "yyyy-MM-dd";
            dateTimeOZ1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateTimeOZ1.Format = DateTimePickerFormat.Custom;
            dateTimeOZ1.ImeMode = ImeMode.NoControl;
            dateTimeOZ1.Location = new Point(300, 61);
            dateTimeOZ1.Name = "dateTimeOZ1";
            dateTimeOZ1.Size = new Size(96, 20);
            dateTimeOZ1.TabIndex = 155;
            dateTimeOZ1.Value = new DateTime(2018, 5, 11, 0, 0, 0, 0);
            // 
            // panel19
            // 
            panel19.BackColor = Color.Linen;
            panel19.Controls.Add(rbOutcome);
            panel19.Controls.Add(BtInvise);
            panel19.Controls.Add(RbIncome);
            panel19.Location = new Point(3, 4);
            panel19.Name = "panel19";
            panel19.Size = new Size(278, 31);
            panel19.TabIndex = 74;
            // 
            // rbOutcome
            // 
            rbOutcome.AutoSize = true;
            rbOutcome.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbOutcome.Location = new Point(76, 7);
            rbOutcome.Name = "rbOutcome";
            rbOutcome.Size = new Size(67, 17);
            rbOutcome.TabIndex = 73;
            rbOutcome.Text = "Зарлага";
            rbOutcome.UseVisualStyleBackColor = true;
            // 
            // BtInvise
            // 
            BtInvise.Enabled = false;
            BtInvise.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtInvise.Location = new Point(206, 4);
            BtInvise.Name = "BtInvise";
            BtInvise.Size = new Size(69, 23);
            BtInvise.TabIndex = 71;
            BtInvise.Text = "Хадгалах";
            BtInvise.UseVisualStyleBackColor = true;
            BtInvise.Click += BtInvise_Click;
            // 
            // RbIncome
            // 
            RbIncome.AutoSize = true;
            RbIncome.Checked = true;
            RbIncome.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RbIncome.Location = new Point(5, 7);
            RbIncome.Name = "RbIncome";
            RbIncome.Size = new Size(62, 17);
            RbIncome.TabIndex = 72;
            RbIncome.TabStop = true;
            RbIncome.Text = "Орлого";
            RbIncome.UseVisualStyleBackColor = true;
            RbIncome.CheckedChanged += RbIncome_CheckedChanged;
            // 
            // OName
            // 
            OName.BackColor = Color.AliceBlue;
            OName.BorderStyle = BorderStyle.None;
            OName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            OName.ForeColor = SystemColors.HotTrack;
            OName.ImeMode = ImeMode.NoControl;
            OName.Location = new Point(80, 41);
            OName.MaxLength = 25;
            OName.Multiline = true;
            OName.Name = "OName";
            OName.Size = new Size(122, 43);
            OName.TabIndex = 70;
            OName.TextAlign = HorizontalAlignment.Center;
            // 
            // OID
            // 
            OID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            OID.AutoSize = true;
            OID.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            OID.ForeColor = Color.DimGray;
            OID.ImeMode = ImeMode.NoControl;
            OID.Location = new Point(55, 45);
            OID.Name = "OID";
            OID.Size = new Size(0, 12);
            OID.TabIndex = 69;
            OID.Visible = false;
            // 
            // label47
            // 
            label47.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label47.AutoSize = true;
            label47.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label47.ForeColor = Color.DimGray;
            label47.ImeMode = ImeMode.NoControl;
            label47.Location = new Point(207, 68);
            label47.Name = "label47";
            label47.Size = new Size(20, 12);
            label47.TabIndex = 67;
            label47.Text = "Тоо";
            // 
            // TxtOToo
            // 
            TxtOToo.BackColor = Color.White;
            TxtOToo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtOToo.Location = new Point(235, 63);
            TxtOToo.MaxLength = 25;
            TxtOToo.Name = "TxtOToo";
            TxtOToo.Size = new Size(46, 20);
            TxtOToo.TabIndex = 66;
            TxtOToo.TextAlign = HorizontalAlignment.Center;
            TxtOToo.KeyPress += TxtOToo_KeyPress;
            // 
            // label43
            // 
            label43.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label43.AutoSize = true;
            label43.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label43.ForeColor = Color.DimGray;
            label43.ImeMode = ImeMode.NoControl;
            label43.Location = new Point(207, 45);
            label43.Name = "label43";
            label43.Size = new Size(20, 12);
            label43.TabIndex = 65;
            label43.Text = "Үнэ";
            // 
            // txtOUne
            // 
            txtOUne.BackColor = Color.White;
            txtOUne.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOUne.Location = new Point(235, 41);
            txtOUne.MaxLength = 25;
            txtOUne.Name = "txtOUne";
            txtOUne.Size = new Size(46, 20);
            txtOUne.TabIndex = 64;
            txtOUne.TextAlign = HorizontalAlignment.Center;
            txtOUne.KeyPress += ZovhonToo;
            txtOUne.KeyUp += TxtName_KeyUp;
            // 
            // label42
            // 
            label42.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label42.AutoSize = true;
            label42.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label42.ForeColor = Color.DimGray;
            label42.ImeMode = ImeMode.NoControl;
            label42.Location = new Point(7, 45);
            label42.Name = "label42";
            label42.Size = new Size(38, 12);
            label42.TabIndex = 63;
            label42.Text = "Бар код";
            // 
            // TxtOsearch
            // 
            TxtOsearch.BackColor = Color.Linen;
            TxtOsearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TxtOsearch.Location = new Point(2, 63);
            TxtOsearch.MaxLength = 25;
            TxtOsearch.Name = "TxtOsearch";
            TxtOsearch.Size = new Size(73, 20);
            TxtOsearch.TabIndex = 62;
            TxtOsearch.Enter += TxtOsearch_Enter;
            TxtOsearch.KeyPress += TxtOsearch_KeyPress;
            // 
            // Shoshigo
            // 
            Shoshigo.BackColor = Color.LightCyan;
            Shoshigo.Controls.Add(label48);
            Shoshigo.Controls.Add(label49);
            Shoshigo.Controls.Add(lbBaraanii_Too);
            Shoshigo.Controls.Add(dataGridView5);
            Shoshigo.Controls.Add(panel10);
            Shoshigo.Location = new Point(4, 25);
            Shoshigo.Name = "Shoshigo";
            Shoshigo.Padding = new Padding(3);
            Shoshigo.Size = new Size(633, 472);
            Shoshigo.TabIndex = 7;
            Shoshigo.Text = "Шошиго";
            // 
            // label48
            // 
            label48.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label48.AutoSize = true;
            label48.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label48.ForeColor = SystemColors.ControlDarkDark;
            label48.Location = new Point(269, 450);
            label48.Name = "label48";
            label48.Size = new Size(153, 12);
            label48.TabIndex = 155;
            label48.Text = "Нэг нүүрэнд 36 ширхэг хэвлэгдэнэ";
            // 
            // label49
            // 
            label49.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label49.AutoSize = true;
            label49.Location = new Point(31, 447);
            label49.Name = "label49";
            label49.Size = new Size(92, 16);
            label49.TabIndex = 154;
            label49.Text = "Барааны тоо";
            // 
            // lbBaraanii_Too
            // 
            lbBaraanii_Too.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbBaraanii_Too.AutoSize = true;
            lbBaraanii_Too.Location = new Point(125, 448);
            lbBaraanii_Too.Name = "lbBaraanii_Too";
            lbBaraanii_Too.Size = new Size(15, 16);
            lbBaraanii_Too.TabIndex = 153;
            lbBaraanii_Too.Text = "0";
            // 
            // dataGridView5
            // 
            dataGridView5.AllowUserToAddRows = false;
            dataGridView5.AllowUserToDeleteRows = false;
            dataGridView5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dataGridView5.BackgroundColor = SystemColors.Control;
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = SystemColors.Control;
            dataGridViewCellStyle21.Font = new Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle21.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = DataGridViewTriState.True;
            dataGridView5.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            dataGridView5.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView5.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn13, BarCode1, ItemName1, Price_percent, dataGridViewCheckBoxColumn1, Zurag });
            dataGridView5.Location = new Point(20, 94);
            dataGridView5.Name = "dataGridView5";
            dataGridView5.RowHeadersVisible = false;
            dataGridView5.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView5.Size = new Size(501, 350);
            dataGridView5.TabIndex = 152;
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewTextBoxColumn13.HeaderText = "ItemID";
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.Visible = false;
            dataGridViewTextBoxColumn13.Width = 90;
            // 
            // BarCode1
            // 
            BarCode1.HeaderText = "BarCode";
            BarCode1.Name = "BarCode1";
            BarCode1.ReadOnly = true;
            // 
            // ItemName1
            // 
            ItemName1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ItemName1.HeaderText = "Барааны нэр";
            ItemName1.Name = "ItemName1";
            // 
            // Price_percent
            // 
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.Format = "N0";
            dataGridViewCellStyle22.NullValue = null;
            Price_percent.DefaultCellStyle = dataGridViewCellStyle22;
            Price_percent.HeaderText = "Үнэ";
            Price_percent.Name = "Price_percent";
            Price_percent.ReadOnly = true;
            Price_percent.Width = 70;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            dataGridViewCheckBoxColumn1.HeaderText = "Tolov";
            dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            dataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewCheckBoxColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewCheckBoxColumn1.Visible = false;
            // 
            // Zurag
            // 
            Zurag.HeaderText = "Зураг";
            Zurag.Name = "Zurag";
            Zurag.Visible = false;
            // 
            // panel10
            // 
            panel10.BackColor = Color.PaleTurquoise;
            panel10.Controls.Add(btPrint);
            panel10.Controls.Add(lbBar);
            panel10.Controls.Add(rbSmall);
            panel10.Controls.Add(rbBig);
            panel10.Controls.Add(btDel);
            panel10.Controls.Add(btOpen);
            panel10.Controls.Add(label46);
            panel10.Controls.Add(txtShSearch);
            panel10.Dock = DockStyle.Top;
            panel10.Location = new Point(3, 3);
            panel10.Name = "panel10";
            panel10.Size = new Size(627, 65);
            panel10.TabIndex = 151;
            // 
            // btPrint
            // 
            btPrint.Image = Properties.Resources.Pixelmixer_Basic_Print;
            btPrint.Location = new Point(473, 15);
            btPrint.Name = "btPrint";
            btPrint.Size = new Size(45, 36);
            btPrint.TabIndex = 153;
            btPrint.UseVisualStyleBackColor = true;
            btPrint.Visible = false;
            btPrint.Click += BtPrint_Click;
            // 
            // lbBar
            // 
            lbBar.AutoSize = true;
            lbBar.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbBar.ForeColor = SystemColors.ControlDarkDark;
            lbBar.Location = new Point(376, 45);
            lbBar.Name = "lbBar";
            lbBar.Size = new Size(59, 16);
            lbBar.TabIndex = 152;
            lbBar.Text = "BarCode";
            lbBar.UseVisualStyleBackColor = true;
            lbBar.CheckedChanged += RbBar_CheckedChanged;
            // 
            // rbSmall
            // 
            rbSmall.AutoSize = true;
            rbSmall.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbSmall.ForeColor = SystemColors.ControlDarkDark;
            rbSmall.Location = new Point(376, 26);
            rbSmall.Name = "rbSmall";
            rbSmall.Size = new Size(53, 16);
            rbSmall.TabIndex = 151;
            rbSmall.Text = "Жижиг";
            rbSmall.UseVisualStyleBackColor = true;
            rbSmall.CheckedChanged += RbSmall_CheckedChanged;
            // 
            // rbBig
            // 
            rbBig.AutoSize = true;
            rbBig.Checked = true;
            rbBig.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbBig.ForeColor = SystemColors.ControlDarkDark;
            rbBig.Location = new Point(376, 7);
            rbBig.Name = "rbBig";
            rbBig.Size = new Size(39, 16);
            rbBig.TabIndex = 150;
            rbBig.TabStop = true;
            rbBig.Text = "Том";
            rbBig.UseVisualStyleBackColor = true;
            rbBig.CheckedChanged += RbBig_CheckedChanged;
            // 
            // btDel
            // 
            btDel.BackColor = Color.Aquamarine;
            btDel.FlatStyle = FlatStyle.Flat;
            btDel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btDel.ForeColor = Color.Sienna;
            btDel.Location = new Point(213, 3);
            btDel.Name = "btDel";
            btDel.Size = new Size(60, 23);
            btDel.TabIndex = 149;
            btDel.Text = "Устгах";
            btDel.TextAlign = ContentAlignment.TopCenter;
            btDel.UseVisualStyleBackColor = false;
            btDel.Visible = false;
            btDel.Click += BtDel_Click;
            // 
            // btOpen
            // 
            btOpen.BackColor = Color.Aquamarine;
            btOpen.FlatStyle = FlatStyle.Flat;
            btOpen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btOpen.ForeColor = Color.Sienna;
            btOpen.Location = new Point(32, 3);
            btOpen.Name = "btOpen";
            btOpen.Size = new Size(60, 23);
            btOpen.TabIndex = 148;
            btOpen.Text = "Бэлдсэн";
            btOpen.TextAlign = ContentAlignment.TopCenter;
            btOpen.UseVisualStyleBackColor = false;
            btOpen.Click += BtOpen_Click;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Underline, GraphicsUnit.Point, 0);
            label46.ForeColor = Color.SaddleBrown;
            label46.ImeMode = ImeMode.NoControl;
            label46.Location = new Point(29, 41);
            label46.Name = "label46";
            label46.Size = new Size(97, 15);
            label46.TabIndex = 147;
            label46.Text = "Бараа уншуулах";
            // 
            // txtShSearch
            // 
            txtShSearch.BackColor = Color.White;
            txtShSearch.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtShSearch.Location = new Point(143, 33);
            txtShSearch.MaxLength = 25;
            txtShSearch.Name = "txtShSearch";
            txtShSearch.Size = new Size(130, 26);
            txtShSearch.TabIndex = 146;
            txtShSearch.KeyPress += TxtShSearch_KeyPress;
            // 
            // tabPage6
            // 
            tabPage6.BackColor = Color.LightCyan;
            tabPage6.Controls.Add(chart1);
            tabPage6.Controls.Add(lbTailbar);
            tabPage6.Controls.Add(YearUpDown);
            tabPage6.Controls.Add(MonthUpDown);
            tabPage6.Controls.Add(label36);
            tabPage6.Controls.Add(lbuToo);
            tabPage6.Controls.Add(label38);
            tabPage6.Controls.Add(lbOllsum);
            tabPage6.Controls.Add(DGVs);
            tabPage6.Controls.Add(label34);
            tabPage6.Controls.Add(label35);
            tabPage6.Controls.Add(panel17);
            tabPage6.Location = new Point(4, 25);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new Padding(3);
            tabPage6.Size = new Size(633, 472);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "Статистик";
            // 
            // chart1
            // 
            chart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chart1.BackColor = Color.Transparent;
            chartArea1.BackColor = Color.LightCyan;
            chartArea1.Name = "ChartArea1";
            chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            chart1.Legends.Add(legend1);
            chart1.Location = new Point(335, 95);
            chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Doughnut;
            series1.Legend = "Legend1";
            series1.Name = "Хүний тоо";
            chart1.Series.Add(series1);
            chart1.Size = new Size(283, 370);
            chart1.TabIndex = 168;
            chart1.Text = "chart1";
            // 
            // lbTailbar
            // 
            lbTailbar.Anchor = AnchorStyles.Top;
            lbTailbar.AutoSize = true;
            lbTailbar.ForeColor = SystemColors.ControlDarkDark;
            lbTailbar.Location = new Point(332, 76);
            lbTailbar.Name = "lbTailbar";
            lbTailbar.Size = new Size(292, 16);
            lbTailbar.TabIndex = 0;
            lbTailbar.Text = "Цагаар харьцуулсан борлуулалтын график";
            lbTailbar.Visible = false;
            // 
            // YearUpDown
            // 
            YearUpDown.BackColor = Color.PaleTurquoise;
            YearUpDown.BorderStyle = BorderStyle.None;
            YearUpDown.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            YearUpDown.ForeColor = SystemColors.MenuHighlight;
            YearUpDown.Location = new Point(7, 28);
            YearUpDown.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            YearUpDown.Minimum = new decimal(new int[] { 2021, 0, 0, 0 });
            YearUpDown.Name = "YearUpDown";
            YearUpDown.Size = new Size(50, 18);
            YearUpDown.TabIndex = 164;
            YearUpDown.Value = new decimal(new int[] { 2021, 0, 0, 0 });
            // 
            // MonthUpDown
            // 
            MonthUpDown.BackColor = Color.PaleTurquoise;
            MonthUpDown.BorderStyle = BorderStyle.None;
            MonthUpDown.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            MonthUpDown.ForeColor = SystemColors.MenuHighlight;
            MonthUpDown.Location = new Point(92, 28);
            MonthUpDown.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            MonthUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            MonthUpDown.Name = "MonthUpDown";
            MonthUpDown.Size = new Size(32, 18);
            MonthUpDown.TabIndex = 163;
            MonthUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label36
            // 
            label36.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label36.AutoSize = true;
            label36.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label36.Location = new Point(16, 432);
            label36.Name = "label36";
            label36.Size = new Size(81, 13);
            label36.TabIndex = 162;
            label36.Text = "Үйлчилсэн тоо";
            // 
            // lbuToo
            // 
            lbuToo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbuToo.AutoSize = true;
            lbuToo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbuToo.ForeColor = Color.FromArgb(192, 64, 0);
            lbuToo.Location = new Point(32, 452);
            lbuToo.Name = "lbuToo";
            lbuToo.Size = new Size(13, 13);
            lbuToo.TabIndex = 161;
            lbuToo.Text = "0";
            // 
            // label38
            // 
            label38.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label38.AutoSize = true;
            label38.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label38.Location = new Point(138, 434);
            label38.Name = "label38";
            label38.Size = new Size(72, 13);
            label38.TabIndex = 160;
            label38.Text = "Орлогын дүн";
            // 
            // lbOllsum
            // 
            lbOllsum.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbOllsum.AutoSize = true;
            lbOllsum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbOllsum.ForeColor = Color.FromArgb(192, 64, 0);
            lbOllsum.Location = new Point(139, 452);
            lbOllsum.Name = "lbOllsum";
            lbOllsum.Size = new Size(13, 13);
            lbOllsum.TabIndex = 159;
            lbOllsum.Text = "0";
            // 
            // DGVs
            // 
            DGVs.AllowUserToAddRows = false;
            DGVs.AllowUserToDeleteRows = false;
            DGVs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            DGVs.BackgroundColor = SystemColors.Window;
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle23.BackColor = SystemColors.Control;
            dataGridViewCellStyle23.Font = new Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle23.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = DataGridViewTriState.True;
            DGVs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            DGVs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVs.Columns.AddRange(new DataGridViewColumn[] { WorkDates, Tolon, Orlogo, Jil, Sar });
            DGVs.Location = new Point(7, 76);
            DGVs.Name = "DGVs";
            DGVs.ReadOnly = true;
            DGVs.RowHeadersVisible = false;
            DGVs.RowHeadersWidth = 62;
            DGVs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DGVs.Size = new Size(226, 353);
            DGVs.TabIndex = 158;
            DGVs.Click += DGVs_Click;
            // 
            // WorkDates
            // 
            WorkDates.DataPropertyName = "WorkDate";
            dataGridViewCellStyle24.Format = "d";
            dataGridViewCellStyle24.NullValue = null;
            WorkDates.DefaultCellStyle = dataGridViewCellStyle24;
            WorkDates.HeaderText = "Огноо";
            WorkDates.MinimumWidth = 8;
            WorkDates.Name = "WorkDates";
            WorkDates.ReadOnly = true;
            WorkDates.Width = 80;
            // 
            // Tolon
            // 
            Tolon.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Tolon.DataPropertyName = "Tolon";
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Tolon.DefaultCellStyle = dataGridViewCellStyle25;
            Tolon.HeaderText = "Толоны тоо";
            Tolon.MinimumWidth = 8;
            Tolon.Name = "Tolon";
            Tolon.ReadOnly = true;
            // 
            // Orlogo
            // 
            Orlogo.DataPropertyName = "Orlogo";
            dataGridViewCellStyle26.Format = "N0";
            dataGridViewCellStyle26.NullValue = null;
            Orlogo.DefaultCellStyle = dataGridViewCellStyle26;
            Orlogo.HeaderText = "Орлогын дүн";
            Orlogo.MinimumWidth = 8;
            Orlogo.Name = "Orlogo";
            Orlogo.ReadOnly = true;
            Orlogo.Width = 70;
            // 
            // Jil
            // 
            Jil.DataPropertyName = "Jil";
            Jil.HeaderText = "Жил";
            Jil.MinimumWidth = 8;
            Jil.Name = "Jil";
            Jil.ReadOnly = true;
            Jil.Visible = false;
            Jil.Width = 150;
            // 
            // Sar
            // 
            Sar.DataPropertyName = "Sar";
            Sar.HeaderText = "Сар";
            Sar.MinimumWidth = 8;
            Sar.Name = "Sar";
            Sar.ReadOnly = true;
            Sar.Visible = false;
            Sar.Width = 150;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.BackColor = Color.PaleTurquoise;
            label34.Font = new Font("Microsoft Sans Serif", 9.75F);
            label34.ForeColor = SystemColors.Highlight;
            label34.Location = new Point(122, 28);
            label34.Name = "label34";
            label34.Size = new Size(31, 16);
            label34.TabIndex = 157;
            label34.Text = "сар";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.BackColor = Color.PaleTurquoise;
            label35.Font = new Font("Microsoft Sans Serif", 9.75F);
            label35.ForeColor = SystemColors.Highlight;
            label35.Location = new Point(53, 28);
            label35.Name = "label35";
            label35.Size = new Size(33, 16);
            label35.TabIndex = 156;
            label35.Text = "оны";
            // 
            // panel17
            // 
            panel17.BackColor = Color.PaleTurquoise;
            panel17.Controls.Add(label44);
            panel17.Controls.Add(btStfilter);
            panel17.Dock = DockStyle.Top;
            panel17.Location = new Point(3, 3);
            panel17.Name = "panel17";
            panel17.Size = new Size(627, 71);
            panel17.TabIndex = 167;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label44.Location = new Point(267, 24);
            label44.Name = "label44";
            label44.Size = new Size(203, 13);
            label44.TabIndex = 170;
            label44.Text = "Table нэмэх үед (Ctrl+Alt+Shift+A) дарна";
            label44.Visible = false;
            // 
            // btStfilter
            // 
            btStfilter.Enabled = false;
            btStfilter.FlatAppearance.MouseDownBackColor = Color.Bisque;
            btStfilter.FlatAppearance.MouseOverBackColor = Color.Bisque;
            btStfilter.FlatStyle = FlatStyle.Flat;
            btStfilter.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btStfilter.ForeColor = Color.Green;
            btStfilter.Location = new Point(173, 17);
            btStfilter.Name = "btStfilter";
            btStfilter.Size = new Size(58, 28);
            btStfilter.TabIndex = 153;
            btStfilter.Text = "Шүүлт";
            btStfilter.UseVisualStyleBackColor = true;
            btStfilter.Click += BtStfilter_Click;
            // 
            // panel3
            // 
            panel3.Controls.Add(dataGridView1);
            panel3.Dock = DockStyle.Left;
            panel3.Location = new Point(0, 67);
            panel3.Name = "panel3";
            panel3.Size = new Size(523, 501);
            panel3.TabIndex = 62;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { ID, Code, Baraa, Une, Qty, VAT, Amount, Unit, NXATdun, ENXAT, PriceType, CType });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.EditMode = DataGridViewEditMode.EditOnF2;
            dataGridView1.Location = new Point(0, 0);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowHeadersWidth = 62;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(523, 501);
            dataGridView1.TabIndex = 59;
            dataGridView1.CellClick += DataGridView1_CellClick;
            dataGridView1.CellEndEdit += DataGridView1_CellEndEdit;
            dataGridView1.EditingControlShowing += DataGridView1_EditingControlShowing;
            dataGridView1.Paint += DataGridView1_Paint;
            dataGridView1.KeyUp += DataGridView1_KeyUp;
            // 
            // ID
            // 
            ID.HeaderText = "ID";
            ID.MinimumWidth = 8;
            ID.Name = "ID";
            ID.Visible = false;
            ID.Width = 150;
            // 
            // Code
            // 
            dataGridViewCellStyle27.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Code.DefaultCellStyle = dataGridViewCellStyle27;
            Code.HeaderText = "BarCode";
            Code.MinimumWidth = 8;
            Code.Name = "Code";
            Code.ReadOnly = true;
            Code.Width = 70;
            // 
            // Baraa
            // 
            Baraa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle28.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Baraa.DefaultCellStyle = dataGridViewCellStyle28;
            Baraa.HeaderText = "Барааны нэр";
            Baraa.MinimumWidth = 8;
            Baraa.Name = "Baraa";
            Baraa.ReadOnly = true;
            // 
            // Une
            // 
            dataGridViewCellStyle29.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            dataGridViewCellStyle29.Format = "N0";
            dataGridViewCellStyle29.NullValue = null;
            Une.DefaultCellStyle = dataGridViewCellStyle29;
            Une.HeaderText = "Үнэ";
            Une.MinimumWidth = 8;
            Une.Name = "Une";
            Une.ReadOnly = true;
            Une.Width = 60;
            // 
            // Qty
            // 
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle30.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            dataGridViewCellStyle30.Format = "N0";
            dataGridViewCellStyle30.NullValue = null;
            Qty.DefaultCellStyle = dataGridViewCellStyle30;
            Qty.HeaderText = "Тоо";
            Qty.MinimumWidth = 8;
            Qty.Name = "Qty";
            Qty.ReadOnly = true;
            Qty.Width = 40;
            // 
            // VAT
            // 
            dataGridViewCellStyle31.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            dataGridViewCellStyle31.Format = "N2";
            dataGridViewCellStyle31.NullValue = null;
            VAT.DefaultCellStyle = dataGridViewCellStyle31;
            VAT.HeaderText = "НӨТ";
            VAT.MinimumWidth = 8;
            VAT.Name = "VAT";
            VAT.ReadOnly = true;
            VAT.Width = 40;
            // 
            // Amount
            // 
            dataGridViewCellStyle32.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            dataGridViewCellStyle32.Format = "N0";
            dataGridViewCellStyle32.NullValue = null;
            Amount.DefaultCellStyle = dataGridViewCellStyle32;
            Amount.HeaderText = "Дүн";
            Amount.MinimumWidth = 8;
            Amount.Name = "Amount";
            Amount.ReadOnly = true;
            Amount.Width = 70;
            // 
            // Unit
            // 
            Unit.HeaderText = "хэмжигдэхүүн";
            Unit.MinimumWidth = 8;
            Unit.Name = "Unit";
            Unit.Visible = false;
            Unit.Width = 150;
            // 
            // NXATdun
            // 
            dataGridViewCellStyle33.Format = "N2";
            dataGridViewCellStyle33.NullValue = null;
            NXATdun.DefaultCellStyle = dataGridViewCellStyle33;
            NXATdun.HeaderText = "НХАТ";
            NXATdun.MinimumWidth = 8;
            NXATdun.Name = "NXATdun";
            NXATdun.Visible = false;
            NXATdun.Width = 60;
            // 
            // ENXAT
            // 
            ENXAT.HeaderText = "ЧекНХАТ";
            ENXAT.MinimumWidth = 8;
            ENXAT.Name = "ENXAT";
            ENXAT.Visible = false;
            ENXAT.Width = 150;
            // 
            // PriceType
            // 
            PriceType.HeaderText = "PriceType";
            PriceType.MinimumWidth = 8;
            PriceType.Name = "PriceType";
            PriceType.Visible = false;
            PriceType.Width = 150;
            // 
            // CType
            // 
            CType.HeaderText = "CType";
            CType.Name = "CType";
            CType.Visible = false;
            // 
            // panel2
            // 
            panel2.BackColor = SystemColors.MenuHighlight;
            panel2.Controls.Add(Activat);
            panel2.Controls.Add(Trial);
            panel2.Controls.Add(BtCancel);
            panel2.Controls.Add(btRefresh);
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(RowCount);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(txtSum);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 568);
            panel2.Name = "panel2";
            panel2.Size = new Size(1164, 93);
            panel2.TabIndex = 61;
            // 
            // Activat
            // 
            Activat.AutoSize = true;
            Activat.Location = new Point(421, 63);
            Activat.Name = "Activat";
            Activat.Size = new Size(10, 13);
            Activat.TabIndex = 177;
            Activat.Text = ".";
            Activat.Visible = false;
            Activat.MouseDoubleClick += Activat_MouseDoubleClick;
            // 
            // Trial
            // 
            Trial.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Trial.ForeColor = Color.DarkCyan;
            Trial.Location = new Point(437, 58);
            Trial.Name = "Trial";
            Trial.Size = new Size(69, 23);
            Trial.TabIndex = 176;
            Trial.Text = "Trial";
            Trial.UseVisualStyleBackColor = true;
            Trial.Visible = false;
            Trial.Click += Trial_Click;
            // 
            // BtCancel
            // 
            BtCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            BtCancel.ForeColor = Color.DarkCyan;
            BtCancel.Location = new Point(512, 58);
            BtCancel.Name = "BtCancel";
            BtCancel.Size = new Size(69, 23);
            BtCancel.TabIndex = 178;
            BtCancel.Text = "Cancel";
            BtCancel.UseVisualStyleBackColor = true;
            BtCancel.Visible = false;
            BtCancel.Click += BtCancel_Click;
            // 
            // btRefresh
            // 
            btRefresh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btRefresh.ForeColor = Color.DarkCyan;
            btRefresh.Location = new Point(371, 58);
            btRefresh.Name = "btRefresh";
            btRefresh.Size = new Size(43, 23);
            btRefresh.TabIndex = 175;
            btRefresh.Text = "Trial";
            btRefresh.UseVisualStyleBackColor = true;
            btRefresh.Visible = false;
            btRefresh.Click += BtRefresh_Click;
            // 
            // panel4
            // 
            panel4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel4.BackColor = SystemColors.MenuHighlight;
            panel4.BorderStyle = BorderStyle.Fixed3D;
            panel4.Controls.Add(Lestpanel);
            panel4.Controls.Add(lbPass);
            panel4.Controls.Add(SecuretPass);
            panel4.Controls.Add(txthariu);
            panel4.Controls.Add(label1);
            panel4.ForeColor = Color.Transparent;
            panel4.Location = new Point(525, 11);
            panel4.Name = "panel4";
            panel4.Size = new Size(635, 64);
            panel4.TabIndex = 55;
            // 
            // Lestpanel
            // 
            Lestpanel.Controls.Add(LbWaring);
            Lestpanel.Controls.Add(BtBurtgel);
            Lestpanel.Controls.Add(BtLitsenz);
            Lestpanel.Controls.Add(sebPassword);
            Lestpanel.Controls.Add(lblDays);
            Lestpanel.Controls.Add(lblDaysToEnd);
            Lestpanel.Controls.Add(lblRunTimesLeft);
            Lestpanel.Controls.Add(lblTimes);
            Lestpanel.Location = new Point(111, 2);
            Lestpanel.Name = "Lestpanel";
            Lestpanel.Size = new Size(357, 57);
            Lestpanel.TabIndex = 175;
            Lestpanel.Visible = false;
            // 
            // LbWaring
            // 
            LbWaring.AutoSize = true;
            LbWaring.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LbWaring.Location = new Point(13, 5);
            LbWaring.Name = "LbWaring";
            LbWaring.Size = new Size(324, 16);
            LbWaring.TabIndex = 175;
            LbWaring.Text = "Програмын туршилтын хугацаа дууссан байна !!!";
            LbWaring.Visible = false;
            // 
            // BtBurtgel
            // 
            BtBurtgel.BackColor = Color.LightCyan;
            BtBurtgel.FlatAppearance.BorderColor = Color.Lime;
            BtBurtgel.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 224, 192);
            BtBurtgel.FlatStyle = FlatStyle.Popup;
            BtBurtgel.ForeColor = Color.DarkGreen;
            BtBurtgel.Location = new Point(11, 29);
            BtBurtgel.Name = "BtBurtgel";
            BtBurtgel.Size = new Size(172, 23);
            BtBurtgel.TabIndex = 176;
            BtBurtgel.Text = "Худалдаж авах бүртгэл үүсгэх";
            toolTip1.SetToolTip(BtBurtgel, "Манай програмыг сонгосон танд баярлалаа");
            BtBurtgel.UseVisualStyleBackColor = false;
            BtBurtgel.Click += BtBurtgel_Click;
            // 
            // BtLitsenz
            // 
            BtLitsenz.Enabled = false;
            BtLitsenz.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            BtLitsenz.ForeColor = Color.DarkCyan;
            BtLitsenz.Location = new Point(297, 28);
            BtLitsenz.Name = "BtLitsenz";
            BtLitsenz.Size = new Size(42, 23);
            BtLitsenz.TabIndex = 174;
            BtLitsenz.Text = "OK";
            BtLitsenz.UseVisualStyleBackColor = true;
            BtLitsenz.Visible = false;
            BtLitsenz.Click += BtLitsenz_Click;
            // 
            // sebPassword
            // 
            sebPassword.ForeColor = Color.DarkCyan;
            sebPassword.Location = new Point(16, 31);
            sebPassword.Name = "sebPassword";
            sebPassword.Size = new Size(276, 20);
            sebPassword.TabIndex = 173;
            sebPassword.Text = "Идэвхижүүлэх код оруулна уу";
            sebPassword.Visible = false;
            sebPassword.Click += SebPassword_Click;
            sebPassword.TextChanged += SebPassword_TextChanged;
            // 
            // lblDays
            // 
            lblDays.AutoSize = true;
            lblDays.ForeColor = Color.Red;
            lblDays.Location = new Point(121, 5);
            lblDays.Name = "lblDays";
            lblDays.Size = new Size(37, 13);
            lblDays.TabIndex = 63;
            lblDays.Text = "[Days]";
            // 
            // lblDaysToEnd
            // 
            lblDaysToEnd.AutoSize = true;
            lblDaysToEnd.Location = new Point(13, 5);
            lblDaysToEnd.Name = "lblDaysToEnd";
            lblDaysToEnd.Size = new Size(109, 13);
            lblDaysToEnd.TabIndex = 62;
            lblDaysToEnd.Text = "Туршилтын хугацаа:";
            // 
            // lblRunTimesLeft
            // 
            lblRunTimesLeft.AutoSize = true;
            lblRunTimesLeft.Location = new Point(185, 5);
            lblRunTimesLeft.Name = "lblRunTimesLeft";
            lblRunTimesLeft.Size = new Size(107, 13);
            lblRunTimesLeft.TabIndex = 64;
            lblRunTimesLeft.Text = "Програмд орох тоо:";
            // 
            // lblTimes
            // 
            lblTimes.AutoSize = true;
            lblTimes.ForeColor = Color.Red;
            lblTimes.Location = new Point(298, 5);
            lblTimes.Name = "lblTimes";
            lblTimes.Size = new Size(41, 13);
            lblTimes.TabIndex = 65;
            lblTimes.Text = "[Times]";
            // 
            // lbPass
            // 
            lbPass.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbPass.AutoSize = true;
            lbPass.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbPass.ForeColor = Color.White;
            lbPass.ImeMode = ImeMode.NoControl;
            lbPass.Location = new Point(16, 6);
            lbPass.Name = "lbPass";
            lbPass.Size = new Size(75, 12);
            lbPass.TabIndex = 172;
            lbPass.Text = "Нууц үг оруулна";
            lbPass.Visible = false;
            // 
            // SecuretPass
            // 
            SecuretPass.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            SecuretPass.BackColor = Color.LightBlue;
            SecuretPass.BorderStyle = BorderStyle.FixedSingle;
            SecuretPass.Location = new Point(14, 20);
            SecuretPass.MaxLength = 20;
            SecuretPass.Name = "SecuretPass";
            SecuretPass.PasswordChar = '*';
            SecuretPass.Size = new Size(78, 20);
            SecuretPass.TabIndex = 150;
            SecuretPass.Visible = false;
            SecuretPass.KeyPress += SecuretPass_KeyPress;
            // 
            // txthariu
            // 
            txthariu.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txthariu.BackColor = SystemColors.InactiveBorder;
            txthariu.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txthariu.ForeColor = SystemColors.ActiveCaptionText;
            txthariu.ImeMode = ImeMode.NoControl;
            txthariu.Location = new Point(496, 20);
            txthariu.Name = "txthariu";
            txthariu.Size = new Size(112, 28);
            txthariu.TabIndex = 49;
            txthariu.Text = "0";
            txthariu.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Gold;
            label1.ImeMode = ImeMode.NoControl;
            label1.Location = new Point(497, 0);
            label1.Name = "label1";
            label1.Size = new Size(111, 15);
            label1.TabIndex = 50;
            label1.Text = "Өмнөх хариулт:";
            // 
            // RowCount
            // 
            RowCount.AutoSize = true;
            RowCount.BackColor = Color.Transparent;
            RowCount.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            RowCount.ForeColor = Color.White;
            RowCount.ImeMode = ImeMode.NoControl;
            RowCount.Location = new Point(60, 39);
            RowCount.Name = "RowCount";
            RowCount.Size = new Size(25, 25);
            RowCount.TabIndex = 54;
            RowCount.Text = "0";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.Gold;
            label3.ImeMode = ImeMode.NoControl;
            label3.Location = new Point(22, 15);
            label3.Name = "label3";
            label3.Size = new Size(123, 20);
            label3.TabIndex = 53;
            label3.Text = "Барааны тоо:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Gold;
            label2.ImeMode = ImeMode.NoControl;
            label2.Location = new Point(287, 24);
            label2.Name = "label2";
            label2.Size = new Size(72, 29);
            label2.TabIndex = 52;
            label2.Text = "Дүн :";
            // 
            // txtSum
            // 
            txtSum.BackColor = SystemColors.ControlLightLight;
            txtSum.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            txtSum.ImeMode = ImeMode.NoControl;
            txtSum.Location = new Point(365, 23);
            txtSum.Name = "txtSum";
            txtSum.Size = new Size(141, 31);
            txtSum.TabIndex = 51;
            txtSum.Text = "0";
            txtSum.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.GradientInactiveCaption;
            panel1.Controls.Add(BtHelp);
            panel1.Controls.Add(Sek);
            panel1.Controls.Add(Ognoo);
            panel1.Controls.Add(Tsag);
            panel1.Controls.Add(panel5);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(TxtSearch);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1164, 67);
            panel1.TabIndex = 60;
            // 
            // BtHelp
            // 
            BtHelp.FlatAppearance.BorderSize = 0;
            BtHelp.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            BtHelp.FlatStyle = FlatStyle.Flat;
            BtHelp.Image = Properties.Resources.help1;
            BtHelp.ImageAlign = ContentAlignment.MiddleLeft;
            BtHelp.Location = new Point(2, 6);
            BtHelp.Name = "BtHelp";
            BtHelp.Size = new Size(39, 31);
            BtHelp.TabIndex = 61;
            BtHelp.UseVisualStyleBackColor = true;
            BtHelp.Click += BtHelp_Click;
            // 
            // Sek
            // 
            Sek.AutoSize = true;
            Sek.BackColor = Color.Transparent;
            Sek.Font = new Font("DS-Digital", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Sek.ForeColor = Color.Navy;
            Sek.ImeMode = ImeMode.NoControl;
            Sek.Location = new Point(475, 15);
            Sek.Name = "Sek";
            Sek.Size = new Size(29, 19);
            Sek.TabIndex = 60;
            Sek.Text = "22";
            // 
            // Ognoo
            // 
            Ognoo.AutoSize = true;
            Ognoo.BackColor = Color.Transparent;
            Ognoo.Font = new Font("DS-Digital", 14.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            Ognoo.ForeColor = Color.Navy;
            Ognoo.ImeMode = ImeMode.NoControl;
            Ognoo.Location = new Point(415, 43);
            Ognoo.Name = "Ognoo";
            Ognoo.Size = new Size(89, 19);
            Ognoo.TabIndex = 59;
            Ognoo.Text = "2020-10-01";
            // 
            // Tsag
            // 
            Tsag.AutoSize = true;
            Tsag.BackColor = Color.Transparent;
            Tsag.Font = new Font("DS-Digital", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Tsag.ForeColor = Color.Navy;
            Tsag.ImeMode = ImeMode.NoControl;
            Tsag.Location = new Point(427, 15);
            Tsag.Name = "Tsag";
            Tsag.Size = new Size(53, 19);
            Tsag.TabIndex = 57;
            Tsag.Text = "22:22";
            // 
            // panel5
            // 
            panel5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel5.BackColor = SystemColors.GradientInactiveCaption;
            panel5.Controls.Add(menuStrip1);
            panel5.ForeColor = SystemColors.ControlLightLight;
            panel5.Location = new Point(525, 6);
            panel5.Name = "panel5";
            panel5.Size = new Size(636, 58);
            panel5.TabIndex = 56;
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = SystemColors.GradientInactiveCaption;
            menuStrip1.Dock = DockStyle.None;
            menuStrip1.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            menuStrip1.ImageScalingSize = new Size(24, 24);
            menuStrip1.Location = new Point(2, 3);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new Padding(4, 2, 0, 2);
            menuStrip1.Size = new Size(641, 53);
            menuStrip1.TabIndex = 55;
            menuStrip1.Text = "menuStrip1";
            // 
            // MОНГар
            // 
            MОНГар.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MОНГар.ForeColor = SystemColors.ActiveCaptionText;
            MОНГар.Image = (Image)resources.GetObject("MОНГар.Image");
            MОНГар.ImageScaling = ToolStripItemImageScaling.None;
            MОНГар.Name = "MОНГар";
            MОНГар.ShortcutKeys = Keys.F9;
            MОНГар.Size = new Size(100, 49);
            MОНГар.Text = "Гар(F9)";
            MОНГар.TextAlign = ContentAlignment.MiddleLeft;
            MОНГар.Click += MОНГар_Click;
            // 
            // TooToolStripMenuItem
            // 
            TooToolStripMenuItem.ForeColor = SystemColors.ActiveCaptionText;
            TooToolStripMenuItem.Image = (Image)resources.GetObject("TooToolStripMenuItem.Image");
            TooToolStripMenuItem.ImageAlign = ContentAlignment.TopCenter;
            TooToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            TooToolStripMenuItem.Name = "TooToolStripMenuItem";
            TooToolStripMenuItem.ShortcutKeys = Keys.Insert;
            TooToolStripMenuItem.Size = new Size(128, 49);
            TooToolStripMenuItem.Text = "Too (Insert)";
            TooToolStripMenuItem.Click += TooToolStripMenuItem_Click;
            // 
            // TolborF5ToolStripMenuItem
            // 
            TolborF5ToolStripMenuItem.ForeColor = SystemColors.ActiveCaptionText;
            TolborF5ToolStripMenuItem.Image = (Image)resources.GetObject("TolborF5ToolStripMenuItem.Image");
            TolborF5ToolStripMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            TolborF5ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            TolborF5ToolStripMenuItem.Name = "TolborF5ToolStripMenuItem";
            TolborF5ToolStripMenuItem.ShortcutKeys = Keys.F5;
            TolborF5ToolStripMenuItem.Size = new Size(133, 49);
            TolborF5ToolStripMenuItem.Text = "Төлбөр (F5)";
            TolborF5ToolStripMenuItem.Click += TolborF5ToolStripMenuItem_Click;
            // 
            // БаримтХэвлэх
            // 
            БаримтХэвлэх.ForeColor = SystemColors.ActiveCaptionText;
            БаримтХэвлэх.Image = (Image)resources.GetObject("БаримтХэвлэх.Image");
            БаримтХэвлэх.ImageAlign = ContentAlignment.MiddleRight;
            БаримтХэвлэх.ImageScaling = ToolStripItemImageScaling.None;
            БаримтХэвлэх.Name = "БаримтХэвлэх";
            БаримтХэвлэх.ShortcutKeys = Keys.F10;
            БаримтХэвлэх.Size = new Size(165, 49);
            БаримтХэвлэх.Text = "Баримт хэвлэх(F10)";
            БаримтХэвлэх.Click += БаримтХэвлэх_Click;
            // 
            // TolonPrint
            // 
            TolonPrint.ForeColor = SystemColors.ActiveCaptionText;
            TolonPrint.Image = Properties.Resources._8509797;
            TolonPrint.Name = "TolonPrint";
            TolonPrint.ShortcutKeys = Keys.F12;
            TolonPrint.Size = new Size(109, 49);
            TolonPrint.Text = "Толон(F12)";
            TolonPrint.Click += TolonPrint_Click;
            // Added after their ShortcutKeys are set: Mono registers a shortcut only when its item joins the strip.
            menuStrip1.Items.AddRange(new ToolStripItem[] { MОНГар, TooToolStripMenuItem, TolborF5ToolStripMenuItem, БаримтХэвлэх, TolonPrint, comandToolStripMenuItem });
            // 
            // comandToolStripMenuItem
            // 
            comandToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { баримтИлгээхToolStripMenuItem, мэдээлэлToolStripMenuItem, шалгахToolStripMenuItem, AboutToolStripMenuItem, updateToolStripMenuItem, listenzToolStripMenuItem, тохиргооЦэсToolStripMenuItem });
            comandToolStripMenuItem.Name = "comandToolStripMenuItem";
            comandToolStripMenuItem.Size = new Size(69, 49);
            comandToolStripMenuItem.Text = "Comand";
            comandToolStripMenuItem.Visible = false;
            // 
            // баримтИлгээхToolStripMenuItem
            // 
            баримтИлгээхToolStripMenuItem.Name = "баримтИлгээхToolStripMenuItem";
            баримтИлгээхToolStripMenuItem.ShortcutKeys = Keys.E | Keys.Control;
            баримтИлгээхToolStripMenuItem.Size = new Size(213, 22);
            баримтИлгээхToolStripMenuItem.Text = "Баримт илгээх";
            баримтИлгээхToolStripMenuItem.Click += БаримтИлгээхToolStripMenuItem_Click;
            // 
            // мэдээлэлToolStripMenuItem
            // 
            мэдээлэлToolStripMenuItem.Name = "мэдээлэлToolStripMenuItem";
            мэдээлэлToolStripMenuItem.ShortcutKeys = Keys.E | Keys.Shift | Keys.Control;
            мэдээлэлToolStripMenuItem.Size = new Size(213, 22);
            мэдээлэлToolStripMenuItem.Text = "Мэдээлэл";
            мэдээлэлToolStripMenuItem.Click += МэдээлэлToolStripMenuItem_Click;
            // 
            // шалгахToolStripMenuItem
            // 
            шалгахToolStripMenuItem.Name = "шалгахToolStripMenuItem";
            шалгахToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Control;
            шалгахToolStripMenuItem.Size = new Size(213, 22);
            шалгахToolStripMenuItem.Text = "Bank info";
            шалгахToolStripMenuItem.Click += Bankinfo_Click;
            // 
            // AboutToolStripMenuItem
            // 
            AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            AboutToolStripMenuItem.ShortcutKeys = Keys.F1;
            AboutToolStripMenuItem.Size = new Size(213, 22);
            AboutToolStripMenuItem.Text = "About";
            AboutToolStripMenuItem.Click += AboutToolStripMenuItem_Click;
            // 
            // updateToolStripMenuItem
            // 
            updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            updateToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;
            updateToolStripMenuItem.Size = new Size(213, 22);
            updateToolStripMenuItem.Text = "Update";
            updateToolStripMenuItem.Click += UpdateToolStripMenuItem_Click;
            // 
            // listenzToolStripMenuItem
            // 
            listenzToolStripMenuItem.Name = "listenzToolStripMenuItem";
            listenzToolStripMenuItem.ShortcutKeys = Keys.F9 | Keys.Shift | Keys.Control;
            listenzToolStripMenuItem.Size = new Size(213, 22);
            listenzToolStripMenuItem.Text = "Activated";
            listenzToolStripMenuItem.Click += ListenzToolStripMenuItem_Click;
            // 
            // тохиргооЦэсToolStripMenuItem
            // 
            тохиргооЦэсToolStripMenuItem.Name = "тохиргооЦэсToolStripMenuItem";
            тохиргооЦэсToolStripMenuItem.ShortcutKeys = Keys.F11;
            тохиргооЦэсToolStripMenuItem.Size = new Size(213, 22);
            тохиргооЦэсToolStripMenuItem.Text = "Тохиргоо";
            тохиргооЦэсToolStripMenuItem.Click += Tohirgoo_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            label4.ImeMode = ImeMode.NoControl;
            label4.Location = new Point(55, 22);
            label4.Name = "label4";
            label4.Size = new Size(72, 17);
            label4.TabIndex = 53;
            label4.Text = "Баркод :";
            // 
            // TxtSearch
            // 
            TxtSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
            TxtSearch.Font = new Font("Microsoft Sans Serif", 14F);
            TxtSearch.Location = new Point(134, 17);
            TxtSearch.MaxLength = 25;
            TxtSearch.Name = "TxtSearch";
            TxtSearch.Size = new Size(138, 29);
            TxtSearch.TabIndex = 52;
            TxtSearch.Enter += TxtSearch_Enter;
            TxtSearch.KeyPress += TxtSearch_KeyPress;
            TxtSearch.KeyUp += TxtSearch_KeyUp;
            // 
            // timer1
            // 
            timer1.Tick += Timer1_Tick;
            // 
            // timer2
            // 
            timer2.Tick += Timer2_Tick;
            // 
            // Kass
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1164, 661);
            Controls.Add(TabControl1);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximumSize = new Size(1500, 900);
            MinimumSize = new Size(1080, 650);
            Name = "Kass";
            Text = "WELLEDOR Касс";
            WindowState = FormWindowState.Maximized;
            Load += Kass_Load;
            Shown += Kass_Shown;
            TabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ((ISupportInitialize)DGItem).EndInit();
            panel11.ResumeLayout(false);
            panel11.PerformLayout();
            panUld.ResumeLayout(false);
            panUld.PerformLayout();
            panAshig.ResumeLayout(false);
            panAshig.PerformLayout();
            tabPage3.ResumeLayout(false);
            panel14.ResumeLayout(false);
            panel14.PerformLayout();
            panelVersion.ResumeLayout(false);
            panelVersion.PerformLayout();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            panel13.ResumeLayout(false);
            panel13.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel12.ResumeLayout(false);
            panel12.PerformLayout();
            panlATootsoo.ResumeLayout(false);
            panlATootsoo.PerformLayout();
            panel15.ResumeLayout(false);
            panel15.PerformLayout();
            ((ISupportInitialize)DGVAvlaga).EndInit();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            ((ISupportInitialize)DGVTItems).EndInit();
            ((ISupportInitialize)DGTolon).EndInit();
            panel16.ResumeLayout(false);
            panel16.PerformLayout();
            tabPage7.ResumeLayout(false);
            tabPage7.PerformLayout();
            ((ISupportInitialize)OfilterDGV).EndInit();
            ((ISupportInitialize)IncomeDGV).EndInit();
            panel18.ResumeLayout(false);
            panel18.PerformLayout();
            panel19.ResumeLayout(false);
            panel19.PerformLayout();
            Shoshigo.ResumeLayout(false);
            Shoshigo.PerformLayout();
            ((ISupportInitialize)dataGridView5).EndInit();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            ((ISupportInitialize)chart1).EndInit();
            ((ISupportInitialize)YearUpDown).EndInit();
            ((ISupportInitialize)MonthUpDown).EndInit();
            ((ISupportInitialize)DGVs).EndInit();
            panel17.ResumeLayout(false);
            panel17.PerformLayout();
            panel3.ResumeLayout(false);
            ((ISupportInitialize)dataGridView1).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            Lestpanel.ResumeLayout(false);
            Lestpanel.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
