/*
 * Cancelling clears the licence state in a set order: the trial data file, the user's activation
 * registry key, then the saved activation key, and only then hides the licence controls; the
 * refresh handler does nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace Welledor
{
    public partial class Kass : Form
    {
        private void BtCancel_Click(object sender, EventArgs e)
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft";
            string dbPath = Path.Combine(appData, "AppUzTrVB.dbf");
            File.Delete(dbPath);

            // DeleteSubKey throws when the key is absent, so the settings reset and control hiding
            // below then don't run.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKey("AdvanceUser");
            Welledor.Properties.Settings.Default.AktivactionKey = "";
            // Save persists the emptied key so it stays cleared on later runs.
            Welledor.Properties.Settings.Default.Save();

            Trial.Visible = false;
            Activat.Visible = false;
            BtCancel.Visible = false;
        }

        private void BtRefresh_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // A running camera is stopped first, so that no frame is handed to a closed window.
            if (disposing && videoSource != null && videoSource.IsRunning) { videoSource.SignalToStop(); videoSource.WaitForStop(); }
            base.Dispose(disposing);
        }
    }
}
