/*
 * Settles a sale from the caller's grid. The cashier types whole-number cash and the change
 * updates live. On confirmation, the grid rows are written to SQLite in one transaction: a Sales
 * row, SalesItem rows and negative ActionItem stock rows. Unless LokHchek is set, the stored sale
 * is read back, built into a B2C receipt and posted to the local PosAPI service, and on success
 * the returned id goes into SalesSent and the sale is flagged paid. The slip is printed last from
 * the stored rows, and then the grid is cleared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Welledor.Class.Data;
using zXingHelp = Welledor.Class.zXingHelp;

namespace Welledor
{
    /// <summary>
    /// Payment (F5): takes the cash, stores the sale with its items and stock movement, issues its
    /// e-Barimt through PosAPI while PosAPI is connected, and prints the slip. The receipt and slip
    /// code here also serves the bills window.
    /// </summary>
    public partial class Tolbor : Form
    {
        /// <summary>
        /// The caller's sale grid, read by column name (and column index 10) when storing, and
        /// cleared once payment completes.
        /// </summary>
        private readonly DataGridView _dgv;

        /// <summary>
        /// Set by the caller before showing the form: Bill_Name heads the slip, MyTin, BAID, Bnot
        /// and NXAT feed the receipt, and Tolborsum is the amount due.
        /// </summary>
        public string Bill_Name { get; set; }
        public string MyTin { get; set; }
        /// <summary>
        /// True skips sending the receipt, so the slip prints without receipt id, lottery or QR.
        /// </summary>
        public bool LokHchek { get; set; }
        public string BAID { get; set; }
        public bool Bnot { get; set; }
        public bool NXAT { get; set; }
        public double Tolborsum { get; set; }
        public int DGRCount { get; set; }
        /// <summary>
        /// The change text as shown at confirmation, for the caller to read after DialogResult OK.
        /// </summary>
        public string GetText { get; private set; }

        public Tolbor(DataGridView dgv)
        {
            InitializeComponent();
            _dgv = dgv;
        }

        /// <summary>
        /// Falls back to 0 when the box is empty or does not parse, so before enough is typed the
        /// change is negative, e.g. due 12500 with an empty box shows -12,500.
        /// </summary>
        private double Cash => double.TryParse(txtBelen.Text, out double c) ? c : 0;

        private void TxtBelen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through, so typed cash is a whole
            // number.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void TxtBelen_TextChanged(object sender, EventArgs e)
        {
            // Recomputed on every edit: cash 20000 against Tolborsum 12500 shows 7,500.
            lbHariult.Text = (Cash - Tolborsum).ToString("#,##0");
        }

        private void BtOk_Click(object sender, EventArgs e)
        {
            // Short cash stops here with nothing stored; equal cash is accepted with zero change.
            if (Cash < Tolborsum)
            {
                MessageBox.Show("Төлөх дүнгээс бага мөнгө байна", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBelen.Focus();
                return;
            }
            // The sale is stored first so the receipt and slip are built from the database by id
            // rather than from the grid.
            long salesId = StoreSale();
            JObject answer = null;
            if (!LokHchek)
            {
                answer = SendReceipt(salesId, MyTin, BAID, Bnot, NXAT, out string error);
                // A failed send only warns: the sale stays stored with IsPaid 0 and the slip still
                // prints.
                if (answer == null)
                    MessageBox.Show("Е-Баримт гараагүй: " + error, "Е-Баримт", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // With no answer, every receipt field is null and PrintSlip skips the receipt block.
            PrintSlip(salesId, Bill_Name, (string)answer?["id"], (string)answer?["lottery"], (string)answer?["qrData"]);
            GetText = lbHariult.Text;
            // Empties the caller's grid for the next sale; setting DialogResult then closes the
            // modal form.
            _dgv.Rows.Clear();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Invariant culture makes a numeric string such as "1.5" in a cell convert the same on any
        /// locale.
        /// </summary>
        private static double Num(object v) => Convert.ToDouble(v, CultureInfo.InvariantCulture);

        /// <summary>One Sales row, its SalesItem rows and the stock going out, in one transaction.</summary>
        private long StoreSale()
        {
            // If any insert throws, the uncommitted transaction is rolled back when disposed, so
            // no partial sale is left behind.
            using (var conn = new SqliteConnection(ForDB.ConnLite))
            {
                conn.Open();
                using (var tx = conn.BeginTransaction())
                using (var cmd = conn.CreateCommand())
                {
                    DateTime now = DateTime.Now;
                    // Total quantity is the sum of the Qty cells; the grid's placeholder new row
                    // is skipped here and below.
                    double qty = 0;
                    foreach (DataGridViewRow row in _dgv.Rows)
                        if (!row.IsNewRow) qty += Num(row.Cells["Qty"].Value);
                    // SalesNo is the highest existing number plus one (1 for an empty table),
                    // taken inside the insert; the second statement returns the new SalesID.
                    cmd.CommandText = @"
INSERT INTO Sales(SalesNo, WorkDate, Time, TotalQty, TotalAmounts, Cash, IsPaid, Invoice)
VALUES((SELECT IFNULL(MAX(SalesNo), 0) + 1 FROM Sales), @d, @t, @q, @sum, @cash, 0, 0);
SELECT last_insert_rowid();";
                    cmd.Parameters.AddWithValue("@d", now.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("@t", now.ToString("HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@q", qty);
                    // Amounts are stored whole; Math.Round rounds halves to even, so 12500.5
                    // becomes 12500 and 12501.5 becomes 12502.
                    cmd.Parameters.AddWithValue("@sum", (long)Math.Round(Tolborsum));
                    cmd.Parameters.AddWithValue("@cash", (long)Math.Round(Cash));
                    long salesId = (long)cmd.ExecuteScalar();

                    cmd.Parameters.Clear();
                    // The ActionType 3 header groups this sale's stock movement; its Note carries
                    // the sales id, e.g. "Sales 57".
                    cmd.CommandText = "INSERT INTO ActionHeader(ActionType, WorkDate, Note) VALUES(3, @d, @n); SELECT last_insert_rowid();";
                    cmd.Parameters.AddWithValue("@d", now.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("@n", "Sales " + salesId);
                    long actionId = (long)cmd.ExecuteScalar();

                    foreach (DataGridViewRow row in _dgv.Rows)
                    {
                        if (row.IsNewRow) continue;
                        cmd.Parameters.Clear();
                        // Each grid row writes its sale line plus a stock line with the quantity
                        // negated, so selling 2 units records -2 against the item.
                        cmd.CommandText = @"
INSERT INTO SalesItem(SalesID, ItemID, PriceType, BarCode, BarType, ItemName, Qty, Price, PriceAmounts, IsNXAT, Unit)
VALUES(@s, @i, @pt, @bc, @bt, @name, @q, @p, @a, @nx, @u);
INSERT INTO ActionItem(ActionID, ItemID, Qty) VALUES(@act, @i, -@q);";
                        cmd.Parameters.AddWithValue("@s", salesId);
                        cmd.Parameters.AddWithValue("@act", actionId);
                        cmd.Parameters.AddWithValue("@i", Convert.ToInt64(row.Cells["ID"].Value));
                        // Column 10 holds the price type; an empty cell becomes 1.
                        cmd.Parameters.AddWithValue("@pt", Convert.ToInt32(row.Cells[10].Value ?? 1));
                        cmd.Parameters.AddWithValue("@bc", Convert.ToString(row.Cells["Code"].Value));
                        cmd.Parameters.AddWithValue("@bt", Convert.ToString(row.Cells["CType"].Value));
                        cmd.Parameters.AddWithValue("@name", Convert.ToString(row.Cells["Baraa"].Value));
                        cmd.Parameters.AddWithValue("@q", Num(row.Cells["Qty"].Value));
                        cmd.Parameters.AddWithValue("@p", (long)Math.Round(Num(row.Cells["Une"].Value)));
                        cmd.Parameters.AddWithValue("@a", (long)Math.Round(Num(row.Cells["Amount"].Value)));
                        // The ENXAT checkbox is stored as 1 or 0, and BuildReceipt adds city tax
                        // only for rows stored as 1.
                        cmd.Parameters.AddWithValue("@nx", Convert.ToBoolean(row.Cells["ENXAT"].Value) ? 1 : 0);
                        cmd.Parameters.AddWithValue("@u", Convert.ToString(row.Cells["Unit"].Value));
                        cmd.ExecuteNonQuery();
                    }
                    // Commit happens only after every row is written, and the id is returned for
                    // sending and printing.
                    tx.Commit();
                    return salesId;
                }
            }
        }

        /// <summary>The e-Barimt of a stored sale, built from its SalesItem rows.</summary>
        internal static EBarimtItems.Rootobject BuildReceipt(long salesId, string myTin, string baid, bool bnot, bool nxat)
        {
            var items = new List<EBarimtItems.Item>();
            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = new SqliteCommand("SELECT ItemName, BarCode, BarType, Unit, Qty, Price, PriceAmounts, IsNXAT FROM SalesItem WHERE SalesID = @s ORDER BY SalesItemID", conn))
            {
                cmd.Parameters.AddWithValue("@s", salesId);
                conn.Open();
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        // Example: amount 1100 with bnot gives VAT 1100 - 1000 = 100, and with
                        // nxat on an IsNXAT row city tax is 11.
                        decimal amount = r.GetDecimal(6);
                        items.Add(new EBarimtItems.Item
                        {
                            Name = r.GetString(0),
                            BarCode = r.GetString(1),
                            BarCodeType = r.GetString(2),
                            MeasureUnit = r.GetString(3),
                            Qty = r.GetDecimal(4),
                            UnitPrice = r.GetDecimal(5),
                            TotalAmount = amount,
                            // VAT is inside the price at 10%; city tax is 1% for the ENXAT rows.
                            TotalVAT = bnot ? Math.Round(amount - amount / 1.1m, 2) : 0,
                            TotalCityTax = nxat && r.GetInt64(7) == 1 ? Math.Round(amount * 0.01m, 2) : 0
                        });
                    }
            }
            // Header and receipt totals are sums of the already rounded line values, so they match
            // the lines exactly.
            decimal total = 0, vat = 0, city = 0;
            foreach (var i in items) { total += i.TotalAmount; vat += i.TotalVAT; city += i.TotalCityTax; }
            // One receipt is paid by a single cash payment of the full total, and the branch
            // number is fixed.
            return new EBarimtItems.Rootobject
            {
                TotalAmount = total,
                TotalVAT = vat,
                TotalCityTax = city,
                DistrictCode = baid,
                MerchantTin = myTin,
                BranchNo = "001",
                Type = "B2C_RECEIPT",
                Receipts = new List<EBarimtItems.Receipt>
                {
                    new EBarimtItems.Receipt
                    {
                        // With bnot false the receipt is NO_VAT and every line's VAT is 0.
                        TotalAmount = total, TaxType = bnot ? "VAT_ABLE" : "NO_VAT", MerchantTin = myTin,
                        TotalVAT = vat, TotalCityTax = city, Items = items
                    }
                },
                Payments = new List<EBarimtItems.Payment> { new EBarimtItems.Payment { Code = "CASH", Status = "PAID", PaidAmount = total } }
            };
        }

        /// <summary>
        /// Posts the sale's receipt to PosAPI. On SUCCESS the id goes into SalesSent and the sale is
        /// marked paid, and PosAPI's answer is returned; otherwise null with the reason.
        /// </summary>
        internal static JObject SendReceipt(long salesId, string myTin, string baid, bool bnot, bool nxat, out string error)
        {
            // Success leaves error null. Every failure sets it and returns null, and exceptions
            // from the request, parsing or database are caught into the message rather than
            // reaching the form.
            error = null;
            try
            {
                var client = new RestClient("http://localhost:7080/rest/receipt");
                var request = new RestRequest { Method = Method.Post };
                // The body is the JSON-serialized BuildReceipt result for this sale.
                request.AddStringBody(JsonConvert.SerializeObject(BuildReceipt(salesId, myTin, baid, bnot, nxat)), DataFormat.Json);
                RestResponse response = client.Execute(request);
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    // Transport failures carry ErrorMessage; otherwise the HTTP status text is
                    // reported.
                    error = response.ErrorMessage ?? response.StatusDescription;
                    return null;
                }
                var answer = JObject.Parse(response.Content);
                // An HTTP 200 can still be a refusal; only status SUCCESS counts, and message
                // gives the reason otherwise.
                if ((string)answer["status"] != "SUCCESS")
                {
                    error = (string)answer["message"];
                    return null;
                }
                // INSERT OR REPLACE overwrites a row with the same key instead of failing. IsPaid
                // 1 replaces the 0 that StoreSale wrote.
                using (var conn = new SqliteConnection(ForDB.ConnLite))
                using (var cmd = new SqliteCommand("INSERT OR REPLACE INTO SalesSent(SalesID, BillID) VALUES(@s, @id); UPDATE Sales SET IsPaid = 1 WHERE SalesID = @s;", conn))
                {
                    cmd.Parameters.AddWithValue("@s", salesId);
                    cmd.Parameters.AddWithValue("@id", (string)answer["id"]);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                return answer;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Prints a stored sale's slip to the default printer at receipt width: store, date and time,
        /// lines, total, cash, change and, for an issued receipt, its id, lottery and QR code.
        /// </summary>
        internal static void PrintSlip(long salesId, string billName, string billId, string lottery, string qrData)
        {
            var lines = new List<string[]>();
            // The header strings stay empty if the sale row is missing, so a slip still prints
            // with blank totals.
            string when = "", total = "", cash = "", change = "";
            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = new SqliteCommand("SELECT WorkDate || ' ' || Time, TotalAmounts, Cash, Cash - TotalAmounts FROM Sales WHERE SalesID = @s", conn))
            {
                cmd.Parameters.AddWithValue("@s", salesId);
                conn.Open();
                using (var r = cmd.ExecuteReader())
                    if (r.Read())
                    {
                        when = r.GetString(0);
                        total = r.GetInt64(1).ToString("#,##0");
                        cash = r.GetInt64(2).ToString("#,##0");
                        change = r.GetInt64(3).ToString("#,##0");
                    }
                // The same command and parameter are reused for the line query.
                cmd.CommandText = "SELECT ItemName, Qty, Price, PriceAmounts FROM SalesItem WHERE SalesID = @s ORDER BY SalesItemID";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        lines.Add(new[] { r.GetString(0), r.GetDouble(1).ToString(), r.GetInt64(2).ToString(), r.GetInt64(3).ToString() });
            }

            var doc = new PrintDocument();
            // Drawing happens when Print raises the page event; y is the running top of the next
            // line.
            doc.PrintPage += (s, e) =>
            {
                Graphics g = e.Graphics;
                var font = new Font("Courier New", 7, FontStyle.Bold);
                var head = new Font("Courier New", 8, FontStyle.Bold);
                float y = 0;
                void Line(string text, Font f, float x = 0)
                {
                    g.DrawString(text, f, Brushes.Black, x, y);
                    // Each line advances by the font height plus 5.
                    y += f.GetHeight(g) + 5;
                }
                Line(billName, new Font("Courier New", 11, FontStyle.Bold), 30);
                Line(when, head);
                Line("Барааны нэр".PadLeft(6) + "Үнэ".PadLeft(6) + "Тоо".PadLeft(4) + "Дүн".PadLeft(5), head);
                // Names are padded and cut to exactly 14 characters, then price, qty and amount
                // are right-aligned in 6, 4 and 7 columns; a 20-character name keeps its first 14.
                foreach (var l in lines)
                    Line(l[0].PadRight(16).Substring(0, 14) + l[2].PadLeft(6) + l[1].PadLeft(4) + l[3].PadLeft(7), font);
                // Draws a thick rule across the 189-unit receipt width, then leaves a 6-unit gap.
                g.DrawLine(new Pen(Color.Black, 3), 0, y, 189, y);
                y += 6;
                Line("Төлөх дүн: " + total, font);
                Line("Бэлэн:     " + cash, font);
                Line("Хариулт:   " + change, font);
                // The receipt block prints only when an id was issued; lottery and QR each appear
                // only if present.
                if (!string.IsNullOrEmpty(billId))
                {
                    Line("ДДТД: " + billId, font);
                    if (!string.IsNullOrEmpty(lottery))
                        Line("Сугалаа: " + lottery, head);
                    if (!string.IsNullOrEmpty(qrData))
                    {
                        // The 150x150 QR image is drawn 10 below the current line, and y then
                        // moves 165 to clear it.
                        using (var qr = zXingHelp.QrBitmap(qrData, 150))
                            g.DrawImage(qr, 20, y + 10, 150, 150);
                        y += 165;
                    }
                }
                Line("Үйлчлүүлсэнд баярлалаа", font, 10);
            };
            // Printer errors show a warning and are not rethrown, so the stored sale and the
            // form's flow are unaffected.
            try
            {
                doc.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Хэвлэх боломжгүй: " + ex.Message, "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
