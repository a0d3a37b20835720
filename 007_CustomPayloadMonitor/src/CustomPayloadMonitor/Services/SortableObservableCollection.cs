/*
 * Reorders the collection in place by sorting a copy and moving each item to its sorted index.
 * Bindings then receive move notifications, and the collection instance stays the same.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace CustomPayloadMonitor.Services
{
    public class SortableObservableCollection<T> : ObservableCollection<T>
    {
        public void Sort<TKey>(Func<T, TKey> keySelector, ListSortDirection direction)
        {
            // A direction other than the two handled values leaves the order unchanged.
            switch (direction)
            {
                case ListSortDirection.Ascending:
                    {
                        ApplySort(Items.OrderBy(keySelector));
                        break;
                    }
                case ListSortDirection.Descending:
                    {
                        ApplySort(Items.OrderByDescending(keySelector));
                        break;
                    }
            }
        }

        public void Sort<TKey>(Func<T, TKey> keySelector, IComparer<TKey> comparer)
        {
            ApplySort(Items.OrderBy(keySelector, comparer));
        }

        private void ApplySort(IEnumerable<T> sortedItems)
        {
            var sortedItemsList = sortedItems.ToList();

            foreach (var item in sortedItemsList)
            {
                // Example: [c, a, b] sorts to [a, b, c]; a moves 1→0, b moves 2→1, and c is
                // already at 2. IndexOf finds items by equality.
                Move(IndexOf(item), sortedItemsList.IndexOf(item));
            }
        }
    }
}
