using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welledor.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void Store_name_is_saved_raised_and_outlasts_a_new_start()
        {
            Harness.FreshDb();
            string saved = null;
            using (var f = new Tohirgoo())
            {
                f.OnSaved += n => saved = n;
                Modal.Run(() => f.Show());
                f.txtName.Text = "Нарны дэлгүүр";
                Modal.Run(() => Harness.Click(f, "BtPassSave_Click"));
                Assert.NotNull(f.Icon);
            }
            Assert.Equal("Нарны дэлгүүр", saved);
            Harness.Rebootstrap();
            Assert.Equal("Нарны дэлгүүр", Harness.Scalar("SELECT StoreName FROM AppConfig"));
        }

        [Fact]
        public void Company_is_found_by_its_number_and_saved_with_its_district()
        {
            Harness.FreshDb();
            using (new PosApi())
            using (var f = new Tohirgoo())
            {
                (string reg, string district, bool vat, bool city) got = default;
                f.OnUserBurtgelSaved += (r, d, v, c) => got = (r, d, v, c);
                Modal.Run(() => f.Show());
                Harness.Field<TextBox>(f, "txtCompaniReg").Text = "6123456";
                Assert.Equal("Нарны худалдаа ХХК", Harness.Field<Label>(f, "lbCompName").Text);
                Harness.Field<ComboBox>(f, "ComBranch").SelectedValue = "25";
                var sub = Harness.Field<ComboBox>(f, "SubCombo");
                sub.SelectedIndex = -1;
                sub.SelectedValue = "03";
                Modal.Run(() => Harness.Click(f, "btSave_Click"));
                Assert.Equal(("6123456", "2503", true, true), got);
            }
            Assert.Equal("2503", Harness.Scalar("SELECT AimCode FROM AppConfig"));
        }
    }
}
