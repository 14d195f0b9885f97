/*
 * Shows file-directory records in a details list view, with an optional property grid beside it
 * for the selected record's property table. The constructor stores the record array and lays out
 * the panes. The Load handler and RefreshView rebuild the columns and rows from that array,
 * tagging each row with its record so that selection, double-click and the property grid can reach
 * it. Column clicks sort through a comparer whose per-column modes are set on each rebuild. Save
 * and Copy turn the current rows into quoted comma-separated text for a file or the clipboard, and
 * progress goes to the shared system message line.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FenvinixVol2K {
    public partial class UcFdfViewer : UserControl {
        /// <summary>
        /// Gives the record tagged on the row only when exactly one row is selected; with none or
        /// several selected, or with a Tag of another type, the result is null.
        /// </summary>
        public DorreRex.FileDirectoryBase SelectedFileDirectoryBaseItem {
            get {
                if (IsItemSelected)
                    return lvFdfView.SelectedItems[0].Tag as DorreRex.FileDirectoryBase;
                else
                    return null;
            }
        }

        public bool IsItemSelected {
            get { return lvFdfView.SelectedItems.Count == 1; }
        }

        public enum EFdfItemIndex {
            NO = 0,
            Flag,
            FileID,
            FileSaveType,
            FileOrganization,
            FileType,
            AllocatedSectorCount,
            RecordLength,
            BlockLength,
            RecordCount,
            AllocateDate,
            ExpirationDate,
            CreateDate,
            ModifiedDate
        }

        /// <summary>
        /// When the detail setting is off, the list is moved out of the splitter onto the
        /// splitter's own parent and the splitter is hidden, so the list stands alone; when it is
        /// on, the list goes back into the left panel beside the property grid. The grid is then
        /// refreshed for the current selection.
        /// </summary>
        public void SetupView() {
            if (!DorreRex.Ebcdic.ThisSettings.IsDispFdfDetails) {
                lvFdfView.Parent = scFiles.Parent;
                scFiles.Visible = false;
            }
            else {
                scFiles.Visible = true;
                lvFdfView.Parent = scFiles.Panel1;
            }
            DispFdfDetails();
            // 再表示で窓を隠して作った列見出しの配置を、見える状態でやり直す (Mono は隠れた見出しのまま)
            lvFdfView.BeginUpdate();
            lvFdfView.EndUpdate();
        }

        private DorreRex.FileDirectoryBase[] m_fdr;
        /// <summary>
        /// Only stores the records and arranges the panes; rows are filled later by the Load
        /// handler, so the list is still empty at this point.
        /// </summary>
        public UcFdfViewer(DorreRex.FileDirectoryBase[] fdr) {
            InitializeComponent();
            m_fdr = fdr;
            SetupView();
        }

        private void UcFdfViewer_Load(object sender, EventArgs e) {
            UpdateFdfView();
        }

        /// <summary>
        /// Rebuilds the rows first and then reapplies the pane layout; because the rebuilt list has
        /// no selection, that second step empties the property grid.
        /// </summary>
        public void RefreshView() {
            UpdateFdfView();
            SetupView();
        }

        /// <summary>
        /// Clears both columns and rows before adding them again, so repeated calls do not stack
        /// duplicate columns.
        /// </summary>
        public void UpdateFdfView() {
            FenvinixVolSystem.ThisSystem.SetMessageText("ファイルディレクトリファイルを読み込んでいます...", -1, -1);
            lvFdfView.Items.Clear();
            lvFdfView.Columns.Clear();
            lvFdfView.View = View.Details;
            lvFdfView.GridLines = true;
            lvFdfView.HideSelection = false;
            lvFdfView.FullRowSelect = true;
            lvFdfView.Columns.Add("NO.");
            lvFdfView.Columns.Add("*");
            lvFdfView.Columns.Add("ﾌｧｲﾙID");
            lvFdfView.Columns.Add("ﾌｧｲﾙ保存形式");
            lvFdfView.Columns.Add("ﾌｧｲﾙ編成");
            lvFdfView.Columns.Add("ﾌｧｲﾙﾀｲﾌﾟ");
            lvFdfView.Columns.Add("ﾎﾞﾘｭｰﾑ名");
            lvFdfView.Columns.Add("ｱﾛｹｰﾄｾｸﾀ数", 1, HorizontalAlignment.Right);
            lvFdfView.Columns.Add("ﾚｺｰﾄﾞ長", 1, HorizontalAlignment.Right);
            lvFdfView.Columns.Add("ﾌﾞﾛｯｸ長", 1, HorizontalAlignment.Right);
            lvFdfView.Columns.Add("有効ﾚｺｰﾄﾞ数", 1, HorizontalAlignment.Right);
            lvFdfView.Columns.Add("ｱﾛｹｰﾄ日");
            lvFdfView.Columns.Add("満了日");
            lvFdfView.Columns.Add("作成日");
            lvFdfView.Columns.Add("更新日");

            lvFdfView.Items.Clear();
            int nCount = 0;
            int prevProgress = -1;
            // Deleted records are listed only when the setting to show them is on, and NO counts
            // only the rows shown, so it runs 0001, 0002 and so on without gaps.
            foreach (DorreRex.FileDirectoryBase fdr in m_fdr)
                if (!fdr.IsDeleted || DorreRex.Ebcdic.ThisSettings.IsDispDeletedFile) {
                    ListViewItem lvi = lvFdfView.Items.Add(string.Format("{0:0000}", nCount + 1));
                    lvi.SubItems.Add((fdr.IsDeleted ? "*" : ""));
                    lvi.SubItems.Add(fdr.ID.ToString());
                    lvi.SubItems.Add(fdr.FileSaveTypeString);
                    lvi.SubItems.Add(fdr.FileOrganizationString);
                    lvi.SubItems.Add(fdr.FileTypeString);
                    lvi.SubItems.Add(fdr.Vol.VolumeName);
                    // The Tag is how selection, double-click and the property grid find the record
                    // behind a row.
                    lvi.Tag = fdr;
                    if (fdr is DorreRex.FileDirectoryS || fdr is DorreRex.FileDirectoryI || fdr is DorreRex.FileDirectoryR) {
                        DorreRex.FileDirectory f = fdr as DorreRex.FileDirectory;
                        lvi.SubItems.Add(f.AllocatedSectorSize.ToString("#,##0"));
                        lvi.SubItems.Add(f.RecordLength.ToString("#,##0"));
                        lvi.SubItems.Add(f.BlockLength.ToString("#,##0"));
                        lvi.SubItems.Add(f.RecordCount.ToString("#,##0"));
                        lvi.SubItems.Add(DorreRex.CMisc.DateString(f.AllocateDate));
                        lvi.SubItems.Add(DorreRex.CMisc.DateString(f.ExpirationDate));
                        lvi.SubItems.Add(DorreRex.CMisc.DateString(f.CreateDate));
                        lvi.SubItems.Add(DorreRex.CMisc.DateString(f.UpdateDate));
                    }
                    else {
                        lvi.SubItems.Add("");
                        lvi.SubItems.Add("");
                        lvi.SubItems.Add("");
                        lvi.SubItems.Add("");
                        lvi.SubItems.Add("");
                        lvi.SubItems.Add("");
                        lvi.SubItems.Add("");
                        lvi.SubItems.Add("");
                    }
                    nCount++;
                    // Progress runs from 50 to 100 across the array, with integer division; for
                    // example, with 200 records the 20th row gives 50 + 1000/200 = 55. A new
                    // message is shown only when p crosses a 5% step, and prevProgress starting at
                    // -1 lets the first row through.
                    int p = 50 + nCount * 50 / m_fdr.Length;
                    if (p / 5 != prevProgress / 5) {
                        FenvinixVolSystem.ThisSystem.SetMessageText(string.Format("ファイルディレクトリファイルを読み込んでいます ({0}%)...", p), p, -1);
                        prevProgress = p;
                    }
                }
            // One mode per column in column order: NO and the four count columns compare as
            // integers, and the rest compare as strings.
            m_listViewItemSorter = new ListViewItemComparer();
            m_listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[] {
                        ListViewItemComparer.ComparerMode.Integer,
                        ListViewItemComparer.ComparerMode.String,
                        ListViewItemComparer.ComparerMode.String,
                        ListViewItemComparer.ComparerMode.String,
                        ListViewItemComparer.ComparerMode.String,
                        ListViewItemComparer.ComparerMode.String,
                        ListViewItemComparer.ComparerMode.String,
                        ListViewItemComparer.ComparerMode.Integer,
                        ListViewItemComparer.ComparerMode.Integer,
                        ListViewItemComparer.ComparerMode.Integer,
                        ListViewItemComparer.ComparerMode.Integer,
                        ListViewItemComparer.ComparerMode.String,
                        ListViewItemComparer.ComparerMode.String,
                        ListViewItemComparer.ComparerMode.String,
                        ListViewItemComparer.ComparerMode.String};
            lvFdfView.ListViewItemSorter = m_listViewItemSorter;
            CMisc.ColumnWidthJustFit(lvFdfView);
            // The count reported is the full array length, including any deleted records that were
            // left out of the list.
            FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(string.Format("{0:#,##0}件のファイルディレクトリを読込みました", m_fdr.Length), 1500);
        }

        public bool CanSave {
            get { return true; }
        }

        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is cancelled.
        /// </summary>
        private string GetSaveFileName(string strTitle, string strFileName) {
            saveFileDialog1.Title = strTitle;
            saveFileDialog1.FileName = strFileName;
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt|CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK) {
                strFileName = saveFileDialog1.FileName;
                // An extension is added only when the typed name has none: filter 1 gives .txt,
                // filter 2 gives .csv, and All files leaves the name as typed.
                if (Path.GetExtension(saveFileDialog1.FileName).Length == 0) {
                    switch (saveFileDialog1.FilterIndex) {
                        case 1: //.txt
                            strFileName += ".txt";
                            break;
                        case 2: //.csv
                            strFileName += ".csv";
                            break;
                    }
                }
                return strFileName;
            }
            else
                return "";
        }

        /// <summary>
        /// Each header and cell is trimmed at its end, wrapped in double quotes and followed by a
        /// comma, and each row ends in CRLF. The header row is always written, so the text is never
        /// empty; false means the dialog was cancelled.
        /// </summary>
        public bool Save() {
            StringBuilder sb = new StringBuilder();
            foreach (ColumnHeader ch in lvFdfView.Columns)
                sb.Append(string.Format("\"{0}\",", ch.Text.TrimEnd()));
            sb.Append("\r\n");
            foreach (ListViewItem lvi in lvFdfView.Items)
            {
                foreach (ListViewItem.ListViewSubItem s in lvi.SubItems)
                    sb.Append(string.Format("\"{0}\",", s.Text.TrimEnd()));
                sb.Append("\r\n");
            }
            if (sb.Length > 0) {
                // The default name is the control's Text plus .txt, placed on the desktop.
                string strFileName = GetSaveFileName("ファイルの保存先を指定してください", Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + this.Text + ".txt");
                if (strFileName.Length > 0) {
                    // The text is written with the save encoding from the shared settings.
                    System.IO.File.WriteAllText(strFileName, sb.ToString(), DorreRex.Ebcdic.SaveEncoding);
                    return true;
                }
            }
            return false; //保存しない
        }

        /// <summary>
        /// Builds the same text as Save and puts it on the clipboard instead of in a file.
        /// </summary>
        public bool Copy() {
            StringBuilder sb = new StringBuilder();
            foreach (ColumnHeader ch in lvFdfView.Columns)
                sb.Append(string.Format("\"{0}\",", ch.Text.TrimEnd()));
            sb.Append("\r\n");
            foreach (ListViewItem lvi in lvFdfView.Items)
            {
                foreach (ListViewItem.ListViewSubItem s in lvi.SubItems)
                    sb.Append(string.Format("\"{0}\",", s.Text.TrimEnd()));
                sb.Append("\r\n");
            }
            if (sb.Length > 0) {
                Clipboard.SetText(sb.ToString());
                return true;
            }
            return false;
        }

        private ListViewItemComparer m_listViewItemSorter;
        /// <summary>
        /// Sets the clicked column on the comparer from the last rebuild and re-sorts, so that
        /// comparer's mode for the column decides the order.
        /// </summary>
        private void lvFdfView_ColumnClick(object sender, ColumnClickEventArgs e) {
            m_listViewItemSorter.Column = e.Column;
            lvFdfView.Sort();
        }


        private void lvFdfView_DoubleClick(object sender, EventArgs e) {
            // As an MDI child the host form's Parent is the MDI client area, whose FindForm yields
            // the main window; without one, or without a single live selected record, nothing
            // opens.
            Form hostForm = this.Parent.FindForm();
            frmMain mainForm = null;
            if (hostForm != null && hostForm.Parent != null)
                mainForm = hostForm.Parent.FindForm() as frmMain;

            if (mainForm != null) {
                DorreRex.FileDirectoryBase fdb = this.SelectedFileDirectoryBaseItem;
                if (fdb != null && !fdb.IsDeleted) {
                    DorreRex.FileDirectoryP dirP = fdb as DorreRex.FileDirectoryP;
                    if (dirP != null) {
                        frmDumpViewer dumpViewer = new frmDumpViewer(dirP) { MdiParent = mainForm };
                        dumpViewer.Show();
                        return;
                    }
                    DorreRex.FileDirectoryI dirI = fdb as DorreRex.FileDirectoryI;
                    if (dirI != null && dirI.FileType != DorreRex.FileDirectoryBase.EFileType.PLAN) {
                        frmDumpViewer dumpViewer = new frmDumpViewer(dirI) { MdiParent = mainForm };
                        dumpViewer.Show();
                        return;
                    }

                    DorreRex.FileDirectoryR dirR = fdb as DorreRex.FileDirectoryR;
                    if (dirR != null) {
                        // The bytes shown per line are the record length rounded down to 256, 128,
                        // 64, 32 or 16; for example, a length of 100 gives 64, 300 gives 256 and
                        // 20 gives 16.
                        int nRptNoOfBytes = (int)dirR.RecordLength;
                        if (nRptNoOfBytes >= 256)
                            nRptNoOfBytes = 256;
                        else if (nRptNoOfBytes >= 128)
                            nRptNoOfBytes = 128;
                        else if (nRptNoOfBytes >= 64)
                            nRptNoOfBytes = 64;
                        else if (nRptNoOfBytes >= 32)
                            nRptNoOfBytes = 32;
                        else
                            nRptNoOfBytes = 16;

                        frmDumpViewer dumpViewer = new frmDumpViewer(dirR, nRptNoOfBytes) { MdiParent = mainForm };
                        dumpViewer.Show();
                        return;
                    }

                    mainForm.DispDumpViewer(fdb, false);

                    return;
                }
            }
        }

        private bool m_bVolumeCategoryCollapsed; //ボリューム項目を閉じたかどうか
        private void lvFdfView_SelectedIndexChanged(object sender, EventArgs e) {
            DispFdfDetails();
        }

        /// <summary>
        /// Wraps the selected record's property table in its volume's table when volume details are
        /// on; with no single selection the grid is emptied.
        /// </summary>
        private void DispFdfDetails() {
            bool bProcessed = false;
            DorreRex.FileDirectoryBase fdb = this.SelectedFileDirectoryBaseItem;
            if (fdb != null) {
                ArrayList list = new ArrayList();
                if (DorreRex.Ebcdic.ThisSettings.IsDispFdfVolumeDetails)
                    list.Add(fdb.Vol.PropertyTbl(fdb.PropertyTbl()));
                else
                    list.Add(fdb.PropertyTbl());

                pgFile.SelectedObjects = null;
                pgFile.SelectedObjects = list.ToArray();

                // The volume category is collapsed only on the first display with volume details;
                // after that the flag stays set, so a category the user reopens stays open on
                // later selections.
                if (DorreRex.Ebcdic.ThisSettings.IsDispFdfVolumeDetails) {
                    GridItem gi = pgFile.SelectedGridItem; ;
                    if (gi != null) { //カテゴリツリーの頭を出す
                        while (gi.Parent != null) gi = gi.Parent;
                        foreach (GridItem gc in gi.GridItems) {
                            if (gc.Label.StartsWith("ボリューム項目") && !m_bVolumeCategoryCollapsed) {
                                gc.Expanded = false; //閉じてコロス
                            }
                        }
                        m_bVolumeCategoryCollapsed = true;
                    }
                }
                bProcessed = true;
            }
            if (!bProcessed)
                pgFile.SelectedObjects = null;
        }

    }
}
