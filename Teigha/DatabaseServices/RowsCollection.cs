/*
 * Gives a Table's rows as an enumerable collection: Count asks the native table each time, the
 * indexer builds a Row for a checked index, and RowsEnumerator walks indices from -1 through that
 * indexer.
 */
namespace Teigha.DatabaseServices
{
    using System;
    using System.Collections.Generic;

    internal class RowsEnumerator : IEnumerator<Row>
    {
        private RowsCollection m_rows;
        private int m_i;

        /// <summary>
        /// Empty, so disposing the enumerator releases nothing.
        /// </summary>
        private void ReleaseManaged()
        {
        }

        public RowsEnumerator(RowsCollection col)
        {
            m_rows = col;
            m_i = -1;
        }

        public virtual bool MoveNext()
        {
            m_i++;
            return (m_i < m_rows.Count);
        }

        public virtual void Reset()
        {
            m_i = -1;
        }

        object System.Collections.IEnumerator.Current
        {
            get { return Current; }
        }

        /// <summary>
        /// No range check here: before MoveNext the index is -1, and the collection's indexer
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual Row Current
        {
            get { return m_rows[m_i]; }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseManaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public sealed partial class RowsCollection : IEnumerable<Row>
    {
        private Table m_table;

        internal RowsCollection(Table table)
        {
            m_table = table;
        }

        public unsafe int Count
        {
            get { return NativeEngine.tableNumRows(m_table.GetImpObj()); }
        }

        public IEnumerator<Row> GetEnumerator()
        {
            return new RowsEnumerator(this);
        }

        /// <summary>
        /// Non-generic enumeration routes through here to the same generic enumerator.
        /// </summary>
        internal System.Collections.IEnumerator IEnumerableGetEnumerator()
        {
            return GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.IEnumerableGetEnumerator();
        }

        /// <summary>
        /// Each read creates a new Row for the table and index, so two reads give distinct objects;
        /// with three rows, index 3 or -1 throws.
        /// </summary>
        public Row this[int index]
        {
            get
            {
                if (index >= 0 && index < Count)
                {
                    return new Row(m_table, index);
                }
                throw new ArgumentOutOfRangeException();
            }
        }
    }
}
