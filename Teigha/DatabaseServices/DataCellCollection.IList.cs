/*
 * Adapts the cell list to the non-generic IList and ICollection interfaces. Each explicit member
 * casts its object argument to DataCell and forwards to the typed members, so a value of another
 * type throws InvalidCastException; copying goes through the indexer element by element.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("OdDbDataCellArray")]
    public sealed partial class DataCellCollection : Teigha.Runtime.DisposableWrapper, System.Collections.IList
    {
        #region IList

        #region Private Members

        /// <summary>
        /// Casts the stored pointer to the native cell array type; the native calls in the typed
        /// members all pass this pointer.
        /// </summary>
        internal unsafe DataCellArrayImpl* GetImpObj()
        {
            return (DataCellArrayImpl*)this.UnmanagedObject.ToPointer();
        }

        #endregion

        #region Constructors

        protected DataCellCollection(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion

        #endregion IList

        #region ICollection members

        public bool Contains(DataCell value)
        {
            return (IndexOf(value) != -1);
        }

        public void CopyTo(DataCell[] arr, int index)
        {
            ICollectionCopyTo(arr, index);
        }

        /// <summary>
        /// Copies element i to arr[index + i]; Count is read once before the loop, and an array
        /// that is too short throws from SetValue partway, leaving the earlier elements written.
        /// </summary>
        void System.Collections.ICollection.CopyTo(Array arr, int index)
        {
            int count = Count;
            for (int i = 0; i < count; ++i)
            {
                arr.SetValue(this[i], index++);
            }
        }

        #endregion

        #region IList members

        int System.Collections.IList.Add(object value)
        {
            return Add((DataCell)value);
        }

        bool System.Collections.IList.Contains(object value)
        {
            return Contains((DataCell)value);
        }

        int System.Collections.IList.IndexOf(object value)
        {
            return IndexOf((DataCell)value);
        }

        void System.Collections.IList.Insert(int index, object value)
        {
            Insert(index, (DataCell)value);
        }

        void System.Collections.IList.Remove(object value)
        {
            Remove((DataCell)value);
        }

        /// <summary>
        /// The list can grow and shrink, so both this flag and IsReadOnly report false.
        /// </summary>
        bool System.Collections.IList.IsFixedSize
        {
            get { return false; }
        }

        bool System.Collections.IList.IsReadOnly
        {
            get { return false; }
        }

        object System.Collections.IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (DataCell)value; }
        }

        bool System.Collections.ICollection.IsSynchronized
        {
            get { return false; }
        }

        object System.Collections.ICollection.SyncRoot
        {
            // Returns null, so a lock on SyncRoot throws; the list also reports itself as not
            // synchronized.
            get { return null; }
        } 
        #endregion
    }
}
