using System;
using System.Windows.Forms;
using Welledor.Class.Data;

namespace Welledor
{
    static class Program
    {
        /// <summary>
        /// The database is created or opened before the main window reads its settings.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SQLiteBootstrap.Initialize();
            Application.Run(new Kass());
        }
    }
}
