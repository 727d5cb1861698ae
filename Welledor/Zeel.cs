/*
 * Reads every row of the LoanQuery view, sorted by borrower, into the read-only grid when the form
 * loads. It then adds up the Dun column for the label at the bottom. Nothing is written back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Welledor.Class.Data;

namespace Welledor
{
    /// <summary>
    /// All borrowers' debts from the LoanQuery view, and their total.
    /// </summary>
    public partial class Zeel : Form
    {
        public Zeel()
        {
            InitializeComponent();
        }

        private void Zeel_Load(object sender, EventArgs e)
        {
            var dt = new DataTable();
            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = new SqliteCommand("SELECT BorrowerName, Dun, Ognoo FROM LoanQuery ORDER BY BorrowerName", conn))
            {
                conn.Open();
                using (var r = cmd.ExecuteReader())
                    dt.Load(r);
            }
            dgZeel.DataSource = dt;
            decimal total = 0;
            foreach (DataRow row in dt.Rows)
                total += Convert.ToDecimal(row["Dun"]);
            // The format groups thousands and rounds away fractions. For example, 1234567.6 shows
            // as 1,234,568, and an empty view shows 0.
            lbTotal.Text = string.Format("Нийт зээл: {0:#,###0} ₮", total);
        }
    }
}
