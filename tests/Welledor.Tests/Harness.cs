using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using Welledor.Class.Data;
using Xunit;

// WinForms under Mono is used from one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welledor.Tests
{
    /// <summary>Test helpers: a new database file, and the program's private members.</summary>
    static class Harness
    {
        /// <summary>Deletes the database file and runs the program's bootstrap on a new one.</summary>
        public static void FreshDb()
        {
            SqliteConnection.ClearAllPools();
            Directory.CreateDirectory(ForDB.DataDir);   // as the bootstrap does on a new machine
            foreach (var suffix in new[] { "", "-wal", "-shm" })
                File.Delete(ForDB.DbPath + suffix);
            // A connection that a window left open keeps the old file's shared cache alive: empty it.
            using (var con = new SqliteConnection(ForDB.ConnLite))
            {
                con.Open();
                var tables = new System.Collections.Generic.List<string>();
                using (var cmd = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table'", con))
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) tables.Add(r.GetString(0));
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA foreign_keys = OFF;" + string.Concat(tables.Select(t => "DELETE FROM \"" + t + "\";"));
                    cmd.ExecuteNonQuery();
                }
            }
            Rebootstrap();
        }

        /// <summary>Runs <c>SQLiteBootstrap.Initialize</c> again, as a new start of the program does.</summary>
        public static void Rebootstrap()
        {
            typeof(SQLiteBootstrap).GetField("_inited", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            SQLiteBootstrap.Initialize();
        }

        public static object Scalar(string sql, params (string, object)[] args)
        {
            using (var con = new SqliteConnection(ForDB.ConnLite))
            using (var cmd = con.CreateCommand())
            {
                con.Open();
                cmd.CommandText = sql;
                foreach (var (n, v) in args) cmd.Parameters.AddWithValue(n, v);
                return cmd.ExecuteScalar();
            }
        }

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        /// <summary>
        /// A new database with a class, a quick group and two items with stock: Ус (class 1, quick
        /// group 1, sold wholesale from 10, city tax) and Талх.
        /// </summary>
        public static void Shop()
        {
            FreshDb();
            Scalar("INSERT INTO Class(ClassName) VALUES('Хүнс')");
            Scalar("INSERT INTO Hylbar(HylbarName) VALUES('Ундаа')");
            Scalar("INSERT INTO Item(ItemID, ItemName, Price, WholeQty, WholePrice, ClassID, HylbarID, ENXAT, Cost) VALUES(1, 'Ус', 1100, 10, 900, 1, 1, 1, 800), (2, 'Талх', 2000, 0, 0, 0, 0, 0, 1500)");
            Scalar("INSERT INTO BarCode(BarCode, ItemID, CodeType) VALUES('4901234567894', 1, 'GS1'), ('8650000000028', 2, 'GS1')");
            Scalar("INSERT INTO ActionHeader(ActionType, WorkDate) VALUES(1, '2026-12-01')");
            Scalar("INSERT INTO ActionItem(ActionID, ItemID, Qty) VALUES(1, 1, 20), (1, 2, 5)");
        }

        /// <summary>The main window as the program starts it, on a new database.</summary>
        public static Kass StartKass()
        {
            FreshDb();
            var k = new Kass();
            // Kass_Load starts timer2, which closes the next message box: its first tick passes here.
            Modal.Run(() =>
            {
                k.Show();
                for (int i = 0; i < 20; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            });
            return k;
        }

        /// <summary>Selects the main window's tab with this caption, as a click on it does.</summary>
        public static void Tab(Kass k, string text)
        {
            var tabs = Field<System.Windows.Forms.TabControl>(k, "TabControl1");
            foreach (System.Windows.Forms.TabPage page in tabs.TabPages)
                if (page.Text == text) tabs.SelectedTab = page;
        }

        public static void Key(object o, string handler, char key) =>
            Call(o, handler, o, new System.Windows.Forms.KeyPressEventArgs(key));

        /// <summary>A handler's call with plain event arguments.</summary>
        public static object Click(object o, string handler) => Call(o, handler, o, EventArgs.Empty);
    }
}

namespace Welledor.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Runs an action that may open message boxes or modal dialogs: a WinForms timer closes each
    /// window the action opens (or hands it to <paramref name="onDialog"/>) and records its text.
    /// </summary>
    static class Modal
    {
        public static List<string> Run(Action action, Func<Form, bool> onDialog = null)
        {
            var seen = new List<string>();
            var opened = new List<Form>();
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible && f.Modal).ToList())
                {
                    if (!opened.Contains(f)) opened.Add(f);
                    if (onDialog != null && onDialog(f)) continue;
                    // Mono draws a message box's text itself, keeping it in a field.
                    var text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f);
                    seen.Add(f.Text + ": " + (text ?? string.Join(" ", AllText(f))));
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Closed modal windows are not disposed by their callers; under Mono the finalizer of one
            // that owns a message box lays out a half-finalized form and ends the process.
            for (int i = opened.Count - 1; i >= 0; i--)
                if (!opened[i].IsDisposed) opened[i].Dispose();
            return seen;
        }

        /// <summary>Answers Mono's open or save file dialog with the given path.</summary>
        public static Func<Form, bool> PickFile(string path) => f =>
        {
            if (f.GetType().FullName != "System.Windows.Forms.CommonDialog+DialogForm") return false;
            f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
            f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            return true;
        };

        /// <summary>Answers a message box by its button (Yes, No, OK).</summary>
        public static Func<Form, bool> Answer(string button) => f =>
        {
            var b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == button);
            if (b == null) return false;
            b.PerformClick();
            return true;
        };

        static IEnumerable<string> AllText(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x.Text }.Concat(AllText(x)));
    }
}

namespace Welledor.Tests
{
    using System.Diagnostics;
    using System.Net;

    /// <summary>Starts and stops the PosAPI stand-in (stubs/posapi.py) on 127.0.0.1:7080.</summary>
    sealed class PosApi : IDisposable
    {
        readonly Process _p;

        public static string Root => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));

        public PosApi()
        {
            // The info API and the update server are the stand-in too. (Under the xunit runner Mono
            // reads the runner's config file, not the test assembly's, so the settings are set here.)
            Welledor.Properties.Settings.Default["InfoApiUrl"] = "http://127.0.0.1:7080/api/info/check/";
            Welledor.Properties.Settings.Default["UpdateUrl"] = "http://127.0.0.1:7080/version";
            _p = Process.Start(new ProcessStartInfo("python3", Path.Combine(Root, "stubs", "posapi.py")) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { new WebClient().DownloadString("http://127.0.0.1:7080/version"); return; }
                catch (WebException) { System.Threading.Thread.Sleep(100); }
            }
            throw new InvalidOperationException("the PosAPI stand-in did not start");
        }

        public void Dispose()
        {
            if (!_p.HasExited) _p.Kill();
            _p.WaitForExit();
        }
    }
}
