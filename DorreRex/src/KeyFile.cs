/*
 * Decodes one key file entry of 28 bytes: a 21-character name, a 6-character volume name and a
 * flag byte. It can then list these as three indexed rows in a property table.
 */
using System.Text;

namespace DorreRex
{
    /// <summary>
    /// 索引ファイル情報
    /// </summary>
    public class KeyFile
    {
        /// <summary>
        /// 索引ファイル名
        /// </summary>
        public FullFileName ID;
        /// <summary>
        /// 保存ボリューム名
        /// </summary>
        public string VolumeName;
        /// <summary>
        /// 索引フラグ
        /// </summary>
        public byte Flag;
        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="nOffset"></param>
        public KeyFile(byte[] buf, int nOffset)
        {
            // A first byte of 0xff marks an unused entry; the rest of its bytes are not read.
            if (buf[nOffset] == 0xff)
            {
                // The empty entry still gets a 21-space name, so ID and ToString work as they
                // would for a real entry.
                ID = new FullFileName("".PadLeft(21, ' '));
                VolumeName = "";
                // Flag keeps the 0xff marker, so callers can tell that the entry is unused.
                Flag = 0xff;
                return;
            }
            ID = new FullFileName(Ebcdic.EncEbcdicE.GetString(buf, nOffset, 21));
            VolumeName = Ebcdic.EncEbcdicE.GetString(buf, nOffset + 21, 6);
            // The flag byte follows the name (21 bytes) and the volume (6 bytes), at offset 27.
            Flag = buf[nOffset + 27];
        }
        /// <summary>
        /// プロパティテーブルへの設定
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="strCategory"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public PropertyTable PropertyTbl(PropertyTable pt, string strCategory, int index)
        {
            // Each row name ends with the index, so several key files can share one table and
            // category without clashing.
            CMisc.PropertyTableAdd(pt, "キーファイル名" + index.ToString(), strCategory, "キーファイル名(21文字)が格納される",
                ID.ToString());
            CMisc.PropertyTableAdd(pt, "ボリューム名" + index.ToString(), strCategory, "キーファイルの保存されているボリューム名(6文字)が格納される",
                VolumeName);
            // The flag is shown in binary. The description explains the top two bits: the first
            // marks a key file updated together with others, the second marks one rebuilt on open.
            CMisc.PropertyTableAdd(pt, "フラグ" + index.ToString(), strCategory, "キーファイルのフラグ(1バイト)が格納される" +
                "\r\n   ?X000000b 1:同時更新対象キーファイル" +
                "\r\n   X?000000b 1:オープン時再生成キーファイル",
                CMisc.ToBinString(Flag));
            // The same table is returned, so calls for several entries can be chained.
            return pt;
        }
    }
}
