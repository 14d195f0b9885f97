/*
 * Wraps a byte array as a sortable record key, ordering by length and then by byte values, and
 * shows it as EBCDIC-decoded text.
 */
using System;
using System.Text;

namespace DorreRex
{
    /// <summary>
    /// ファイルレコードのキーとして用いる
    /// </summary>
    public class ByteArrayKey : IComparable<ByteArrayKey>
    {
        private byte[] key;
        /// <summary>
        /// keyにnullを入れてはいけない
        /// </summary>
        /// <param name="k"></param>
        public ByteArrayKey(byte[] k)
        {
            key = k;
        }


        /// <summary>
        /// IComparable
        /// 逐次比較にはintに対するものを使用する。
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(ByteArrayKey other)
        {
            // Length decides first, so {0xFF} sorts before {0x00, 0x00}. Equal lengths compare
            // byte by byte as unsigned values, so {0x01, 0xFF} sorts before {0x02, 0x00}.
            if (key.Length > other.key.Length) { return 1; }
            if (key.Length < other.key.Length) { return -1; }
            for (int i = 0; i < key.Length; i++)
            {
                if (key[i] > other.key[i]) { return 1; }
                if (key[i] < other.key[i]) { return -1; }
            }
            //等しかった。
            return 0;
        }


        public override string ToString()
        {
            // A null key shows as empty text.
            if (key != null)
            {
                return Ebcdic.EncEbcdicE.GetString(key, 0, key.Length);
            }
            else
            {
                return "";
            }
        }

    }
}
