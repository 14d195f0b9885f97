/*
 * Holds one index entry: a copy of the key bytes plus the record pointer that follows them in the
 * index buffer. The entry can be compared against a search key, and the pointer is used to read
 * the matching fixed-length record from the volume.
 */
using System;

namespace DorreRex
{
    /// <summary>
    /// 索引一個分
    /// </summary>
    public class KeyEntry
    {
        /// <summary>
        /// キー部分の内容
        /// </summary>
        public byte[] Key;
        /// <summary>
        /// レコード参照
        /// </summary>
        public E1S5R2 Pointer;
        /// <summary>
        /// 索引検索
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="nKeyOffset"></param>
        /// <param name="nKeyLength"></param>
        public KeyEntry(byte[] buf, int nKeyOffset, int nKeyLength)
        {
            Key = new byte[nKeyLength];
            // The key bytes are copied, so the entry does not depend on the index buffer after it
            // is built.
            Array.Copy(buf, nKeyOffset, Key, 0, nKeyLength);
            // The pointer is parsed from the bytes that come directly after the key.
            Pointer = new E1S5R2(buf, nKeyOffset + nKeyLength);
        }
        /// <summary>
        /// 隠しコンストラクタ
        /// </summary>
        private KeyEntry() { }
        /// <summary>
        /// 複製
        /// </summary>
        /// <returns></returns>
        public KeyEntry Clone()
        {
            KeyEntry retValue = new KeyEntry();
            retValue.Key = new byte[Key.Length];
            // Copying into a new array lets the clone's key be changed without affecting the
            // original.
            Array.Copy(Key, retValue.Key, retValue.Key.Length);
            // The pointer is rebuilt from its value instead of sharing the same E1S5R2 object.
            retValue.Pointer = new E1S5R2(Pointer.Value);
            return retValue;
        }
        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The key is decoded with EncEbcdicJ, not the EncEbcdicE used for other fields.
            return string.Format("{0} : {1}", Pointer, Ebcdic.EncEbcdicJ.GetString(Key));
        }
        /// <summary>
        /// キーの比較
        /// </summary>
        /// <param name="btKey"></param>
        /// <returns></returns>
        public int CompareKey(byte[] btKey)
        {
            // Only the length of btKey is compared, and bytes are compared as unsigned values. If
            // Key is longer and its first bytes match, the result is 0.
            for (int i = 0; i < btKey.Length; i++)
            {
                // A Key that is shorter than btKey sorts first, for example {1,2} against {1,2,3}
                // gives -1.
                if (i >= Key.Length) return -1;
                else if (Key[i] > btKey[i]) return 1;
                else if (Key[i] < btKey[i]) return -1;
            }
            return 0;
        }
        /// <summary>
        /// レコードの読み出し
        /// </summary>
        /// <param name="fdi"></param>
        /// <returns></returns>
        public byte[] ReadRecord(FileDirectoryI fdi)
        {
            byte[] btBuf = new byte[fdi.RecordLength];
            // The volume position is shared state, so this call moves it for any other reader of
            // fdi.Vol.
            fdi.Vol.Position = Pointer.Position(fdi);
            // A single read must return exactly RecordLength bytes. Any shorter count, such as at
            // the end of the volume, gives null.
            if (fdi.Vol.Read(btBuf, 0, btBuf.Length) == btBuf.Length) return btBuf;
            return null;
        }
    }
}
