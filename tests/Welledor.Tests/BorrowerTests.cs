/*
 * Drives the main window's borrower tab end to end on the shared window from KassFixture. It
 * registers a borrower with two phone numbers, finds the borrower again by register number and by
 * phone, and records a loan and a cash payment. It then marks the payment row on the Авлага tab.
 * Each step calls the window's private handlers and reads its private controls through Harness,
 * and checks the results on the controls and with SQL. Modal.Run wraps the steps that open message
 * boxes and returns their text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welledor.Tests
{
    public class BorrowerTests : IClassFixture<KassFixture>
    {
        /// <summary>
        /// The window is shared by the tests of this class, so the test resets only the database
        /// with FreshDb and keeps the window as it is.
        /// </summary>
        readonly Kass k;
        public BorrowerTests(KassFixture f) { k = f.Kass; }

        T F<T>(string name) => Harness.Field<T>(k, name);

        /// <summary>
        /// Imitates typing a search: the first character goes through the KeyPress handler on an
        /// emptied box, the rest of the text is set at once, and Enter ('\r') runs the search.
        /// </summary>
        void Find(char first, string text)
        {
            var box = F<TextBox>("TxtAsearch");
            box.Text = "";
            Harness.Key(k, "TxtAsearch_KeyPress", first);
            box.Text = text;
            Harness.Key(k, "TxtAsearch_KeyPress", '\r');
        }

        /// <summary>
        /// Puts an amount in the amount box, then raises its KeyUp handler with Return, which is
        /// what records the amount.
        /// </summary>
        void Money(string amount)
        {
            F<TextBox>("TxtOrlogo").Text = amount;
            Harness.Call(k, "TxtOrlogo_KeyUp", F<TextBox>("TxtOrlogo"), new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void Borrower_is_registered_found_and_given_a_loan_and_a_payment()
        {
            Harness.FreshDb();
            Harness.Click(k, "BtNew_Click");
            F<TextBox>("TxtAreg").Text = "АБ12345678";
            F<TextBox>("txtAname").Text = "Бат";
            F<TextBox>("txtAajil").Text = "Жолооч";
            F<TextBox>("txtAhayag").Text = "1-р хороо";
            // The handler is called with the group's first radio button as sender, as a click on
            // that button would call it.
            Harness.Call(k, "RButn_click", F<GroupBox>("groupBox1").Controls.OfType<RadioButton>().First(), EventArgs.Empty);
            // Setting the text alone commits each number to ListBoxA; Modal.Run closes any message
            // box that the change raises.
            Modal.Run(() => F<TextBox>("TxtAphone").Text = "99112233");
            Modal.Run(() => F<TextBox>("TxtAphone").Text = "88112233");
            // Entering the first number again must give a message containing "давхцаж". The list
            // must stay at two numbers.
            Assert.Contains(Modal.Run(() => F<TextBox>("TxtAphone").Text = "99112233"), m => m.Contains("давхцаж"));
            Assert.Equal(2, F<ListBox>("ListBoxA").Items.Count);
            Modal.Run(() => Harness.Call(k, "BtAsave_Click", F<Button>("BtAsave"), EventArgs.Empty));
            // Saving writes one BorrowerPhone row for each listed number.
            Assert.Equal(2L, Harness.Scalar("SELECT COUNT(*) FROM BorrowerPhone"));

            Harness.Click(k, "BtNew_Click");
            // After the save, a new, empty form refuses a number that is already stored and shows
            // a message.
            Assert.Contains(Modal.Run(() => F<TextBox>("TxtAphone").Text = "88112233"), m => m.Contains("бүртгэлтэй"));

            // A search by register number starts with its first letter and fills the name. A
            // search by phone starts with a digit and also fills the address.
            Find('А', "АБ12345678");
            Assert.Equal("Бат", F<TextBox>("txtAname").Text);
            Harness.Click(k, "BtNew_Click");
            Find('8', "88112233");
            Assert.Equal(("Бат", "1-р хороо"), (F<TextBox>("txtAname").Text, F<TextBox>("txtAhayag").Text));

            // A loan of 5000, then a payment of 2000 with the cash box checked: the sum label
            // shows 5000 − 2000 = 3,000 ₮.
            Money("5000");
            F<CheckBox>("CheckBelenMony").Checked = true;
            Money("2000");
            Assert.Equal("3,000 ₮", F<Label>("lbASum").Text);

            // A click on the row's "Зөв" box: the cell in edit mode, its value toggled, the edit ended
            // by the content click; then the queued refresh runs.
            Harness.Tab(k, "Авлага");
            var grid = F<DataGridView>("DGVAvlaga");
            var cell = grid.Rows[0].Cells["Tolov"];
            grid.CurrentCell = cell;
            grid.BeginEdit(false);
            ((IDataGridViewEditingCell)cell).EditingCellFormattedValue = true;
            // OnCellContentClick is protected on DataGridView; Harness.Call still reaches it
            // because it searches non-public instance methods.
            Harness.Call(grid, "OnCellContentClick", new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
            Application.DoEvents();
            // Row 0 was the −2000 row, now stored with Tolov = 1. Once marked it leaves the grid,
            // leaving one row. Checking CheckTolov brings it back, listed first and shown checked.
            Assert.Equal(-2000L, Harness.Scalar("SELECT Total FROM Loanfacts WHERE Tolov = 1"));
            Assert.Equal(1, grid.Rows.Count);
            F<CheckBox>("CheckTolov").Checked = true;
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(true, grid.Rows[0].Cells["Tolov"].FormattedValue);
        }
    }
}
