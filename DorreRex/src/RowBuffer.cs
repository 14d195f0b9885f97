/*
 * Caches decoded rows by row index with the same scheme as the byte record cache: m_idx keeps use
 * order, oldest first, and once it reaches twice RowCount the oldest are dropped until RowCount
 * remain.
 */
using System;
using System.Collections.Generic;

namespace DorreRex
{
    public class RowBuffer : SortedDictionary<int, System.Object[]>
    {
        List<int> m_idx;
        int m_nRowCount;

        public int RowCount
        {
            get
            {
                return m_nRowCount;
            }
        }

        public RowBuffer(int nRowCount)
        {
            m_nRowCount = nRowCount;
            m_idx = new List<int>();
        }

        public void SetRowValues(System.Object[] row, int nRowIndex)
        {
            int nCount = m_idx.Count;
            if (nCount >= m_nRowCount * 2)
            {
                nCount -= m_nRowCount;
                for (int i = 0; i < nCount; i++)
                {
                    Remove(m_idx[0]);
                    m_idx.RemoveAt(0);
                }
            }
            // Removing any earlier entry first lets Add accept a repeated index; the row array is
            // stored as given, not copied, so later changes by the caller show here.
            Remove(nRowIndex);
            m_idx.Remove(nRowIndex);

            m_idx.Add(nRowIndex);
            Add(nRowIndex, row);
        }

        public System.Object[] GetRowValues(int nRowIndex)
        {
            if (ContainsKey(nRowIndex))
            {
                m_idx.Remove(nRowIndex);
                m_idx.Add(nRowIndex);
                return this[nRowIndex];
            }

            return null;
        }

        public Object GetValue(int nRowIndex, int nColumnIndex)
        {
            // A read also marks the row as most recently used; a column index past the row's
            // length throws rather than returning null.
            if (ContainsKey(nRowIndex))
            {
                m_idx.Remove(nRowIndex);
                m_idx.Add(nRowIndex);
                return this[nRowIndex][nColumnIndex];
            }

            return null;
        }
    }
}
