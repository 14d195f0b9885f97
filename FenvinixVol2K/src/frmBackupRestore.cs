/*
 * Backs up whole MSD volume images into per-registration backup folders, and restores one image
 * from a backup file the user picks. Three list views are chained through selection events:
 * choosing a registration fills its volumes (UpdateItems), and choosing a volume fills its blocks
 * (UpdateBlockItems). The check boxes write into the IsSave flags that DoBackup reads. DoBackup
 * walks the checked registrations and volumes and calls Backup, which streams the image into a
 * temporary file, then rotates older copies with ShiftHistory and renames; Restore streams a
 * backup back over the image. Both report through ShowProgress, which pumps messages so the close
 * button can set m_bCancel, while m_bRunning, m_bUpdating and m_openedBrais keep handlers quiet
 * and track open streams.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using DorreRex;

namespace FenvinixVol2K
{
    /// <summary>
    /// バックアップ／リストア
    /// </summary>
    /// <remarks>
    /// Lists the registrations (check = back up this registration), the volumes of the selected
    /// registration (check = back up this volume) and the block list (SYS@FSDF) of the selected
    /// volume. A backup is a copy of the whole MSD image file, every block included, so that a
    /// restore gives back the identical image; the block list only names the block being copied
    /// in the progress text.
    ///
    /// Settings as read here:
    /// - BackupRestoreHistoryCount: how many older backups are kept beside the newest one. A new
    ///   backup moves "VOL.gz" to "VOL.1.gz", "VOL.1.gz" to "VOL.2.gz" and so on; a copy numbered
    ///   beyond the count is deleted. 0 keeps none (the backup is just replaced).
    /// - BackupRestoreIntervalHour (保存間隔): an automatic backup skips a volume whose backup file
    ///   was written less than this many hours ago. A backup started by hand always writes.
    ///   0 or less never skips.
    /// - IsBackupGzip: the image is written through GZipStream (extension .gz), otherwise as it is
    ///   (.az). A restore decompresses any file that starts with the gzip header (1F 8B); an MSD
    ///   image starts with the volume label "VOL1" in EBCDIC, so the two cannot be confused.
    /// - IsAutoBackup: set by frmMain.DoAutoBackup before ShowDialog; the dialog then backs up the
    ///   marked registration as soon as it is shown, and closes itself.
    /// </remarks>
    public partial class frmBackupRestore : Form
    {
        /// <summary>1回に読み書きするバイト数 (256 バイトのセクタ 4096 個)</summary>
        private const int BufferLength = 256 * 4096;

        /// <summary>
        /// Registrations built in the constructor; their IsSave flags decide which registrations
        /// DoBackup visits, and each one's Bris holds its volumes.
        /// </summary>
        BackupRestoreAnItems m_brais;
        // ボリュームを開いた登録名 (閉じる時にイメージのストリームを閉じる)
        List<BackupRestoreAnItem> m_openedBrais = new List<BackupRestoreAnItem>();
        /// <summary>
        /// True while a list view is being filled from code, so the ItemChecked handlers do not
        /// copy the check marks being set back into IsSave.
        /// </summary>
        bool m_bUpdating = false;
        /// <summary>
        /// True between SetRunning(true) and SetRunning(false); while set, selection changes do not
        /// rebuild the volume or block lists during a copy's message loop.
        /// </summary>
        bool m_bRunning = false;
        /// <summary>
        /// Set by the close button during a backup and polled by DoBackup and Backup after each
        /// chunk; it is cleared only when a new run starts, so the result message can still report
        /// the cancellation.
        /// </summary>
        bool m_bCancel = false;

        /// <summary>コンストラクタ</summary>
        /// <param name="an">選択する登録名 (この登録名にチェックが付く)</param>
        public frmBackupRestore(FenvinixName an)
        {
            // Controls must exist before the list is built, because the Load handler fills the
            // views from m_brais.
            InitializeComponent();

            m_brais = new BackupRestoreAnItems(an);

            // BackupRestoreAnItems marks the registration that is the same object as an; a copy of
            // the list (same name, other object) would mark none, so the name decides then.
            if (an != null && !m_brais.Exists(brai => brai.IsSave))
            {
                // Every registration is set, so only the entries whose name equals an.Name end up
                // checked and any other mark is cleared.
                foreach (BackupRestoreAnItem brai in m_brais)
                {
                    brai.IsSave = (brai.Name == an.Name);
                }
            }
        }

        /// <summary>
        /// ShowProgress pumps messages during a copy, so a close request can arrive mid-copy;
        /// refusing it keeps the form and its streams alive until the loop returns.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is refused while a DoEvents loop is running, as in the other forms.
            if (CMisc.IsDoEvents)
                e.Cancel = true;
            else
                base.OnClosing(e);
        }

        private void frmBackupRestore_Load(object sender, EventArgs e)
        {
            // Filling the list sets lvi.Checked, which would otherwise reach
            // lvAnItems_ItemChecked.
            m_bUpdating = true;
            lvAnItems.BeginUpdate();
            try
            {
                lvAnItems.Items.Clear();
                foreach (BackupRestoreAnItem brai in m_brais)
                {
                    // Reachability is refreshed each time the dialog loads and shown as ○ or × in
                    // the second column.
                    brai.IsReachable = brai.An.IsExists;

                    ListViewItem lvi = new ListViewItem(new string[] { brai.Name, brai.IsReachable ? "○" : "×" });
                    lvi.Checked = brai.IsSave;
                    lvi.Tag = brai;
                    lvAnItems.Items.Add(lvi);
                }
                CMisc.ColumnWidthJustFit(lvAnItems);
            }
            finally
            {
                lvAnItems.EndUpdate();
                m_bUpdating = false;
            }

            // チェックの付いた登録名のボリュームを表示する
            foreach (ListViewItem lvi in lvAnItems.Items)
            {
                // Selecting the first checked registration raises SelectedIndexChanged, which
                // fills the volume list through UpdateItems; with none checked, the volume list
                // stays empty.
                if (lvi.Checked)
                {
                    lvi.Selected = true;
                    lvi.Focused = true;
                    lvi.EnsureVisible();
                    break;
                }
            }
        }

        private void frmBackupRestore_Shown(object sender, EventArgs e)
        {
            // Only when frmMain has set IsAutoBackup does the dialog act unattended: it backs up
            // with bAuto set, so no message box appears, then closes itself.
            if (Ebcdic.ThisSettings.IsAutoBackup)
            {
                // 自動バックアップ: 画面を出してから開始し、終わったら閉じる
                CMisc.DoEvents();
                DoBackup(true);
                Close();
            }
        }

        private void frmBackupRestore_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The list is copied with ToArray because CloseVolumes removes entries from
            // m_openedBrais, and changing the list while enumerating it would throw.
            foreach (BackupRestoreAnItem brai in m_openedBrais.ToArray())
            {
                CloseVolumes(brai);
            }
        }

        #region 一覧

        private BackupRestoreAnItem SelectedAnItem
        {
            get
            {
                // Null unless exactly one registration is selected, so callers treat "none" and
                // "several" the same way.
                return lvAnItems.SelectedItems.Count == 1 ? lvAnItems.SelectedItems[0].Tag as BackupRestoreAnItem : null;
            }
        }

        private BackupRestoreItem SelectedItem
        {
            get
            {
                return lvItems.SelectedItems.Count == 1 ? lvItems.SelectedItems[0].Tag as BackupRestoreItem : null;
            }
        }

        /// <summary>
        /// 登録名のボリューム一覧 (初めての時はボリュームを開く)
        /// </summary>
        private BackupRestoreItems GetBris(BackupRestoreAnItem brai)
        {
            // Records the registration before handing out its volumes, so that CloseVolumes and
            // FormClosed know its streams need closing; a repeated call adds no duplicate.
            if (!m_openedBrais.Contains(brai))
            {
                m_openedBrais.Add(brai);
            }
            return brai.Bris;
        }

        /// <summary>
        /// 登録名のボリュームのストリームを閉じる (次に使う時に開き直す)
        /// </summary>
        private void CloseVolumes(BackupRestoreAnItem brai)
        {
            // A registration whose volumes were never requested through GetBris is left alone.
            if (m_openedBrais.Contains(brai))
            {
                foreach (BackupRestoreItem bri in brai.Bris)
                {
                    if (bri.Vol != null)
                    {
                        bri.Vol.Close();
                    }
                }
                // Dropping Bris, together with removing the entry from m_openedBrais, means the
                // next GetBris call starts the registration's volume list afresh.
                brai.Bris = null;
                m_openedBrais.Remove(brai);
            }
        }

        /// <summary>
        /// ボリュームのブロック一覧 (読めない時は空)
        /// </summary>
        private static BackupRestoreBlockItems GetBrbis(BackupRestoreItem bri)
        {
            // Reading the block list can throw for an image that cannot be parsed; the catch
            // stores an empty list, so later calls return it without reading again and the
            // progress text falls back to percentage only.
            try
            {
                return bri.Brbis;
            }
            catch
            {
                bri.Brbis = new BackupRestoreBlockItems(null);
                return bri.Brbis;
            }
        }

        private static string GetFlagText(int nFlag)
        {
            // The flag is printed as two hex digits plus a word: 0 gives "00 データ", any other value
            // such as 5 gives "05 空き".
            return string.Format("{0:X2} {1}", nFlag, nFlag == 0 ? "データ" : "空き");
        }

        private void lvAnItems_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Only a click by the user changes IsSave; check marks set while the list is filled
            // are ignored.
            if (m_bUpdating) return;
            BackupRestoreAnItem brai = e.Item.Tag as BackupRestoreAnItem;
            if (brai != null)
            {
                brai.IsSave = e.Item.Checked;
            }
        }

        private void lvAnItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During a backup or restore the selection is not allowed to rebuild the lists.
            if (m_bRunning) return;
            UpdateItems();
        }

        /// <summary>
        /// 選択した登録名のボリュームを表示する
        /// </summary>
        private void UpdateItems()
        {
            // A null registration leaves the volume and block lists empty and the path label
            // showing only its caption.
            BackupRestoreAnItem brai = SelectedAnItem;

            m_bUpdating = true;
            lvItems.BeginUpdate();
            try
            {
                lvItems.Items.Clear();
                // The block list is cleared too, because no volume is selected yet; it is refilled
                // when item 0 is selected below.
                lvBlockItems.Items.Clear();
                lblPath.Text = "保存先：";
                if (brai != null)
                {
                    lblPath.Text = "保存先：" + GetBackupFolder(brai);
                    // Calling GetBris here, rather than reading brai.Bris directly, is what
                    // registers the registration for closing later.
                    foreach (BackupRestoreItem bri in GetBris(brai))
                    {
                        ListViewItem lvi = new ListViewItem(new string[] {
                            bri.Name,
                            bri.Path,
                            string.Format("{0:#,##0}", bri.Size),
                            string.Format("{0:#,##0}", bri.UsedSectorCount),
                            string.Format("{0:#,##0}", bri.SectorCount) });
                        lvi.Checked = bri.IsSave;
                        lvi.Tag = bri;
                        lvItems.Items.Add(lvi);
                    }
                    CMisc.ColumnWidthJustFit(lvItems);
                }
            }
            finally
            {
                lvItems.EndUpdate();
                m_bUpdating = false;
            }

            // Selecting the first volume raises lvItems_SelectedIndexChanged, which shows that
            // volume's blocks.
            if (lvItems.Items.Count > 0)
            {
                lvItems.Items[0].Selected = true;
                lvItems.Items[0].Focused = true;
            }
        }

        private void lvItems_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Same guard as lvAnItems_ItemChecked: only user clicks change the volume's IsSave.
            if (m_bUpdating) return;
            BackupRestoreItem bri = e.Item.Tag as BackupRestoreItem;
            if (bri != null)
            {
                bri.IsSave = e.Item.Checked;
            }
        }

        private void lvItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during a run, as for the registration list.
            if (m_bRunning) return;
            UpdateBlockItems();
        }

        /// <summary>
        /// 選択したボリュームのブロックを表示する
        /// </summary>
        private void UpdateBlockItems()
        {
            // No selection, or more than one, leaves the block list empty.
            BackupRestoreItem bri = SelectedItem;

            lvBlockItems.BeginUpdate();
            try
            {
                lvBlockItems.Items.Clear();
                if (bri != null)
                {
                    // Items are gathered first and added in one AddRange call rather than one Add
                    // per block.
                    List<ListViewItem> lvis = new List<ListViewItem>();
                    foreach (BackupRestoreBlockItem brbi in GetBrbis(bri))
                    {
                        ListViewItem lvi = new ListViewItem(new string[] {
                            string.Format("{0:#,##0}", brbi.Number),
                            GetFlagText(brbi.Flag),
                            string.Format("{0:#,##0}", brbi.Address),
                            string.Format("{0:#,##0}", brbi.Size) });
                        lvi.Tag = brbi;
                        lvis.Add(lvi);
                    }
                    lvBlockItems.Items.AddRange(lvis.ToArray());
                    CMisc.ColumnWidthJustFit(lvBlockItems);
                }
            }
            finally
            {
                lvBlockItems.EndUpdate();
            }
        }

        #endregion

        #region 保存先

        /// <summary>
        /// 登録名のバックアップフォルダ (Settings.BackupRestorePath の書式)
        /// </summary>
        private static string GetBackupFolder(BackupRestoreAnItem brai)
        {
            // Backslashes in the configured format are turned into the platform separator, so the
            // same setting also works where '\' is not a separator; on Windows this changes
            // nothing.
            return DorreRex.Settings.GetBackupRestoreFormat(brai.Name).Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// ボリュームのバックアップファイル名 (フォルダ\ボリューム名.gz または .az)
        /// </summary>
        private static string GetBackupFileName(BackupRestoreAnItem brai, BackupRestoreItem bri)
        {
            return Path.Combine(GetBackupFolder(brai), bri.Name + DorreRex.Settings.BackupRestoreExtension);
        }

        /// <summary>
        /// 世代 n のバックアップファイル名 ("VOL.gz" の 1 世代前は "VOL.1.gz")
        /// </summary>
        private static string GetHistoryFileName(string strBackupFile, int n)
        {
            // Inserts the generation number before the extension, e.g. backup file C:\bk\VOL.gz
            // with n = 2 gives C:\bk\VOL.2.gz.
            return Path.Combine(Path.GetDirectoryName(strBackupFile),
                Path.GetFileNameWithoutExtension(strBackupFile) + "." + n + Path.GetExtension(strBackupFile));
        }

        /// <summary>
        /// MSDイメージのファイル名
        /// </summary>
        private static string GetImagePathName(BackupRestoreItem bri)
        {
            // An opened volume reports the path of the stream it actually uses.
            if (bri.Vol != null && bri.Vol.Fs != null)
            {
                return bri.Vol.Fs.Name;
            }
            // 開けなかったボリューム: 一覧のフォルダとイメージ名から
            return Path.Combine(bri.Path, bri.Name).Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 前のバックアップから BackupRestoreIntervalHour 時間経っていないか
        /// </summary>
        private static bool IsWithinInterval(string strBackupFile)
        {
            // Example: with 24 hours set and a backup written 5 hours ago, 5 < 24 so the volume is
            // skipped; a missing backup file or a setting of 0 or less gives false, so a first
            // backup is always written.
            int nHour = Ebcdic.ThisSettings.BackupRestoreIntervalHour;
            return nHour > 0 && File.Exists(strBackupFile) &&
                DateTime.Now - File.GetLastWriteTime(strBackupFile) < TimeSpan.FromHours(nHour);
        }

        /// <summary>
        /// 新しいバックアップを置く前に、前のバックアップを BackupRestoreHistoryCount 世代まで残す
        /// </summary>
        private static void ShiftHistory(string strBackupFile)
        {
            // A negative count is treated as 0.
            int nCount = Math.Max(0, Ebcdic.ThisSettings.BackupRestoreHistoryCount);
            if (nCount > 0)
            {
                // The oldest generation is deleted first, so each File.Move below has a free
                // destination; File.Move throws when the target already exists.
                string strOldest = GetHistoryFileName(strBackupFile, nCount);
                if (File.Exists(strOldest))
                {
                    File.Delete(strOldest);
                }
                // Numbers are shifted from the highest down. With a count of 2: VOL.2.gz is
                // deleted, VOL.1.gz becomes VOL.2.gz, then VOL.gz becomes VOL.1.gz, leaving VOL.gz
                // free for the new backup.
                for (int n = nCount - 1; n >= 1; n--)
                {
                    string strFrom = GetHistoryFileName(strBackupFile, n);
                    if (File.Exists(strFrom))
                    {
                        File.Move(strFrom, GetHistoryFileName(strBackupFile, n + 1));
                    }
                }
                if (File.Exists(strBackupFile))
                {
                    File.Move(strBackupFile, GetHistoryFileName(strBackupFile, 1));
                }
            }
            else if (File.Exists(strBackupFile))
            {
                // With no history kept, the old backup is removed so that the new file can be
                // moved into its place.
                File.Delete(strBackupFile);
            }
        }

        /// <summary>
        /// gzip のヘッダ (1F 8B) で始まるファイルか
        /// </summary>
        private static bool IsGzipFile(string strFile)
        {
            using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The second byte is read only if the first matched; a file shorter than two bytes
                // returns -1 from ReadByte and is treated as an uncompressed image.
                return fs.ReadByte() == 0x1F && fs.ReadByte() == 0x8B;
            }
        }

        #endregion

        #region 進捗

        private void SetRunning(bool bRunning, bool bCancelable)
        {
            // m_bCancel is reset only when a run starts, never when it ends, so DoBackup can still
            // see a cancel after SetRunning(false).
            m_bRunning = bRunning;
            if (bRunning)
            {
                m_bCancel = false;
            }
            btnBackup.Enabled = !bRunning;
            btnRestore.Enabled = !bRunning;
            lvAnItems.Enabled = !bRunning;
            lvItems.Enabled = !bRunning;
            // While running, the close button becomes the cancel button; for a restore
            // (bCancelable false) it is disabled, so a restore cannot be interrupted.
            btnClose.Text = bRunning ? "中止" : "閉じる";
            btnClose.Enabled = !bRunning || bCancelable;
            progressBar1.Value = 0;
            if (!bRunning)
            {
                lblMessage.Text = "";
            }
        }

        /// <summary>
        /// 進捗の表示 (GetBrbi で今のブロックを示す)。メッセージを処理するので中止ボタンも効く。
        /// </summary>
        private void ShowProgress(string strAction, BackupRestoreItem bri, BackupRestoreBlockItems brbis, int nProgress, ref int nOldProgress)
        {
            // The percentage is clamped to 0..100 before it is used for the progress bar, whose
            // Value throws outside its range.
            nProgress = Math.Max(0, Math.Min(100, nProgress));
            // The message and bar are rebuilt only when the whole percentage changes; nOldProgress
            // starts at -1 in the callers, so the first call always draws.
            if (nProgress != nOldProgress)
            {
                nOldProgress = nProgress;

                string strMessage;
                // Without a block list, or when GetBrbi finds no block, the message carries only
                // the name and percentage.
                BackupRestoreBlockItem brbi = brbis != null ? brbis.GetBrbi(nProgress, true) : null;
                if (brbi != null)
                {
                    strMessage = string.Format("{0} を{1}しています ({2}%)  ブロック {3:#,##0} [{4}] アドレス {5:#,##0} サイズ {6:#,##0}...",
                        bri.Name, strAction, nProgress, brbi.Number, GetFlagText(brbi.Flag), brbi.Address, brbi.Size);
                }
                else
                {
                    strMessage = string.Format("{0} を{1}しています ({2}%)...", bri.Name, strAction, nProgress);
                }
                FenvinixVolSystem.ThisSystem.SetMessageText(strMessage, nProgress);
                lblMessage.Text = strMessage;
                progressBar1.Value = nProgress;
            }
            // Messages are processed on every call, even without a redraw, so a click on the
            // cancel button is handled between chunks.
            CMisc.DoEvents();
        }

        private void SetResultMessage(string strMessage)
        {
            lblMessage.Text = strMessage;
            FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(strMessage, 3000);
        }

        #endregion

        #region バックアップ

        private void btnBackup_Click(object sender, EventArgs e)
        {
            DoBackup(false);
        }

        /// <summary>
        /// チェックした登録名のチェックしたボリュームをバックアップする
        /// </summary>
        /// <param name="bAuto">自動バックアップ (間隔内のボリュームは飛ばす、メッセージボックスは出さない)</param>
        private void DoBackup(bool bAuto)
        {
            // nCount counts written volumes, nSkip volumes skipped for the interval, nError
            // volumes whose backup threw; a cancelled volume is in none of them.
            int nCount = 0;
            int nSkip = 0;
            int nError = 0;

            SetRunning(true, true);
            try
            {
                foreach (BackupRestoreAnItem brai in m_brais)
                {
                    // After a cancel, the remaining registrations are skipped without log lines,
                    // because their START line is written only past this check.
                    if (!brai.IsSave || m_bCancel) continue;

                    FenvinixLog.Write(string.Format("BACKUP START : {0}{1}", brai.Name, bAuto ? " (AUTO)" : ""));
                    foreach (BackupRestoreItem bri in GetBris(brai))
                    {
                        // After a cancel, the registration's remaining volumes are skipped, but
                        // its END line is still logged.
                        if (!bri.IsSave || m_bCancel) continue;

                        string strBackupFile = GetBackupFileName(brai, bri);
                        // The interval check applies only to automatic backups; a backup started
                        // by hand always writes.
                        if (bAuto && IsWithinInterval(strBackupFile))
                        {
                            FenvinixLog.Write(string.Format("BACKUP SKIP : {0} ({1} は {2} 時間以内に保存済み)",
                                bri.Name, strBackupFile, Ebcdic.ThisSettings.BackupRestoreIntervalHour));
                            nSkip++;
                            continue;
                        }

                        // Each volume has its own try, so one failing image is logged and counted
                        // and the loop goes on with the next volume.
                        try
                        {
                            if (Backup(bri, strBackupFile))
                            {
                                nCount++;
                            }
                        }
                        catch (Exception ex)
                        {
                            nError++;
                            FenvinixLog.Write(string.Format("BACKUP ERROR : {0} -> {1}", bri.Name, strBackupFile), ex);
                            // Automatic runs show no message box, so they never wait for the user;
                            // the error is only logged.
                            if (!bAuto)
                            {
                                MessageBox.Show(this, string.Format("{0} のバックアップに失敗しました。\r\n\r\n{1}", bri.Name, ex.Message),
                                    "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    FenvinixLog.Write(string.Format("BACKUP END : {0}", brai.Name));
                }
            }
            finally
            {
                SetRunning(false, false);
            }

            // Example: 3 written and 1 skipped gives "3個のボリュームをバックアップしました (保存間隔内で省略 1個)"; errors
            // and a cancel add further brackets.
            string strMessage = string.Format("{0:#,##0}個のボリュームをバックアップしました", nCount);
            if (nSkip > 0) strMessage += string.Format(" (保存間隔内で省略 {0:#,##0}個)", nSkip);
            if (nError > 0) strMessage += string.Format(" (エラー {0:#,##0}個)", nError);
            if (m_bCancel) strMessage += " (中止しました)";
            SetResultMessage(strMessage);
        }

        /// <summary>
        /// ボリュームのイメージ全体をバックアップファイルに書く (IsBackupGzip なら gzip 圧縮)。
        /// 前のバックアップは BackupRestoreHistoryCount 世代まで番号付きで残す。
        /// </summary>
        /// <param name="bri">ボリューム</param>
        /// <param name="strBackupFile">バックアップファイル名</param>
        /// <returns>書いた時 true、中止した時 false (前のバックアップはそのまま)</returns>
        public bool Backup(BackupRestoreItem bri, string strBackupFile)
        {
            // An image that could not be opened throws; DoBackup catches the exception and counts
            // it as an error.
            if (bri.Vol == null || bri.Vol.Fs == null)
            {
                throw new IOException(string.Format("{0} のMSDイメージを開けません。", bri.Name));
            }

            // The block list only feeds the progress text; the copy reads the whole image whatever
            // the list holds.
            BackupRestoreBlockItems brbis = GetBrbis(bri);
            Volume vol = bri.Vol;
            long lLength = vol.Length;
            long lTotal = 0;
            bool bCancel = false;

            FenvinixLog.Write(string.Format("BACKUP : {0} -> {1} ({2:#,##0} bytes{3})",
                vol.Fs.Name, strBackupFile, lLength, Ebcdic.ThisSettings.IsBackupGzip ? ", gzip" : ""));

            string strFolder = Path.GetDirectoryName(strBackupFile);
            // GetDirectoryName returns an empty string for a bare file name, and CreateDirectory
            // would throw on it; CreateDirectory also does nothing when the folder already exists.
            if (strFolder.Length > 0)
            {
                Directory.CreateDirectory(strFolder);
            }

            // 一時ファイルに書いて、書き終わってから前のバックアップと入れ替える
            string strTempFile = strBackupFile + ".tmp";
            // Set only after the temporary file has become the backup; until then the finally
            // block deletes the temporary file, on a cancel or on any exception.
            bool bDone = false;
            try
            {
                using (FileStream fs = new FileStream(strTempFile, FileMode.Create, FileAccess.Write, FileShare.None))
                using (Stream dst = Ebcdic.ThisSettings.IsBackupGzip ? new GZipStream(fs, CompressionMode.Compress) : (Stream)fs)
                {
                    byte[] buf = new byte[BufferLength];
                    int nOldProgress = -1;
                    // The copy starts at offset 0 whatever position earlier reads left behind.
                    vol.Position = 0;
                    while (lTotal < lLength)
                    {
                        // Each read asks for at most one buffer (1,048,576 bytes) and never past
                        // lLength, so the final read asks only for the remainder.
                        int n = vol.Read(buf, 0, (int)Math.Min(buf.Length, lLength - lTotal));
                        // A read that returns nothing before lLength is reached throws, and the
                        // partial temporary file is deleted, instead of the loop spinning forever.
                        if (n <= 0)
                        {
                            throw new IOException(string.Format("{0} を {1:#,##0} バイト目から読めません。", vol.Fs.Name, lTotal));
                        }
                        dst.Write(buf, 0, n);
                        lTotal += n;

                        // Example: a 10,485,760-byte image after the first full buffer gives
                        // 1,048,576 × 100 / 10,485,760 = 10 percent; the lLength > 0 test keeps
                        // the division from dividing by zero.
                        ShowProgress("バックアップ", bri, brbis, lLength > 0 ? (int)(lTotal * 100 / lLength) : 100, ref nOldProgress);
                        if (m_bCancel)
                        {
                            bCancel = true;
                            break;
                        }
                    }
                }

                // By this point the using block has disposed the streams, so a GZipStream has
                // written its end data and the temporary file is complete before it is renamed.
                if (!bCancel)
                {
                    // History is shifted only after a complete copy, so a failed or cancelled run
                    // leaves the previous backup and its generations untouched.
                    ShiftHistory(strBackupFile);
                    File.Move(strTempFile, strBackupFile);
                    bDone = true;
                }
            }
            finally
            {
                if (!bDone && File.Exists(strTempFile))
                {
                    File.Delete(strTempFile);
                }
            }

            if (bCancel)
            {
                FenvinixLog.Write(string.Format("BACKUP CANCEL : {0}", bri.Name));
                return false;
            }
            FenvinixLog.Write(string.Format("BACKUP OK : {0} ({1:#,##0} bytes)", bri.Name, lTotal));
            return true;
        }

        #endregion

        #region リストア

        private void btnRestore_Click(object sender, EventArgs e)
        {
            BackupRestoreAnItem brai = SelectedAnItem;
            BackupRestoreItem bri = SelectedItem;
            // Restore works on exactly one selected volume; the check marks are not used here.
            if (brai == null || bri == null)
            {
                MessageBox.Show(this, "リストアするボリュームを選択してください。", "リストア", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string strBackupFile = GetBackupFileName(brai, bri);
            // The dialog opens at the volume's expected backup file, but any file may be picked,
            // including an older generation such as VOL.1.gz.
            openFileDialog1.InitialDirectory = Path.GetDirectoryName(strBackupFile);
            openFileDialog1.FileName = Path.GetFileName(strBackupFile);
            openFileDialog1.Filter = "バックアップファイル (*.gz;*.az)|*.gz;*.az|すべてのファイル (*.*)|*.*";
            openFileDialog1.Title = string.Format("{0} にリストアするバックアップファイルを選択してください。", bri.Name);
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            strBackupFile = openFileDialog1.FileName;

            string strImage = GetImagePathName(bri);
            // The warning defaults to No (Button2), so pressing Enter does not overwrite the
            // image.
            if (MessageBox.Show(this,
                    string.Format("MSDイメージ {0} を\r\nバックアップファイル {1} の内容で上書きします。\r\n\r\n" +
                                  "・［はい］をクリックするとリストアします。\r\n・［いいえ］をクリックすると中止します。", strImage, strBackupFile),
                    "リストアしますか？", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            bool bOk = false;
            // Not cancelable: the close button is disabled until the restore ends, because a
            // restore stopped half way would leave a partly written image.
            SetRunning(true, false);
            try
            {
                Restore(bri, strBackupFile);
                bOk = true;
            }
            catch (Exception ex)
            {
                FenvinixLog.Write(string.Format("RESTORE ERROR : {0} -> {1}", strBackupFile, strImage), ex);
                MessageBox.Show(this, string.Format("{0} のリストアに失敗しました。\r\n\r\n{1}", bri.Name, ex.Message),
                    "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SetRunning(false, false);
                // 書き換えたイメージを開き直して表示する
                CloseVolumes(brai);
                UpdateItems();
                // UpdateItems builds new list items, so the restored volume is found again by name
                // and reselected, which also refreshes its block list.
                foreach (ListViewItem lvi in lvItems.Items)
                {
                    if (((BackupRestoreItem)lvi.Tag).Name == bri.Name)
                    {
                        lvi.Selected = true;
                        lvi.Focused = true;
                        break;
                    }
                }
            }
            // The success message appears only when Restore returned without throwing; a failure
            // has already been reported in a message box.
            if (bOk)
            {
                SetResultMessage(string.Format("{0} をリストアしました", bri.Name));
            }
        }

        /// <summary>
        /// バックアップファイルの内容でボリュームのイメージを書き換える (gzip なら展開する)。
        /// ボリュームの読み取り用ストリームは閉じる。
        /// </summary>
        /// <param name="bri">ボリューム</param>
        /// <param name="strBackupFile">バックアップファイル名</param>
        public void Restore(BackupRestoreItem bri, string strBackupFile)
        {
            // The path and block list are taken before the volume is closed below, since
            // GetImagePathName prefers the opened stream's name.
            string strImage = GetImagePathName(bri);
            BackupRestoreBlockItems brbis = GetBrbis(bri);
            // The format comes from the file's first bytes, not its extension, so a .az file that
            // holds gzip data is still decompressed.
            bool bGzip = IsGzipFile(strBackupFile);
            long lTotal = 0;

            FenvinixLog.Write(string.Format("RESTORE : {0} -> {1}{2}", strBackupFile, strImage, bGzip ? " (gzip)" : ""));

            // 読み取り専用で開いているイメージを閉じてから書き込みで開く
            if (bri.Vol != null)
            {
                bri.Vol.Close();
            }

            // The image is opened with OpenOrCreate and written from offset 0, so a missing image
            // file is created and an existing one is overwritten in place.
            using (FileStream fs = new FileStream(strBackupFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (Stream src = bGzip ? new GZipStream(fs, CompressionMode.Decompress) : (Stream)fs)
            using (FileStream dst = new FileStream(strImage, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
            {
                byte[] buf = new byte[BufferLength];
                int nOldProgress = -1;
                int n;
                // The source is read until it returns 0; for gzip this is the end of the
                // decompressed data, so the image length is not known before the copy.
                while ((n = src.Read(buf, 0, buf.Length)) > 0)
                {
                    dst.Write(buf, 0, n);
                    lTotal += n;

                    // Progress follows the position in the backup file as stored, which is known
                    // in advance even when the decompressed size is not.
                    ShowProgress("リストア", bri, brbis, fs.Length > 0 ? (int)(fs.Position * 100 / fs.Length) : 100, ref nOldProgress);
                }
                // 元のイメージの方が長かった時は切り詰める
                dst.SetLength(lTotal);
            }

            // lTotal is the number of bytes written, which is the image's new length after
            // SetLength.
            FenvinixLog.Write(string.Format("RESTORE OK : {0} ({1:#,##0} bytes)", strImage, lTotal));
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            // During a backup the button only raises the flag; Backup notices it after its next
            // chunk and DoBackup then skips whatever remains.
            if (m_bRunning)
            {
                // バックアップ中は中止
                m_bCancel = true;
            }
            else
            {
                Close();
            }
        }
    }
}
