/*
 * Index-based enumerator over a hyperlink collection, starting at -1 before the first item.
 */
namespace Teigha.DatabaseServices
{
    using System;

    internal class HyperLinkEnumerator : System.Collections.IEnumerator
    {
        private HyperLinkCollection m_col;
        private int m_i;

        public HyperLinkEnumerator(HyperLinkCollection col)
        {
            m_col = col;
            m_i = -1;
        }

        /// <summary>
        /// Count is read on every step, so items removed mid-enumeration shorten the walk rather
        /// than throwing.
        /// </summary>
        public virtual bool MoveNext()
        {
            m_i++;
            return (m_i < m_col.Count);
        }

        public virtual void Reset()
        {
            m_i = -1;
        }

        public virtual object Current
        {
            get
            {
                // Throws InvalidOperationException before the first MoveNext and after the last
                // item.
                if (m_i >= 0 && m_i < m_col.Count)
                {
                    return m_col[m_i];
                }
                throw new InvalidOperationException();
            }
        }
    }
}
