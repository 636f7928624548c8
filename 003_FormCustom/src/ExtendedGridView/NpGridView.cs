/*
 * Extends DataGridView with a header panel holding a search label and text box. It also adds a
 * footer panel with a row-count label on the right and a column-sum label on the left, both placed
 * inside the grid. The column headers are padded down by the header panel's height so their text
 * sits below it. Resize, row, data source and scroll bar changes update widths, narrowing both
 * panels by the scroll bar's width while the rows overflow. All changes except resize are
 * debounced: each request cancels the pending one, and only the last within 50 ms is applied.
 */
using FormCustom.Properties;
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FormCustom.ExtendedGridView
{
    public class NpGridView : DataGridView
    {
        /// <summary>
        /// Hides the base RowCount, so setting it through this type also queues a width update.
        /// </summary>
        public int RowCount { get => base.RowCount; set { base.RowCount = value; SetSearchBoxWidth(); } }
        public TextBox SearchBox { get; set; } = new TextBox();
        public Panel FooterPanel { get; set; } = new Panel();
        public Panel HeaderPanel { get; set; } = new Panel();
        public Label RowsCountBox { get; set; } = new Label();
        public Label ColumnSumBox { get; set; } = new Label();
        public bool ShowSearchBox { get => showSearchBox; set => HeaderPanel.Visible = showSearchBox = value; }
        public bool ShowRowsCountBox { get => showRowsCountBox; set => RowsCountBox.Visible = showRowsCountBox = value; }
        public bool ShowColumnSumBox { get => showColumnSumBox; set => ColumnSumBox.Visible = showColumnSumBox = value; }
        public bool RowsCountBoxInheritFont { get; set; } = true;
        public bool ColumnSumBoxInheritFont { get; set; } = true;
        public bool SearchBoxInheritFont { get; set; } = true;
        public Bitmap SearchBoxIcon { get; set; } = Resources.search2;
        public HorizontalAlignment SeachBoxTextAligmnet { get; set; } = HorizontalAlignment.Right;

        private bool showSearchBox = true, showRowsCountBox = true, showColumnSumBox = true;
        private PictureBox searchIcon = new PictureBox();
        private Label seachText = new Label();
        /// <summary>
        /// Token for the pending debounced width update; each new request replaces it.
        /// </summary>
        private CancellationTokenSource cancellation = new CancellationTokenSource();

        public NpGridView()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            // Starts the panels narrower by the scroll bar's width; later width updates resize
            // them against the grid's width.
            FooterPanel.Width = HeaderPanel.Width = this.Width - VerticalScrollBar.Width;
            VerticalScrollBar.Height = 80;
            // The header and footer labels take their visibility from the Show flags, here and
            // whenever a flag is set.
            HeaderPanel.Visible = ShowSearchBox;
            VerticalScrollBar.Dock = DockStyle.None;
            // The scroll bar is undocked; its top padding is set below, once the header has its height.
            seachText.Text = "جستجو:";
            seachText.Dock = DockStyle.Right;
            seachText.BorderStyle = BorderStyle.None;
            seachText.RightToLeft = RightToLeft.Yes;
            seachText.AutoSize = false;
            seachText.Height = HeaderPanel.Height;
            // The label width is measured from its text in the grid's font, and the search box
            // takes the rest of the header. For example, a 383-pixel header with a 50-pixel label
            // leaves 333.
            seachText.Width = TextRenderer.MeasureText(seachText.Text, this.Font).Width;
            // The icon is as wide as the text box is tall and one pixel shorter, and it sits
            // inside the text box at its left edge.
            searchIcon.Size = new Size(SearchBox.Height, SearchBox.Height - 1);
            searchIcon.Image = SearchBoxIcon;
            searchIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            searchIcon.Dock = DockStyle.Left;
            SearchBox.Font = this.Font;
            SearchBox.TextAlign = this.SeachBoxTextAligmnet;
            SearchBox.Dock = DockStyle.Left;
            SearchBox.MaxLength = 100;
            SearchBox.Width = HeaderPanel.Width - seachText.Width;
            SearchBox.BorderStyle = BorderStyle.Fixed3D;
            SearchBox.BackColor = Color.White;
            SearchBox.RightToLeft = this.RightToLeft;
            SearchBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            SearchBox.Controls.Add(searchIcon);
            HeaderPanel.Controls.Add(seachText);
            HeaderPanel.Controls.Add(SearchBox);
            FooterPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            FooterPanel.BorderStyle = BorderStyle.FixedSingle;
            FooterPanel.BackColor = Color.White;
            FooterPanel.Height = RowsCountBox.Height;
            FooterPanel.Top = this.ClientSize.Height - FooterPanel.Height;
            ColumnSumBox.Dock = DockStyle.Left;
            ColumnSumBox.AutoSize = true;
            RowsCountBox.Dock = DockStyle.Right;
            RowsCountBox.Visible = ShowRowsCountBox;
            ColumnSumBox.Visible = ShowColumnSumBox;
            RowsCountBox.TabStop = ColumnSumBox.TabStop = false;
            FooterPanel.Controls.Add(RowsCountBox);
            FooterPanel.Controls.Add(ColumnSumBox);
            HeaderPanel.BorderStyle = BorderStyle;
            HeaderPanel.Visible = ShowSearchBox;
            HeaderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            HeaderPanel.Height = SearchBox.Height;
            VerticalScrollBar.Padding = new Padding(0, HeaderPanel.Height, 0, 0);
            this.Controls.Add(HeaderPanel);
            this.Controls.Add(FooterPanel);
            // Header cells are bottom-aligned and padded at the top by the header panel's height,
            // so column titles stay visible under the overlaid search panel.
            var style = ColumnHeadersDefaultCellStyle.Clone();
            style.Alignment = DataGridViewContentAlignment.BottomCenter;
            style.Padding = new Padding(0, HeaderPanel.Height, 0, 0);
            RowHeadersVisible = false;
            ColumnHeadersDefaultCellStyle = style;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowDrop = false;
            AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle() { BackColor = Color.White };

            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            FontChanged += NpGridView_FontChanged;
            // Resize applies at once, while row, data source and scroll bar changes go through the
            // debounce.
            Resize += (sender, e) => SetSeatchBoxWidthResize();
            RowsAdded += (sender, e) => SetSearchBoxWidth();
            RowsRemoved += (sender, e) => SetSearchBoxWidth();
            DataSourceChanged += (sender, e) => SetSearchBoxWidth();
            VerticalScrollBar.VisibleChanged += (sender, e) => SetSearchBoxWidth();
        }



        private void NpGridView_FontChanged(object sender, EventArgs e)
        {
            if (SearchBoxInheritFont) SearchBox.Font = this.Font;
            if (RowsCountBoxInheritFont) RowsCountBox.Font = this.Font;
            if (ColumnSumBoxInheritFont) ColumnSumBox.Font = this.Font;
            // The search label is re-measured and the header takes the box's height; the box then
            // takes the header width minus the label.
            if (ShowSearchBox)
            {
                seachText.Width = TextRenderer.MeasureText(seachText.Text, this.Font).Width;
                HeaderPanel.Height = SearchBox.Height;
                SearchBox.Width = HeaderPanel.Width - seachText.Width;
            }
        }

        private void SetSearchBoxWidth()
        {
            // Cancels the pending update, so a burst of row events, such as adding many rows, ends
            // in one width change.
            cancellation.Cancel();
            cancellation = new CancellationTokenSource();
            SetSeatchBoxWidth(cancellation.Token);
        }

        private async void SetSeatchBoxWidth(CancellationToken token)
        {
            // Only a request not superseded within these 50 ms goes on to change the layout.
            await Task.Delay(50);
            if (token.IsCancellationRequested) return;
            // A Maximum above 1 is taken as the rows overflowing. While the header still spans the
            // full grid width, both panels shrink by the scroll bar's width, for example 400 − 17
            // = 383.
            if (VerticalScrollBar.Maximum > 1 && HeaderPanel.Width == this.Width)
            {
                HeaderPanel.Width = FooterPanel.Width = this.Width - VerticalScrollBar.Width;
                SearchBox.Width = HeaderPanel.Width - seachText.Width;
            }
            else if (VerticalScrollBar.Maximum <= 1 && SearchBox.Width == HeaderPanel.Width - seachText.Width)
            {
                // Reached when the rows do not overflow and the search box still fills the
                // header beside its label; both panels then return to the full grid width.
                HeaderPanel.Width = FooterPanel.Width = this.Width;
                SearchBox.Width = HeaderPanel.Width - seachText.Width;
            }
        }

        private void SetSeatchBoxWidthResize()
        {
            // Same rule as the debounced update, but applied at once and without checking the
            // current widths.
            if (VerticalScrollBar.Maximum > 1)
            {
                HeaderPanel.Width = FooterPanel.Width = this.Width - VerticalScrollBar.Width;
                SearchBox.Width = HeaderPanel.Width - seachText.Width;
            }
            else
            {
                HeaderPanel.Width = FooterPanel.Width = this.Width;
                SearchBox.Width = HeaderPanel.Width - seachText.Width;
            }
            // Mono's DataGridView does not dock its child controls, so the footer is also placed
            // at the bottom by hand.
            FooterPanel.Top = ClientSize.Height - FooterPanel.Height;
        }
    }
}
