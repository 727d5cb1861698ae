/*
 * Stand-in for ExcelDataReader.DataSet, which NuGet does not serve (ExcelDataReader itself is). Only the
 * members the settings window calls: AsDataSet builds a DataSet with one table per sheet, named after
 * the sheet, read through ExcelDataReader's own reader; with UseHeaderRow the sheet's first row names
 * the columns.
 */
using System;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataTableConfiguration
    {
        public bool UseHeaderRow { get; set; }
    }

    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration = null)
        {
            var result = new DataSet();
            reader.Reset();
            do
            {
                var conf = configuration?.ConfigureDataTable?.Invoke(reader) ?? new ExcelDataTableConfiguration();
                var table = new DataTable(reader.Name);
                bool header = conf.UseHeaderRow;
                while (reader.Read())
                {
                    while (table.Columns.Count < reader.FieldCount)
                    {
                        int i = table.Columns.Count;
                        string name = header ? Convert.ToString(reader.GetValue(i)) : "";
                        if (string.IsNullOrEmpty(name) || table.Columns.Contains(name)) name = "Column" + i;
                        table.Columns.Add(name, typeof(object));
                    }
                    if (header) { header = false; continue; }
                    var row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[i] = reader.GetValue(i) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                result.Tables.Add(table);
            } while (reader.NextResult());
            return result;
        }
    }
}
