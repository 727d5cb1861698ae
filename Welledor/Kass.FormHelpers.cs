/*
 * The item form's reset, the quick-group list, PosAPI information, the input helpers, the clock, the
 * warning-box timer and the empty-sale hint.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using RestSharp;
using Welledor.Class.Data;

namespace Welledor
{
    public partial class Kass : Form
    {
        /// <summary>
        /// True while the item form holds an item that TSearch loaded, so BtEdit_Click updates it;
        /// false for a new item.
        /// </summary>
        bool ItemLoaded;
        readonly object _hideFileLock = new object();

        /// <summary>Empties the item form, its barcode list and photo, ready for a new item.</summary>
        private void ItemClear()
        {
            ItemLoaded = false;
            txtID.Text = "";
            txtName.Text = "";
            txtPrice.Text = "";
            txtWqty.Text = "";
            txtWprice.Text = "";
            txtCost.Text = "";
            txtUld.Text = "";
            txtNewCode.Text = "";
            comboBox2.Text = "";
            ComClass.SelectedIndex = -1;
            ComboHylbar.SelectedIndex = -1;
            ClassID = 0;
            HylbarID = 0;
            ChNXAT.Checked = false;
            BarCodeLbox.Items.Clear();
            ReleasePictureBoxImage();
            txtName.Enabled = true;
            comboBox2.Enabled = true;
            txtUld.Enabled = true;
            txtCost.Visible = true;
            lbAune.Visible = true;
            NewBarCode.Enabled = true;
            DelItem.Enabled = false;
            btEdit.Enabled = false;
        }

        private void NewItem_Click(object sender, EventArgs e)
        {
            ItemClear();
            txtName.Focus();
        }

        /// <summary>The quick groups, in ID order without row 0, as ComboHylbar lists them; their IDs go to HylbarIdList for Hyl_Duud.</summary>
        private void ListHylbar()
        {
            ListBox1.Items.Clear();
            HylbarIdList.Clear();
            using (var c = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = new SqliteCommand("SELECT HylbarName, ID FROM Hylbar WHERE ID != 0 ORDER BY ID", c))
            {
                c.Open();
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        ListBox1.Items.Add(r.GetString(0));
                        HylbarIdList.Add(r.GetInt32(1));
                    }
            }
        }

        /// <summary>PosAPI's own information, for the information command and the payment window.</summary>
        private void Cominfo()
        {
            var client = new RestClient("http://localhost:7080/rest/info");
            var request = new RestRequest { Method = Method.Get };
            RestResponse response = client.Execute(request);
            if (!response.IsSuccessful) return;

            JObject info = JObject.Parse(response.Content);
            OpName = (string)info["operatorName"];
            OrganName = (string)info["merchants"]?.First?["name"];
            InfoTin = (string)info["merchants"]?.First?["tin"];
            PosId = (string)info["posId"];
            PosNo = (string)info["posNo"];
            Vers = (string)info["version"];
            SendDate = (string)info["lastSentDate"];
            Lotteries = (string)info["leftLotteries"];
            WorkDir = (string)info["appInfo"]?["workDir"];
        }

        /// <summary>Scanners type Latin: the input language is set to English for the scan boxes.</summary>
        private void English()
        {
            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                if (lang.Culture.TwoLetterISOLanguageName == "en")
                {
                    InputLanguage.CurrentInputLanguage = lang;
                    return;
                }
            }
        }

        /// <summary>Digits and control keys only.</summary>
        private void ZovhonToo(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>Enter moves on to the next input.</summary>
        private void TxtName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.SelectNextControl((Control)sender, true, true, true, true);
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            Tsag.Text = now.ToString("HH:mm");
            Ognoo.Text = now.ToString("yyyy-MM-dd");
            Sek.Text = now.ToString("ss");
        }

        /// <summary>
        /// Enabled just before a warning box: it stops itself and closes the box, so the scanning
        /// goes on.
        /// </summary>
        private void Timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            // Under Mono a message box is a form of the type MessageBoxForm.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.GetType().Name == "MessageBoxForm")
                    f.Close();
        }

        /// <summary>An empty sale grid shows what to do first.</summary>
        private void DataGridView1_Paint(object sender, PaintEventArgs e)
        {
            if (dataGridView1.Rows.Count > 0) return;
            using (var f = new Font("Arial", 16, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, "Урьдаар бараагаа уншуулна уу", f, dataGridView1.ClientRectangle,
                    Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
