using System;
using System.IO;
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
            foreach (var suffix in new[] { "", "-wal", "-shm" })
                File.Delete(ForDB.DbPath + suffix);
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

        /// <summary>A handler's call with plain event arguments.</summary>
        public static object Click(object o, string handler) => Call(o, handler, o, EventArgs.Empty);
    }
}
