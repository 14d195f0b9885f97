/*
 * Browses the members of a source-unit file picked from the volumes of a VolumeCollection, lists
 * them in a sortable checkbox table, shows one member's text, and saves or copies that data. Load
 * fills cmbSu with "file : volume" entries; choosing one builds a SourceUnit, rebuilds lvSu
 * through TableListSetup and fills cmbListCopySu with the files on the same volume. Selecting a
 * row calls TextUpdate, which can inline COPY members from the chosen copy file through the
 * recursive GetCobolInsertCopyText. Save, CanSave and Copy act on the tab in view: checked rows or
 * the whole table on the list tab, and the shown text on the text tab. The COPY checkbox state
 * lives in a static field, so a new viewer in the same process starts with the last stored
 * setting.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using DorreRex;

namespace FenvinixVol2K
{
    public partial class frmSuViewer : Form
    {
        /// <summary>
        /// Column positions of lvSu, each used directly as a SubItems index, so the order must
        /// match the columns added in TableListSetup; No is the item's own text at index 0.
        /// </summary>
        public enum ESuListIndex
        {
            No,
            Name,
            Address,
            Title,
            Type,
            Revision,
            CreateDate,
            LastWriteDate,
            Steps,
            Sectors
        }

        /// <summary>
        /// Volumes opened from the name passed to the constructor; Load enumerates them, and every
        /// SourceUnit built in this form reads through them.
        /// </summary>
        VolumeCollection m_vol;

        /// <summary>
        /// Unit for the file chosen in cmbSu, replaced on each selection; its ReadText supplies
        /// member text for display and for saving.
        /// </summary>
        SourceUnit m_su;
        string m_strSuId;

        /// <summary>
        /// Static, so shared by every frmSuViewer in the process; the constructor restores the COPY
        /// checkbox from it, and toggling or closing a viewer stores it again.
        /// </summary>
        static bool m_bIsListCopySuID;


        /// <summary>
        /// File type enumerated by Load; the constructor sets SU, so another type must be assigned
        /// through FileType before the form loads.
        /// </summary>
        FileDirectoryBase.EFileType m_fileType;
        public FileDirectoryBase.EFileType FileType
        {
            get { return m_fileType; }
            set 
            { 
                m_fileType = value;
                chkListCopySuID.Visible = (m_fileType == FileDirectoryBase.EFileType.SU);
                // The tick remembered from the last viewer has already shown the COPY file combo
                // (chkListCopySuID_CheckedChanged); it is shown only together with its box.
                cmbListCopySu.Visible = chkListCopySuID.Checked && (m_fileType == FileDirectoryBase.EFileType.SU);
            }
        }

        /// <summary>
        /// Created in TableListSetup for each loaded file; lvSu_ColumnClick changes its column and
        /// resorts the list.
        /// </summary>
        ListViewItemComparer m_listViewItemSorter;

        /// <summary>
        /// Restoring the checkbox comes after hiding cmbListCopySu: assigning true raises
        /// chkListCopySuID_CheckedChanged, which shows the combo and runs TextUpdate while no row
        /// is selected, so no text is loaded yet.
        /// </summary>
        public frmSuViewer(FenvinixName an)
        {
            InitializeComponent();

            m_fileType = FileDirectoryBase.EFileType.SU;

            m_vol = new VolumeCollection(an);

            cmbListCopySu.Visible = false;
            chkListCopySuID.Checked = m_bIsListCopySuID;
        }

        /// <summary>
        /// While CMisc.IsDoEvents reports true the close is cancelled; otherwise the checkbox state
        /// is stored for the next viewer.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (CMisc.IsDoEvents)
            {
                e.Cancel = true;
                return;
            }

            m_bIsListCopySuID = chkListCopySuID.Checked;

            base.OnClosing(e);
        }

        /// <summary>
        /// Entries are "{file} : {volume}", e.g. file ABC on volume VOL1 gives "ABC : VOL1"; the
        /// other handlers split on ':' to recover both parts.
        /// </summary>
        private void frmSuViewer_Load(object sender, EventArgs e)
        {
            CMisc.DoEvents();

            foreach (Volume v in m_vol.Values)
            {
                FileDirectoryBase[] fds = v.GetFileDirectories(m_fileType);

                foreach (FileDirectoryBase fd in fds)
                {
                    cmbSu.Items.Add(string.Format("{1} : {0}", v.VolumeName, fd.ID.FileName));
                }

                // The first assignment of index 0 raises cmbSu_SelectedIndexChanged and loads the
                // first file of the first volume that has any files.
                if (cmbSu.Items.Count > 0)
                {
                    cmbSu.SelectedIndex = 0;
                }
            }

            txtSu.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            txtSu.AppendText(" ");
            txtSu.Clear();
        }

        /// <summary>
        /// Rebuilds columns and rows from m_su, so it must run only after m_su has been replaced.
        /// </summary>
        private void TableListSetup()
        {
            // Detaching the sorter first keeps the ListView from re-sorting on every row inserted
            // below.
            lvSu.ListViewItemSorter = null;

            lvSu.Columns.Clear();
            lvSu.Items.Clear();

            lvSu.View = View.Details;
            lvSu.GridLines = true;
            lvSu.HideSelection = false;
            lvSu.FullRowSelect = true;
            lvSu.CheckBoxes = true;

            // Column order mirrors ESuListIndex.
            lvSu.Columns.Add("NO.");
            lvSu.Columns.Add("名前");
            lvSu.Columns.Add("アドレス");
            lvSu.Columns.Add("タイトル");
            lvSu.Columns.Add("種別");
            lvSu.Columns.Add("Rev.");
            lvSu.Columns.Add("作成日");
            lvSu.Columns.Add("更新日");
            lvSu.Columns.Add("ステップ数", 1, HorizontalAlignment.Right);
            lvSu.Columns.Add("セクタ数", 1, HorizontalAlignment.Right);

            foreach (SourceUnitItem suItem in m_su.Values)
            {
                // Row number is the count before the add plus one, zero-padded to three digits:
                // the first row is "001", the tenth "010", the thousandth "1000".
                ListViewItem lvi = lvSu.Items.Add(string.Format("{0:000}", lvSu.Items.Count + 1));
                lvi.SubItems.Add(suItem.Name);
                lvi.SubItems.Add(suItem.Address.ToHexString());
                lvi.SubItems.Add(suItem.Title);
                lvi.SubItems.Add(suItem.Type);
                lvi.SubItems.Add(suItem.Revision);
                lvi.SubItems.Add(suItem.CreateDateString);
                lvi.SubItems.Add(suItem.LastWriteDateString);
                // Steps and Sectors get group separators, e.g. 12345 shows as "12,345".
                lvi.SubItems.Add(suItem.Steps.ToString("#,##0"));
                lvi.SubItems.Add(suItem.Sectors.ToString("#,##0"));
            }

            CMisc.ColumnWidthJustFit(lvSu);

            // One mode per column in ESuListIndex order: No, Steps and Sectors compare as
            // integers, all the others as strings.
            m_listViewItemSorter = new ListViewItemComparer();
            m_listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[]
                { ListViewItemComparer.ComparerMode.Integer, ListViewItemComparer.ComparerMode.String, 
                  ListViewItemComparer.ComparerMode.String, ListViewItemComparer.ComparerMode.String, 
                  ListViewItemComparer.ComparerMode.String, ListViewItemComparer.ComparerMode.String,
                  ListViewItemComparer.ComparerMode.String, ListViewItemComparer.ComparerMode.String, 
                  ListViewItemComparer.ComparerMode.Integer, ListViewItemComparer.ComparerMode.Integer};

            lvSu.ListViewItemSorter = m_listViewItemSorter;
        }

        private void cmbSu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSu.SelectedIndex != -1)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    
                    FenvinixVolSystem.ThisSystem.SetMessageText(string.Format("{0}ファイルを読込んでいます...", m_fileType.ToString()), -1);

                    // From "ABC : VOL1" this takes "ABC", the file ID used to open the unit.
                    m_strSuId = cmbSu.Text.Split(':')[0].Trim();

                    if (m_vol.Count > 0 && m_strSuId.Length > 0)
                    {
                        m_su = new SourceUnit(m_vol, m_strSuId);

                        // The table is hidden while it is rebuilt; the finally shows it again even
                        // if setup throws.
                        lvSu.Visible = false;

                        try
                        {
                            TableListSetup();

                            // From "ABC : VOL1" this is "VOL1"; the copy combo gets every cmbSu
                            // entry on that volume, including the file just loaded.
                            string strVolumeName = cmbSu.Text.Split(':')[1].Trim();
                            cmbListCopySu.Items.Clear();

                            foreach (string s in cmbSu.Items)
                            {
                                // A position above zero skips entries with no colon or a leading
                                // one, so Split(':')[1] always exists here.
                                if (s.IndexOf(':') > 0)
                                {
                                    if (s.Split(':')[1].Trim() == strVolumeName)
                                    {
                                        cmbListCopySu.Items.Add(s);
                                    }
                                }
                            }

                            cmbListCopySu.ItemsAdded();
                            // With no copy file selected, COPY expansion stays off until the user
                            // picks one for the newly loaded unit.
                            cmbListCopySu.SelectedIndex = -1;
                        }
                        finally
                        {
                            lvSu.Visible = true;
                        }
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    
                    // Runs even when nothing was loaded; the text before the first space names the
                    // file, e.g. "ABC" from "ABC : VOL1".
                    FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(
                        string.Format("{0}ファイル \"{1}\" を読み込みました", m_fileType.ToString(), cmbSu.Text.Split(' ')[0]), 1500);
                }
            }
        }

        /// <summary>
        /// Acts only on exactly one selected row; when the selection passes through zero rows, the
        /// labels and text keep the previous member.
        /// </summary>
        private void lvSu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSu.SelectedItems.Count == 1)
            {
                if (TextUpdate())
                {
                    lblSuName.Text = cmbSu.Text;
                    lblMemberName.Text = lvSu.SelectedItems[0].SubItems[(int)ESuListIndex.Name].Text;
                    lblMemberTitle.Text = lvSu.SelectedItems[0].SubItems[(int)ESuListIndex.Title].Text;
                    lblStepCount.Text = lvSu.SelectedItems[0].SubItems[(int)ESuListIndex.Steps].Text;
                    lblSectorCount.Text = lvSu.SelectedItems[0].SubItems[(int)ESuListIndex.Sectors].Text;
                }
                else
                {
                    lblSuName.Text = "";
                    lblMemberName.Text = "";
                    lblMemberTitle.Text = "";
                    lblStepCount.Text = "";
                    lblSectorCount.Text = "";
                }
            }
        }

        /// <summary>
        /// Returns true exactly when one row is selected, after filling txtSu; with zero or several
        /// rows it leaves txtSu unchanged and returns false.
        /// </summary>
        private bool TextUpdate()
        {
            bool b = false;

            if (lvSu.SelectedItems.Count == 1)
            {
                string strSuText;
                // Read before the expansion test, so the plain member text is the fallback
                // whenever expansion does not apply.
                strSuText = m_su.ReadText(lvSu.SelectedItems[0].SubItems[(int)ESuListIndex.Name].Text);

                if (FileType == DorreRex.FileDirectoryBase.EFileType.SU)
                {
                    ListViewItem lvi = lvSu.SelectedItems[0];
                    string strMemberName = lvi.SubItems[(int)ESuListIndex.Name].Text;

                    // Expansion needs all three: the COPY box ticked, the row's type "CBL" after
                    // trimming, and a copy file chosen.
                    if (chkListCopySuID.Checked && lvi.SubItems[(int)ESuListIndex.Type].Text.Trim() == "CBL" && cmbListCopySu.SelectedIndex >= 0)
                    {
                        string s = cmbListCopySu.Text.Split(':')[0].Trim();

                        if (m_vol.Count > 0 && s.Length > 0)
                        {
                            // A SourceUnit for the copy file is opened anew on each call.
                            strSuText = GetCobolInsertCopyText(new SourceUnit(m_vol, s), strMemberName, strSuText);
                        }
                    }
                }

                txtSu.Clear();
                txtSu.Text = strSuText; ;
                // Protecting the whole selection marks the loaded text protected in the
                // RichTextBox; the caret then returns to the start with nothing selected.
                txtSu.SelectAll();
                txtSu.SelectionProtected = true;
                txtSu.SelectionStart = 0;
                txtSu.SelectionLength = 0;
                b = true;
            }

            return b;
        }

        /// <summary>
        /// Shared by the header checkbox and row-check handlers: each sets the other's checked
        /// state, which raises the other's event, and the flag makes those nested events do
        /// nothing.
        /// </summary>
        bool m_bInChecked = false;

        /// <summary>
        /// Ticks or clears every row to match the header; with the flag set, lvSu_ItemChecked
        /// ignores the row events this raises.
        /// </summary>
        private void chkSuSaveSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bInChecked)
            {
                m_bInChecked = true;

                foreach (ListViewItem lvi in lvSu.Items)
                {
                    lvi.Checked = chkSuSaveSelect.Checked;
                }

                m_bInChecked = false;
            }
        }

        /// <summary>
        /// Keeps the header in step with the rows: clearing any row while the header is ticked
        /// unticks the header without touching the other rows; ticking the last unticked row ticks
        /// it. Example: 4 of 5 ticked, header clear, user ticks the fifth, the scan finds none
        /// clear, header becomes ticked.
        /// </summary>
        private void lvSu_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!m_bInChecked)
            {
                m_bInChecked = true;

                try
                {
                    if (chkSuSaveSelect.Checked)
                    {
                        foreach (ListViewItem lvi in lvSu.Items)
                        {
                            if (!lvi.Checked)
                            {
                                chkSuSaveSelect.Checked = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (ListViewItem lvi in lvSu.Items)
                        {
                            if (!lvi.Checked)
                            {
                                // Leaving here still runs the finally, which clears the flag.
                                return;
                            }
                        }
                        chkSuSaveSelect.Checked = true;
                    }
                }
                finally
                {
                    m_bInChecked = false;
                }
            }
        }

        /// <summary>
        /// Counted by a full scan on every read.
        /// </summary>
        int CheckedCount
        {
            get
            {
                int i = 0;
                foreach (ListViewItem lvi in lvSu.Items)
                {
                    if (lvi.Checked)
                    {
                        i++;
                    }
                }

                return i;
            }
        }


        /// <summary>
        /// On the list tab any rows at all allow saving, since checked rows imply rows; on the text
        /// tab non-empty text does.
        /// </summary>
        public bool CanSave
        {
            get
            {
                if (tbcSu.SelectedIndex == 0)
                {
                    if (CheckedCount > 0)
                    {
                        return true;
                    }
                    else if (lvSu.Items.Count > 0)
                    {
                        return true;
                    }
                }
                else if (tbcSu.SelectedIndex == 1)
                {
                    if (txtSu.TextLength > 0)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the chosen path, or "" when the dialog is cancelled; callers test Length &gt; 0.
        /// </summary>
        string GetSaveFileName(string strTitle, string strFileName)
        {
            saveFileDialog1.Title = strTitle;

            saveFileDialog1.FileName = strFileName;
            saveFileDialog1.Filter = "Cobol CBL files (*.cbl)|*.cbl|Cobol COB files (*.cob)|*.cob|Text files (*.txt)|*.txt|All files (*.*)|*.*";

            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                strFileName = saveFileDialog1.FileName;

                if (Path.GetExtension(saveFileDialog1.FileName).Length == 0)
                {
                    // FilterIndex is 1-based. With a blank extension, "CBL" (index 1) gets ".cbl",
                    // "COB" (index 2) gets ".cob", "Text" (index 3) gets ".txt", and "All" gets
                    // nothing.
                    switch (saveFileDialog1.FilterIndex)
                    {
                        case 1:
                            strFileName += ".cbl";
                            break;
                        case 2:
                            strFileName += ".cob";
                            break;
                        case 3:
                            strFileName += ".txt";
                            break;
                        default:
                            break;
                    }
                }

                return strFileName;
            }

            return "";
        }

        /// <summary>
        /// The dialog starts at strFileName as its SelectedPath; returns "" when cancelled.
        /// </summary>
        string GetSaveFolderName(string strTitle, string strFileName)
        {
            folderBrowserDialog1.SelectedPath = strFileName;
            folderBrowserDialog1.Description = strTitle;

            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                return folderBrowserDialog1.SelectedPath;
            }

            return "";
        }

        /// <summary>
        /// List tab with checked rows writes members as files; list tab with none checked writes
        /// the table text; text tab with one selected row writes the shown text. A taken branch
        /// returns true even if its dialog is cancelled, except the table branch.
        /// </summary>
        public bool Save()
        {
            if (tbcSu.SelectedIndex == 0)
            {
                if (CheckedCount > 0)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        string strFileName = "";
                        int i = 0;
                        // Several checked rows go into a chosen folder, one file per member;
                        // exactly one checked row goes to a single chosen path.
                        if (lvSu.CheckedItems.Count > 1)
                        {
                            strFileName = GetSaveFolderName("チェック済みファイルの保存先フォルダを指定してください", lvSu.CheckedItems[0].SubItems[(int)ESuListIndex.Name].Text);
                            if (strFileName.Length > 0)
                            {
                                #region サブルーチン
                                string sFolderName = strFileName;
                                string sExt = ".txt";

                                // Total for the progress percentage.
                                int iMax = CheckedCount;
                                int iNo = 0;

                                
                                CMisc.DoEvents();

                                foreach (ListViewItem lvi in lvSu.Items)
                                {
                                    if (lvi.Checked)
                                    {
                                        #region 拡張子補正
                                        // CBL rows take the configured SulCobolExt; other rows
                                        // take ".txt" when IsSaveFileExtTxt is set, otherwise "."
                                        // plus the type column, trimmed after, so type "ASM "
                                        // gives ".ASM".
                                        if (lvi.SubItems[(int)ESuListIndex.Type].Text.Trim() == "CBL")
                                        {
                                            sExt = Ebcdic.ThisSettings.SulCobolExt;
                                        }
                                        else if (Ebcdic.ThisSettings.IsSaveFileExtTxt)
                                        {
                                            sExt = ".txt";
                                        }
                                        else
                                        {
                                            sExt = "." + lvi.SubItems[(int)ESuListIndex.Type].Text;
                                        }

                                        sExt = sExt.Trim();
                                        #endregion

                                        // Same three conditions as TextUpdate decide whether this
                                        // row is saved with COPY members inlined.
                                        if (chkListCopySuID.Checked && lvi.SubItems[(int)ESuListIndex.Type].Text.Trim() == "CBL" && cmbListCopySu.SelectedIndex >= 0)
                                        {
                                            #region COPY文を展開したファイルを保存
                                            string strMemberName = lvi.SubItems[(int)ESuListIndex.Name].Text;
                                            string strCopyFileName = cmbListCopySu.Text.Split(':')[0].Trim();

                                            if (m_vol.Count > 0 && strCopyFileName.Length > 0)
                                            {
                                                string strCopyInsertText = GetCobolInsertCopyText(new SourceUnit(m_vol, strCopyFileName), strMemberName, m_su.ReadText(lvi.SubItems[(int)ESuListIndex.Name].Text));
                                                // Only non-empty expanded text is written; a row
                                                // skipped here advances neither the progress count
                                                // nor the saved count.
                                                if (strCopyInsertText.Length > 0)
                                                {
                                                    // Integer percentage: before the third of seven
                                                    // files iNo is 2, so 200 / 7 gives 28.
                                                    FenvinixVolSystem.ThisSystem.SetMessageText(
                                                        string.Format("ファイルを保存しています({0:#,##0個}：{1}%)...", iNo + 1, iNo * 100 / iMax), iNo * 100 / iMax);
                                                    iNo++;
                                                    
                                                    // Expanded files are named through CobolFileFormat
                                                    // with the cleaned member name as its only argument.
                                                    strFileName = string.Format("{0}\\{1}{2}",
                                                        sFolderName,
                                                        string.Format(Ebcdic.ThisSettings.CobolFileFormat, CMisc.ValidFileName(lvi.SubItems[(int)ESuListIndex.Name].Text.Trim())),
                                                        sExt);

                                                    // Any existing file of that name is removed, the
                                                    // text written, then the row's dates applied.
                                                    File.Delete(strFileName);
                                                    File.WriteAllText(strFileName, strCopyInsertText, Ebcdic.SaveEncoding);
                                                    SetFileDate(strFileName, lvi);
                                                    i++;
                                                }
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            FenvinixVolSystem.ThisSystem.SetMessageText(
                                                        string.Format("ファイルを保存しています({0:#,##0個}：{1}%)...", iNo + 1, iNo * 100 / iMax), iNo * 100 / iMax);
                                            iNo++;

                                            // Plain files use the cleaned member name directly,
                                            // with no format applied.
                                            strFileName = string.Format("{0}\\{1}{2}",
                                                sFolderName,
                                                CMisc.ValidFileName(lvi.SubItems[(int)ESuListIndex.Name].Text.Trim()),
                                                sExt);

                                            File.Delete(strFileName);
                                            File.WriteAllText(strFileName, m_su.ReadText(lvi.SubItems[(int)ESuListIndex.Name].Text), Ebcdic.SaveEncoding);
                                            SetFileDate(strFileName, lvi);
                                            i++;
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                        else if (lvSu.CheckedItems.Count == 1)
                        {
                            // The single checked row is written with its member text as read, with
                            // no COPY expansion, to the path picked in the dialog.
                            strFileName = GetSaveFileName("ファイルの保存先を指定してください", lvSu.CheckedItems[0].SubItems[(int)ESuListIndex.Name].Text);
                            if (strFileName.Length > 0)
                            {
                                File.Delete(strFileName);
                                File.WriteAllText(strFileName, m_su.ReadText(lvSu.CheckedItems[0].SubItems[(int)ESuListIndex.Name].Text), Ebcdic.SaveEncoding);
                                SetFileDate(strFileName, lvSu.CheckedItems[0]);
                                i++;
                            }
                        }

                        // i counts files actually written, so the status message appears only when
                        // at least one was saved.
                        if (i > 0)
                        {
                            FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(string.Format("{0:#,##0}個のファイルを保存しました", i), 1500);
                        }

                        return true;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
                else if (lvSu.Items.Count > 0)
                {
                    #region テーブル保存
                    string s = CMisc.ListViewItemsText(lvSu, true);
                    if (s.Length > 0)
                    {
                        string strFileName = GetSaveFileName("ファイルの保存先を指定してください", Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + this.Text + " " + cmbSu.Text.Split(':')[0].Trim() + ".txt");
                        if (strFileName.Length > 0)
                        {
                            File.WriteAllText(strFileName, s, Ebcdic.SaveEncoding);
                            return true;
                        }
                    }

                    return false;
                    #endregion
                }
            }
            else if (lvSu.SelectedItems.Count == 1 && tbcSu.SelectedIndex == 1 && txtSu.TextLength > 0)
            {
                #region テキスト保存
                // Saves what txtSu shows, which TextUpdate may already have expanded.
                ListViewItem lvi = lvSu.SelectedItems[0];
                string strMemberName = lvi.SubItems[(int)ESuListIndex.Name].Text;

                if (chkListCopySuID.Checked && lvi.SubItems[(int)ESuListIndex.Type].Text.Trim() == "CBL")
                {
                    #region COPY文を展開したファイルを保存
                    // Without a chosen copy file only a warning is shown; the method still returns
                    // true.
                    if (cmbListCopySu.SelectedIndex == -1)
                    {
                        MessageBox.Show("COPYファイルIDを選択した後保存してください。", "COPY文展開ファイル保存エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        string strCopyFileName = cmbListCopySu.Text.Split(':')[0].Trim();

                        if (m_vol.Count > 0 && strCopyFileName.Length > 0)
                        {
                            // Collapsing CRLF first and then widening every LF gives uniform CRLF
                            // without doubling: "a\r\nb\nc" becomes "a\r\nb\r\nc".
                            string s = txtSu.Text.Replace("\r\n", "\n");
                            s = s.Replace("\n", "\r\n");

                            if (s.Length > 0)
                            {
                                // The default name comes from CobolFileFormat with the member
                                // name, the copy file ID and ""; no file dates are applied in this
                                // branch.
                                string strFileName = GetSaveFileName(
                                    "COPY文展開ファイルの保存先を指定してください",
                                    string.Format(Ebcdic.ThisSettings.CobolFileFormat, strMemberName, strCopyFileName, ""));

                                if (strFileName.Length > 0)
                                {
                                    File.WriteAllText(strFileName, s, Ebcdic.SaveEncoding);
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    // The plain text branch gives the file the selected row's dates.
                    string strFileName = GetSaveFileName("ファイルの保存先を指定してください", strMemberName);
                    if (strFileName.Length > 0)
                    {
                        string s = txtSu.Text.Replace("\r\n", "\n");
                        s = s.Replace("\n", "\r\n");
                        File.WriteAllText(strFileName, s, Ebcdic.SaveEncoding);
                        SetFileDate(strFileName, lvi);
                    }
                }

                return true;
                #endregion
            }

            return false;
        }

        /// <summary>
        /// Only on the list tab with no rows checked does this put the table text on the clipboard;
        /// otherwise it returns false.
        /// </summary>
        public bool Copy()
        {
            if (tbcSu.SelectedIndex == 0)
            {
                if (CheckedCount <= 0)
                {
                    if (lvSu.Items.Count > 0)
                    {
                        string s = CMisc.ListViewItemsText(lvSu, true);
                        if (s.Length > 0)
                        {
                            Clipboard.SetText(s);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Copies each line with a CRLF ending; after any line naming a COPY member that csu
        /// contains, it adds a start marker, that member's text expanded the same way, and an end
        /// marker plus a blank line. COPY lines naming members not in csu stay as they are.
        /// </summary>
        string GetCobolInsertCopyText(SourceUnit csu, string strSuMemberName, string strText)
        {
            StringBuilder sb = new StringBuilder();

            // E.g. "000100 COPY ABC-1." matches, and Split with the capture group returns "",
            // "ABC-1", ".", so ss[1] is the member name; the line must begin with six digits and
            // an uppercase COPY.
            Regex copyRe = new Regex(@"^[0-9]{6} *COPY *([A-Z][0-9A-Z@-]*)");

            string[] ss;
            string strSuName = csu.Su.ID.FileName;
            char cLineChar = Ebcdic.ThisSettings.CobolLineChar;

            // Trimming trailing newlines avoids an extra empty line at the end; with CRLF
            // collapsed, the split yields one entry per line, and a lone CR also ends a line.
            string s = strText.TrimEnd('\r', '\n').Replace("\r\n", "\n");
            string[] cobolLines = s.Split('\r', '\n');

            foreach (string cobolLine in cobolLines)
            {
                sb.Append(cobolLine + "\r\n");

                if (copyRe.IsMatch(cobolLine))
                {
                    ss = copyRe.Split(cobolLine);

                    if (ss.Length >= 3)
                    {
                        string strCopyName = ss[1];
                        if (csu.ContainsKey(strCopyName))
                        {
                            #region COPY文展開

                            // Both marker formats receive the including member, the copy unit's ID
                            // file name and the copied member name.
                            string strCopyStart = string.Format(Ebcdic.ThisSettings.CobolStartFormat, strSuMemberName, strSuName, strCopyName);
                            string strCopyEnd = string.Format(Ebcdic.ThisSettings.CobolEndFormat, strSuMemberName, strSuName, strCopyName);

                            // Markers end at column 72 behind fill characters and are padded to
                            // 80: markers of 30 and 28 characters give a 42-character fill, text
                            // ending at 72 and 8 more fill characters. The longer marker must not
                            // exceed 72 characters, since PadLeft rejects a negative width.
                            string strFill = "".PadLeft(72 - ((strCopyStart.Length > strCopyEnd.Length) ? strCopyStart.Length : strCopyEnd.Length), cLineChar);

                            sb.Append((strFill + strCopyStart).PadRight(80, cLineChar) + "\r\n");
                            // Recursion expands COPY statements inside the copied member as well,
                            // all looked up in the same csu.
                            sb.Append(GetCobolInsertCopyText(csu, strSuMemberName, csu.ReadText(strCopyName)));
                            sb.Append((strFill + strCopyEnd).PadRight(80, cLineChar) + "\r\n\r\n");
                            #endregion
                        }
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Creation time comes from the CreateDate column; last write and last access both come
        /// from the LastWriteDate column, each text parsed by CMisc.CreateDate.
        /// </summary>
        private void SetFileDate(string strFileName, ListViewItem item)
        {
            DateTime dt;

            dt = CMisc.CreateDate(item.SubItems[(int)ESuListIndex.CreateDate].Text);
            File.SetCreationTime(strFileName, dt);

            dt = CMisc.CreateDate(item.SubItems[(int)ESuListIndex.LastWriteDate].Text);

            File.SetLastWriteTime(strFileName, dt);
            File.SetLastAccessTime(strFileName, dt);
        }

        private void lvSu_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Hands the clicked column to the comparer before sorting, so Sort uses that column's
            // mode.
            m_listViewItemSorter.Column = e.Column;
            lvSu.Sort();
        }

        private void chkListCopySuID_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the state for later viewers at once, shows or hides the copy combo, and
            // redraws the selected member so expansion appears or disappears.
            m_bIsListCopySuID = cmbListCopySu.Visible = chkListCopySuID.Checked;
            TextUpdate();
        }

        private void tbcSu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moves focus into the text box when the text tab is shown.
            if (tbcSu.SelectedIndex == 1 && !txtSu.Focused)
            {
                txtSu.Focus();
            }
        }
    }
}
