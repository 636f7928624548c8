/*
 * Prepares a grid for mapping spreadsheet columns to properties of T. The first sheet of a binary
 * Excel file is read into a DataTable, using its first row as column names. Those names fill one
 * combo-box column, and the names of T's writable properties of supported types fill a second.
 * Rows are then added so each can pair a spreadsheet column with a property. FakeData is a sample
 * target type whose properties all qualify.
 */
using ExcelDataReader;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FormCustom.Excel
{
    public class ExcelToObject<T> where T:new()
    {
        public async Task SetupGrid(DataGridView dataGrid, string filePath)
        {
            // Both checks throw ArgumentException with the parameter name as its message, before
            // any file is opened.
            if (dataGrid == null)
                throw new ArgumentException(nameof(dataGrid));
            if (string.IsNullOrEmpty(filePath))
                throw new ArgumentException(nameof(filePath));
            await FillGrid(dataGrid, filePath);
        }

        public async Task FillGrid(DataGridView dataGrid, string filePath)
        {
            var excelTable = await ReadExcel(filePath);
            // A T instance is created only to call GetObjectProperties, which reads the property
            // names from typeof(T).
            var properties = GetObjectProperties(new T());
            List<string> excelColNames = new List<string>();
            foreach (var column in excelTable.Columns)
                excelColNames.Add(((System.Data.DataColumn)column).ColumnName);
            SetDataGridDataSource(dataGrid, excelColNames, properties);
        }

        private void SetDataGridDataSource(DataGridView dataGrid, List<string> excelColsName, List<string> propertyNames)
        {
            // Callers may be off the UI thread, so columns and rows are added through Invoke.
            if (dataGrid.InvokeRequired) dataGrid.Invoke(new MethodInvoker(() => SetDataGridDataSource(dataGrid, excelColsName, propertyNames)));
            else
            {
                var excelComboBox = new DataGridViewComboBoxColumn() { HeaderText = "فیلد های اکسل" };
                dataGrid.Columns.Add(excelComboBox);
                excelComboBox.Items.AddRange(excelColsName.ToArray());

                var objectComboBox = new DataGridViewComboBoxColumn() { HeaderText = "فیلد های شیی" };
                dataGrid.Columns.Add(objectComboBox);
                objectComboBox.Items.AddRange(propertyNames.ToArray());

                // The loop starts at 1, so a sheet with 5 columns gets 4 added rows.
                for (int i = 1; i < excelColsName.Count; i++)
                    dataGrid.Rows.Add();
                dataGrid.Refresh();
            }
        }

        private List<string> GetObjectProperties(T data)
        {
            return typeof(T)
                        .GetProperties()
                        .Where(w => w.CanWrite && IsImportable(w.PropertyType))
                        .Select(s => s.Name)
                        .ToList();
        }

        /// <summary>
        /// Types must match exactly, so nullable forms such as int?, and types like double or
        /// DateTime, are left out.
        /// </summary>
        private bool IsImportable(Type type)
        {
            if (type == typeof(int)) return true;
            else if (type == typeof(string)) return true;
            else if (type == typeof(float)) return true;
            else if (type == typeof(decimal)) return true;
            else if (type == typeof(Guid)) return true;
            return false;
        }

        private Task<System.Data.DataTable> ReadExcel(string filePath)
        {
            // The file is opened read-only, and File.Open throws if it is missing. The returned
            // table is held in memory, so it stays usable after the stream and reader are
            // disposed.
            using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                // CreateBinaryReader reads the binary .xls format.
                using (var reader = ExcelReaderFactory.CreateBinaryReader(stream))
                {
                    // UseColumnDataType false leaves every column typed as object. UseHeaderRow
                    // makes the first row supply column names instead of becoming data.
                    var dataSet = reader.AsDataSet(new ExcelDataSetConfiguration()
                    {
                        UseColumnDataType = false,
                        ConfigureDataTable = tableReader => new ExcelDataTableConfiguration()
                        {
                            UseHeaderRow = true
                        }
                    });
                    // Only the first sheet is returned; reading is synchronous and wrapped in a
                    // completed task.
                    return Task.FromResult(dataSet.Tables[0]);
                }
            }
        }
    }

    public class FakeData 
    {
        public string Name { get; set; }
        public float Amount { get; set; }
        public decimal Price { get; set; }
        public int Id { get; set; }
        public Guid Id2 { get; set;}
    }
}
