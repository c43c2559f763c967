/*
 * Typed list operations over a native cell array, each reaching NativeEngine with the native array
 * pointer. Add and the indexer setter are built from Insert and RemoveAt, and Remove from IndexOf.
 */
namespace Teigha.DatabaseServices
{
    using System;

    /// <summary>
    /// The list itself: the native array keeps its own copy of every cell put in, and each read
    /// gives a copy, so cells are compared by value.
    /// </summary>
    public sealed partial class DataCellCollection
    {
        public unsafe int Count
        {
            get { return NativeEngine.cellArrayCount(GetImpObj()); }
        }

        public unsafe DataCell this[int index]
        {
            get { return DataCell.CopyFromUnmanagedObject(new IntPtr(*NativeEngine.cellArrayAt(GetImpObj(), (uint)index))); }
            // Replacing is remove-then-insert at one index: with five cells, setting index 2
            // removes it, shifting 3 and 4 down, then inserts the new cell back at 2, leaving
            // five.
            set
            {
                RemoveAt(index);
                Insert(index, value);
            }
        }

        /// <summary>
        /// Appends at the current end and returns the new last index: with three cells it inserts
        /// at 3 and returns 3.
        /// </summary>
        public int Add(DataCell value)
        {
            Insert(Count, value);
            return Count - 1;
        }

        /// <summary>
        /// Linear scan comparing cells natively; returns the first match or -1.
        /// </summary>
        public unsafe int IndexOf(DataCell value)
        {
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                if (NativeEngine.cellEquals(*NativeEngine.cellArrayAt(GetImpObj(), (uint)i), value.GetImpObj()))
                    return i;
            }
            return -1;
        }

        public unsafe void Insert(int index, DataCell value)
        {
            NativeEngine.cellArrayInsert(GetImpObj(), index, value.GetImpObj());
        }

        /// <summary>
        /// Removes only the first equal cell, and does nothing if none matches.
        /// </summary>
        public void Remove(DataCell value)
        {
            int index = IndexOf(value);
            if (index != -1)
                RemoveAt(index);
        }

        public unsafe void RemoveAt(int index)
        {
            NativeEngine.cellArrayRemoveAt(GetImpObj(), index);
        }

        /// <summary>
        /// Removes from the last index down until Count reaches 0, so no remaining cell shifts.
        /// </summary>
        public void Clear()
        {
            while (Count > 0)
                RemoveAt(Count - 1);
        }

        internal void ICollectionCopyTo(DataCell[] arr, int index)
        {
            ((System.Collections.ICollection)this).CopyTo(arr, index);
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DataCellCollectionEnumerator(this);
        }
    }
}
