/*
 * A named list of MsdName image entries. Clone copies the name and clones every entry, and
 * IsExists checks the image files through their network connections.
 */
using System;
using System.Collections.Generic;

namespace DorreRex
{
    public class FenvinixName : List<MsdName>
    {
        public String Name;

        public FenvinixName(string strName)
        {
            Name = strName;
        }

        public FenvinixName Clone()
        {
            FenvinixName anRet = new FenvinixName(Name);
            foreach (MsdName m in this)
            {
                anRet.Add(m.Clone());
            }
            return anRet;
        }

        public Boolean IsExists
        {
            get
            {
                Boolean bRet = false;

                foreach (MsdName m in this)
                {
                    // Each entry is connected, checked and disconnected in turn. The first empty
                    // path, failed connection or missing file gives false, and an empty list also
                    // gives false.
                    if (m.ImagePathName.Length <= 0 || NetUse.ConnectDisk(m.Path, m.UserId, m.PassWord) == -1)
                    {//接続失敗または、イメージパス名で定義されていない
                        bRet = false;
                        break;
                    }
                    bRet = System.IO.File.Exists(m.ImagePathName);
                    NetUse.DisConnectDisk(m.Path);

                    if (!bRet) break;
                }
                return bRet;
            }
        }
    }
}
