/*
 * Holds a 21-character file ID and splits it into a 2-character prefix, a 17-character name and a
 * 2-character suffix. Equality and hashing ignore trailing spaces.
 */
namespace DorreRex
{
    /// <summary>
    /// ファイル名 (21バイト: 修飾 2 + ファイル名 17 + 区分 2)
    /// </summary>
    /// <remarks>
    /// 区分は複数索引順編成の索引ファイルに付く ("I0" はキーファイル表、"I1" 以降はキーファイル)。
    /// </remarks>
    public class FullFileName
    {
        private string m_strId;

        public FullFileName(string strId)
        {
            // Short IDs are padded with spaces and long ones are cut to 21, so the substrings
            // below are always in range.
            m_strId = strId.PadRight(21).Substring(0, 21);
        }

        /// <summary>
        /// Each part is padded but not cut, so a part longer than its field shifts the later parts
        /// before the whole is cut to 21. Example: ("", "FILE1", "I0") gives FileName "FILE1" and
        /// Suffix "I0".
        /// </summary>
        public FullFileName(string strPrefix, string strFileName, string strSuffix)
            : this(strPrefix.PadRight(2) + strFileName.PadRight(17) + strSuffix.PadRight(2))
        {
        }

        public string FileName
        {
            get { return m_strId.Substring(2, 17).Trim(); }
        }

        public string Suffix
        {
            get { return m_strId.Substring(19, 2).Trim(); }
        }

        public override string ToString()
        {
            return m_strId;
        }

        public override bool Equals(object obj)
        {
            FullFileName ffn = obj as FullFileName;
            // The comparison ignores trailing spaces, and GetHashCode trims the same way so that
            // equal IDs hash alike.
            return ffn != null && ffn.m_strId.TrimEnd() == m_strId.TrimEnd();
        }

        public override int GetHashCode()
        {
            return m_strId.TrimEnd().GetHashCode();
        }

        public PropertyTable PropertyTbl()
        {
            PropertyTable t = new PropertyTable();
            CMisc.PropertyTableAdd(t, "ファイルID", "基本項目", "ファイル名(21文字)が格納される", m_strId);
            return t;
        }
    }
}
