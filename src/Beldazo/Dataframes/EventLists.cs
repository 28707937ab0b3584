/*
 * Event argument types for list change notifications, carrying the affected item or items, a count
 * and a position. HighLevelCommand and LowLevelCommand handle the single and bulk add events of
 * their EventList<byte> data to rebuild their frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Beldazo.Dataframes
{
    public class EventArgsItemAdded<T> : EventArgs
    {
        public T Item { get; private set; }
        public EventArgsItemAdded(T item)
        {
            Item = item;
        }
    }
    public class EventArgsItemsAdded<T> : EventArgs
    {
        public IEnumerable<T> Items { get; private set; }
        public int Count { get; private set; }
        /// <summary>
        /// Count is kept apart from Items so a handler can use it without enumerating the sequence;
        /// LowLevelCommand adds it to its length byte.
        /// </summary>
        public EventArgsItemsAdded(IEnumerable<T> spezItemList, int spezCount)
        {
            Count = spezCount;
            Items = spezItemList;
        }
    }

    public class EventArgsItemRemoved<T> : EventArgs
    {
        public T Item { get; private set; }
        public int Position { get; private set; }
        public EventArgsItemRemoved(int spezPosition, T item)
        {
            Item = item;
            Position = spezPosition;
        }
    }

    public class EventArgsItemInserted<T> : EventArgs
    {
        public T Item { get; private set; }
        public int Position { get; private set; }
        public EventArgsItemInserted(int spezPosition, T spezItem)
        {
            Item = spezItem;
            Position = spezPosition;
        }
    }
    /// <summary>
    /// T and U let the old and new item differ in type.
    /// </summary>
    public class EventArgsItemChanged<T, U> : EventArgs
    {
        public T OldItem { get; private set; }
        public U NewItem { get; private set; }
        public int Position { get; private set; }
        public EventArgsItemChanged(T spezOldItem, U spezNewItem, int spezPosition)
        {
            OldItem = spezOldItem;
            NewItem = spezNewItem;
            Position = spezPosition;
        }
    }
}
