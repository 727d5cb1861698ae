/*
 * Holds one shared, static connection string for a LocalDB instance attaching a fixed database
 * file.
 */
using System.Windows.Forms;

namespace Welledor
{
    internal class ForDB
    {
        public ForDB() { }

        public static string ConnFor = "Data Source=(LocalDB)\\MSSQLLocalDB;AttachDbFilename=C:\\UZEGDATABASE\\WelledorDB.mdf;Integrated Security=True;";
    }
}
