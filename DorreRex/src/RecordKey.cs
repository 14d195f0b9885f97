/*
 * Walks a multi-level index depth-first and hands each leaf entry to a callback as a RecordKeyItem
 * carrying its key bytes, pointer, key number and running record number. The public LoadRecord
 * resets the counter and cancel flag, then picks a key file from rd.Keys, the data file's own
 * index, or plain numbering with no file at all. Records below nStartIndex are counted but not
 * reported, and once the callback returns true the shared m_bCancel flag stops every remaining
 * level of recursion.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static DorreRex.Ebcdic;

namespace DorreRex
{
    public class RecordKeyItem
    {
        public E1S5R2 Ptr;
        public byte[] Key;
        public int KeyNo;
        public int RecordNo;
        /// <summary>
        /// Each entry is a key of nLength bytes followed directly by its pointer, parsed from
        /// nOffset + nLength; a null buf yields an item with null Ptr and Key, used when no index
        /// is read.
        /// </summary>
        public RecordKeyItem(byte [] buf, int nOffset, int nLength, int nKeyNo, int nRecordNo)
        {
            if (buf == null)
            {
                this.Ptr = null;
                this.Key = null;
            }
            else
            {
                Ptr = new E1S5R2(buf, nOffset + nLength);
                Key = new byte[nLength];
                Array.Copy(buf, nOffset, Key, 0, nLength);
            }
            KeyNo = nKeyNo;
            RecordNo = nRecordNo;
        }
        /// <summary>
        /// Needs a non-null Key, so items built from a null buffer cannot use this or ToString.
        /// </summary>
        public string KeyString
        {
            get
            {
                return Ebcdic.EncEbcdicE.GetString(Key, 0, Key.Length);
            }
        }

        public override string ToString()
        {
            return string.Format("{0:X} : {1}", Ptr.Value, KeyString);
        }
    }

    public class RecordKey : List<RecordKeyItem>
    {
        /// <summary>
        /// Returning true stops the whole walk.
        /// </summary>
        public delegate bool OnReadRecordEvent(VolumeCollection vol, RecordDefinition rd, RecordKeyItem key);

        int m_nRecordNo;
        bool m_bCancel;
        /// <summary>
        /// Recurses through the key file rd.Keys[nKeyNo]; p addresses the block to read next.
        /// </summary>
        void LoadRecord(VolumeCollection vol, RecordDefinition rd, int nKeyNo, E1S5R2 p, int nStartIndex, OnReadRecordEvent ev)
        {
            if (!m_bCancel)
            {
                if (p.E1 == 15) // 最後の行なので、これより下の行にはリレコードは無い
                {
                    return;
                }
                if (rd.Keys.Count <= nKeyNo)
                {
                    return;
                }

                FileDirectoryI file = rd.Keys[nKeyNo];
                byte[] buf = new byte[file.IndexKeyBlockLength];

                // The whole block, IndexKeyBlockLength bytes, is read at the position p maps to in
                // this file; a failed read skips the block without any error.
                file.Vol.Position = p.Position(file);

                if (file.Vol.Read(buf))
                {
                    int nBlockType = buf[0];
                    // Type 0x00 blocks hold pointers to lower blocks, which are followed in the
                    // order they appear, so leaf entries are reported in that same order.
                    if (nBlockType == 0x00)
                    {
                        int nKeyLength = (int)file.IndexKeyLength;

                        int nOffset = 9; // イメージブロック長のヘッダ長
                        while (nOffset < buf.Length)
                        {
                            if (buf[nOffset] == 0xff)
                            {
                                return;
                            }

                            RecordKeyItem rk = new RecordKeyItem(buf, nOffset, nKeyLength, nKeyNo, m_nRecordNo);

                            if (!rk.Ptr.IsTopIndexBlock)
                            {
                                LoadRecord(vol, rd, nKeyNo, rk.Ptr, nStartIndex, ev);
                            }

                            // Entries are packed back to back: with a 10-byte key, the offset
                            // moves by 10 plus E1S5R2.Length.
                            nOffset += nKeyLength + E1S5R2.Length;
                        }
                    }
                    else if (nBlockType == 0x80)
                    {
                        // Type 0x80 blocks are leaves, and other block types are ignored;
                        // m_nRecordNo carries on across blocks, so with nStartIndex 3 the callback
                        // first sees the fourth leaf entry of the whole walk, numbered 3.
                        int nKeyLength = (int)file.IndexKeyLength;

                        int nOffset = 9; // イメージブロック長のヘッダ長
                        while (nOffset < buf.Length)
                        {
                            if (buf[nOffset] == 0xff)
                            {
                                return;
                            }

                            // Records before nStartIndex are counted but not passed to the
                            // callback.
                            if (nStartIndex <= m_nRecordNo)
                            {
                                RecordKeyItem rk = new RecordKeyItem(buf, nOffset, nKeyLength, nKeyNo, m_nRecordNo);

                                if (ev(vol, rd, rk))
                                {
                                    m_bCancel = true;
                                    return;
                                }
                            }

                            m_nRecordNo++;

                            nOffset += nKeyLength + E1S5R2.Length;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used when no key file applies: numbering starts at nStartIndex itself, nothing is read,
        /// and the loop ends only when the callback returns true, so the callback must decide where
        /// the table ends.
        /// </summary>
        void LoadRecord(VolumeCollection vol, RecordDefinition rd, int nStartIndex, OnReadRecordEvent ev)
        {
            if (!m_bCancel)
            {
                m_nRecordNo = nStartIndex;
                for (; ; )
                {
                    RecordKeyItem rk = new RecordKeyItem(null, 0, 0, -1, m_nRecordNo);

                    if (ev(vol, rd, rk))
                    {
                        m_bCancel = true;
                        return;
                    }
                    m_nRecordNo++;
                }
            }
        }

        /// <summary>
        /// Same walk as the key-number version, but over the index file passed in, and every item
        /// carries key number -1.
        /// </summary>
        void LoadRecord(VolumeCollection vol, RecordDefinition rd, FileDirectoryI fdKey, E1S5R2 p, int nStartIndex, OnReadRecordEvent ev)
        {
            if (!m_bCancel)
            {
                if (p.E1 == 15) // 最後の行なので、これより下の行にはリレコードは無い
                {
                    return;
                }
                byte[] buf = new byte[fdKey.IndexKeyBlockLength];

                fdKey.Vol.Position = p.Position(fdKey);

                if (fdKey.Vol.Read(buf))
                {
                    int nBlockType = buf[0];
                    if (nBlockType == 0x00)
                    {
                        int nKeyLength = (int)fdKey.IndexKeyLength;

                        int nOffset = 9; // イメージブロック長のヘッダ長
                        while (nOffset < buf.Length)
                        {
                            if (buf[nOffset] == 0xff)
                            {
                                return;
                            }

                            RecordKeyItem rk = new RecordKeyItem(buf, nOffset, nKeyLength, -1, m_nRecordNo);

                            if (!rk.Ptr.IsTopIndexBlock)
                            {
                                LoadRecord(vol, rd, fdKey, rk.Ptr, nStartIndex, ev);
                            }

                            nOffset += nKeyLength + E1S5R2.Length;
                        }
                    }
                    else if (nBlockType == 0x80)
                    {
                        int nKeyLength = (int)fdKey.IndexKeyLength;

                        int nOffset = 9; // イメージブロック長のヘッダ長
                        while (nOffset < buf.Length)
                        {
                            if (buf[nOffset] == 0xff)
                            {
                                return;
                            }

                            if (nStartIndex <= m_nRecordNo)
                            {
                                RecordKeyItem rk = new RecordKeyItem(buf, nOffset, nKeyLength, -1, m_nRecordNo);

                                if (ev(vol, rd, rk))
                                {
                                    m_bCancel = true;
                                    return;
                                }
                            }

                            m_nRecordNo++;

                            nOffset += nKeyLength + E1S5R2.Length;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SORTキーのインデックスシーケンシャルファイルを辿る場合に使用する
        /// </summary>
        public bool LoadRecord(VolumeCollection vol, RecordDefinition rd, int nKeyNo, int nStartIndex, OnReadRecordEvent ev)
        {
            // Each call starts fresh: the counter restarts at 0 and an earlier cancellation no
            // longer blocks the walk.
            Clear();
            m_nRecordNo = 0;
            m_bCancel = false;

            if (rd.Keys != null)
            {
                // An nKeyNo outside rd.Keys, such as -1, falls back to plain numbering rather than
                // failing; in either branch, true means a walk ran, not that the callback let it
                // finish.
                if (rd.Keys.Count > nKeyNo && nKeyNo >= 0)
                {
                    LoadRecord(vol, rd, nKeyNo, rd.Keys[nKeyNo].FirstLevelIndexBlockAddress, nStartIndex, ev);
                    return true;
                }
                else
                {
                    LoadRecord(vol, rd, nStartIndex, ev);
                    return true;
                }
            }
            else
            {
                // With no key list, the data file is walked through its own index only if it is a
                // FileDirectoryI; otherwise false is returned.
                FileDirectoryI fileKey = rd.Data as FileDirectoryI;
                if (fileKey != null)
                {
                    LoadRecord(vol, rd, fileKey, fileKey.FirstLevelIndexBlockAddress, nStartIndex, ev);
                    return true;
                }
            }

            return false;
        }
    }
}
