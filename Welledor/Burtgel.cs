using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Welledor
{
    /// <summary>
    /// Purchase registration: shows the machine id and the trial days left, takes the buyer's name and
    /// phone and keeps the phone as the user id (HKCU\AdvanceUser, ChekValue). It makes no activation
    /// key and changes no trial figure; the seller's registration service is not called.
    /// </summary>
    public partial class Burtgel : Form
    {
        public string Usercom { get; set; }
        public int DayStart { get; set; }
        public event Action OnUserBurtgelEdit;

        public Burtgel()
        {
            InitializeComponent();
        }

        private void Burtgel_Load(object sender, EventArgs e)
        {
            txtComID.Text = Usercom;
            lbDays.Text = DayStart + " хоног үлдсэн";
        }

        private void BtSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "" || txtPhone.Text.Trim() == "")
            {
                MessageBox.Show("Нэр, утасны дугаараа оруулна уу", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("AdvanceUser"))
            {
                key.SetValue("ChekValue", txtPhone.Text.Trim());
            }
            OnUserBurtgelEdit?.Invoke();
            DialogResult = DialogResult.OK;
        }
    }
}
