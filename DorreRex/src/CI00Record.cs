/*
 * Holds one block-file record: its key text, the volume address where its data starts, and the
 * bytes that Update reads from there.
 */
using System;

namespace DorreRex
{
    /// <summary>
    /// BlockFileのレコード
    /// </summary>
    public class CI00Record
    {
        public string Key;  //他のフォーマットではバイト配列で保存しているが一つのファイルBLOCKに収まるはずなので文字列で検索しやすいほうが良いと思う。
        public Int64 Address;//このキー（名）のレコードが存在するファイルの大元のアドレス
        public Byte[] Data;

        public CI00Record()
        {
            //初期値がnullになっては困るので、

            Key = "";
            Address = 0;
            Data = null;
        }

        /// <summary>
        /// Addressからレコード長分のデータを読み込む
        /// </summary>
        /// <param name="vol"></param>
        /// <param name="fd"></param>
        /// <returns></returns>
        public Boolean Update(Volume vol, FileDirectoryI fd)
        {
            // Data is replaced with a fresh RecordLength buffer before the read, and the volume's
            // read result is returned as is.
            Data = new Byte[fd.RecordLength];
            vol.Position = this.Address;
            return vol.Read(this.Data);
        }
    }
}
