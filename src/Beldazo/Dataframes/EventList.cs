using System;
using System.Collections.Generic;

namespace Beldazo.Dataframes
{
    /// <summary>
    /// A list that tells its listeners when items are appended, so a frame can follow its data.
    /// </summary>
    public class EventList<T>
    {
        private readonly List<T> items = new List<T>();

        /// <summary>
        /// Raised after Add.
        /// </summary>
        public event EventHandler<EventArgsItemAdded<T>> ItemAdded;

        /// <summary>
        /// Raised once after AddRange.
        /// </summary>
        public event EventHandler<EventArgsItemsAdded<T>> ItemsAdded;

        public T this[int spezIndex]
        {
            get { return items[spezIndex]; }
            set { items[spezIndex] = value; }
        }

        public int Count => items.Count;

        public void Add(T spezItem)
        {
            items.Add(spezItem);
            ItemAdded?.Invoke(this, new EventArgsItemAdded<T>(spezItem));
        }

        public void AddRange(IEnumerable<T> spezItems)
        {
            var tmpItems = new List<T>(spezItems);
            items.AddRange(tmpItems);
            ItemsAdded?.Invoke(this, new EventArgsItemsAdded<T>(tmpItems, tmpItems.Count));
        }

        public void Insert(int spezIndex, T spezItem)
        {
            items.Insert(spezIndex, spezItem);
        }

        public void InsertRange(int spezIndex, IEnumerable<T> spezItems)
        {
            items.InsertRange(spezIndex, spezItems);
        }

        public void RemoveRange(int spezIndex, int spezCount)
        {
            items.RemoveRange(spezIndex, spezCount);
        }

        public void Clear()
        {
            items.Clear();
        }

        public T[] ToArray()
        {
            return items.ToArray();
        }

        public void CopyTo(int spezIndex, T[] spezArray, int spezArrayIndex, int spezCount)
        {
            items.CopyTo(spezIndex, spezArray, spezArrayIndex, spezCount);
        }

        /// <summary>
        /// Replaces the content of spezDestination from spezDestinationIndex on with spezCount items
        /// of this list from spezSourceIndex on; no event is raised.
        /// </summary>
        public void CopyTo(int spezSourceIndex, int spezDestinationIndex, int spezCount, EventList<T> spezDestination)
        {
            spezDestination.items.RemoveRange(spezDestinationIndex, spezDestination.items.Count - spezDestinationIndex);
            spezDestination.items.AddRange(items.GetRange(spezSourceIndex, spezCount));
        }
    }
}
