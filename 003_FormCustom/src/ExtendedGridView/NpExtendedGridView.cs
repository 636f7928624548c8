/*
 * Wraps a DataGridView so a large item list is shown through a BindingSource fifty rows at a time.
 * The next page loads when a scroll passes 70 percent of the rows loaded so far. A search splits
 * the text into words and chains one filter per word over the original items, then shows the first
 * page of the result. While SeachText is non-empty, later scroll pages come from that filtered
 * sequence. The derived class listens to the NpGridView search box, cancels any search still
 * running when the text changes, and keeps the footer row count and column sum in step with the
 * filtered items.
 */
using PacketParser;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FormCustom.ExtendedGridView
{
    public class NpExtendedGridView<T> : System.IDisposable
    {
        private DataGridView gridView;
        public IEnumerable<T> OrginItems { get; set; }
        /// <summary>
        /// True once Dispose has run, and also when the grid has been disposed elsewhere or is
        /// missing, so running searches stop in either case.
        /// </summary>
        public bool IsDisposed { get => isDisposed ? true : gridView?.IsDisposed ?? true; }
        public IEnumerable<T> SearchedItems { get; set; }
        public Func<T, bool> FirstExpresion { get; set; }
        public Func<T, bool> OtherExpresion { get; set; }
        public string SeachText { get; set; }
        /// <summary>
        /// Page size for both the first fill and each scroll load.
        /// </summary>
        private int perPage = 50;
        /// <summary>
        /// Single-slot gate so two scroll events cannot append the same page twice; a scroll that
        /// comes while a page is being added, such as one the add itself raises, is skipped.
        /// </summary>
        private SemaphoreSlim addDataTogridSemaphor = new SemaphoreSlim(1, 1);

        private BindingSource bindingSource;
        private bool isDisposed;

        public NpExtendedGridView(DataGridView gridView,
                                  IEnumerable<T> items,
                                  BindingSource bindingSource)
        {
            this.OrginItems = items;
            this.gridView = gridView;
            this.gridView.Scroll += NpGridView_Scroll;
            this.bindingSource = bindingSource;
            // Shows only the first page; the rest is appended by NpGridView_Scroll. The page is in
            // the binding source before the grid is bound to it: Mono's DataGridView makes no
            // columns when a bound source that was empty gets its list.
            SetGridDataSource(OrginItems.Take(perPage).ToList());
            this.gridView.DataSource = bindingSource;
        }

        public virtual void SetExpersions(Func<T, bool> firstExpresion, Func<T, bool> otherExpresion)
        {
            this.FirstExpresion = firstExpresion;
            this.OtherExpresion = otherExpresion;
        }

        private void NpGridView_Scroll(object sender, ScrollEventArgs e)
        {
            if (OrginItems == null || bindingSource == null || OrginItems.Count() == 0 || bindingSource.Count == 0) return;
            // Position as a percentage of the rows loaded so far, using integer division: scroll
            // value 40 with 50 rows loaded gives 80, so the next page is fetched.
            var percentage = (100 * e.NewValue) / bindingSource.Count;
            if (percentage > 70)
            {
                if (!addDataTogridSemaphor.Wait(0)) return;
                try
                {
                    // totalPage rounds up, so a last part page loads too: with 120 items it is 3,
                    // and 100 loaded rows (currentPage 2) are followed by the last 20.
                    var totalPage = (OrginItems.Count() + perPage - 1) / perPage;
                    var currentPage = bindingSource.Count / perPage;
                    // Returning inside the try still reaches the finally, so the semaphore is
                    // always released.
                    if (totalPage == currentPage) return;
                    // Skips by the loaded row count so each load continues where the grid ends,
                    // reading from the filtered sequence whenever a search text is set.
                    if (string.IsNullOrEmpty(SeachText))
                        AddToBindigSource(OrginItems.Skip(bindingSource.Count).Take(perPage).ToList());
                    else
                        AddToBindigSource(SearchedItems.Skip(bindingSource.Count).Take(perPage).ToList());
                }
                finally
                {
                    addDataTogridSemaphor.Release();
                }
            }
        }

        private void AddToBindigSource(IEnumerable<T> items)
        {
            if (items != null)
            {
                foreach (var item in items)
                    bindingSource.Add(item);
            }
        }

        public virtual Task Search(string seachText, CancellationToken token, Func<T, bool> firstExpersion)
        {
            return Search(seachText, token, firstExpersion, OtherExpresion);
        }

        public virtual Task Search(string seachText, CancellationToken token)
        {
            return Search(seachText, token, FirstExpresion, OtherExpresion);
        }

        public virtual async Task Search(string seachText, CancellationToken token, Func<T, bool> firstExpresion, Func<T, bool> otherExpresion)
        {
            // The normalized text is kept in SeachText using the extension methods with the listed
            // characters; null input becomes an empty string, which resets the grid below.
            SeachText = seachText?
                            .FixString()?
                            .RemoveCharactersForLinkSearch("(1234567890abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ/-+()×@#_[].$&ابپتثجچحخدذرزژسشصضطظعغفقکگلمنوهئیءآاًهٔة )")
                         ?? string.Empty;
            // The binding source is only updated once the grid has a window handle, so this polls
            // every 200 ms and gives up if the search is cancelled or the view is disposed
            // meanwhile.
            while (!gridView.IsHandleCreated)
            {
                await Task.Delay(TimeSpan.FromMilliseconds(200));
                if (token.IsCancellationRequested || IsDisposed) return;
            }
            FirstExpresion = firstExpresion;
            OtherExpresion = otherExpresion;
            // Without a first filter, or with empty text, the grid goes back to the first page of
            // all items, and the footer counts and sums all of them.
            if (FirstExpresion == null || string.IsNullOrEmpty(SeachText))
            {
                SearchedItems = OrginItems;
                SetGridDataSource(OrginItems.Take(perPage).ToList());
            }
            else
            {
                // Copied to a list so the chain starts from a fixed snapshot of the original
                // items.
                SearchedItems = OrginItems.ToList();
                var isFirstWord = true;
                // The normalized text is split into words. Each non-empty word
                // adds one Where: the first word uses FirstExpresion and every later word uses
                // OtherExpresion, or FirstExpresion again if none is set. For "red car" that is
                // Where(first) followed by Where(other).
                var expresions = SeachText.SplitString(" /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                foreach (var item in expresions)
                {
                    // After the loop SeachText holds the last word, which keeps it non-empty so
                    // scrolling pages through SearchedItems.
                    SeachText = item;
                    if (token.IsCancellationRequested || IsDisposed) break;
                    if (!string.IsNullOrEmpty(item))
                        if (isFirstWord || OtherExpresion == null)
                        {
                            isFirstWord = false;
                            // Each filter runs at once, while SeachText holds its own word; scroll
                            // loads, Count and Sum then read the resulting list.
                            SearchedItems = SearchedItems?.Where(FirstExpresion).ToList();
                        }
                        else
                            SearchedItems = SearchedItems?.Where(OtherExpresion).ToList();
                }
                if (token.IsCancellationRequested || IsDisposed) return;
                SetGridDataSource(SearchedItems.Take(perPage).ToList());
            }
        }

        private void SetGridDataSource(IEnumerable<T> items)
        {
            // Nothing is shown while the original list is empty, which also leaves any earlier
            // page in place.
            if (OrginItems == null || OrginItems.Count() == 0) return;
            // Scroll and search can run off the UI thread, so this repeats itself on the grid's
            // thread through Invoke.
            if (gridView.InvokeRequired) gridView.Invoke(new MethodInvoker(() => SetGridDataSource(items)));
            else
            {
                // Replacing DataSource drops the rows added by scrolling, so the grid restarts
                // from this page. Mono keeps the old position across the swap, and one past the
                // new page throws in the grid, so the position goes back to the first row.
                bindingSource.Position = 0;
                bindingSource.DataSource = items;
            }
        }

        public virtual void Dispose()
        {
            if (isDisposed) return;
            isDisposed = true;
            // Disposing the wrapper disposes the grid control itself.
            gridView.Dispose();
        }
    }

    public class NpExtendedNpGridView<T> : NpExtendedGridView<T>
    {
        /// <summary>
        /// Selects the value summed into the footer; with none set, the sum shows zero.
        /// </summary>
        public Func<T, double> ColumnSumExpertion { get; set; }
        public string PreColumnSumText { get; set; } = "جمع:";
        public string PreRowsCountText { get; set; } = "تعداد سطر:";

        private NpGridView gridView;
        /// <summary>
        /// Replaced on every keystroke so only the latest search holds a live token.
        /// </summary>
        private CancellationTokenSource seachCancel = new CancellationTokenSource();

        public NpExtendedNpGridView(NpGridView gridView, IEnumerable<T> items, BindingSource bindingSource) : base(gridView, items, bindingSource)
        {
            this.gridView = gridView;
            this.gridView.SearchBox.TextChanged += SearchBox_TextChanged;
            // Seeded so the row count and sum cover all items before any search. The other
            // constructor leaves it unset, and the sum then falls back to OrginItems.
            SearchedItems = items;
            SetRowCountBoxText(items.Count());
        }

        public NpExtendedNpGridView(NpGridView gridView, IEnumerable<T> items, BindingSource bindingSource, Func<T, double> sumExpertion) 
            : base(gridView, items, bindingSource)
        {
            this.gridView = gridView;
            this.gridView.SearchBox.TextChanged += SearchBox_TextChanged;
            this.ColumnSumExpertion = sumExpertion;
            SetRowCountBoxText(items.Count());
            // The first sum is computed on a thread-pool thread, so construction does not wait for
            // it.
            Task.Run(CalcSumBoxText);
        }

        private void SetRowCountBoxText(int count)
        {
            // Callers include the search continuation, which runs off the UI thread, so the label
            // update is marshalled through Invoke.
            if (gridView.RowsCountBox.InvokeRequired) gridView.Invoke(new MethodInvoker(() => SetRowCountBoxText(count)));
            else gridView.RowsCountBox.Text = $"{PreRowsCountText}{count}";
        }

        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            // Cancels the previous search so it stops at its next check and cannot overwrite the
            // newer result.
            seachCancel.Cancel();
            seachCancel = new CancellationTokenSource();
            // The continuation runs whether the search finished, was cancelled or failed. It
            // counts SearchedItems.
            Search(gridView.SearchBox.Text, seachCancel.Token).ContinueWith(result =>
            {
                SetRowCountBoxText(SearchedItems?.Count() ?? 0);
            });
        }

        public void SetSumExpertion(Func<T, double> sumExpertion)
        {
            this.ColumnSumExpertion = sumExpertion;
        }

        public override async Task Search(string seachText,
                                          CancellationToken token,
                                          Func<T, bool> firstExpresion,
                                          Func<T, bool> otherExpresion)
        {
            await base.Search(seachText, token, firstExpresion, otherExpresion);
            // Recomputed after every search but not awaited, so Search completes before the sum is
            // shown.
            Task.Run(CalcSumBoxText);
        }

        private Task CalcSumBoxText()
        {
            var sum = 0.0;
            // Prefers the filtered items and falls back to the originals only when no search
            // sequence exists.
            if (ColumnSumExpertion != null)
                if (SearchedItems != null)
                    sum = SearchedItems?.Sum(ColumnSumExpertion) ?? 0;
                else
                    sum = OrginItems?.Sum(ColumnSumExpertion) ?? 0;
            SetSumBoxText(sum);
            return Task.CompletedTask;
        }

        private void SetSumBoxText(double sum)
        {
            // Shows two decimals: a sum of 1234.5 is shown as the prefix followed by 1234.50.
            if (gridView.ColumnSumBox.InvokeRequired) gridView.ColumnSumBox.Invoke(new MethodInvoker(() => SetSumBoxText(sum)));
            else gridView.ColumnSumBox.Text = PreColumnSumText + sum.ToString("0.00");
        }
    }
}
