/*
 * Progress report holding item counts, the current item's name and a CancellationToken; Percentage
 * is recomputed from the two counts on every read.
 */
using System;
using System.Threading;

namespace PacketParser.EventArgs
{
    public class PercenteCompletedEventArgs
    {
        public int TotalItems { get; private set; }

        public int CurrentItem { get; private set; }

        public string CurrentItemName { get; private set; }

        public decimal Percentage
        {
            get
            {
                // When TotalItems is 0, or CurrentItem is at or past TotalItems, this returns 100;
                // for item 1 of 3 it gives 100*1/3, rounded to 33.33.
                if (TotalItems > 0 && CurrentItem < TotalItems)
                {
                    return Math.Round((100m * CurrentItem) / TotalItems, 2);
                }
                else
                {
                    return 100m;
                }
            }
        }

        public CancellationToken Token { get; private set; }

        public PercenteCompletedEventArgs(int totalItems, int currentItem, string currentItemName, CancellationToken token)
        {
            TotalItems = totalItems;
            CurrentItem = currentItem;
            CurrentItemName = currentItemName;
            Token = token;
        }
    }
}
