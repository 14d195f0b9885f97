/*
 * Presents a log file newest first by reversing record numbers against a record count captured
 * when the object is built. Reads go through FileDirectoryR.GetE1S5R2 and the volume's position.
 * UpdatedRecordCount and Update fetch the directory entry again by ID to see how many records have
 * been written since.
 */
namespace DorreRex
{
    /// <summary>
    /// ジョブログファイル。GetJobLogItem(0) が最新のレコード。
    /// 一覧 (frmLogViewer) は RecordCount 行で、Update の後も行数を変えないので、RecordCount は
    /// ファイルに割り当てたレコード数とし、まだ書き込まれていない分は無効なレコードとする。
    /// </summary>
    public class JobLog
    {
        private FileDirectoryR m_fd;
        private long m_nRecordCount;    // 書き込まれたレコード数

        public JobLog(FileDirectoryR fd)
        {
            m_fd = fd;
            // This is the count of records written at this moment. Index mapping and
            // UpdatedRecordCount are both measured from this snapshot.
            m_nRecordCount = fd.RecordCount;
        }

        public long RecordCount { get { return m_fd.AllocatedRecordCount; } }

        /// <summary>
        /// 新しい順に nIndex 番目のレコード (範囲外は無効なレコード)
        /// </summary>
        public JobLogItem GetJobLogItem(long nIndex)
        {
            byte[] buf = new byte[m_fd.RecordLength];
            // Example: with 100 written records, index 0 reads record 99 and index 99 reads record
            // 0. Index 100 or more gives a negative number and a record filled with 0xFF.
            long lRecordNo = m_nRecordCount - 1 - nIndex;
            if (0 <= lRecordNo && lRecordNo < m_nRecordCount)
            {
                m_fd.Vol.Position = m_fd.GetE1S5R2(lRecordNo).Position(m_fd);
                m_fd.Vol.Read(buf);
            }
            else
            {
                for (int i = 0; i < buf.Length; i++) buf[i] = 0xFF;
            }
            return new JobLogItem(lRecordNo, buf);
        }

        /// <summary>
        /// 読み込んだ後に追加されたレコード数
        /// </summary>
        public int UpdatedRecordCount
        {
            get
            {
                FileDirectoryR fd = m_fd.Vol.GetFileDirectory(m_fd.ID) as FileDirectoryR;
                // Fetches a fresh directory entry, so the count reflects writes since the
                // snapshot; a missing entry or one of another type gives 0. Read this before
                // Update, because Update moves the snapshot forward.
                return (fd == null) ? 0 : (int)(fd.RecordCount - m_nRecordCount);
            }
        }

        public void Update()
        {
            FileDirectoryR fd = m_fd.Vol.GetFileDirectory(m_fd.ID) as FileDirectoryR;
            if (fd != null)
            {
                m_fd = fd;
                // Both the entry and the snapshot move forward, so index 0 is the newest record
                // again. If the entry is not found, nothing changes.
                m_nRecordCount = fd.RecordCount;
            }
        }
    }
}
