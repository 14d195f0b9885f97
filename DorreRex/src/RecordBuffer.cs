/*
 * Caches copies of byte records keyed by file position, with m_idx holding the use order, oldest
 * first, so that once the cache reaches twice RowCount the least recently stored or read positions
 * are dropped first.
 */
using System;
using System.Collections.Generic;

namespace DorreRex
{
    public class RecordBuffer : SortedDictionary<long, byte[]>
    {
        List<long> m_idx;
        int m_nRowCount;

        public int RowCount
        {
            get
            {
                return m_nRowCount;
            }
        }

        public RecordBuffer(int nRowCount)
        {
            m_nRowCount = nRowCount;
            m_idx = new List<long>();
        }

        public void SetValue(byte[] buf, long nPosition)
        {
            int nCount = m_idx.Count;
            // Trimming waits until twice the limit and then cuts back to RowCount: with RowCount
            // 50 and 100 tracked positions, the 50 at the front of m_idx go.
            if (nCount >= m_nRowCount * 2)
            {
                nCount -= m_nRowCount;
                for (int i = 0; i < nCount; i++)
                {
                    Remove(m_idx[0]);
                    m_idx.RemoveAt(0);
                }
            }
            Remove(nPosition);
            m_idx.Remove(nPosition);
            m_idx.Add(nPosition);

            byte[] b = new byte [buf.Length];
            Array.Copy(buf, b, buf.Length);
            base.Add(nPosition, b);
        }

        public byte[] GetValue(long nPosition, int nLength)
        {
            if (ContainsKey(nPosition))
            {
                m_idx.Remove(nPosition);
                m_idx.Add(nPosition);
                byte[] buf = this[nPosition];
                // A cached record shorter than nLength gives null but still counts as recently
                // used; longer ones are returned whole, as the cached array itself.
                if (buf.Length >= nLength)
                {
                    return buf;
                }
            }

            return null;
        }
    }
}
