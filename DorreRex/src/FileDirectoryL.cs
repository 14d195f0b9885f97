/*
 * Reassembles a library member by following its chain of blocks from the address in its KeyEntry.
 * Each block is read from the volume image, and the bytes after its eight-byte header are
 * appended.
 */
using System;
using System.Collections.Generic;

namespace DorreRex
{
    /// <summary>
    /// 待機結合編成ファイル (SU・PM・JS のライブラリ)
    /// </summary>
    public class FileDirectoryL : FileDirectory
    {
        public FileDirectoryL(Volume vol, byte[] buf)
            : base(vol, buf)
        {
        }

        /// <summary>
        /// メンバーのブロックの連鎖をつないだデータ (各ブロックの先頭 8 バイトを除く)
        /// </summary>
        public byte[] GetBytes(KeyEntry ke)
        {
            List<byte> lst = new List<byte>();
            byte[] buf = new byte[BlockLength];
            E1S5R2 e = ke.Pointer;
            for (long n = AllocatedSectorSize; e.E1 != 15 && n > 0; n--)
            {
                long lPos = e.Position(this);
                // The walk stops at an E1 of 15, an address with no extent, a failed read, or
                // after as many blocks as the file has sectors.
                if (lPos == -1) break;
                Vol.Position = lPos;
                if (!Vol.Read(buf)) break;
                lst.AddRange(new ArraySegment<byte>(buf, 8, buf.Length - 8));
                // The first four bytes of the block just read give the next block's address. With
                // 256-byte blocks, each block contributes 248 bytes.
                e = new E1S5R2(buf, 0);
            }
            return lst.ToArray();
        }
    }
}
