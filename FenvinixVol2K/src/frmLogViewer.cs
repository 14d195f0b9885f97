/*
 * Collects the LOG directories of every volume in a VolumeCollection and shows the records of the
 * chosen one in a virtual ListView. Load fills m_logs and the combo box side by side, so a combo
 * index is also an index into m_logs. Selecting an entry rebuilds the columns, opens a JobLog and
 * sets the virtual row count. Rows are built on demand and cached. UpdateList, run by the button
 * or the timer, reloads when the log reports new records and shades rows by m_bgIndex. Save writes
 * the header and every row as separated text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DorreRex;

namespace FenvinixVol2K
{
    public partial class frmLogViewer : Form
    {
        /// <summary>
        /// Built from the name given to the constructor; its Values are the volumes searched for
        /// LOG directories.
        /// </summary>
        VolumeCollection m_vol;
        /// <summary>
        /// Kept parallel to cmbLog.Items: combo entry i describes m_logs[i].
        /// </summary>
        List<FileDirectoryR> m_logs;
        /// <summary>
        /// Built rows keyed by row index; a null from GetValue means the row still has to be built.
        /// It is emptied whenever row indexes may refer to different records.
        /// </summary>
        ObjectBuffer<ListViewItem> m_itemCache;
        /// <summary>
        /// Null until a log is selected; UpdateList and lvLog_RetrieveVirtualItem both check for
        /// null before use.
        /// </summary>
        JobLog m_job;
        /// <summary>
        /// Up to six TotalRecordNo values, newest first, used to shade rows by how recent their
        /// record is.
        /// </summary>
        List<long> m_bgIndex;

        /// <summary>
        /// 項目列挙
        /// </summary>
        enum EJobLogIndex : int
        {
            /// <summary>ｱｲﾃﾑ番号</summary>
            ItemIndex = 0,
            /// <summary>ﾚｺｰﾄﾞ番号</summary>
            RecordNo,
            /// <summary>更新回数</summary>
            RevisionNo,
            /// <summary>大区分</summary>
            Daikubun,
            /// <summary>作業日時</summary>
            JobDateTime,
            /// <summary>小区分</summary>
            Syokubun,
            /// <summary>ｽﾃｰｼｮﾝ番号</summary>
            StationNo,
            /// <summary>OID</summary>
            OID,
            /// <summary>JS情報区</summary>
            JobStepJyohokubun,
            /// <summary>開始時間</summary>
            ProgramStartTime,
            /// <summary>終了時間</summary>
            ProgramEndTime,
            /// <summary>ﾌﾟﾛｸﾞﾗﾑ名</summary>
            ProgramName,
            /// <summary>装置名</summary>
            DeviceName,
            /// <summary>ﾌｧｲﾙ名</summary>
            ProgramFileName,
            /// <summary>ﾌﾟﾛｸﾞﾗﾑｻｲｽﾞ</summary>
            ProgramSize,
            /// <summary>DMAｻｲｽﾞ</summary>
            DMASize,
            /// <summary>ﾌﾟﾛｸﾞﾗﾑ優先度</summary>
            ProgramPriority,
            /// <summary>ｽﾃｰﾀｽ(ｺﾏﾝﾄﾞ、ｽﾚｯﾄﾞ状態)</summary>
            Status,
            /// <summary>開始ｾﾝｽ・ｽｲｯﾁ</summary>
            StartSenseSwitch,
            /// <summary>終了ｾﾝｽ・ｽｲｯﾁ</summary>
            EndSenseSwitch,
            /// <summary>終了ｽﾃｰﾀｽ</summary>
            EndStatus,
            /// <summary>RDSｶｳﾝﾀｰ</summary>
            RdsCounter,
            /// <summary>JSSｶｳﾝﾀｰ</summary>
            JssCounter,
            /// <summary>SYSINﾀｲﾌﾟ</summary>
            SysinType,
            /// <summary>SIUﾀｲﾌﾟ</summary>
            SiuType,
            /// <summary>JSﾌﾟﾛｸﾞﾗﾑ名</summary>
            JsPmProgramName,
            /// <summary>JS装置名</summary>
            JsPmDeviceName,
            /// <summary>JSﾌｧｲﾙ名</summary>
            JsPmProgramFileName,
            /// <summary>ﾚｺｰﾄﾞの内容</summary>
            DumpString,
        }

        /// <summary>コンストラクタ</summary>
        public frmLogViewer(FenvinixName an)
        {
            InitializeComponent();

            this.m_vol = new VolumeCollection(an);
            this.m_logs = new List<FileDirectoryR>();
            // The argument 100 is the buffer size handed to ObjectBuffer.
            this.m_itemCache = new ObjectBuffer<ListViewItem>(100);
            this.m_job = null;

            this.m_bgIndex = new List<long>();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if
                (CMisc.IsDoEvents) e.Cancel = true;
            else
                base.OnClosing(e);
        }

        private void frmLogViewer_Load(object sender, EventArgs e)
        {
            CMisc.DoEvents();
            // The message clears itself after 1500 ms.
            FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear("ログファイルを読込んでいます...", 1500);
            //ﾛｸﾞをﾘｽﾄに格納
            foreach (Volume v in this.m_vol.Values)
            {
                // The combo text is "FileName : VolumeName", for example "LOG01 : VOL1".
                // LogFileName and the loaded message take the file name back out of that text.
                FileDirectoryBase[] fds = v.GetFileDirectories(FileDirectoryBase.EFileType.LOG);
                foreach (FileDirectoryBase fd in fds)
                {
                    this.m_logs.Add(fd as FileDirectoryR);
                    this.cmbLog.Items.Add(string.Format("{1} : {0}", v.VolumeName, fd.ID.FileName));
                }
                // This runs inside the volume loop and always starts at 0, so after each volume it
                // rescans every log gathered so far. It selects the first log whose item 0 is
                // validated. Setting SelectedIndex raises cmbLog_SelectedIndexChanged, which loads
                // that log.
                for (int i = 0; i < this.m_logs.Count; i++)
                {
                    JobLog job = new JobLog(this.m_logs[i]);

                    //ﾛｸﾞの中から妥当なものを初期で表示
                    if (job.GetJobLogItem(0).IsValidated)
                    {
                        this.cmbLog.SelectedIndex = i;
                        break;
                    }
                }
            }
            // Splitting on the first space keeps the file-name part, e.g. "LOG01 : VOL1" gives
            // "LOG01".
            if (cmbLog.SelectedIndex >= 0)
                FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(string.Format("ログファイル \"{0}\" を読み込みました", 
                    cmbLog.Text.Split(' ')[0]), 1000);
        }

        private void cmbLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Auto update stops on every log change. Unchecking the box also runs
            // chkAutoUpdate_CheckedChanged, which leaves the timer off.
            this.timer1.Enabled = false;
            this.chkAutoUpdate.Checked = false;

            // Cached rows and shading belong to the previous log's row indexes, so both are
            // discarded.
            this.m_itemCache.Clear();
            this.m_bgIndex.Clear();

            this.lvLog.Columns.Clear();
            this.lvLog.Items.Clear();
            this.lvLog.View = View.Details;
            this.lvLog.GridLines = true;
            this.lvLog.FullRowSelect = true;
            this.lvLog.HideSelection = true;
            // Virtual mode takes rows only from lvLog_RetrieveVirtualItem and VirtualListSize. The
            // 29 columns below match the 29 cells a valid row gets there, so the order of the two
            // lists must stay in step.
            this.lvLog.VirtualMode = true;

            this.lvLog.Columns.Add("NO.", 48);
            this.lvLog.Columns.Add("ﾚｺｰﾄﾞ", 48);
            this.lvLog.Columns.Add("Rev.", 40, HorizontalAlignment.Right);
            this.lvLog.Columns.Add("区1", 40);
            this.lvLog.Columns.Add("日付", 120);
            this.lvLog.Columns.Add("区2", 40);
            this.lvLog.Columns.Add("ｽﾃｰｼｮﾝ", 64);
            this.lvLog.Columns.Add("OID", 40);
            this.lvLog.Columns.Add("JS", 40);
            this.lvLog.Columns.Add("開始", 64);
            this.lvLog.Columns.Add("終了", 64);
            this.lvLog.Columns.Add("ﾌﾟﾛｸﾞﾗﾑ", 64);
            this.lvLog.Columns.Add("装置名", 64);
            this.lvLog.Columns.Add("ﾌｧｲﾙ名", 88);
            this.lvLog.Columns.Add("ｻｲｽﾞ(KB)", 64, HorizontalAlignment.Right);
            this.lvLog.Columns.Add("DMAｻｲｽﾞ", 64, HorizontalAlignment.Right);
            this.lvLog.Columns.Add("ﾌﾟﾗｲｵﾘﾃｨ", 64);
            this.lvLog.Columns.Add("ｽﾃｰﾀｽ", 64);
            this.lvLog.Columns.Add("SSW1", 64);
            this.lvLog.Columns.Add("SSW2", 64);
            this.lvLog.Columns.Add("END", 48);
            this.lvLog.Columns.Add("RDS", 64);
            this.lvLog.Columns.Add("JSS", 48);
            this.lvLog.Columns.Add("SYSIN", 64);
            this.lvLog.Columns.Add("SIU", 48);
            this.lvLog.Columns.Add("JSﾌﾟﾛｸﾞﾗﾑ", 64);
            this.lvLog.Columns.Add("JS装置名", 64);
            this.lvLog.Columns.Add("JSﾌｧｲﾙ名", 88);
            this.lvLog.Columns.Add("レコードの内容", 1024);

            if (cmbLog.SelectedIndex >= 0)
            {
                this.m_job = new JobLog(this.m_logs[cmbLog.SelectedIndex]);
                // The row count comes from the JobLog, cast to int.
                this.lvLog.VirtualListSize = (int)this.m_job.RecordCount;
                this.UpdateList();
            }
        }

        /// <summary>
        /// Adds a record number at the front unless it is already present, then trims the list to
        /// six. For example, [50,40] plus 60 gives [60,50,40]; adding 50 changes nothing.
        /// </summary>
        private void SetRowBgColor(long nRecordNo)
        {
            //最近読込んだﾚｺｰﾄﾞから"255"→"0"の薄い灰色を設定する
            if (!this.m_bgIndex.Contains(nRecordNo))
                this.m_bgIndex.Insert(0, nRecordNo);

            while (this.m_bgIndex.Count > 6)
                this.m_bgIndex.RemoveAt(6);
        }

        /// <summary>
        /// Counts entries from the front of m_bgIndex that are not below the row's TotalRecordNo,
        /// stopping at the first smaller one. It subtracts one if the count is positive and turns
        /// the result into a gray of 255-24n. With [50,40,30], record 45 counts 1 and stays 255
        /// (white). Record 35 counts 2 and gives 231. Record 10 counts 3 and gives 207. Six entries
        /// give at most 135.
        /// </summary>
        private Color GetRowBgColor(JobLogItem ji, int nIndex)
        {
            int nAlpha = 0;
            long nRecordNo = ji.TotalRecordNo;

            //末尾までスクロールしたら背景色を初期化する
            if (nIndex == 0)
                this.SetRowBgColor(nRecordNo);

            foreach (long n in this.m_bgIndex)
            {
                if (n < nRecordNo)
                    break;

                nAlpha++;
            }
            if (nAlpha > 0) nAlpha--;
            nAlpha = 255 - (nAlpha * 24);

            return Color.FromArgb(nAlpha, nAlpha, nAlpha);
        }

        //項目の取得要求イベント
        private void lvLog_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            //LisviewItem の取得
            ListViewItem item;
            // A cached row is reused, so the cells are built only once per index until the cache
            // is cleared.
            if (this.m_itemCache != null)
                item = this.m_itemCache.GetValue((long)e.ItemIndex);
            else
                item = null;

            //JobLogItemの取得
            JobLogItem ji;
            if (this.m_job != null)
                ji = this.m_job.GetJobLogItem((long)e.ItemIndex);
            else
                ji = null;

            //表示部の生成
            if (item == null)
            {
                //無効なレコードは "0" でクリアして表示しない
                if (ji != null && ji.IsValidated)
                {
                    // The first cell is the 1-based row number padded to five digits: index 0
                    // gives "00001".
                    item = new ListViewItem((string.Format("{0:00000}", e.ItemIndex + 1)));
                    item.SubItems.Add(string.Format("{0:00000}", ji.RecordNo + 1));
                    item.SubItems.Add(ji.RevisionNo);
                    item.SubItems.Add(ji.Daikubun);
                    item.SubItems.Add(ji.JobDateTime);
                    item.SubItems.Add(ji.Syokubun);
                    item.SubItems.Add(ji.StationNo);
                    item.SubItems.Add(ji.OID);

                    string jobStep = ji.JobStepJyohokubun;
                    item.SubItems.Add(jobStep);

                    item.SubItems.Add(ji.ProgramStartTime);
                    item.SubItems.Add(ji.ProgramEndTime);
                    item.SubItems.Add(ji.ProgramName);
                    item.SubItems.Add(ji.DeviceName);
                    item.SubItems.Add(ji.ProgramFileName);
                    // ProgramSize is multiplied by 64 and shown with thousands separators, e.g. 3
                    // gives "192".
                    item.SubItems.Add(string.Format("{0:#,##0}", ji.ProgramSize * 64));
                    item.SubItems.Add(ji.DMASize.ToString("#,##0"));
                    // Two uppercase hex digits, e.g. 10 gives "0A".
                    item.SubItems.Add(ji.ProgramPriority.ToString("X2"));
                    // The eleven job-step cells are filled only when JobStepJyohokubun is
                    // non-empty. Otherwise eleven blanks keep DumpString in the last column.
                    if (jobStep.Length > 0)
                    {
                        //Initiatorの情報を取得
                        item.SubItems.Add(ji.CommandStatus + " " + ji.ThreadStatus);
                        item.SubItems.Add(ji.StartSenseSwitch);
                        item.SubItems.Add(ji.EndSenseSwitch);
                        item.SubItems.Add(ji.EndStatus);
                        item.SubItems.Add(ji.RdsCounter.ToString("#,##0"));
                        item.SubItems.Add(ji.JssCounter.ToString("#,##0"));
                        item.SubItems.Add(ji.SysinTypeString);
                        item.SubItems.Add(ji.SiuTypeString);
                        item.SubItems.Add(ji.JsPmName);
                        item.SubItems.Add(ji.JslPmlDeviceName);
                        item.SubItems.Add(ji.JslPmlFileName);
                    }
                    else
                    {
                        //無効な情報はクリアする
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                    }
                    item.SubItems.Add(ji.DumpString);
                }
                else
                {
                    //空の行を作る
                    item = new ListViewItem("");
                    // Invalid or missing records get a blank row padded to the column count.
                    while (item.SubItems.Count < this.lvLog.Columns.Count)
                        item.SubItems.Add("");
                }

                // Blank rows are cached too, under the same row index.
                if (this.m_itemCache != null)
                    this.m_itemCache.SetValue(item, e.ItemIndex);
            }

            //JobLogItemの背景を灰色から徐々に白く色付けを行う
            // Mono repaints the list on every BackColor set, even to the same colour, so the
            // colour is set only when it changes (otherwise painting never ends).
            if (ji != null)
            {
                // Shading is recomputed on every request, cached or not, because m_bgIndex changes
                // between updates.
                Color bg = GetRowBgColor(ji, e.ItemIndex);
                if (item.BackColor.ToArgb() != bg.ToArgb())
                    item.BackColor = bg;
            }

            //表示行を設定する
            e.Item = item;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The existing one-second loop keeps the button disabled; finally re-enables it even
            // if UpdateList throws.
            this.btnUpdate.Enabled = false;
            try
            {
                this.UpdateList();
                // The button stays disabled for one more second, which blocks repeated clicks;
                // messages are handled meanwhile, so those clicks reach the disabled button.
                DateTime dtEnd = DateTime.Now.AddSeconds(1);
                while (DateTime.Now < dtEnd) { CMisc.DoEvents(); System.Threading.Thread.Sleep(10); }

            }
            finally { this.btnUpdate.Enabled = true; }
        }

        /// <summary>リストの更新</summary>
        private void UpdateList()
        {
            // Nothing is loaded before a log is selected.
            if (this.m_job == null)
                return;

            // The timer is paused during the update and restored to its earlier state in finally,
            // so a manual update does not change auto-update.
            bool tmEnabled = this.timer1.Enabled;

            this.timer1.Enabled = false;
            try
            {
                // Status messages appear only while this form is the active MDI child of the form
                // containing it.
                bool actived = this.Equals(this.Parent.FindForm().ActiveMdiChild);
                // The JobLog is reloaded only when it reports updated records; otherwise only a
                // check message is shown.
                int updates = this.m_job.UpdatedRecordCount;
                if (updates > 0)
                {
                    this.m_job.Update();

                    if (this.m_itemCache != null)
                        this.m_itemCache.Clear();

                    //表示されていた先頭行のレコードから背景色を初期化する
                    JobLogItem ji = this.m_job.GetJobLogItem(0);
                    if (ji != null)
                        this.SetRowBgColor(ji.TotalRecordNo);

                    // Invalidate makes the list request rows again through
                    // lvLog_RetrieveVirtualItem, and EnsureVisible scrolls back to the top.
                    this.lvLog.Invalidate();
                    this.lvLog.EnsureVisible(0);

                    // The message lasts half the auto-update interval: 10 seconds gives 5000 ms.
                    if (actived)
                        FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(string.Format("{0} | {1} が更新されました ({2:#,##0}件)",
                            this.cmbLog.Text, this.Text, updates), (int)this.nudAutoUpdate.Value * 1000 / 2);
                }
                else
                {
                    if (actived)
                        FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(string.Format("{0} | {1} を確認しました",
                            this.cmbLog.Text, this.Text), 1500);
                }
            }
            finally { this.timer1.Enabled = tmEnabled; }
        }

        /// <summary>
        /// Ticks only while auto-update is checked; the interval comes from nudAutoUpdate.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.UpdateList();
        }

        /// <summary>
        /// Handles both the checkbox and the numeric box. Seconds become milliseconds (3 to 999 s,
        /// so 3000 to 999000 ms), and the timer ends up enabled exactly when the box is checked. If
        /// setting Interval throws, the earlier state is restored.
        /// </summary>
        private void chkAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            bool en = this.timer1.Enabled;

            this.timer1.Enabled = false;
            try
            {
                this.timer1.Interval = (int)this.nudAutoUpdate.Value * 1000;
                en = this.chkAutoUpdate.Checked;
            }
            finally { this.timer1.Enabled = en; }
        }

        /// <summary>
        /// True once the selected log has at least one row.
        /// </summary>
        public bool CanSave
        {
            get
            {
                return (this.lvLog.VirtualListSize > 0);
            }
        }

        /// <summary>
        /// Takes the text before the first ':' and passes it through ValidFileName, e.g. "LOG01 :
        /// VOL1" gives "LOG01". It is empty when nothing is selected.
        /// </summary>
        private string LogFileName
        {
            get
            {
                if (cmbLog.Text.Length > 0 && cmbLog.Text.IndexOf(':') >= 0)
                    return DorreRex.CMisc.ValidFileName(cmbLog.Text.Split(':')[0].Trim());
                else
                    return "";
            }
        }

        /// <summary>
        /// 保存を実行
        /// </summary>
        public void Save()
        {
            // The dialog suggests the selected log's file name.
            saveFileDialog1.FileName = this.LogFileName;
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            //保存の実行
            if (this.saveFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string fn = this.saveFileDialog1.FileName;
                //拡張子が未指定なら自動で付ける
                if (System.IO.Path.GetExtension(fn).Trim().Length == 0)
                {
                    // Only filter 1 adds ".txt". A name without an extension under "All files"
                    // makes Save return false and shows the warning.
                    switch (this.saveFileDialog1.FilterIndex)
                    {
                        case 1:
                            fn += ".txt";
                            break;
                    }
                }

                //保存を実行！
                if (!this.Save(fn, "\t"))
                    MessageBox.Show(this, "拡張子が .txt のファイルにだけ保存できます。", "保存エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// ﾘｽﾄの保存を実行
        /// </summary>
        public bool Save(string strFileName, string strSeparatedValue)
        {
            bool rc = false;
            string ext = System.IO.Path.GetExtension(strFileName).ToLower();
            switch (ext)
            {
                case ".txt":
                    // The file is overwritten, not appended, using Ebcdic.SaveEncoding.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(strFileName, false, Ebcdic.SaveEncoding))
                    {
                        bool first = true;
                        StringBuilder sb = new StringBuilder();

                        //ﾍｯﾀﾞ
                        foreach (ColumnHeader clh in this.lvLog.Columns)
                        {
                            if (!first)
                                sb.Append(strSeparatedValue);
                            else
                                first = false;

                            sb.Append(clh.Text);
                        }
                        sw.WriteLine(sb.ToString());

                        //ﾃﾞｰﾀ
                        for (int i = 0; i < this.lvLog.VirtualListSize; i++)
                        {
                            sb.Length = 0;
                            first = true;

                            // In virtual mode Items[i] goes through lvLog_RetrieveVirtualItem, so
                            // rows not yet built are built and cached while saving.
                            ListViewItem lvi = this.lvLog.Items[i];
                            foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
                            {
                                if (!first)
                                    sb.Append(strSeparatedValue);
                                else
                                    first = false;

                                sb.Append(lvsi.Text);
                            }
                            sw.WriteLine(sb.ToString());
                        }

                        sw.Close();
                    }
                    rc = true;
                    break;
            }

            return rc;
        }
    }
}
