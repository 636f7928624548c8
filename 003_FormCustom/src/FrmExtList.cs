/*
 * Provides a base list window that derived screens complete with a grid and a search routine. The
 * constructor builds the search box, action buttons, right-click menu and status bar. On load, the
 * grid in objDGrid gets the menu and a double-click handler, and the virtual Search runs once.
 * Typing in the search box, clearing it, or typing a letter in the grid all route back to Search.
 * Add, edit, delete and other actions are only forwarded to the public events, while select has a
 * default that closes the window with an OK result.
 */
using System;
using System.Windows.Forms;
using PacketParser.Entities;
using System.Drawing;

namespace FormCustom
{
    /// <summary>
    /// The keyboard and double-click routing compares ActiveControl names with TxtSearch and DGrid,
    /// so a derived screen's grid control must be named DGrid for its shortcuts to work.
    /// </summary>
    public class FrmExtList : FrmBase
    {
        /// <summary>
        /// The list control supplied by a derived screen. OnLoad wires it only when it is not null,
        /// and the default select path casts it to DataGridView, so any other control type makes
        /// that path throw and be logged.
        /// </summary>
        protected Control objDGrid;

        public ContextMenuStrip contextMenuStrip1;

        private System.ComponentModel.IContainer components;

        public ToolStripMenuItem ToolItemSelect;

        public ToolStripMenuItem ToolItemModify;

        public ToolStripMenuItem ToolItemAdd;

        public ToolStripMenuItem ToolItemDelete;

        public ToolStripMenuItem ToolItemCancelSearch;

        protected StatusStrip statusStrip1;

        protected ToolStripStatusLabel StatusLabelIns;

        protected ToolStripStatusLabel StatusLabelModiFy;

        protected ToolStripStatusLabel StatusLabelDel;

        protected ToolStripStatusLabel StatusLabel2;

        protected ToolStripStatusLabel StatusLabel1;

        protected ToolStripStatusLabel StatusLabelMessage;

        protected DevComponents.DotNetBar.PanelEx PanelEx1;

        protected DevComponents.DotNetBar.Controls.GroupPanel GroupPanel1;

        protected DevComponents.DotNetBar.LabelX LabelX1;

        protected DevComponents.DotNetBar.Controls.TextBoxX TxtSearch;

        protected DevComponents.DotNetBar.ButtonX BtnDelete;

        protected DevComponents.DotNetBar.ButtonX BtnAdd;

        protected DevComponents.DotNetBar.ButtonX BtnEdit;

        protected DevComponents.DotNetBar.ButtonX BtnSelect;

        protected DevComponents.DotNetBar.ButtonX BtnOther;

        /// <summary>
        /// Buttons and their matching menu items raise these events. With no subscriber, add, edit,
        /// delete and other do nothing, while select falls back to its built-in behaviour.
        /// </summary>
        public delegate void CRMEventHandler(object sender, EventArgs e);

        public event CRMEventHandler Add_Click;

        public event CRMEventHandler Edit_Click;

        public event CRMEventHandler Delete_Click;

        public event CRMEventHandler Other_Click;

        public event CRMEventHandler Select_Click;

        /// <summary>
        /// Builds every control through BaseInitializeComponent. A failure is logged rather than
        /// thrown, which leaves the form partly built.
        /// </summary>
        public FrmExtList()
        {
            try
            {
                BaseInitializeComponent();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", ".ctor", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 25);
            }
        }

        /// <summary>
        /// Refreshes the list from TxtSearch.Text. The base version does nothing; it is called on
        /// load, on every text change and from the show-all menu item.
        /// </summary>
        protected virtual void Search()
        {
        }

        /// <summary>
        /// Wiring waits for load so that a grid assigned in a derived constructor is picked up.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                if (objDGrid != null)
                {
                    objDGrid.DoubleClick += new EventHandler(DoubleClickInGrid);
                    objDGrid.ContextMenuStrip = contextMenuStrip1;
                }
                // The menu's select item copies the button's visibility only once, so
                // BtnSelect.Visible must be set before load; later changes to the button are not
                // mirrored.
                ToolItemSelect.Visible = BtnSelect.Visible;
                Search();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "OnLoad", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 46);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "txtSearch_TextChanged", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 57);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                string name = ActiveControl.Name;
                // Escape works in two steps. With text in the box it only clears it, which raises
                // TextChanged and so runs Search; a second Escape on an empty box closes the form.
                if (e.KeyData == Keys.Escape)
                {
                    if (TxtSearch.Text != "")
                        TxtSearch.Text = "";
                    else
                        Close();
                }
                else if (name == "TxtSearch")
                {
                    // Up or Down in the search box moves focus to the grid so the user can browse
                    // the filtered rows.
                    if (e.KeyData == Keys.Down || e.KeyData == Keys.Up)
                        objDGrid.Select();
                }
                else if(name == "DGrid")
                {
                    // Grid shortcuts: Insert adds, Delete deletes and F7 edits. Each one marks the
                    // key handled and suppresses its key press before clicking the button.
                    switch(e.KeyCode)
                    {
                        case Keys.Insert:
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            BtnAdd.PerformClick();
                            break;

                        case Keys.Delete:
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            BtnDelete.PerformClick();
                            break;

                        case Keys.F7:
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            BtnEdit.PerformClick();
                            break;
                        // Enter picks the row when the form is in select mode, meaning BtnSelect
                        // is visible, and otherwise opens it for editing. DoubleClickInGrid
                        // applies the same rule.
                        case Keys.Return:
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            if (BtnSelect.Visible)
                                BtnSelect.PerformClick();
                            else
                                BtnEdit.PerformClick();

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "OnKeyDown", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 111);
            }
        }

        /// <summary>
        /// Turns typing in the grid into a new search. A character accepted by IsStringOrNumber
        /// replaces the whole search text, puts the caret after it and moves focus to the box so
        /// typing continues there. For example, pressing k while the box holds abc leaves just k.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                string name = ActiveControl.Name;
                if (name == "DGrid")
                {
                    if (CurrencyTextBox.Text.IsStringOrNumber(e.KeyChar))
                    {
                        // Assigning Text raises TextChanged, so Search runs with the single
                        // character.
                        TxtSearch.Text = e.KeyChar.ToString();
                        TxtSearch.SelectionStart = TxtSearch.Text.Length;
                        TxtSearch.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "OnKeyPress", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 131);
            }
        }

        private void ToolItemCancelSearch_Click(Object sender, EventArgs e)
        {
            try
            {
                TxtSearch.Text = "";
                // Search is also called directly, so the list is refreshed even when the box was
                // already empty and no text change occurred.
                Search();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "ToolItemCancelSearch_Click", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 143);
            }
        }

        /// <summary>
        /// Default select: with no Select_Click subscriber, a grid with rows closes the form with
        /// DialogResult.OK. An empty grid instead shows a right-aligned notice and keeps the form
        /// open. A subscriber replaces this behaviour entirely.
        /// </summary>
        protected void BtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (Select_Click == null)
                {
                    DataGridView dataGridView = (DataGridView)objDGrid;
                    if (dataGridView?.RowCount <= 0)
                    {
                        MessageBox.Show(this, "هیچ موردی برای انتخاب وجود ندارد.", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                    Select_Click(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "BtnSelect_Click", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 170);
            }
        }

        /// <summary>
        /// Acts only when the grid itself is the active control, so a double-click does nothing
        /// unless focus is on DGrid.
        /// </summary>
        protected void DoubleClickInGrid(object sender, EventArgs e)
        {
            try
            {
                string name = ActiveControl.Name;
                if (name == "DGrid")
                {
                    if (BtnSelect.Visible)
                        BtnSelect.PerformClick();
                    else
                        BtnEdit.PerformClick();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "DoubleClickInGrid", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 188);
            }
        }

		/// <summary>
		/// Add, edit and delete are shared by the buttons, the menu items and the keyboard
		/// shortcuts, which reach them through PerformClick.
		/// </summary>
		private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                Add_Click?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "BtnAdd_Click", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 202);
            }
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Edit_Click?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "BtnEdit_Click", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 213);
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Delete_Click?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "BtnDelete_Click", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 224);
            }
        }

        private void BtnOther_Click(object sender, EventArgs e)
        {
            try
            {
                if (Other_Click != null)
                    Other_Click(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "BtnOther_Click", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 236);
            }
        }

        private void InitializeComponent()
        {
            try
            {
                SuspendLayout();
                AutoScaleDimensions = new SizeF(7f, 13f);
                ClientSize = new Size(784, 561);
                this.Name = "FrmExtList";
                base.Load += new EventHandler(FrmExtList_Load);
                ResumeLayout(false);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "InitializeComponent", "D:\\Projects\\Accounting6\\FormCustom\\FrmExtList.cs", 258);
            }
        }

        private void FrmExtList_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The components container owns the context menu, so disposing it here releases the menu
        /// along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// BtnSelect and BtnOther start hidden, so the default form is an add, edit and delete
        /// list; a derived screen shows BtnSelect for pick-a-row mode. Each container's
        /// SuspendLayout is paired with a ResumeLayout at the end, so controls are laid out once
        /// after all properties are set.
        /// </summary>
        protected void BaseInitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmExtList));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolItemModify = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolItemCancelSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.BtnSelect = new DevComponents.DotNetBar.ButtonX();
            this.BtnOther = new DevComponents.DotNetBar.ButtonX();
            this.BtnDelete = new DevComponents.DotNetBar.ButtonX();
            this.BtnAdd = new DevComponents.DotNetBar.ButtonX();
            this.BtnEdit = new DevComponents.DotNetBar.ButtonX();
            this.GroupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.LabelX1 = new DevComponents.DotNetBar.LabelX();
            this.TxtSearch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabelIns = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelModiFy = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelDel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip1.SuspendLayout();
            this.PanelEx1.SuspendLayout();
            this.GroupPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();

            // contextMenuStrip1
            this.contextMenuStrip1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolItemSelect, this.ToolItemModify, this.ToolItemAdd, this.ToolItemDelete, this.ToolItemCancelSearch });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(243, 114);

            // ToolItemSelect
            this.ToolItemSelect.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ToolItemSelect.Name = "ToolItemSelect";
            this.ToolItemSelect.Size = new System.Drawing.Size(242, 22);
            this.ToolItemSelect.Text = "انتخاب";
            this.ToolItemSelect.Click += new System.EventHandler(this.BtnSelect_Click);

            // ToolItemModify
            this.ToolItemModify.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.ToolItemModify.Name = "ToolItemModify";
            this.ToolItemModify.Size = new System.Drawing.Size(242, 22);
            this.ToolItemModify.Text = "ویرایش";
            this.ToolItemModify.Click += new System.EventHandler(this.BtnEdit_Click);

            // ToolItemAdd
            this.ToolItemAdd.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.ToolItemAdd.Name = "ToolItemAdd";
            this.ToolItemAdd.Size = new System.Drawing.Size(242, 22);
            this.ToolItemAdd.Text = "اضافه";
            this.ToolItemAdd.Click += new System.EventHandler(this.BtnAdd_Click);

            // ToolItemDelete
            this.ToolItemDelete.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.ToolItemDelete.Name = "ToolItemDelete";
            this.ToolItemDelete.Size = new System.Drawing.Size(242, 22);
            this.ToolItemDelete.Text = "حذف";
            this.ToolItemDelete.Click += new System.EventHandler(this.BtnDelete_Click);

            // ToolItemCancelSearch
            this.ToolItemCancelSearch.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.ToolItemCancelSearch.Name = "ToolItemCancelSearch";
            this.ToolItemCancelSearch.Size = new System.Drawing.Size(242, 22);
            this.ToolItemCancelSearch.Text = "تمامی رکوردها نمایش داده شود";
            this.ToolItemCancelSearch.Click += new System.EventHandler(this.ToolItemCancelSearch_Click);

            // PanelEx1
            this.PanelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.PanelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PanelEx1.Controls.Add(this.BtnSelect);
            this.PanelEx1.Controls.Add(this.BtnOther);
            this.PanelEx1.Controls.Add(this.BtnDelete);
            this.PanelEx1.Controls.Add(this.BtnAdd);
            this.PanelEx1.Controls.Add(this.BtnEdit);
            this.PanelEx1.Controls.Add(this.GroupPanel1);
            this.PanelEx1.Controls.Add(this.statusStrip1);
            this.PanelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelEx1.Location = new System.Drawing.Point(0, 0);
            this.PanelEx1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PanelEx1.Name = "PanelEx1";
            this.PanelEx1.Size = new System.Drawing.Size(784, 362);
            this.PanelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PanelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.PanelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.PanelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.PanelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.PanelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.PanelEx1.Style.GradientAngle = 90;
            this.PanelEx1.TabIndex = 0;

            // BtnSelect
            this.BtnSelect.AccessibleRole = AccessibleRole.PushButton;
            this.BtnSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnSelect.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BtnSelect.Location = new System.Drawing.Point(13, 77);
            this.BtnSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BtnSelect.Name = "BtnSelect";
            this.BtnSelect.Size = new System.Drawing.Size(127, 150);
            this.BtnSelect.TabIndex = 18;
            this.BtnSelect.TabStop = false;
            this.BtnSelect.Text = "انتخاب \r\n    \r\n    (Enter)";
            this.BtnSelect.Visible = false;
            this.BtnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // BtnOther
            BtnOther.AccessibleRole = AccessibleRole.PushButton;
            BtnOther.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            BtnOther.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 178);
            BtnOther.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            BtnOther.Location = new System.Drawing.Point(14, 191);
            BtnOther.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            BtnOther.Name = "BtnOther";
            BtnOther.Size = new System.Drawing.Size(126, 32);
            BtnOther.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            BtnOther.TabIndex = 11;
            BtnOther.TabStop = false;
            BtnOther.Visible = false;
            BtnOther.Click += new System.EventHandler(BtnOther_Click);
            BtnDelete.AccessibleRole = AccessibleRole.PushButton;
            BtnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            BtnDelete.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 178);
            BtnDelete.Image = FormCustom.Properties.Resources.edit_delete;
            BtnDelete.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            BtnDelete.Location = new System.Drawing.Point(13, 153);
            BtnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            BtnDelete.Name = "BtnDelete";
            BtnDelete.Size = new System.Drawing.Size(126, 32);
            BtnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            BtnDelete.TabIndex = 11;
            BtnDelete.TabStop = false;
            BtnDelete.Text = "حـــذف (Delete)    ";
            BtnDelete.Click += new System.EventHandler(BtnDelete_Click);
            BtnAdd.AccessibleRole = AccessibleRole.PushButton;
            BtnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            BtnAdd.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 178);
            BtnAdd.Image = FormCustom.Properties.Resources.edit_add1;
            BtnAdd.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            BtnAdd.Location = new System.Drawing.Point(13, 77);
            BtnAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            BtnAdd.Name = "BtnAdd";
            BtnAdd.Size = new System.Drawing.Size(126, 32);
            BtnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            BtnAdd.TabIndex = 9;
            BtnAdd.TabStop = false;
            BtnAdd.Text = "اضــافه(Add)";
            BtnAdd.Click += new System.EventHandler(BtnAdd_Click);
            BtnEdit.AccessibleRole = AccessibleRole.PushButton;
            BtnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            BtnEdit.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 178);
            BtnEdit.Image = FormCustom.Properties.Resources.edit2;
            BtnEdit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            BtnEdit.Location = new System.Drawing.Point(14, 115);
            BtnEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            BtnEdit.Name = "BtnEdit";
            BtnEdit.RightToLeft = RightToLeft.Yes;
            BtnEdit.Size = new System.Drawing.Size(126, 32);
            BtnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            BtnEdit.TabIndex = 10;
            BtnEdit.TabStop = false;
            BtnEdit.Text = "    ويرايش(F7)";
            BtnEdit.Click += new System.EventHandler(BtnEdit_Click);
            // GroupPanel1
            GroupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            GroupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            GroupPanel1.Controls.Add(LabelX1);
            GroupPanel1.Controls.Add(TxtSearch);
            GroupPanel1.Location = new System.Drawing.Point(13, 11);
            GroupPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            GroupPanel1.Name = "GroupPanel1";
            GroupPanel1.Size = new System.Drawing.Size(758, 60);
            GroupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            GroupPanel1.Style.BackColorGradientAngle = 90;
            GroupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            GroupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            GroupPanel1.Style.BorderBottomWidth = 1;
            GroupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            GroupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            GroupPanel1.Style.BorderLeftWidth = 1;
            GroupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            GroupPanel1.Style.BorderRightWidth = 1;
            GroupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            GroupPanel1.Style.BorderTopWidth = 1;
            GroupPanel1.Style.Class = "";
            GroupPanel1.Style.CornerDiameter = 4;
            GroupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            GroupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            GroupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            GroupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            GroupPanel1.StyleMouseDown.Class = "";
            GroupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            GroupPanel1.StyleMouseOver.Class = "";
            GroupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            GroupPanel1.TabIndex = 8;
            GroupPanel1.Text = "جستجو";
            GroupPanel1.TitleImage = FormCustom.Properties.Resources.search2;
            // LabelX1
            LabelX1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LabelX1.BackgroundStyle.Class = "";
            LabelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            LabelX1.Location = new System.Drawing.Point(682, 3);
            LabelX1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            LabelX1.Name = "LabelX1";
            LabelX1.Size = new System.Drawing.Size(66, 23);
            LabelX1.TabIndex = 0;
            LabelX1.Text = "جستجو  :";
            LabelX1.TextAlignment = StringAlignment.Far;
            // TxtSearch
            TxtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TxtSearch.Border.Class = "TextBoxBorder";
            TxtSearch.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            TxtSearch.Location = new System.Drawing.Point(4, 3);
            TxtSearch.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TxtSearch.Name = "TxtSearch";
            TxtSearch.Size = new System.Drawing.Size(670, 21);
            TxtSearch.TabIndex = 1;
            TxtSearch.TextChanged += new System.EventHandler(txtSearch_TextChanged);
            // statusStrip1
            statusStrip1.BackColor = Color.FromArgb(227, 239, 255);
            statusStrip1.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { StatusLabelIns, StatusLabelModiFy, StatusLabelDel, StatusLabel2, StatusLabel1, StatusLabelMessage });
            statusStrip1.Location = new System.Drawing.Point(0, 340);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Padding = new Padding(10, 0, 1, 0);
            statusStrip1.Size = new System.Drawing.Size(784, 22);
            statusStrip1.TabIndex = 7;
            statusStrip1.Text = "statusStrip1";
            // StatusLabelIns
            StatusLabelIns.Name = "StatusLabelIns";
            StatusLabelIns.Size = new System.Drawing.Size(71, 17);
            StatusLabelIns.Text = "اضافه = Ins";
            // StatusLabelModiFy
            StatusLabelModiFy.Name = "StatusLabelModiFy";
            StatusLabelModiFy.Size = new System.Drawing.Size(81, 17);
            StatusLabelModiFy.Text = ", ویرایش = F7";
            // StatusLabelDel
            StatusLabelDel.Name = "StatusLabelDel";
            StatusLabelDel.Size = new System.Drawing.Size(71, 17);
            StatusLabelDel.Text = ", حذف = Del";
            // StatusLabel2
            StatusLabel2.Name = "StatusLabel2";
            StatusLabel2.Size = new System.Drawing.Size(10, 17);
            StatusLabel2.Text = " ";
            // StatusLabel1
            StatusLabel1.Name = "StatusLabel1";
            StatusLabel1.Size = new System.Drawing.Size(10, 17);
            StatusLabel1.Text = " ";
            // StatusLabelMessage
            StatusLabelMessage.ForeColor = Color.Red;
            StatusLabelMessage.Name = "StatusLabelMessage";
            StatusLabelMessage.Size = new System.Drawing.Size(82, 17);
            StatusLabelMessage.Text = "                         ";
            // FrmExtList
            AutoScaleDimensions = new SizeF(7f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 362);
            Controls.Add(PanelEx1);
            Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            Margin = new Padding(4, 3, 4, 3);
            Name = "FrmExtList";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "لیست عناوین";
            contextMenuStrip1.ResumeLayout(false);
            PanelEx1.ResumeLayout(false);
            PanelEx1.PerformLayout();
            GroupPanel1.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
