/*
 * Runs the window's PosAPI menu commands against a local Python PosApi process, and checks that
 * the store password enables protected controls and that UnPass locks them again. The first test
 * creates an empty PosAPI.exe at the path the program looks for and sets the Local setting to
 * true. With PosApi running, both the window's start and the send command set Local back to false.
 * Each test builds its own KassFixture, so the window starts only after the setup it needs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Welledor.Tests
{
    public class CommandTests
    {
        [Fact]
        public void PosAPI_commands_against_the_stand_in()
        {
            // The program looks for PosAPI at this path, one folder name under Mono on Linux.
            string dir = @"C:\Program Files (x86)\PosAPI";
            Directory.CreateDirectory(dir);
            // The file is left empty; the test relies only on the file existing at this path.
            File.WriteAllText(Path.Combine(dir, "PosAPI.exe"), "");
            Welledor.Properties.Settings.Default.Local = true;
            try
            {
                var api = new PosApi();
                // On leaving the block the window is disposed first, then api. api.Dispose is also
                // called inside the block; a second call only waits on a process that has already
                // exited.
                using (api)
                using (var fx = new KassFixture())
                {
                    var k = fx.Kass;
                    // Starting the window reads the operator name and TIN from the running PosApi
                    // and clears Local.
                    Assert.Equal(("Туршилтын оператор", "37900846788"), (Harness.Field<string>(k, "OpName"), Harness.Field<string>(k, "InfoTin")));
                    Assert.False(Welledor.Properties.Settings.Default.Local);

                    // Local is set again so the test can see the send command clear it once more.
                    Welledor.Properties.Settings.Default.Local = true;
                    Assert.Contains("Е-Баримт: Баримт амжилттай илгээгдлээ", Modal.Run(() => Harness.Click(k, "БаримтИлгээхToolStripMenuItem_Click")));
                    Assert.False(Welledor.Properties.Settings.Default.Local);

                    // HandleRegistryFirstRunAndUser is called directly before the info command,
                    // whose message must then contain both the operator name and 10012345.
                    Harness.Call(k, "HandleRegistryFirstRunAndUser");
                    Assert.Contains(Modal.Run(() => Harness.Click(k, "МэдээлэлToolStripMenuItem_Click")), m => m.Contains("Туршилтын оператор") && m.Contains("10012345"));
                    Assert.Contains(Modal.Run(() => Harness.Click(k, "Bankinfo_Click")), m => m.Contains("Хаан банк"));
                    Modal.Run(() => Harness.Tab(k, "Бараа бүртгэл"));
                    Harness.Click(k, "AboutToolStripMenuItem_Click");
                    Assert.True(Harness.Field<Panel>(k, "panelVersion").Visible);
                    Assert.Contains(Modal.Run(() => Harness.Click(k, "UpdateToolStripMenuItem_Click")), m => m.Contains("Шинэчилсэн хувилбар гараагүй"));

                    // InfoTin is a private field and is set by reflection. With this TIN the bank
                    // lookup reports no account. Once the PosApi process is killed, the same
                    // lookup fails with a connection error.
                    typeof(Kass).GetField("InfoTin", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(k, "12300000451");
                    Assert.Contains(Modal.Run(() => Harness.Click(k, "Bankinfo_Click")), m => m.Contains("Данс бүртгэгдээгүй"));
                    api.Dispose();
                    Assert.Contains(Modal.Run(() => Harness.Click(k, "Bankinfo_Click")), m => m.StartsWith("Алдаа: Е-Баримт серверт холбогдох боломжгүй"));
                }
            }
            finally
            {
                // The folder is removed even when an assert fails, so later runs start without
                // PosAPI.exe.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Store_password_unlocks_the_protected_controls_and_a_wrong_one_is_refused()
        {
            // A wrong password gives a message and leaves btSendExcel disabled. The password read
            // from AppConfig enables the button and makes column 3 of dataGridView1 editable;
            // UnPass disables the button again.
            using (var fx = new KassFixture())
            {
                var k = fx.Kass;
                var pass = Harness.Field<TextBox>(k, "SecuretPass");
                pass.Text = "wrong";
                Assert.Contains(Modal.Run(() => Harness.Key(k, "SecuretPass_KeyPress", '\r')), m => m.Contains("Нууц үг буруу"));
                Assert.False(Harness.Field<Button>(k, "btSendExcel").Enabled);

                pass.Text = (string)Harness.Scalar("SELECT StorePass FROM AppConfig");
                Harness.Key(k, "SecuretPass_KeyPress", '\r');
                Assert.True(Harness.Field<Button>(k, "btSendExcel").Enabled);
                Assert.False(k.dataGridView1.Columns[3].ReadOnly);
                Harness.Call(k, "UnPass");
                Assert.False(Harness.Field<Button>(k, "btSendExcel").Enabled);
            }
        }
    }
}
