/*
 * Builds the fixed folder path, database file path and connection string for the program's single
 * SQLite file, which sits under the machine-wide application data folder shared by all Windows
 * users.
 */
using System;
using System.IO;

namespace Welledor.Class.Data
{
    public static class ForDB
    {
        public static readonly string DataDir =
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Welledor", "Data");

        public static readonly string DbPath =
            Path.Combine(DataDir, "Welledor.db");

        // Энэ string-ийг connection-д шууд ашиглана
        public static readonly string ConnLite =
            $"Data Source={DbPath};Cache=Shared;Default Timeout=30;";
    }
}
