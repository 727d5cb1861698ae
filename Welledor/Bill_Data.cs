/*
 * Lists one day's bills from the local SQLite database, shows the items of the selected bill,
 * reprints its slip and issues a receipt for an unpaid one. Each step refreshes the next: a new
 * date reloads the bills, and that reloads the items and resets the receipt button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Welledor.Class.Data;

namespace Welledor
{
    /// <summary>
    /// Bills of a day (F12): the day's bills, a bill's items, its slip reprinted, and its missing
    /// e-Barimt issued, with the payment window's own receipt and slip code.
    /// </summary>
    public partial class Bill_Data : Form
    {
        public string Bill_Name { get; set; }
        public bool LokHchek { get; set; }
        public string MyTin { get; set; }
        public string BAID { get; set; }
        public bool Bnot { get; set; }
        public bool NXAT { get; set; }

        public Bill_Data()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a new connection on each call, binds the one named parameter and copies every row
        /// into a detached table, so the grids keep their data after the connection closes.
        /// </summary>
        private static DataTable Query(string sql, string name, object value)
        {
            var dt = new DataTable();
            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = new SqliteCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue(name, value);
                conn.Open();
                using (var r = cmd.ExecuteReader())
                    dt.Load(r);
            }
            return dt;
        }

        private void Bill_Data_Load(object sender, EventArgs e)
        {
            datePicker.Value = DateTime.Now;
            Bills();
        }

        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            Bills();
        }

        private void Bills()
        {
            // WorkDate is compared as text in yyyy-MM-dd form, so only rows stored in that exact
            // form match.
            dgBills.DataSource = Query(@"SELECT SalesID, SalesNo, TotalQty, TotalAmounts, Cash, Hariult, UpdateTime, IsPaid
FROM BillQuery WHERE WorkDate = @d ORDER BY SalesNo", "@d", datePicker.Value.ToString("yyyy-MM-dd"));
            // The id stays in the bound table but is hidden, because SalesID reads it from the
            // current row's cells.
            dgBills.Columns["SalesID"].Visible = false;
            Items();
        }

        /// <summary>
        /// Zero means no row is selected, and both button handlers return early on it.
        /// </summary>
        private long SalesID => dgBills.CurrentRow == null ? 0 : Convert.ToInt64(dgBills.CurrentRow.Cells["SalesID"].Value);

        private void DgBills_SelectionChanged(object sender, EventArgs e)
        {
            Items();
        }

        private void Items()
        {
            dgItems.DataSource = Query("SELECT ItemName, Qty, Price, PriceAmounts FROM SalesItem WHERE SalesID = @s ORDER BY SalesItemID", "@s", SalesID);
            // The receipt button is on only when LokHchek is false, a row is selected and that
            // row's IsPaid is 0.
            btBarimt.Enabled = !LokHchek && dgBills.CurrentRow != null && Convert.ToInt64(dgBills.CurrentRow.Cells["IsPaid"].Value) == 0;
        }

        private void BtPrint_Click(object sender, EventArgs e)
        {
            if (SalesID == 0) return;
            var billId = Query("SELECT BillID FROM SalesSent WHERE SalesID = @s", "@s", SalesID);
            // If SalesSent has no row for the bill, null is passed as the bill id.
            Tolbor.PrintSlip(SalesID, Bill_Name, billId.Rows.Count > 0 ? Convert.ToString(billId.Rows[0][0]) : null, null, null);
        }

        private void BtBarimt_Click(object sender, EventArgs e)
        {
            if (SalesID == 0 || LokHchek) return;
            if (Tolbor.SendReceipt(SalesID, MyTin, BAID, Bnot, NXAT, out string error) == null)
            {
                MessageBox.Show("Е-Баримт гараагүй: " + error, "Е-Баримт", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Reloading picks up the bill's new state and runs Items again, which re-evaluates the
            // button.
            Bills();
        }
    }
}
