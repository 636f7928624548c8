/*
 * Shows a large item list in a control one page of 50 at a time, through a shared BindingSource.
 * Search narrows Items word by word with caller-supplied predicates and then shows the first page
 * of the result. The scroll handler appends the next page of the full or searched list when the
 * view nears the end of what is loaded. A SemaphoreSlim keeps those appends one at a time, and
 * Dispose drops all list references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PacketParser;

namespace FormCustom.ExtendedControls
{
    public class LazySearchContorls<TItem, UContorl> : IDisposable where UContorl : Control
    {
        private int perPage = 50;

        private readonly BindingSource bindingSource;
        private readonly UContorl control;
        private readonly ScrollEventHandler scrollEventHandler;


        /// <summary>
        /// Allows one holder at a time, so overlapping scroll events cannot append the same page
        /// twice; a scroll that comes while a page is being added is skipped.
        /// </summary>
        SemaphoreSlim addDataTogridSemaphor = new SemaphoreSlim(1, 1);
        
        public IEnumerable<TItem> Items { get; set; }

        private bool isDisposed = false;
        public bool IsDisposed
        {
            // Also reports disposed when the target control is, so a running Search stops once its
            // control is gone.
            get => isDisposed || control.IsDisposed;
            private set => isDisposed = value;
        }
        public IEnumerable<TItem> SearchedItems { get; set; }
        public Func<TItem, bool> FirstExpresion { get; set; }
        public Func<TItem, bool> OtherExpresion { get; set; }
        public string SeachText { get; set; }
        public LazySearchContorls(List<TItem> items, UContorl control, BindingSource bindingSource, ScrollEventHandler scrollEventHandler)
        {
            this.bindingSource = bindingSource;
            Items = items;
            this.control = control;
            this.scrollEventHandler = scrollEventHandler;
            this.scrollEventHandler += new ScrollEventHandler(ScrollBar_Scroll);
            // The caller's handler and ScrollBar_Scroll join the control's Scroll, where it has one.
            control.GetType().GetEvent("Scroll")?.AddEventHandler(control, this.scrollEventHandler);
        }

        public virtual void SetExpersions(Func<TItem, bool> firstExpresion, Func<TItem, bool> otherExpresion)
        {
            
            FirstExpresion = firstExpresion;
            OtherExpresion = otherExpresion;

        }

        #region ScrollEvent
        /// <summary>
        /// Triggers when the new scroll value passes 70% of the rows already loaded. For example,
        /// with 50 rows loaded, a NewValue of 36 gives 3600/50 = 72, so the next page is fetched.
        /// </summary>
        private void ScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (Items == null || bindingSource == null || Items.Count() == 0 || bindingSource.Count == 0) return;

            var per = (((100 * e.NewValue) / bindingSource.Count));
            if (per > 70)
            {
                if (!addDataTogridSemaphor.Wait(0)) return;
                try
                {
                    var ItemsCount = (Items.Count() + perPage - 1) / perPage;
                    var bindindingCount = bindingSource.Count / perPage;

                    // Compares pages, the items' rounded up. With 120 items and 50 rows loaded, the
                    // counts are 3 against 1, so rows 50 to 99 are appended, then rows 100 to 119.
                    // Equal counts mean nothing is added.
                    if (ItemsCount == bindindingCount) return;
                    // Pages come from SearchedItems while a search text is set. The Skip offset is
                    // the number of rows already shown, so paging continues from the end.
                    if (string.IsNullOrEmpty(SeachText))
                        AddToBindigSource(Items.Skip(bindingSource.Count).Take(perPage).ToList());
                    else
                        AddToBindigSource(SearchedItems.Skip(bindingSource.Count).Take(perPage).ToList());
                }
                finally
                {
                    addDataTogridSemaphor.Release();

                }
            }
        }

        private void AddToBindigSource(IEnumerable<TItem> items)
        {
            if (items != null)
            {
                foreach (var item in items)
                    bindingSource.Add(item);
            }
        }
        #endregion
        #region search 
        public virtual Task Search(string seachText, CancellationToken token, Func<TItem, bool> firstExpersion)
            => Search(seachText, token, firstExpersion, OtherExpresion);

        public virtual Task Search(string seachText, CancellationToken token)
            => Search(seachText, token, FirstExpresion, OtherExpresion);

        public virtual async Task Search(string seachText, CancellationToken token, Func<TItem, bool> firstExpresion, Func<TItem, bool> otherExpresion)
        {
            // The text is normalised through FixString and RemoveCharactersForLinkSearch. A null
            // search becomes an empty string and shows the unfiltered first page.
            SeachText = seachText?.FixString()?.RemoveCharactersForLinkSearch("(1234567890abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ/-+()×@#_[].$&ابپتثجچحخدذرزژسشصضطظعغفقکگلمنوهئیءآاًهٔة )")??"";

            // Polls every 200 ms until the control has a window handle, because Invoke in
            // SetControlDataSource needs one. Cancellation or disposal ends the wait without
            // changing the list.
            while (!control.IsHandleCreated)
            {
                await Task.Delay(200);
                if (token.IsCancellationRequested || IsDisposed) return;
            }

            FirstExpresion = firstExpresion;
            OtherExpresion = otherExpresion;

            if (FirstExpresion == null || string.IsNullOrEmpty(SeachText))
                SetControlDataSource(Items.Take(perPage).ToList());
            else
            {
                SearchedItems = Items.ToList();
                bool isFirstWord = true;
                // Each word of the normalised text filters the list once more. The first word uses
                // FirstExpresion; later words use OtherExpresion, or FirstExpresion again when
                // OtherExpresion is null. SeachText holds the current word while its filter runs.
                foreach (var word in SeachText.SplitString(" /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،"))
                {
                    SeachText = word;
                    if (token.IsCancellationRequested || IsDisposed) return;

                    if (string.IsNullOrEmpty(word)) continue;

                    if (isFirstWord || OtherExpresion == null)
                    {
                        isFirstWord = false;

                        SearchedItems = SearchedItems?.Where(FirstExpresion).ToList();
                    }
                    else
                    {
                        SearchedItems = SearchedItems?.Where(OtherExpresion).ToList();
                    }
                }

                if (token.IsCancellationRequested || IsDisposed) return;

                // The filters ran above, on the calling thread, before the result is handed to the
                // UI thread.
                SetControlDataSource(SearchedItems.Take(perPage).ToList());
            }
        }

        void SetControlDataSource(IEnumerable<TItem> items)
        {
            // With no items at all, the binding source keeps its current data.
            if (Items == null || Items.Count() == 0) return;
            // Calls itself again on the control's thread when needed, because the BindingSource
            // feeds a UI control.
            if (control.InvokeRequired)
                control.Invoke(new MethodInvoker(() => SetControlDataSource(items)));
            else
            {
                // Mono keeps the old position across the swap, and one past the new page throws
                // in the control, so the position goes back to the first row.
                bindingSource.Position = 0;
                bindingSource.DataSource = items;
            }
        }
        #endregion

        public void Dispose() => Dispose(true);

        public void Dispose(bool disposing)
        {
            // A second call, or a call after the control is gone, does nothing.
            if (IsDisposed) return;
            IsDisposed = true;
            Items = null;
            SearchedItems = null;
            bindingSource.DataSource = null;
            FirstExpresion = null;
            OtherExpresion = null;
        }
    }
}
