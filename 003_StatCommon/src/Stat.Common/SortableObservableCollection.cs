using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Stat.Diagnostics;

namespace Stat.Common
{
    //https://stackoverflow.com/questions/2945424/sort-an-observablecollection
    public sealed class SortableObservableCollection<T> : ObservableCollection<T>
    {
        public SortableObservableCollection() : base()
        {
            
        }

        public SortableObservableCollection(IEnumerable<T> collection) : base(collection)
        {

        }

        /// <summary>
        /// Sorts the collection by a selected key and comparer
        /// </summary>
        /// <typeparam name="TKey">The key type</typeparam>
        /// <param name="keySelector">The key property selector</param>
        /// <param name="comparer">The key comparer</param>
        public void Sort<TKey>(Func<T, TKey> keySelector, IComparer<TKey> comparer = null)
        {
            comparer = comparer ?? Comparer<TKey>.Default;
                        
            // OrderBy is stable, so items with equal keys keep their current order.
            var sorted = this.OrderBy(keySelector, comparer).ToList();
            ApplySort(sorted.AsReadOnly());
        }

        /// <summary>
        /// Sorts the collection using the provided comparison function
        /// </summary>
        /// <param name="comparison">The comparison to sort by</param>
        public void Sort(Comparison<T> comparison)
        {
            var sorted = this.ToList();
            // List.Sort is not stable, so items that compare equal may change places.
            sorted.Sort(comparison);

            ApplySort(sorted.AsReadOnly());
        }

        /// <summary>
        /// Places item in collection using the provided comparison function
        /// </summary>
        /// <param name="comparison">The comparison to sort by</param>
        public void InsertInPlace(T item, Func<T, T, int> comparison)
        {
            // On an empty collection the comparison is never called or checked, so a null one
            // passes.
            if (this.Count == 0)
            {
                this.Add(item);
                return;
            }

            for (int i = 0; i < this.Count; i++)
            {
                int result = Check.NotNull(comparison).Invoke(item, this[i]);

                // The item goes before the first one greater than it and after any equal ones.
                // Inserting 2 into [1, 2, 3] puts it at index 2.
                if (result < 0)
                {
                    this.Insert(i, item);

                    return;
                }
            }
            
            //last element
            this.Add(item);
        }

        /// <summary>
        /// Moves the items that are out of order
        /// </summary>
        private void ApplySort(ReadOnlyCollection<T> sortedItems)
        {
            // Each step moves the wanted item into place with one Move, so bound views see moves,
            // not a reset. [c, a, b] takes two moves: a to 0, then b to 1.
            for (int i = 0; i < sortedItems.Count; i++)
            {
                if (!EqualityComparer<T>.Default.Equals(this[i], sortedItems[i]))
                {
                    int j = i + 1;
                    while (!EqualityComparer<T>.Default.Equals(this[j], sortedItems[i]))
                    {
                        j++;
                    }
                    Move(j, i);
                }
            }
        }
    }
}
