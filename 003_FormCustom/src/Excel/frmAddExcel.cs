/*
 * Loads a spreadsheet into a preview grid and lets the user map sheet columns to the caller's
 * target fields. Picking a file fills the sheet list, and choosing a sheet copies its rows into
 * the caller's IExcellMaster as ExcellRecord objects before the grid is rebuilt from them. The
 * field list in IExcellMaster.Filds is shared state: the context menu toggles each field's
 * RowIndex, and both the grid headers and the record fields read those mappings back.
 * Right-clicking a cell first sets the current cell, so the menu handler knows which column it is
 * working on.
 */
using ExcelDataReader;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FormCustom.Excel
{
    public partial class frmAddExcel : Form
    {
        /// <summary>
        /// Sheets of the most recently opened workbook, looked up by sheet name when a sheet is
        /// chosen.
        /// </summary>
        DataTableCollection _tableCollection;
        IExcellMaster dal;
        /// <summary>
        /// Every DataRow of the current sheet; scrolling pages more rows into the grid from here.
        /// </summary>
        List<object> _list;

        public frmAddExcel(IExcellMaster master, UserControl footerControl = null)
        {
            try
            {
                InitializeComponent();
                dal = master;
                // With no footer control, the grid panel fills the form in place of the hidden
                // footer.
                if (footerControl == null)
                {
                    footerPanel.Visible = false;
                    panel2.Dock = DockStyle.Fill;
                }
                else
                    footerPanel.Controls.Add(footerControl);
                Task.Run(LoadGroupsAsync);
                SetContextMenu();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void SetContextMenu()
        {
            try
            {
                CmItems.Items.Clear();
                // One menu entry per target field, shown by PropertyName and keyed by
                // PropertyEnName.
                foreach (var item in dal.Filds)
                {
                    var mnu = new ToolStripMenuItem()
                    {
                        Text = item.PropertyName,
                        Name = item.PropertyEnName
                    };
                    mnu.Click += Mnu_Click;
                    CmItems.Items.Add(mnu);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Mnu_Click(object sender, EventArgs e)
        {
            try
            {
                // Field mappings use 1-based column numbers so that a RowIndex of 0 can mean "not
                // mapped"; for example, grid column 2 is stored as 3.
                if (DGrid.CurrentCell == null) return;
                var index = DGrid.CurrentCell.ColumnIndex + 1;
                var mnu = (ToolStripMenuItem)sender;
                mnu.Checked = !mnu.Checked;
                if (dal.Records != null && dal.Records.Any())
                {
                    if (mnu.Checked)
                    {
                        // Any field already mapped to this column is unmapped first, so a column
                        // is claimed by at most one field.
                        var oldF = dal.Filds.Where(p => p.RowIndex == index);
                        if (oldF != null && oldF.Any())
                        {
                            foreach (var item in oldF)
                            {
                                item.RowIndex = 0;
                            }
                        }
                        dal.Filds.First(p => p.PropertyEnName == mnu.Name).RowIndex = index;
                        DGrid.Columns[index - 1].DefaultCellStyle.BackColor = System.Drawing.Color.Thistle;
                        // Headers are redrawn so the mapped column shows the field's PropertyName
                        // instead of the sheet's column name.
                        ReDrawHeaders(index);
                    }
                    else
                    {
                        // Unchecking sets the mapping back to 0, and the column's header falls
                        // back to its sheet name.
                        dal.Filds.First(p => p.PropertyEnName == mnu.Name).RowIndex = 0;
                        DGrid.Columns[index - 1].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        ReDrawHeaders();
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        async Task LoadGroupsAsync()
        {
            try
            {
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void btnSearchExcel_Click(object sender, EventArgs e)
        {
            try
            {
                var f = new OpenFileDialog
                {
                    Multiselect = false
                };
                if (f.ShowDialog(this) != DialogResult.OK) return;
                txtPath.Text = f.FileName;
                LoadSheets();
                // The list was just cleared, so choosing index 0 raises SelectedIndexChanged,
                // which loads the first sheet into the grid.
                if (cmbSheets.Items.Count > 0)
                    cmbSheets.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void LoadSheets()
        {
            try
            {
                cmbSheets.Items.Clear();
                using var stream = File.Open(txtPath.Text, FileMode.Open, FileAccess.Read);
                using var reader = ExcelReaderFactory.CreateReader(stream);
                // With UseHeaderRow, the first sheet row supplies the column names and is not read
                // as data.
                var dataset = reader.AsDataSet(new ExcelDataSetConfiguration
                {
                    ConfigureDataTable = (e) => new ExcelDataTableConfiguration()
                    {
                        UseHeaderRow = true
                    }
                });
                _tableCollection = dataset.Tables;
                foreach (DataTable x in _tableCollection)
                {
                    cmbSheets.Items.Add(x.TableName);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void LoadDataGridView(string sheetName)
        {
            try
            {
                LoadDataToDal(sheetName);
                BindDataToGrid();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void LoadDataToDal(string sheetName)
        {
            try
            {
                var dt = _tableCollection[sheetName];
                // Kept as raw DataRows for DGrid_Scroll and NextItems, apart from the ExcellRecord
                // copies.
                _list = dt.AsEnumerable().ToList<object>();

                dal.Records = new List<ExcellRecord>();
                if (dt?.Rows?.Count > 0)
                {
                    var col = dt.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToList();
                    foreach (var row in dt.Rows.Cast<DataRow>().ToArray())
                    {
                        if (row != null)
                        {
                            // The counter is raised before use, so fields are numbered from 1 and
                            // field n reads column n-1; with 4 columns, fields 1 to 4 get the
                            // values of columns 0 to 3.
                            var i = 0;
                            var record = new ExcellRecord(dal, col);
                            foreach (var column in dt.Columns)
                            {
                                i++;
                                var value = row.ItemArray[i - 1].ToString();
                                record.Fields = record.Fields ?? new List<ExcellRecordField>();
                                // Setting value on a field that is already mapped also passes the
                                // value to the mapped property.
                                record.Fields.Add(new ExcellRecordField(dal, i, record)
                                {
                                    value = value
                                });
                            }
                            dal.Records.Add(record);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private ReturnedSaveFuncInfoWithValue<List<string>> ReDrawHeaders(int? colIndex = null)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<string>>();
            try
            {
                // Headers come from the first record only, so every record is assumed to have the
                // same column layout.
                var lstHeaders = dal?.Records?.FirstOrDefault()?.Headers(colIndex);
                if (lstHeaders == null || !lstHeaders.Any())
                {
                    ret.AddError("ستون ....");
                    return ret;
                }
                ret.value = lstHeaders;
                var i = 0;
                // Only header text is changed here; when the grid has no columns yet, the caller
                // uses the returned list to create them.
                if (this.DGrid.Columns.Count > 0)
                {
                    foreach (var column in lstHeaders)
                    {
                        DGrid.Columns[i].HeaderText = lstHeaders[i];
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return ret;
        }

        private void BindDataToGrid()
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                DGrid.Columns.Clear();
                DGrid.Rows.Clear();

                #region header
                // Columns are built from the same header list that ReDrawHeaders returns, so grid
                // column i matches record field i+1.
                var ls = ReDrawHeaders();
                if (ls.HasError)
                {
                    ret.AddReturnedValue(ls);
                    return;
                }
                foreach (var header in ls.value)
                {
                    var index = DGrid.Columns.Add(header, header);
                    DGrid.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                #endregion header

                #region Data
                if (dal.Records != null && dal.Records.Count > 0)
                {
                    // Only the first 50 records are shown at first; DGrid_Scroll adds the rest.
                    foreach (var dalRecord in dal.Records.Take(50))
                    {
                        var cells = dalRecord.ItemsForBing2Grid.Select(p => (object)p).ToArray();
                        DGrid.Rows.Add(cells);
                    }
                }
                #endregion Data
                DGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            catch (Exception ex)
            {
                ret.AddReturnedValue(ex);
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void cmbSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoadDataGridView(cmbSheets.Text);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
        }

        private async void frmWebCus_AddExcel_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Turns a 1-based mapping number back into a grid column; 0 (unmapped) and negative
        /// numbers give an empty string.
        /// </summary>
        private string GetValue(int col, int row)
        {
            var ret = "";
            try
            {
                if (col <= 0) return ret;
                col--;
                if (!string.IsNullOrEmpty(DGrid[col, row].Value?.ToString()))
                    ret = DGrid[col, row].Value?.ToString().FixString();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return ret;
        }

        private void DGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void DGrid_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (DGrid.RowCount <= 0) return;
                // Once the scroll position passes 70% of the loaded rows, up to 100 more rows are
                // appended; with 50 rows, a NewValue of 36 gives 72% and loads rows 50 to 149. Each
                // shows its record's cells, as the first 50 do.
                var percent = 100 * e.NewValue / DGrid.RowCount;
                if (percent > 70)
                {
                    foreach (var item in NextItems(DGrid.RowCount, 100))
                    {
                        DGrid.Rows.Add(dal.Records[DGrid.RowCount].ItemsForBing2Grid.Select(p => (object)p).ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public List<Object> NextItems(int start, int count)
        {
            try
            {
                // Near the end of the list, the range is cut to what remains; when start already
                // equals the count, an empty list is returned.
                if (start + count > _list.Count)
                {
                    return _list.GetRange(start, _list.Count - start);
                }
                return _list.GetRange(start, count);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Returns null after logging when the range is invalid, for example when start is
                // past the end.
                return null;
            }
        }

        private void DGrid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The right-clicked cell becomes the current cell before the context menu
                    // opens, so Mnu_Click reads the column the user clicked; a column header stands
                    // for its first cell, and off the columns no cell is current.
                    var hitTest = this.DGrid.HitTest(e.X, e.Y);
                    this.DGrid.CurrentCell = hitTest.ColumnIndex < 0 || this.DGrid.Rows.Count == 0 ? null : this.DGrid.Rows[Math.Max(hitTest.RowIndex, 0)].Cells[hitTest.ColumnIndex];
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void frmAddExcel_Load(object sender, EventArgs e)
        {
        }
    }
}
