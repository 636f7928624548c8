// Opens one of FormCustom's dialogs or controls, chosen by the first argument:
//   mono FormCustomExample.exe <name>      (run without a name for the list)
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using FormCustom;
using FormCustom.Excel;
using FormCustom.ExtendedControls;
using FormCustom.ExtendedGridView;
using FormCustom.ManagementPassword;
using PacketParser.BusinessLayer;

namespace FormCustomExample
{
    /// <summary>
    /// Row type for the grid screens; Program.Products fills it and ProductList shows and edits it.
    /// </summary>
    public class Product
    {
        public string Name { get; set; }
        public string Group { get; set; }
        public double Price { get; set; }
    }

    internal static class Program
    {
        /// <summary>
        /// Maps a case-insensitive screen name to a factory, so a form is built only when its name
        /// is asked for; frmAddExcel and its footer share one PeopleImport, so the footer saves the
        /// very object the dialog was given.
        /// </summary>
        private static readonly Dictionary<string, Func<Form>> Screens = new Dictionary<string, Func<Form>>(StringComparer.OrdinalIgnoreCase)
        {
            ["FrmCalc"] = () => new FrmCalc(),
            ["FrmExtList"] = () => new ProductList(),
            ["frmAddExcel"] = () => { var master = new PeopleImport(); return new frmAddExcel(master, new ImportFooter(master)); },
            ["FRMGetPass"] = () => new FRMGetPass(),
            ["FRMSetPass"] = () => new FRMSetPass(),
            ["frmManagementPass"] = () => new frmManagementPass(),
            ["NpGridView"] = NpGridViewForm,
            ["NpExtendedGridView"] = NpExtendedGridViewForm,
            ["OvalPictureBox"] = OvalPictureBoxForm,
            ["ExtendedPanel"] = ExtendedPanelForm,
        };

        [STAThread]
        private static int Main(string[] args)
        {
            // No argument, or a name not in Screens, prints the names and exits with 1; "frmcalc"
            // matches FrmCalc, "Calc" does not.
            if (args.Length == 0 || !Screens.TryGetValue(args[0], out var make))
            {
                Console.WriteLine("usage: FormCustomExample.exe <name>, name one of: " + string.Join(", ", Screens.Keys));
                return 1;
            }
            // the file dialog of frmAddExcel starts here, beside people.xls
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Application.EnableVisualStyles();
            // The using block disposes the form after ShowDialog returns, because a form shown
            // modally is not disposed on close.
            using (var form = make())
            {
                var result = form.ShowDialog();
                Console.WriteLine($"{args[0]}: {result}");
                // Only a ProductList closed with OK reports its pick, and Selected can still be
                // null when no row is current.
                if (form is ProductList list && result == DialogResult.OK)
                    Console.WriteLine("selected: " + list.Selected?.Name);
            }
            return 0;
        }

        /// <summary>
        /// Numbers products from 1; the group cycles by i % 4 and the price rises 250.5 per step,
        /// e.g. i = 1 gives Bakery at 1250.5 and i = 4 gives Dairy at 2002.
        /// </summary>
        internal static List<Product> Products(int count)
        {
            string[] groups = { "Dairy", "Bakery", "Fruit", "Drinks" };
            return Enumerable.Range(1, count).Select(i => new Product
            {
                Name = $"Product {i}",
                Group = groups[i % groups.Length],
                Price = 1000 + i * 250.5
            }).ToList();
        }

        /// <summary>
        /// Wraps loose controls in a centred plain form of the given client size so they can be
        /// shown with ShowDialog like the library's forms.
        /// </summary>
        private static Form Host(string title, Size size, params Control[] controls)
        {
            var form = new Form { Text = title, ClientSize = size, StartPosition = FormStartPosition.CenterScreen };
            form.Controls.AddRange(controls);
            return form;
        }

        // A plain NpGridView: search box on top, row count and sum boxes in the footer.
        private static Form NpGridViewForm()
        {
            var items = Products(30);
            var grid = new NpGridView { Dock = DockStyle.Fill, DataSource = items, ColumnHeadersHeight = 44 };
            grid.RowsCountBox.Text = "تعداد سطر:" + items.Count;
            // For 30 products the sum is 30 × 1000 + 250.5 × 465 = 146482.5, shown as 146482.50;
            // both footer texts are set once and do not follow later changes.
            grid.ColumnSumBox.Text = "جمع:" + items.Sum(p => p.Price).ToString("0.00");
            return Host("NpGridView", new Size(520, 400), grid);
        }

        // NpExtendedNpGridView pages 500 products 50 at a time; the search box filters by name
        // and group, one word after the other, and the footer shows the count and the price sum.
        private static Form NpExtendedGridViewForm()
        {
            var grid = new NpGridView { Dock = DockStyle.Fill, ColumnHeadersHeight = 44 };
            var form = Host("NpExtendedGridView", new Size(520, 400), grid);
            var view = new NpExtendedNpGridView<Product>(grid, Products(500), new BindingSource(), p => p.Price);
            // Both lambdas read view.SeachText when they run, not when they are made, so they
            // follow whatever is typed later.
            view.SetExpersions(p => p.Name.Contains(view.SeachText) || p.Group.Contains(view.SeachText),
                               p => p.Name.Contains(view.SeachText) || p.Group.Contains(view.SeachText));
            // The view lives exactly as long as the dialog and is disposed when it closes.
            form.FormClosed += (s, e) => view.Dispose();
            return form;
        }

        private static Form OvalPictureBoxForm()
        {
            var names = new[] { "Ali Rezaei", "Sara Ahmadi", "Mina" };
            // Boxes are 96 wide and placed 112 apart, at x = 16, 128 and 240; the cast lets the
            // array go to Host's Control[] parameter.
            var boxes = names.Select((n, i) =>
            {
                var box = new OvalPictureBox { Size = new Size(96, 96), Location = new Point(16 + i * 112, 16) };
                box.ColorBaseText = n;
                return (Control)box;
            }).ToArray();
            return Host("OvalPictureBox", new Size(360, 128), boxes);
        }

        // A half-transparent ExtendedPanel over a striped background: its own BackColor is fully
        // transparent, and OnPaint lays the navy fill at Opacity percent over what is behind.
        private static Form ExtendedPanelForm()
        {
            var panel = new ExtendedPanel { Opacity = 50, BackColor = Color.FromArgb(0, Color.Navy), Location = new Point(60, 40), Size = new Size(280, 140) };
            panel.Controls.Add(new Label { Text = "ExtendedPanel, Opacity = 50", ForeColor = Color.White, BackColor = Color.Transparent, AutoSize = true, Location = new Point(12, 12) });
            var stripes = new Bitmap(400, 220);
            // Stripes 40 pixels wide alternate from orange at x = 0 to light green at x = 40, ten
            // across the 400-pixel bitmap, so the panel's transparency shows against them.
            using (var g = Graphics.FromImage(stripes))
                for (int x = 0; x < stripes.Width; x += 40)
                    g.FillRectangle(x / 40 % 2 == 0 ? Brushes.Orange : Brushes.LightGreen, x, 0, 40, stripes.Height);
            var form = Host("ExtendedPanel", new Size(400, 220), panel);
            form.BackgroundImage = stripes;
            return form;
        }
    }

    /// <summary>A list screen on FrmExtList: search, add, edit, delete and select products.</summary>
    public class ProductList : FrmExtList
    {
        /// <summary>
        /// Holds every product, including added and edited ones; the grid only shows a filtered
        /// copy built by Search.
        /// </summary>
        private readonly BindingList<Product> all = new BindingList<Product>(Program.Products(8));
        private readonly DataGridView DGrid = new DataGridView
        {
            Name = "DGrid", Location = new Point(150, 77), Size = new Size(620, 255), ReadOnly = true,
            AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
        };
        /// <summary>
        /// Counts additions so each new product gets a distinct name: New product 1, New product 2,
        /// and so on.
        /// </summary>
        private int added;

        /// <summary>
        /// The product behind the current grid row, or null when no row is current.
        /// </summary>
        public Product Selected => DGrid.CurrentRow?.DataBoundItem as Product;

        public ProductList()
        {
            Name = "ProductList";
            Text = "Products";
            PanelEx1.Controls.Add(DGrid);
            // The grid is handed to the base form through objDGrid as well as being placed on
            // PanelEx1.
            objDGrid = DGrid;
            BtnSelect.Visible = true;
            BtnSelect.Location = new Point(13, 205);
            BtnSelect.Size = new Size(127, 60);
            // Each handler changes the list and then calls Search, since the grid is bound to a
            // copy and would not show the change otherwise; Edit and Delete do nothing without a
            // current row.
            Add_Click += (s, e) => { all.Add(new Product { Name = $"New product {++added}", Group = "New", Price = 500 }); Search(); };
            Edit_Click += (s, e) => { if (Selected != null) { Selected.Price += 100; Search(); } };
            Delete_Click += (s, e) => { if (Selected != null) { all.Remove(Selected); Search(); } };
        }

        /// <summary>
        /// Rebinds the grid to products whose name or group contains the trimmed text, ignoring
        /// case, and shows all of them for an empty box; with the eight starting products, "bak"
        /// matches the Bakery group of products 1 and 5 and the status reads "2 of 8".
        /// </summary>
        protected override void Search()
        {
            var text = TxtSearch.Text.Trim();
            DGrid.DataSource = all.Where(p => text == "" || p.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                                                        || p.Group.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            // RowCount includes no extra new-row line because AllowUserToAddRows is off.
            StatusLabelMessage.Text = $"{DGrid.RowCount} of {all.Count}";
        }
    }

    /// <summary>The target of the Excel import: people with a name, a phone and a city.</summary>
    public class Person
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string City { get; set; }
    }

    /// <summary>One mappable field of Person; SetValueAsync fills it on the record's person.</summary>
    public class PersonField : IExcelProperty
    {
        /// <summary>
        /// Writes one column's text into the matching Person property.
        /// </summary>
        private readonly Action<Person, string> set;
        public PersonField(string enName, string name, Action<Person, string> set)
        {
            PropertyEnName = enName;
            PropertyName = name;
            this.set = set;
        }

        public string PropertyEnName { get; set; }
        public string PropertyName { get; set; }
        public int RowIndex { get; set; }

        /// <summary>
        /// item is the previous field's result for the same record, a Person, or null; the first
        /// two are unwrapped to their Person and null starts a new one, so all fields of one record
        /// land on a single Person.
        /// </summary>
        public Task<ReturnedSaveFuncInfoWithValue<object>> SetValueAsync(object item, string value)
        {
            var person = (item as ReturnedSaveFuncInfoWithValue<object>)?.value as Person ?? item as Person ?? new Person();
            set(person, value);
            return Task.FromResult(new ReturnedSaveFuncInfoWithValue<object> { value = person });
        }

        public Task<ReturnedSaveFuncInfo> CheckValidationAsync(string value)
        {
            var ret = new ReturnedSaveFuncInfo();
            // Empty or whitespace text adds an error naming the field by its PropertyName.
            if (string.IsNullOrWhiteSpace(value)) ret.AddError($"{PropertyName} is empty");
            return Task.FromResult(ret);
        }
    }

    public class PeopleImport : IExcellMaster
    {
        public List<ExcellRecord> Records { get; set; } = new List<ExcellRecord>();
        /// <summary>
        /// Three mappable fields, each with an English name, a Persian label and the setter for its
        /// Person property.
        /// </summary>
        public List<IExcelProperty> Filds { get; set; } = new List<IExcelProperty>
        {
            new PersonField("Name", "نام", (p, v) => p.Name = v),
            new PersonField("Phone", "تلفن", (p, v) => p.Phone = v),
            new PersonField("City", "شهر", (p, v) => p.City = v),
        };
        public List<Person> People { get; } = new List<Person>();

        /// <summary>Builds one person per record from the mapped fields.</summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync()
        {
            var ret = new ReturnedSaveFuncInfo();
            // Clearing first keeps a second Save from adding the same people twice.
            People.Clear();
            foreach (var record in Records)
            {
                object item = null;
                // Columns without a Property are skipped; validation errors are gathered into ret
                // but do not stop the value from being set, so a person with an empty field is
                // still added.
                foreach (var field in record.Fields.Where(f => f.Property != null))
                {
                    ret.AddReturnedValue(await field.Property.CheckValidationAsync(field.value));
                    item = await field.Property.SetValueAsync(item, field.value);
                }
                // A record with no mapped fields leaves item null and adds nobody.
                if ((item as ReturnedSaveFuncInfoWithValue<object>)?.value is Person person) People.Add(person);
            }
            return ret;
        }
    }

    /// <summary>The footer of frmAddExcel: saves the mapped records and lists the people made.</summary>
    public class ImportFooter : UserControl
    {
        public ImportFooter(PeopleImport master)
        {
            Dock = DockStyle.Fill;
            var result = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, RightToLeft = RightToLeft.No };
            var save = new Button { Text = "Save", Dock = DockStyle.Right, Width = 90 };
            save.Click += async (s, e) =>
            {
                var ret = await master.SaveAsync();
                // Shows the error text, if any, above one line per person in Name | Phone | City
                // form.
                result.Text = (ret.HasError ? ret.ErrorMessage + "\r\n" : "") +
                              string.Join("\r\n", master.People.Select(p => $"{p.Name} | {p.Phone} | {p.City}"));
            };
            Controls.Add(result);
            Controls.Add(save);
        }
    }
}
