/**
 * @file
 * @brief DorreRexのSU(原票)項目
 */
using System;
using System.Text;

namespace DorreRex
{
    /**
     * @brief 項目コレクタに対する項目
     * 
     * @details
     * 項目の要素をまとめている
     */
    public class SourceUnitItem
    {
        /// 変数
        public string Name;             // 名称
        public E1S5R2 Address;          // ｱﾄﾞﾚｽ
        public string Title;            // 表題
        public string Type;             // ﾀｲﾌﾟ
        public string Revision;         // ﾘﾋﾞｼﾞｮﾝ
        public string CreateDate;       // 作成日
        public string LastWriteDate;    // 最終更新日
        public long Steps;              // ｽﾃｯﾌﾟ
        public long Sectors;            // ｾｸﾀｰ
        public KeyEntry Key;            // ｷｰ

        /**
         * @brief 初期化
         */
        public SourceUnitItem()
        {
            // An item whose record read comes up short keeps these blank values.
            Name = "";
            Address = null;
            Title = "";
            Type = "";
            Revision = "";
            CreateDate = "";
            LastWriteDate = "";
            Steps = 0;
            Sectors = 0;
            Key = null;
        }
        /**
         * @brief 作成日時
         */
        public string CreateDateString
        {
            // The date stays as the record's raw six characters and is formatted by
            // CMisc.DateString only when it is read.
            get
            {
                return CMisc.DateString(CreateDate);
            }
        }
        /**
         * @brief 更新日
         */
        public string LastWriteDateString
        {
            get
            {
                return CMisc.DateString(LastWriteDate);
            }
        }
        /// @brief キーエントリーが指すﾚｺｰﾄﾞから項目を読み込む
        /// @param ke 読み込むﾚｺｰﾄﾞのキーエントリー
        /// 
       public SourceUnitItem(SourceUnit su, KeyEntry ke) : this()
        {
            // The stored key is what SourceUnit.ReadText later passes to Su.GetBytes to fetch this
            // item's text.
            Key = ke.Clone();
            byte[] buf = new byte[su.Su.RecordLength];

            // --------------------------------------------
            // 読み込み
            // --------------------------------------------
            su.Su.Vol.Position = ke.Pointer.Position(su.Su);

            // Reading moves the shared volume position, and the fields are filled only when a full
            // RecordLength is read; otherwise the blank defaults from this() remain.
            if (su.Su.Vol.Read(buf, 0, (int)su.Su.RecordLength) == (int)su.Su.RecordLength)
            {
                // Record offsets: address from 4, name 8-13, revision 17-20, type 22-25, creation
                // date 26-31, update date 33-38, title 89-118 trimmed, and two-byte steps and
                // sectors at 248 and 254.
                Name = Ebcdic.EncEbcdicE.GetString(buf, 8, 6); // 名称名
                Address = new E1S5R2(buf, 4); // ｱﾄﾞﾚｽ
                Title = Ebcdic.EncEbcdicJ.GetString(buf, 89, 30).TrimEnd(); // 表題
                Type = Ebcdic.EncEbcdicE.GetString(buf, 22, 4); // ﾀｲﾌﾟ
                Revision = Ebcdic.EncEbcdicE.GetString(buf, 17, 4); // ﾘﾋﾞｼﾞｮﾝ
                CreateDate = Ebcdic.EncEbcdicE.GetString(buf, 26, 6); // 作成日
                LastWriteDate = Ebcdic.EncEbcdicE.GetString(buf, 33, 6); // 更新日
                Steps = Ebcdic.GetLong(buf, 248, 2);
                Sectors = Ebcdic.GetLong(buf, 254, 2);
            }
        }
    }
}
