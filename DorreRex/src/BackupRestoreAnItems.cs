/*
 * Builds one entry per name group in Ebcdic.ThisSettings.FenvinixMsd and marks which groups are
 * selected for saving. Each entry builds its volume list only when Bris is first read.
 */
using System;
using System.Collections.Generic;

namespace DorreRex
{
    public class BackupRestoreAnItem
    {
        public Boolean IsSave { get; set; }

        public String Name { get; set; }
        //アクセス可能
        public Boolean IsReachable { get; set; }

        //"JR02"類
        public FenvinixName An { get; set; }

        private BackupRestoreItems m_bris { get; set; }
        /// <summary>
        /// The first read creates BackupRestoreItems from An, so An must be set before then.
        /// Assigning null makes the next read build the list again.
        /// </summary>
        public BackupRestoreItems Bris
        {
            get
            {
                if (m_bris == null)
                {
                    m_bris = new BackupRestoreItems(An);
                }
                return m_bris;
            }
            set
            {
                m_bris = value;
            }
        }
    }

    public class BackupRestoreAnItems : List<BackupRestoreAnItem>
    {
        public BackupRestoreAnItems(FenvinixName an0 = null)
        {
            try
            {
                foreach (FenvinixName a in Ebcdic.ThisSettings.FenvinixMsd)
                {
                    BackupRestoreAnItem anitem = new BackupRestoreAnItem();
                    // With no an0, every group is selected; otherwise only the groups equal to an0
                    // are selected.
                    anitem.IsSave = an0 == null ? true : an0.Equals(a);
                    anitem.Name = a.Name;
                    anitem.An = a;
                    anitem.Bris = null;
                    Add(anitem);
                }
            }
            catch
            {
            }
        }
    }
}
