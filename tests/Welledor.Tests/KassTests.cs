using System;
using System.Windows.Forms;
using Xunit;

namespace Welledor.Tests
{
    /// <summary>One start of the main window for the tests of a class (each start uses up a trial run).</summary>
    public class KassFixture : IDisposable
    {
        public readonly Kass Kass = Harness.StartKass();
        public void Dispose() => Kass.Dispose();
    }

    public class StartTests : IClassFixture<KassFixture>
    {
        readonly Kass k;
        public StartTests(KassFixture f) { k = f.Kass; }

        T F<T>(string name) => Harness.Field<T>(k, name);

        [Fact]
        public void Starts_with_the_trial_panel_and_refuses_a_wrong_key()
        {
            Assert.True(F<Panel>("Lestpanel").Visible);
            Assert.Equal("30 хоног", F<Label>("lblDays").Text);
            Assert.EndsWith(" удаа", F<Label>("lblTimes").Text);
            Assert.True(F<MenuStrip>("menuStrip1").Enabled);

            F<TextBox>("sebPassword").Text = new string('A', 40);
            Assert.True(F<Button>("BtLitsenz").Visible);
            Assert.Single(Modal.Run(() => Harness.Click(k, "BtLitsenz_Click")));
            Assert.True(F<Panel>("Lestpanel").Visible);
            Assert.NotEqual(new string('A', 40), Welledor.Properties.Settings.Default.AktivactionKey);
        }
    }

    public class ItemFormTests : IClassFixture<KassFixture>
    {
        readonly Kass k;
        public ItemFormTests(KassFixture f) { k = f.Kass; }

        T F<T>(string name) => Harness.Field<T>(k, name);

        [Fact]
        public void Item_is_saved_with_barcodes_and_stock_found_changed_and_deleted()
        {
            Harness.FreshDb();
            Harness.Scalar("INSERT INTO Class(ClassName) VALUES('Хүнс')");
            Harness.Call(k, "ClassTasag");
            Harness.Click(k, "NewItem_Click");
            F<TextBox>("txtName").Text = "Ус 0.5л";
            F<TextBox>("txtPrice").Text = "1500";
            F<ComboBox>("ComClass").SelectedIndex = 0;
            F<TextBox>("txtUld").Text = "10";
            F<TextBox>("txtNewCode").Text = "4901234567894";
            Harness.Key(k, "TxtNewCode_KeyPress", '\r');
            Harness.Click(k, "NewBarCode_Click");
            Assert.Equal(2, F<ListBox>("BarCodeLbox").Items.Count);
            Modal.Run(() => Harness.Call(k, "BtEdit_Click", F<Button>("btEdit"), EventArgs.Empty));

            long id = (long)Harness.Scalar("SELECT ItemID FROM Item WHERE ItemName = 'Ус 0.5л'");
            Assert.Equal(2L, Harness.Scalar("SELECT COUNT(*) FROM BarCode WHERE ItemID = @i", ("@i", id)));
            Assert.Equal("GS1", Harness.Scalar("SELECT CodeType FROM BarCode WHERE BarCode = '4901234567894'"));
            Assert.Equal(10.0, Harness.Scalar("SELECT SUM(Qty) FROM ActionItem WHERE ItemID = @i", ("@i", id)));
            Assert.Equal(1L, Harness.Scalar("SELECT ClassID FROM Item WHERE ItemID = @i", ("@i", id)));

            F<TextBox>("TxtBBsearch").Text = "4901234567894";
            Harness.Key(k, "TxtBBsearch_KeyPress", '\r');
            Assert.Equal(id.ToString(), F<Label>("txtID").Text);
            Assert.Equal("10", F<TextBox>("txtUld").Text);
            F<TextBox>("txtPrice").Text = "1800";
            Modal.Run(() => Harness.Call(k, "BtEdit_Click", F<Button>("btEdit"), EventArgs.Empty));
            Assert.Equal(1800L, Harness.Scalar("SELECT Price FROM Item WHERE ItemID = @i", ("@i", id)));
            Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM Item"));

            F<TextBox>("TxtBBsearch").Text = "4901234567894";
            Harness.Key(k, "TxtBBsearch_KeyPress", '\r');
            Modal.Run(() => Harness.Call(k, "DelItem_Click", F<Button>("DelItem"), EventArgs.Empty), Modal.Answer("Yes"));
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM Item"));
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM BarCode"));
        }
    }
}
