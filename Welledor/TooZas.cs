/*
 * A modal dialog that checks a typed quantity for one item, looks the item up in SQLite and fills
 * GetText1, GetText2 and GetBool before closing with OK. The read-only boxes are public and are
 * read here but never filled here, so the caller must fill txtID and the price before showing the
 * form, and read the three properties only after OK. Cancel closes without touching them.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Welledor.Class.Data;

namespace Welledor
{
    /// <summary>
    /// Quantity of one sale row. The price shown is given back unless the item's wholesale quantity is
    /// reached, then the wholesale price is given back and GetBool is false.
    /// </summary>
    public partial class TooZas : Form
    {
        public bool GetBool { get; private set; } = true;
        public string GetText1 { get; private set; }
        public string GetText2 { get; private set; }

        public TooZas()
        {
            InitializeComponent();
        }

        private void TooZas_Shown(object sender, EventArgs e)
        {
            txtToo.Focus();
            txtToo.SelectAll();
        }

        /// <summary>
        /// Control keys such as Backspace still pass. A second '.' is blocked, so typing "1.5."
        /// leaves "1.5". Pasted text is not filtered here, which is why the OK handler parses
        /// again.
        /// </summary>
        private void TxtToo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and one decimal point, for weighed goods.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.' || txtToo.Text.Contains(".")))
                e.Handled = true;
        }

        private void BtOk_Click(object sender, EventArgs e)
        {
            // Invariant culture makes '.' the decimal separator, matching the key filter. Empty
            // text, "." or 0 fail here and keep the dialog open.
            if (!double.TryParse(txtToo.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double qty) || qty <= 0)
            {
                MessageBox.Show("Тоо ширхэгээ оруулна уу", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtToo.Focus();
                return;
            }
            // These defaults are set before the lookup. An unknown ItemID or a WholeQty of 0 or
            // less therefore keeps the shown price and leaves GetBool true.
            GetText1 = txtUne.Text;
            GetText2 = txtToo.Text;
            GetBool = true;
            using (var conn = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = new SqliteCommand("SELECT WholeQty, WholePrice FROM Item WHERE ItemID = @id", conn))
            {
                cmd.Parameters.AddWithValue("@id", txtID.Text);
                conn.Open();
                using (var r = cmd.ExecuteReader())
                {
                    // With WholeQty 10, a quantity of 12 or 10 takes the wholesale price, while
                    // 9.5 keeps the shown price.
                    if (r.Read() && r.GetDouble(0) > 0 && qty >= r.GetDouble(0))
                    {
                        // The wholesale price is read as a whole number, so GetText1 has no
                        // fraction here. GetText2 stays the quantity exactly as typed.
                        GetText1 = r.GetInt64(1).ToString();
                        GetBool = false;
                    }
                }
            }
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
