/*
 * Drives the library's password dialogs, paged grids, lazy lists, Excel import form and two custom
 * controls by building real WinForms controls and working them as a user would. Every test body
 * goes through OnUiThread, which runs it on a new STA thread. Helpers find controls by name to
 * type into them or click them, and a timer closes any message box. Mouse wheel, scroll and
 * right-click input is faked by calling non-public handlers through reflection. PumpUntil pumps
 * messages until asynchronous updates land, and the password test puts back the registry value it
 * overwrites.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FormCustom;
using FormCustom.Excel;
using FormCustom.ExtendedControls;
using FormCustom.ExtendedGridView;
using FormCustom.ManagementPassword;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    // WinForms needs a display: run with xvfb-run. Each test drives its forms on a thread of its own.
    [Collection("WinForms")]
    public class FormCustomTests
    {
        /// <summary>
        /// Registry value name that CLSRegistry reads and writes for the password; the password
        /// test saves its content first and restores or deletes it at the end.
        /// </summary>
        private const string PasswordName = "X9806539";

        /// <summary>
        /// Row type for the grid tests: searches match against Name, and Price is the column the
        /// footer sums.
        /// </summary>
        public class Item
        {
            public string Name { get; set; }
            public double Price { get; set; }
        }

        /// <summary>
        /// Names run "Item 1" to "Item count" and each Price equals its index, so Items(120) has
        /// prices summing to 120·121/2 = 7260.
        /// </summary>
        private static List<Item> Items(int count) =>
            Enumerable.Range(1, count).Select(i => new Item { Name = $"Item {i}", Price = i }).ToList();

        /// <summary>
        /// WinForms controls need a single-threaded apartment, so the body runs on a fresh STA
        /// thread and the calling test thread only waits for it.
        /// </summary>
        private static void OnUiThread(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            // The apartment state has to be set before Start, or it no longer takes effect.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread left stuck after a timeout does not keep the test process alive.
            thread.IsBackground = true;
            thread.Start();
            // A hang, such as a modal window nobody closes, becomes a TimeoutException after 60
            // seconds instead of blocking the run.
            if (!thread.Join(60000)) throw new TimeoutException("the window stopped answering");
            // Rethrows the body's exception on the test thread with its original stack trace, so
            // xUnit reports the failing assert itself.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Lets queued Invoke calls and async continuations run until done() holds.
        private static bool PumpUntil(Func<bool> done, int milliseconds = 10000)
        {
            // DoEvents runs posted messages such as BeginInvoke callbacks; the 20 ms sleep keeps
            // the loop from spinning at full speed.
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checked once more after the loop, so the result is whether done() holds, not whether
            // time ran out. Callers that expect false pass a short window such as 500 ms to show
            // that something stays false.
            return done();
        }

        // A message box would wait for a click: each one that opens is closed, and its text kept.
        private static System.Windows.Forms.Timer CloseMessageBoxes(List<string> shown)
        {
            // A WinForms timer ticks on the thread that made it, and message boxes pump messages,
            // so ticks still fire while a box is open.
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // Boxes are picked by a type name containing "MessageBox"; ToList copies the set
                // first because closing a form changes OpenForms during the loop.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    shown.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            // Returned so the caller's using block disposes it, which stops the ticks.
            return timer;
        }

        /// <summary>
        /// Find searches all child controls; Single throws if the name is missing or occurs twice,
        /// so a renamed control fails loudly.
        /// </summary>
        private static void Type(Control form, string name, string text) => form.Controls.Find(name, true).Single().Text = text;

        /// <summary>
        /// OnMouseWheel is protected, so reflection calls it directly and the grid reacts as to a
        /// real wheel turn, with no mouse needed.
        /// </summary>
        private static readonly MethodInfo Wheel = typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance);

        // The mouse wheel scrolls the grid down until done() holds.
        private static void ScrollDown(Control grid, Func<bool> done)
        {
            // A delta of -120 is one notch down. At most 300 notches are sent, so a grid that
            // never loads more rows ends the loop and the caller's assert reports it.
            for (var i = 0; i < 300 && !done(); i++)
                Wheel.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
        }

        /// <summary>
        /// DataGridView.OnScroll is protected, so reflection raises a scroll event without a real
        /// scrollbar click.
        /// </summary>
        private static readonly MethodInfo OnScroll = typeof(DataGridView).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance);

        // A click on the horizontal scrollbar's right arrow.
        private static void ScrollSideways(DataGridView grid) =>
            OnScroll.Invoke(grid, new object[] { new ScrollEventArgs(ScrollEventType.SmallIncrement, 0, 20, ScrollOrientation.HorizontalScroll) });

        /// <summary>
        /// The cast throws if the named control is not a Button; PerformClick raises Click as a
        /// user click would.
        /// </summary>
        private static void Click(Control form, string name) => ((Button)form.Controls.Find(name, true).Single()).PerformClick();

        [Fact]
        public void SetPassTakesTheRightCurrentPasswordAndGetPassThenChecksTheNewOne()
        {
            // Read before anything changes, so the finally block can put the machine's value back.
            var saved = CLSRegistry.Read(PasswordName);
            try
            {
                // Matches the current password typed into TXTPas below.
                CLSSystem.GlobalPass = "old-pass";
                var messages = new List<string>();
                OnUiThread(() =>
                {
                    // The timer starts before the dialog, so any message box it raises is closed
                    // and recorded; Assert.Empty then proves none appeared.
                    using (CloseMessageBoxes(messages))
                    using (var setPass = new FRMSetPass())
                    {
                        // Show rather than ShowDialog, because a modal loop would block this
                        // thread before the fields could be typed.
                        setPass.Show();
                        Type(setPass, "TXTPas", "old-pass");
                        Type(setPass, "New1", "new-pass");
                        Type(setPass, "New2", "new-pass");
                        Click(setPass, "OK_Button");
                        Assert.Empty(messages);
                        Assert.Equal(DialogResult.OK, setPass.DialogResult);
                    }
                    // The accepted new password has been written under PasswordName.
                    Assert.Equal("new-pass", CLSRegistry.Read(PasswordName));

                    // The get dialog then has to accept the password the set dialog just stored.
                    using (var getPass = new FRMGetPass())
                    {
                        getPass.Show();
                        Type(getPass, "TXTPas", "new-pass");
                        Click(getPass, "OK_Button");
                        Assert.Equal(DialogResult.OK, getPass.DialogResult);
                    }
                });
            }
            finally
            {
                // If the earlier read gave an empty string, the value is deleted instead of
                // written back; DeleteValue with false does not throw for a missing value, and
                // key?. skips a missing key.
                if (saved != "") CLSRegistry.Write(PasswordName, saved);
                else using (var key = Registry.CurrentUser.OpenSubKey(CLSRegistry.KeyPath, true)) key?.DeleteValue(PasswordName, false);
            }
        }

        [Fact]
        public void ExcelToObjectPairsTheSheetColumnsWithTheWritableProperties()
        {
            // people.xls is read from the test output folder.
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "people.xls");
            OnUiThread(() =>
            {
                using (var grid = new DataGridView())
                {
                    // SetupGrid is asynchronous; GetResult blocks until the grid is filled.
                    new ExcelToObject<FakeData>().SetupGrid(grid, file).GetAwaiter().GetResult();

                    // Column 0 offers the sheet's column headers and column 1 the properties of
                    // FakeData, so each row pairs one with the other.
                    var sheetColumns = (DataGridViewComboBoxColumn)grid.Columns[0];
                    var properties = (DataGridViewComboBoxColumn)grid.Columns[1];
                    Assert.Equal(new[] { "Row", "Name", "Phone", "City", "Amount" }, sheetColumns.Items.Cast<string>());
                    Assert.Equal(new[] { "Name", "Amount", "Price", "Id", "Id2" }, properties.Items.Cast<string>().ToArray());
                    // IsNewRow leaves out the grid's blank entry row, so 4 counts only the filled
                    // rows.
                    Assert.Equal(4, grid.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
                }
            });
        }

        [Fact]
        public void NpGridViewFooterShowsTheRowCountAndTheColumnSum()
        {
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    // Docked to fill a shown form, the grid gets a real size, so 120 rows overflow
                    // it and a scrollbar appears.
                    var grid = new NpGridView { Dock = DockStyle.Fill };
                    form.Controls.Add(grid);
                    form.Show();
                    // The selector picks Price as the column the footer sums.
                    var view = new NpExtendedNpGridView<Item>(grid, Items(120), new BindingSource(), p => p.Price);
                    // Expected footer text: the prefix, then 7260 with two decimals, the sum of
                    // prices 1 to 120.
                    var sum = view.PreColumnSumText + 7260.0.ToString("0.00");
                    // The footer is filled asynchronously, hence the pumping; on failure the
                    // message shows the actual text.
                    Assert.True(PumpUntil(() => grid.ColumnSumBox.Text == sum), grid.ColumnSumBox.Text);
                    Assert.Equal(view.PreRowsCountText + "120", grid.RowsCountBox.Text);
                    // the rows overflow: header and footer leave the scroll bar free, also as more rows come in
                    Func<bool> coversScrollBar = () => grid.HeaderPanel.Width == grid.Width || grid.FooterPanel.Width == grid.Width;
                    // Neither panel may grow to the full grid width within half a second.
                    Assert.False(PumpUntil(coversScrollBar, 500));

                    // a search with a row past the first page selected sums its result
                    view.SetExpersions(p => p.Name.Contains(view.SeachText), null);
                    // Rows are bound a page at a time, so row 59 exists only after scrolling past
                    // the first 50.
                    ScrollDown(grid, () => grid.Rows.Count > 50);
                    Assert.False(PumpUntil(coversScrollBar, 500));
                    grid.CurrentCell = grid.Rows[59].Cells[0];
                    grid.SearchBox.Text = "11";
                    // Names containing "11" are Item 11 and Items 110 to 119; their prices sum to
                    // 11 + 1145 = 1156.
                    var searched = view.PreColumnSumText + 1156.0.ToString("0.00");
                    Assert.True(PumpUntil(() => grid.ColumnSumBox.Text == searched), grid.ColumnSumBox.Text);
                    // The view is disposed before the Show flags are checked, so only the grid
                    // itself applies them.
                    view.Dispose();

                    // the Show flags also take effect when set after the grid is made, as the designer sets them
                    grid.ShowSearchBox = grid.ShowRowsCountBox = false;
                    Assert.False(grid.HeaderPanel.Visible || grid.RowsCountBox.Visible);
                }
            });
        }

        [Fact]
        public void PagedGridShowsTheFirstPageAndFiltersBySearch()
        {
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var grid = new NpGridView { Dock = DockStyle.Fill };
                    form.Controls.Add(grid);
                    form.Show();
                    // Without a sum selector only the row count and search are in play; the first
                    // page of 50 rows is bound.
                    var view = new NpExtendedNpGridView<Item>(grid, Items(120), new BindingSource());
                    view.SetExpersions(p => p.Name.Contains(view.SeachText), null);
                    Assert.Equal(50, grid.Rows.Count);
                    Assert.Equal("Item 1", grid.Rows[0].Cells[0].Value);

                    grid.SearchBox.Text = "11";
                    // Item 11 and Item 110 to Item 119
                    Assert.True(PumpUntil(() => grid.Rows.Count == 11 && grid.RowsCountBox.Text == view.PreRowsCountText + "11"),
                        $"{grid.Rows.Count} rows, {grid.RowsCountBox.Text}");
                    Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.Contains("11", (string)row.Cells[0].Value));

                    // each word filters with its own value
                    grid.SearchBox.Text = "11 2";
                    // Every word must match: of Item 11 and Items 110 to 119, only Item 112 also
                    // contains "2".
                    Assert.True(PumpUntil(() => grid.RowsCountBox.Text == view.PreRowsCountText + "1"), grid.RowsCountBox.Text);
                    Assert.Equal("Item 112", grid.Rows[0].Cells[0].Value);

                    // a search that matches nothing scrolls sideways; a cleared search counts all items again
                    grid.SearchBox.Text = "zz";
                    // With nothing matching, the grid is empty and the count reads 0.
                    Assert.True(PumpUntil(() => grid.Rows.Count == 0 && grid.RowsCountBox.Text == view.PreRowsCountText + "0"), grid.RowsCountBox.Text);
                    // The sideways scroll runs on an empty grid and must not throw.
                    ScrollSideways(grid);
                    // the words come from the normalised text: a stray mark is dropped
                    grid.SearchBox.Text = "11 2!";
                    // After "!" is dropped, "11 2!" filters exactly like "11 2" and again gives
                    // one row.
                    Assert.True(PumpUntil(() => grid.RowsCountBox.Text == view.PreRowsCountText + "1"), grid.RowsCountBox.Text);
                    grid.SearchBox.Text = "";
                    // A cleared search counts all 120 items but binds only the first page again,
                    // as the next assert checks.
                    Assert.True(PumpUntil(() => grid.RowsCountBox.Text == view.PreRowsCountText + "120"), grid.RowsCountBox.Text);
                    Assert.Equal(50, grid.Rows.Count);

                    // a row past the first page was selected before a search: scrolling its result still pages
                    ScrollDown(grid, () => grid.Rows.Count > 50);
                    grid.CurrentCell = grid.Rows[59].Cells[0];
                    grid.SearchBox.Text = "Item";
                    // "Item" matches all 120 rows; once SearchBox.Text equals SeachText the search
                    // has been applied and the first 50 are shown.
                    Assert.True(PumpUntil(() => grid.Rows.Count == 50 && grid.SearchBox.Text == view.SeachText));
                    // Scrolling has to keep paging through the search result, even though row 59
                    // was selected before it.
                    ScrollDown(grid, () => grid.Rows.Count == 120);
                    Assert.Equal(120, grid.Rows.Count);
                    view.Dispose();
                }
            });
        }

        [Fact]
        public void LazyListPagesToTheLastItemOnScrollAndSearchesEveryWord()
        {
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var grid = new NpGridView { Dock = DockStyle.Fill };
                    form.Controls.Add(grid);
                    var items = Items(120);
                    // The binding source starts with only the first 50 items, as a first page.
                    var bindingSource = new BindingSource { DataSource = items.Take(50).ToList() };
                    var callerScrolls = 0;
                    // The callback counts the scroll events the lazy list hands back to its
                    // caller.
                    var lazy = new LazySearchContorls<Item, NpGridView>(items, grid, bindingSource, (s, e) => callerScrolls++);
                    lazy.SetExpersions(p => p.Name.Contains(lazy.SeachText), null);
                    grid.DataSource = bindingSource;
                    form.Show();

                    ScrollDown(grid, () => bindingSource.Count == 120);
                    Assert.Equal(120, bindingSource.Count);
                    // At least one scroll reached the caller's handler.
                    Assert.True(callerScrolls > 0);

                    // Search is awaited synchronously, so the binding source holds the result
                    // right after it.
                    lazy.Search("11 2", CancellationToken.None).GetAwaiter().GetResult();
                    Assert.Equal(new[] { "Item 112" }, bindingSource.Cast<Item>().Select(p => p.Name));

                    lazy.Search("zz", CancellationToken.None).GetAwaiter().GetResult();
                    Assert.Empty(bindingSource);
                    ScrollSideways(grid);
                    lazy.Search("11 2!", CancellationToken.None).GetAwaiter().GetResult();
                    Assert.Equal(new[] { "Item 112" }, bindingSource.Cast<Item>().Select(p => p.Name));

                    // a row past the first page was selected before a search: scrolling its result still pages
                    lazy.Search("", CancellationToken.None).GetAwaiter().GetResult();
                    // An empty search goes back to the first page of 50.
                    Assert.Equal(50, bindingSource.Count);
                    ScrollDown(grid, () => bindingSource.Count > 50);
                    grid.CurrentCell = grid.Rows[59].Cells[0];
                    lazy.Search("Item", CancellationToken.None).GetAwaiter().GetResult();
                    ScrollDown(grid, () => bindingSource.Count == 120);
                    Assert.Equal(120, bindingSource.Count);
                }
            });
        }

        /// <summary>
        /// Minimal import target: Filds starts empty so nothing is mapped, and no test here calls
        /// SaveAsync.
        /// </summary>
        private class PeopleImport : IExcellMaster
        {
            public List<ExcellRecord> Records { get; set; }
            public List<IExcelProperty> Filds { get; set; } = new List<IExcelProperty>();
            public Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveAsync() => null;
        }

        [Fact]
        public void ExcelImportOfAnEmptySheetAfterAFullOneHoldsNoRecords()
        {
            var master = new PeopleImport();
            OnUiThread(() =>
            {
                using (var form = new frmAddExcel(master))
                {
                    form.Show();
                    // what the browse button does once a file is picked
                    var loadSheets = typeof(frmAddExcel).GetMethod("LoadSheets", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Sets the path, loads the sheets and selects the first one, which fills the
                    // grid and master.Records.
                    void Open(string file)
                    {
                        Type(form, "txtPath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
                        loadSheets.Invoke(form, null);
                        ((ComboBox)form.Controls.Find("cmbSheets", true).Single()).SelectedIndex = 0;
                    }
                    Open("people.xls");
                    // people.xls holds 4 data rows.
                    Assert.Equal(4, master.Records.Count);
                    // Loading the empty workbook second shows that records and grid rows are
                    // replaced, not kept from the first file.
                    Open("empty.xlsx");
                    Assert.Empty(master.Records);
                    Assert.Equal(0, ((DataGridView)form.Controls.Find("DGrid", true).Single()).Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
                }
            });
        }

        [Fact]
        public void ExcelImportShowsEveryColumnAndMapsTheRightClickedHeader()
        {
            // The import target from the example project is used here because its fields include
            // Name and City.
            var master = new FormCustomExample.PeopleImport();
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "people.xls");
            OnUiThread(() =>
            {
                using (var form = new frmAddExcel(master))
                {
                    form.Show();
                    Type(form, "txtPath", file);
                    typeof(frmAddExcel).GetMethod("LoadSheets", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    ((ComboBox)form.Controls.Find("cmbSheets", true).Single()).SelectedIndex = 0;
                    // the workbook was read and let go
                    using (File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                    // Reached only if the exclusive open above succeeded, so the file was no
                    // longer held.
                    var grid = (DataGridView)form.Controls.Find("DGrid", true).Single();
                    // Every sheet column is shown, in sheet order.
                    Assert.Equal(new[] { "Row", "Name", "Phone", "City", "Amount" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                    Assert.Equal("Ali Rezaei", grid.Rows[0].Cells[1].Value);

                    // a right-click off the columns maps nothing; one on the City header maps that column
                    var rightClick = typeof(frmAddExcel).GetMethod("DGrid_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Calls the grid's mouse-down handler with a right click at the point, then
                    // clicks the context menu item whose name is the field.
                    void MapAt(System.Drawing.Point point, string field)
                    {
                        rightClick.Invoke(form, new object[] { grid, new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0) });
                        grid.ContextMenuStrip.Items[field].PerformClick();
                    }
                    // The point near the bottom-right corner is off every column, so Name's
                    // RowIndex stays 0.
                    MapAt(new System.Drawing.Point(grid.Width - 5, grid.Height - 5), "Name");
                    Assert.Equal(0, master.Filds.Single(f => f.PropertyEnName == "Name").RowIndex);
                    // Column 3 with row -1 is the City header cell; the point lies 5 pixels inside
                    // it.
                    var header = grid.GetCellDisplayRectangle(3, -1, false);
                    MapAt(new System.Drawing.Point(header.X + 5, header.Y + 5), "City");
                    // Mapping the column at index 3 records 4 as the field's RowIndex.
                    Assert.Equal(4, master.Filds.Single(f => f.PropertyEnName == "City").RowIndex);
                    // Once mapped, the header no longer reads City but shows this expected text.
                    Assert.Equal("شهر", grid.Columns[3].HeaderText);
                }
            });
        }

        [Fact]
        public void ExcelImportScrollsInTheRowsOfALongSheetLikeTheFirstOnes()
        {
            // The sheet is built in memory with 60 rows, so no file has to be opened.
            var sheet = new System.Data.DataTable("Sheet1");
            foreach (var column in new[] { "Row", "Name", "City" }) sheet.Columns.Add(column);
            // The columns default to string, so the ints are stored as text such as "60".
            for (var i = 1; i <= 60; i++) sheet.Rows.Add(i, $"Name {i}", $"City {i}");
            var master = new PeopleImport();
            OnUiThread(() =>
            {
                using (var form = new frmAddExcel(master))
                {
                    form.Show();
                    // the sheets of an opened file, as LoadSheets leaves them
                    typeof(frmAddExcel).GetField("_tableCollection", BindingFlags.NonPublic | BindingFlags.Instance)
                        .SetValue(form, new System.Data.DataSet { Tables = { sheet } }.Tables);
                    // Called with the sheet name, as selecting that sheet would.
                    typeof(frmAddExcel).GetMethod("LoadDataGridView", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { "Sheet1" });
                    var grid = (DataGridView)form.Controls.Find("DGrid", true).Single();
                    // Only the first 50 rows are loaded at first; scrolling brings in the other
                    // 10.
                    Assert.Equal(50, grid.RowCount);
                    ScrollDown(grid, () => grid.RowCount == 60);
                    Assert.Equal(60, grid.RowCount);
                    // The last row holds the sheet's last row, so scrolled-in rows are filled like
                    // the first ones.
                    Assert.Equal(new object[] { "60", "Name 60", "City 60" }, grid.Rows[59].Cells.Cast<DataGridViewCell>().Select(cell => cell.Value));
                }
            });
        }

        [Fact]
        public void OvalPictureBoxWithoutAnImageIsAWhiteOval()
        {
            OnUiThread(() =>
            {
                using (var box = new OvalPictureBox { Size = new System.Drawing.Size(40, 40) })
                using (var bitmap = new System.Drawing.Bitmap(40, 40))
                {
                    // DrawToBitmap renders the control without showing it on screen.
                    box.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 40, 40));
                    // Pixel (18, 18) lies near the centre of the 40×40 box, inside the oval.
                    Assert.Equal(System.Drawing.Color.White.ToArgb(), bitmap.GetPixel(18, 18).ToArgb());
                }
            });
        }

        [Fact]
        public void FrmBaseMarksTheTitleWhenAFieldChanges()
        {
            OnUiThread(() =>
            {
                using (var form = new FrmBase())
                {
                    var box = new TextBox();
                    form.Controls.Add(box);
                    form.Show();
                    // The title is unchanged until a field is edited.
                    Assert.Equal("FrmBase", form.Text);
                    box.Text = "changed";
                    // Changing the text box appends "*" to the title.
                    Assert.Equal("FrmBase*", form.Text);
                }
                // picking a radio button is a change too
                using (var form = new FrmBase())
                {
                    var option = new RadioButton();
                    form.Controls.Add(option);
                    form.Show();
                    option.Checked = true;
                    Assert.Equal("FrmBase*", form.Text);
                }
            });
        }
    }
}
