/*
 * Enumerates a cell collection by index from -1; each step re-reads Count, and Current reads
 * through the indexer, throwing before MoveNext or past the end.
 */
namespace Teigha.DatabaseServices
{
	using System;

	internal sealed class DataCellCollectionEnumerator : System.Collections.IEnumerator
	{
		private DataCellCollection m_col;
		private int m_i;

		protected internal DataCellCollectionEnumerator(DataCellCollection collection)
		{
			m_col = collection;
			m_i = -1;
		}

		public bool MoveNext()
		{
			m_i++;
			return (m_i < m_col.Count);
		}

		public void Reset()
		{
			m_i = -1;
		}

		public object Current
		{

			get
			{
				if (m_i != -1 && m_i < m_col.Count)
				{
					return m_col[m_i];
				}
				throw new System.InvalidOperationException();
			}
		}
	}
}
