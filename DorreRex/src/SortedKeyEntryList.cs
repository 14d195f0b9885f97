/**
 * @file
 * @brief DorreRexの 検索データ
 */
using System.Collections.Generic;
using System.Text;

namespace DorreRex
{
    /**
     * @brief キーエントリーの要素に対するリスト
     * 
     * @details
     * Key と Value に対するリスト
     */
    public class SortedKeyEntryList : SortedDictionary<ByteArrayKey, KeyEntry>
    {
        /**
         * @brief 要素の追加
         */
        public void Add(KeyEntry ke)
        {
            // The entry is indexed by its own key bytes; SortedDictionary.Add throws
            // ArgumentException when an equal key is already present.
            Add(new ByteArrayKey(ke.Key), ke);
        }
        /**
         * @brief ﾚｺｰﾄﾞ検索
         */
        byte[] ReadRecord(FileDirectoryI fdi, ByteArrayKey key)
        {
            // -----------------------------------------------
            // Key によるﾚｺｰﾄﾞ検索
            // -----------------------------------------------
            if (ContainsKey(key) == false)
            {
                // A missing key returns null instead of throwing, so callers of every chained read
                // below must test for null to find the end of a chain.
                return null;
            }
            return this[key].ReadRecord(fdi);
        }
        /**
         * @brief Ａﾚｺｰﾄﾞを得る
         */
        public byte[] ReadArecord(FileDirectoryI fdi)
        {
            // Ａﾚｺｰﾄﾞ
            return ReadRecord(fdi, new ByteArrayKey(Ebcdic.EncEbcdicE.GetBytes("A".PadRight(23))));
        }
        /**
         * @brief Ａﾚｺｰﾄﾞから1番目のＴﾚｺｰﾄﾞを得る
         */
        public byte[] Read1stTrecord(FileDirectoryI fdi, byte[] bufA)
        {
            // Ｔﾚｺｰﾄﾞ
            byte[] key = Ebcdic.EncEbcdicE.GetBytes("T".PadRight(23));
            // Each record key is 23 characters with the record-type letter first; here characters
            // 1 to 17 take bytes 84 to 100 of the A record.
            for (int i = 0; i < 17; i++)
            {
                key[1 + i] = bufA[84 + i];
            }
            return ReadRecord(fdi, new ByteArrayKey(key));
        }
        /**
         * @brief Ａﾚｺｰﾄﾞから2番目のＴﾚｺｰﾄﾞを得る
         */
        public byte[] Read2ndTrecord(FileDirectoryI fdi, byte[] bufA)
        {
            // Ｔﾚｺｰﾄﾞ
            byte[] key = Ebcdic.EncEbcdicE.GetBytes("T".PadRight(23));
            // The second T record's key body is the next 17 bytes of the A record, offsets 101 to
            // 117.
            for (int i = 0; i < 17; i++)
            {
                key[1 + i] = bufA[101 + i];
            }
            return ReadRecord(fdi, new ByteArrayKey(key));
        }
        /**
         * @brief 次のＴﾚｺｰﾄﾞを得る
         */
        public byte[] ReadNextTrecord(FileDirectoryI fdi, byte[] bufT)
        {
            // Ｔﾚｺｰﾄﾞ
            byte[] key = Ebcdic.EncEbcdicE.GetBytes("T".PadRight(23));
            // Bytes 111 to 127 of the current T record hold the key body of the next T record; a
            // key that is not present ends the walk with null.
            for (int i = 0; i < 17; i++)
            {
                key[1 + i] = bufT[111 + i];
            }
            return ReadRecord(fdi, new ByteArrayKey(key));
        }
        /**
         * @brief キーエントリーのＴﾚｺｰﾄﾞを得る
         */
        public byte[] ReadKeyEntryTrecord(FileDirectoryI fdi, KeyEntry ke)
        {
            return ReadRecord(fdi, new ByteArrayKey(ke.Key));
        }
        /**
         * @brief Ｔﾚｺｰﾄﾞに対応するＳﾚｺｰﾄﾞを得る
         */
        public byte[] ReadSrecord(FileDirectoryI fdi, byte[] bufT)
        {
            // Ｓﾚｺｰﾄﾞ
            byte[] key = Ebcdic.EncEbcdicE.GetBytes("S".PadRight(21) + "0 ");
            // T record bytes 101 to 110 fill key characters 1 to 10, and the key ends in "0 ",
            // which is its only difference from the ReadVrecord key with NUL in that place.
            for (int i = 0; i < 10; i++)
            {
                key[1 + i] = bufT[101 + i];
            }
            return ReadRecord(fdi, new ByteArrayKey(key));
        }
        /**
         * @brief Ｔﾚｺｰﾄﾞに対応するﾚｺｰﾄﾞを得る
         */
        public byte[] ReadVrecord(FileDirectoryI fdi, byte[] bufT)
        {
            // Ｓﾚｺｰﾄﾞ
            byte[] key = Ebcdic.EncEbcdicE.GetBytes("S".PadRight(21) + "\0 ");
            for (int i = 0; i < 10; i++)
            {
                key[1 + i] = bufT[101 + i];
            }
            return ReadRecord(fdi, new ByteArrayKey(key));
        }
        /**
         * @brief Ｔﾚｺｰﾄﾞに対応するＲﾚｺｰﾄﾞを得る
         */
        public byte[] ReadRrecord(FileDirectoryI fdi, byte[] bufT)
        {
            // Ｒﾚｺｰﾄﾞ
            byte[] key = Ebcdic.EncEbcdicE.GetBytes("R".PadRight(23));
            // Uses the same ten T-record bytes as ReadSrecord and leaves the rest of the key as
            // spaces.
            for (int i = 0; i < 10; i++)
            {
                key[1 + i] = bufT[101 + i];
            }
            return ReadRecord(fdi, new ByteArrayKey(key));
        }
        /**
         * @brief Ｔﾚｺｰﾄﾞと前のﾚｺｰﾄﾞに対応するＵﾚｺｰﾄﾞを得る
         */
        public byte[] ReadUrecord(FileDirectoryI fdi, byte[] bufT, byte[] bufU)
        {
            // Ｕﾚｺｰﾄﾞ
            byte[] key = Ebcdic.EncEbcdicE.GetBytes("U".PadRight(21) + "0 ");
            // Joins ten bytes from the T record with bytes 118 to 127 of the previous U record,
            // which UDRecord.Update reads as NextColumnName, so each call steps to the next column
            // of the chain.
            for (int i = 0; i < 10; i++)
            {
                key[1 + i] = bufT[101 + i];
            }
            for (int i = 0; i < 10; i++)
            {
                key[11 + i] = bufU[118 + i];
            }
            return ReadRecord(fdi, new ByteArrayKey(key));
        }
        /**
         * @brief Ｔﾚｺｰﾄﾞと前のﾚｺｰﾄﾞに対応するＤﾚｺｰﾄﾞを得る
         */
        public byte[] ReadDrecord(FileDirectoryI fdi, byte[] bufT, byte[] bufU)
        {
            // Ｄﾚｺｰﾄﾞ
            byte[] key = Ebcdic.EncEbcdicE.GetBytes("D".PadRight(21) + "\0 ");
            // Built the same way as the U key, except for a NUL in place of '0' at character 21.
            for (int i = 0; i < 10; i++)
            {
                key[1 + i] = bufT[101 + i];
            }
            for (int i = 0; i < 10; i++)
            {
                key[11 + i] = bufU[118 + i];
            }
            return ReadRecord(fdi, new ByteArrayKey(key));
        }
    }
}
