// Stands in for the ExcelDataReader.DataSet package (not served here): IExcelDataReader.AsDataSet
// with ExcelDataSetConfiguration and ExcelDataTableConfiguration. Reading itself is done by the real
// ExcelDataReader package; this only copies every sheet into a DataTable.
using System;
using System.Collections.Generic;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataTableConfiguration
    {
        /// <summary>When true the first row gives the column names and is not read as data.</summary>
        public bool UseHeaderRow { get; set; }
    }

    public class ExcelDataSetConfiguration
    {
        /// <summary>When true a column takes the type of its first non-empty value; otherwise object.</summary>
        public bool UseColumnDataType { get; set; } = true;
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        /// <summary>One table per sheet, named after the sheet.</summary>
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration = null)
        {
            configuration = configuration ?? new ExcelDataSetConfiguration();
            reader.Reset();
            var result = new DataSet();
            do
            {
                var tableConfig = configuration.ConfigureDataTable?.Invoke(reader) ?? new ExcelDataTableConfiguration();
                result.Tables.Add(ReadSheet(reader, tableConfig.UseHeaderRow, configuration.UseColumnDataType));
            } while (reader.NextResult());
            return result;
        }

        private static DataTable ReadSheet(IExcelDataReader reader, bool useHeaderRow, bool useColumnDataType)
        {
            var rows = new List<object[]>();
            string[] header = null;
            while (reader.Read())
            {
                var values = new object[reader.FieldCount];
                for (int i = 0; i < values.Length; i++)
                    values[i] = reader.GetValue(i);
                if (useHeaderRow && header == null)
                    header = Array.ConvertAll(values, v => Convert.ToString(v));
                else
                    rows.Add(values);
            }

            var table = new DataTable(reader.Name);
            int columns = reader.FieldCount;
            for (int c = 0; c < columns; c++)
            {
                var name = header != null && c < header.Length && !string.IsNullOrEmpty(header[c]) ? header[c] : "Column" + c;
                var unique = name;
                for (int n = 1; table.Columns.Contains(unique); n++) unique = name + "_" + n;
                var type = typeof(object);
                if (useColumnDataType)
                    foreach (var row in rows)
                        if (c < row.Length && row[c] != null && row[c] != DBNull.Value) { type = row[c].GetType(); break; }
                table.Columns.Add(unique, type);
            }

            foreach (var row in rows)
            {
                var data = new object[columns];
                for (int c = 0; c < columns; c++)
                {
                    var v = c < row.Length ? row[c] : null;
                    data[c] = v == null ? DBNull.Value : ToColumnType(v, table.Columns[c].DataType);
                }
                table.Rows.Add(data);
            }
            return table;
        }

        // A value of another type than its column's is converted, or left empty when it cannot be.
        private static object ToColumnType(object value, Type type)
        {
            if (type == typeof(object) || type.IsInstanceOfType(value)) return value;
            try { return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture); }
            catch (Exception) { return DBNull.Value; }
        }
    }
}
