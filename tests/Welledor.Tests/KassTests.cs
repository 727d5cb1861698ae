/*
 * Holds KassFixture, which starts one main window on a fresh database for each test class. Also
 * holds the tests of the start screen, the item form, the class and quick-group windows, and item
 * photos. Tests reset the data with FreshDb or Shop but keep the same window, so they first reload
 * what the window has cached, such as the class list through ClassTasag. Private handlers are
 * driven through Harness, and Modal.Run closes or answers the message boxes and dialogs that each
 * step opens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welledor.Tests
{
    /// <summary>One start of the main window for the tests of a class (each start uses up a trial run).</summary>
    public class KassFixture : IDisposable
    {
        /// <summary>
        /// As a field initializer this starts the window when xunit creates the fixture, once for
        /// all tests of a class; the window is disposed with the fixture.
        /// </summary>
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
            // A fresh start shows the trial panel with 30 days left and a count of runs, and the
            // menu stays usable.
            Assert.True(F<Panel>("Lestpanel").Visible);
            Assert.Equal("30 хоног", F<Label>("lblDays").Text);
            Assert.EndsWith(" удаа", F<Label>("lblTimes").Text);
            Assert.True(F<MenuStrip>("menuStrip1").Enabled);

            // A 40-character key makes BtLitsenz visible. Pressing it with this wrong key gives
            // exactly one warning, keeps the panel shown and does not save the key to
            // AktivactionKey.
            F<TextBox>("sebPassword").Text = new string('A', 40);
            Assert.True(F<Button>("BtLitsenz").Visible);
            Assert.Equal(new[] { "Анхаар: Идэвхжүүлэх нууц үг буруу байна" }, Modal.Run(() => F<Button>("BtLitsenz").PerformClick()));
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
            // Class 1 was deleted: the one left has ID 3.
            Harness.Scalar("INSERT INTO Class(ID, ClassName) VALUES(3, 'Хүнс')");
            // ClassTasag reloads the class list, so ComClass index 0 is the class with ID 3; the
            // saved item must take ClassID 3, not the list index.
            Harness.Call(k, "ClassTasag");
            Harness.Click(k, "NewItem_Click");
            F<TextBox>("txtName").Text = "Ус 0.5л";
            F<TextBox>("txtPrice").Text = "1500";
            F<ComboBox>("ComClass").SelectedIndex = 0;
            // With no stock quantity entered, the save is refused with a message and no Item row
            // is written.
            Assert.Contains(Modal.Run(() => Harness.Call(k, "BtEdit_Click", F<Button>("btEdit"), EventArgs.Empty)), m => m.StartsWith("Бараа бүртгэл дутуу"));
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM Item"));
            F<TextBox>("txtUld").Text = "10";
            F<TextBox>("txtNewCode").Text = "4901234567894";
            // Enter in the new-code box adds the typed barcode, and NewBarCode_Click adds a
            // generated one, so the list holds two.
            Harness.Key(k, "TxtNewCode_KeyPress", '\r');
            Harness.Click(k, "NewBarCode_Click");
            Assert.Equal(2, F<ListBox>("BarCodeLbox").Items.Count);
            Modal.Run(() => Harness.Call(k, "BtEdit_Click", F<Button>("btEdit"), EventArgs.Empty));

            long id = (long)Harness.Scalar("SELECT ItemID FROM Item WHERE ItemName = 'Ус 0.5л'");
            Assert.Equal(2L, Harness.Scalar("SELECT COUNT(*) FROM BarCode WHERE ItemID = @i", ("@i", id)));
            Assert.Equal("GS1", Harness.Scalar("SELECT CodeType FROM BarCode WHERE BarCode = '4901234567894'"));
            // The opening stock of 10 is stored as ActionItem quantity, and the typed code gets
            // CodeType GS1.
            Assert.Equal(10.0, Harness.Scalar("SELECT SUM(Qty) FROM ActionItem WHERE ItemID = @i", ("@i", id)));
            Assert.Equal(3L, Harness.Scalar("SELECT ClassID FROM Item WHERE ItemID = @i", ("@i", id)));

            F<TextBox>("TxtBBsearch").Text = "4901234567894";
            // A barcode search loads the item back, with its stock in txtUld. Changing the price
            // and saving updates that row without adding another.
            Harness.Key(k, "TxtBBsearch_KeyPress", '\r');
            Assert.Equal(id.ToString(), F<Label>("txtID").Text);
            Assert.Equal("10", F<TextBox>("txtUld").Text);
            F<TextBox>("txtPrice").Text = "1800";
            Modal.Run(() => Harness.Call(k, "BtEdit_Click", F<Button>("btEdit"), EventArgs.Empty));
            Assert.Equal(1800L, Harness.Scalar("SELECT Price FROM Item WHERE ItemID = @i", ("@i", id)));
            Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM Item"));

            F<TextBox>("TxtBBsearch").Text = "4901234567894";
            Harness.Key(k, "TxtBBsearch_KeyPress", '\r');
            // Deletion, confirmed with Yes, removes the item together with its barcodes.
            Modal.Run(() => Harness.Call(k, "DelItem_Click", F<Button>("DelItem"), EventArgs.Empty), Modal.Answer("Yes"));
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM Item"));
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM BarCode"));

            // The code generated for the next item (5810002) is already another item's: the save
            // fails and the form's connection is closed again.
            Harness.Scalar("INSERT INTO Item(ItemID, ItemName) VALUES(5810001, 'Сүү')");
            Harness.Scalar("INSERT INTO BarCode(BarCode, ItemID) VALUES('98100026', 5810001)");
            Harness.Click(k, "NewItem_Click");
            F<TextBox>("txtName").Text = "Тараг";
            F<TextBox>("txtPrice").Text = "900";
            F<ComboBox>("ComClass").SelectedIndex = 0;
            Harness.Click(k, "NewBarCode_Click");
            Assert.Equal("98100026", F<ListBox>("BarCodeLbox").Items[0]);
            // The exception from BtEdit_Click comes out of Harness.Call wrapped by reflection,
            // which ThrowsAny accepts. The form's conn field must be closed afterwards.
            Assert.ThrowsAny<Exception>(() => Harness.Call(k, "BtEdit_Click", F<Button>("btEdit"), EventArgs.Empty));
            Assert.Equal(System.Data.ConnectionState.Closed, F<Microsoft.Data.Sqlite.SqliteConnection>("conn").State);
        }

        /// <summary>Adds a name in the ClassHylbar window, then renames it when a new name is given.</summary>
        static Func<Form, bool> AddIn(string name, string rename = null) => f =>
        {
            // Any other window is left to Modal.Run's default handling. For a rename, the first
            // entry is selected and passed through ListBox1_Click before the new name is saved.
            if (!(f is ClassHylbar c)) return false;
            Harness.Field<TextBox>(c, "txtAdd").Text = name;
            Harness.Click(c, "BtSave_Click");
            if (rename != null)
            {
                Harness.Field<ListBox>(c, "listBox1").SelectedIndex = 0;
                Harness.Click(c, "ListBox1_Click");
                Harness.Field<TextBox>(c, "txtAdd").Text = rename;
                Harness.Click(c, "BtSave_Click");
            }
            c.Close();
            return true;
        };

        [Fact]
        public void Classes_and_quick_groups_are_added_renamed_and_listed()
        {
            Harness.FreshDb();
            // Modal.Run hands each ClassHylbar window to AddIn. After it closes, the main window's
            // class and quick-group lists must show only the final names.
            Modal.Run(() => Harness.Click(k, "BtClass_Click"), AddIn("Хүнс", "Ундаа, хүнс"));
            Modal.Run(() => Harness.Click(k, "BtHylbar_Click"), AddIn("Ундаа"));
            Assert.Equal(2L, Harness.Scalar("SELECT COUNT(*) FROM Class"));   // row 0 and the renamed one
            Assert.Equal(new object[] { "Ундаа, хүнс" }, F<ComboBox>("ComClass").Items.Cast<object>().ToArray());
            Assert.Equal(new object[] { "Ундаа, хүнс" }, F<ComboBox>("FilterClass").Items.Cast<object>().ToArray());
            Assert.Equal(new object[] { "Ундаа" }, F<ListBox>("ListBox1").Items.Cast<object>().ToArray());
            Assert.Equal(new object[] { "Ундаа" }, F<ComboBox>("ComboHylbar").Items.Cast<object>().ToArray());
            F<ComboBox>("ComboHylbar").SelectedIndex = 0;
            // Selecting the quick group sets HylbarID to that group's ID, 1.
            Assert.Equal(1, Harness.Field<int>(k, "HylbarID"));
        }

        [Fact]
        public void Item_photo_from_the_camera_shows_on_its_quick_button_and_is_deleted_then_one_from_a_file()
        {
            Harness.Shop();
            Harness.Call(k, "ClassTasag");
            Harness.Call(k, "HylbarTasag");
            F<TextBox>("TxtBBsearch").Text = "4901234567894";
            Harness.Key(k, "TxtBBsearch_KeyPress", '\r');
            var photo = F<PictureBox>("pictureBox1");
            // Pump runs the message loop for about 15 × 20 = 300 ms, so frames queued for
            // pictureBox1 reach it.
            Harness.Click(k, "USB_Cam_Click");
            System.Threading.Thread.Sleep(300);
            Assert.Null(photo.Image);   // the camera's frames reach the picture on the window's thread only
            void Pump() { for (int i = 0; i < 15; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } }
            Pump();
            var first = photo.Image;
            Pump();
            // After BtPcSend_Click and more pumping, the picture holds a different frame from
            // first. The earlier frame is disposed, so reading its Width throws.
            Harness.Click(k, "BtPcSend_Click");
            Pump();
            Assert.NotNull(photo.Image);
            Assert.NotSame(first, photo.Image);
            Assert.Throws<ArgumentException>(() => first.Width);   // a replaced frame is disposed
            Modal.Run(() => Harness.Call(k, "BtEdit_Click", F<Button>("btEdit"), EventArgs.Empty));
            // Saving stores the photo as a file whose path goes into PicUrl.
            string pic = (string)Harness.Scalar("SELECT PicUrl FROM Item WHERE ItemID = 1");
            Assert.True(System.IO.File.Exists(pic));

            Harness.Call(k, "ListHylbar");
            F<ListBox>("ListBox1").SelectedIndex = 0;
            // Hyl_Duud builds one button for the selected quick group's item, with the photo as
            // its background. A second call disposes that earlier button.
            Harness.Call(k, "Hyl_Duud");
            var button = F<Panel>("PanHylbar").Controls.OfType<Button>().Single();
            Assert.NotNull(button.BackgroundImage);
            Harness.Call(k, "Hyl_Duud");
            Assert.True(button.IsDisposed);

            F<TextBox>("TxtBBsearch").Text = "4901234567894";
            Harness.Key(k, "TxtBBsearch_KeyPress", '\r');
            // BtDelete_Click, confirmed with Yes, clears PicUrl, deletes the file and empties the
            // picture.
            Modal.Run(() => Harness.Click(k, "BtDelete_Click"), Modal.Answer("Yes"));
            Assert.Equal(DBNull.Value, Harness.Scalar("SELECT PicUrl FROM Item WHERE ItemID = 1"));
            Assert.False(System.IO.File.Exists(pic));
            Assert.Null(photo.Image);

            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (var bmp = new System.Drawing.Bitmap(20, 20)) bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            // A 20×20 PNG written to the temp folder is chosen in the open-file dialog and then
            // shown in the picture.
            Modal.Run(() => Harness.Click(k, "BtBrowse_Click"), Modal.PickFile(file));
            Assert.NotNull(photo.Image);
        }
    }
}
