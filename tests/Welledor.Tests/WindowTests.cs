/*
 * Drives the smaller windows. The quantity dialog is tested on its own. A fresh KassFixture of its
 * own is then used for the loans window, the help key list, the on-screen keyboard and user
 * registration from the main window. Registration state lives under the AdvanceUser key of
 * HKEY_CURRENT_USER, which is removed before and after so that each run starts alike.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Welledor.Tests
{
    public class WindowTests
    {
        [Fact]
        public void TooZas_refuses_a_zero_quantity()
        {
            var zero = new TooZas();
            zero.txtID.Text = "1"; zero.txtUne.Text = "1500"; zero.txtToo.Text = "0";
            // A zero quantity brings one message and leaves the dialog unconfirmed.
            Assert.Single(Modal.Run(() => Harness.Click(zero, "BtOk_Click")));
            Assert.NotEqual(DialogResult.OK, zero.DialogResult);
        }

        [Fact]
        public void Small_windows_of_the_main_window_work()
        {
            using (var fx = new KassFixture())
            {
                var k = fx.Kass;
                Harness.Scalar("INSERT INTO Borrower(BorrowerName, Zereglel, Ognoo) VALUES('Бат', '1', '2026-12-01')");
                // Two loans of one borrower give one row and a total of 5,000 + 2,500 = 7,500.
                Harness.Scalar("INSERT INTO Loanfacts(BorrowerID, WorkDate, Total) VALUES(1, '2026-12-01', 5000), (1, '2026-12-02', 2500)");
                Modal.Run(() => Harness.Click(k, "BtZeel_Click"), f =>
                {
                    if (!(f is Zeel z)) return false;
                    Assert.Equal(1, Harness.Field<DataGridView>(z, "dgZeel").Rows.Count);
                    Assert.Equal("Нийт зээл: 7,500 ₮", Harness.Field<Label>(z, "lbTotal").Text);
                    z.Close();
                    return true;
                });

                Modal.Run(() => Harness.Click(k, "BtHelp_Click"), f =>
                {
                    if (!(f is Help h)) return false;
                    var keys = Harness.Field<ListView>(h, "listKeys").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                    foreach (var key in new[] { "Insert", "F5", "F9", "F10", "F11", "F12", "F1", "Ctrl+E", "Ctrl+Shift+E", "Ctrl+B", "Ctrl+U" })
                        Assert.Contains(key, keys);
                    h.Close();
                    return true;
                });

                var box = Harness.Field<TextBox>(k, "txtFilter");
                box.Text = "ая";
                // The caret sits between the two letters, so typed keys go in the middle: а + өещ
                // + я.
                box.SelectionStart = 1;
                Harness.Call(k, "Input_Enter", box, EventArgs.Empty);
                // Entering the box shows the keyboard window attached to it.
                var kb = Harness.Field<MonKeyboard>(k, "_monK");
                Assert.True(kb.Visible);
                foreach (var letter in new[] { "ө", "е", "щ" })
                {
                    var key = Harness.Field<FlowLayoutPanel>(kb, "panelKeys").Controls.Cast<Button>().First(b => b.Text == letter);
                    Harness.Call(kb, "Key_Click", key, EventArgs.Empty);
                }
                Assert.Equal("аөещя", box.Text);
                kb.Close();

                // The false argument keeps the delete from throwing when the key is absent.
                Registry.CurrentUser.DeleteSubKey("AdvanceUser", false);
                Modal.Run(() => Harness.Click(k, "BtBurtgel_Click"), f =>
                {
                    if (!(f is Burtgel b)) return false;
                    Assert.NotEqual("", Harness.Field<TextBox>(b, "txtComID").Text);
                    Harness.Field<TextBox>(b, "txtName").Text = "Болд";
                    // A save without a phone raises one message and writes no ChekValue; once the
                    // phone is added, the save goes through.
                    Assert.Single(Modal.Run(() => Harness.Click(b, "BtSave_Click")));
                    Assert.Null(Registry.CurrentUser.OpenSubKey("AdvanceUser")?.GetValue("ChekValue"));
                    Harness.Field<TextBox>(b, "txtPhone").Text = "99112233";
                    Harness.Click(b, "BtSave_Click");
                    return true;
                });
                // The registered phone shows in the main window, and its register button is
                // hidden.
                Assert.Equal("99112233", Harness.Field<Label>(k, "txtUserID").Text);
                Assert.False(k.BtBurtgel.Visible);
                Registry.CurrentUser.DeleteSubKey("AdvanceUser", false);
            }
        }
    }
}
