/*
 * Windows form for browsing the DDF files found on a set of volumes. Choosing a DDF in the combo
 * box fills the table list, either from key entries alone or from the A, T and R records.
 * Selecting a table loads its record definition, its field list and its key files. Opening the
 * third tab builds an array of packed E1S5R2 record positions. The virtual-mode grid then reads
 * rows from that array on demand, a window of about 100 at a time, through a RowBuffer. Save on
 * that tab reuses the same record-reading path to stream chosen row ranges to a text file, while
 * Save and Copy on the other tabs export list or field text. The shared m_ fields carry state
 * between handlers, so a DDF must be chosen and then a table selected before the record tab can
 * show anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DorreRex;
using System.IO;
using D = DorreRex.Ebcdic.EncEbcdicE;
using J = DorreRex.Ebcdic.EncEbcdicJ;

namespace FenvinixVol2K
{
    public partial class frmDdfViewer : Form
    {
        /// <summary>
        /// Opened from the name passed to the constructor and used for every file-directory lookup
        /// in the form.
        /// </summary>
        VolumeCollection m_vol;
        /// <summary>
        /// Replaced on each DDF selection. When its Ddf is null, TableListSetup leaves the table
        /// list empty and clears m_ske.
        /// </summary>
        DataDictionary m_dd = null;
        /// <summary>
        /// A fresh instance is made per DDF selection and reloaded per table selection. Its
        /// Columns, Keys and Data drive the grid, the key list and saving.
        /// </summary>
        RecordDefinition m_rd = null;
        /// <summary>
        /// Stays null until the record tab is first opened; BufferClear relies on that null check.
        /// </summary>
        RowBuffer m_rowBuffer = null;
        ListViewItemComparer m_listViewItemSorter = null;
        /// <summary>
        /// Text before the first colon of the selected combo entry, trimmed.
        /// </summary>
        string m_strDdfId = null;
        /// <summary>
        /// Sorted key entries of the current DDF; CreateTableLine and LoadRecordDefinition read
        /// records through it.
        /// </summary>
        SortedKeyEntryList m_ske = null;
        /// <summary>
        /// Count of key entries whose first byte is 0xE3. It picks the table-list mode and is the
        /// divisor for loading progress.
        /// </summary>
        int m_nTableCount = 0;
        /// <summary>
        /// Row most recently requested by the grid; RowIndexMinimum centres the read window on it.
        /// </summary>
        int m_nRowIndex = 0;
        /// <summary>
        /// One packed E1S5R2 value per record, indexed by record number. When it is null (failed or
        /// cancelled load) every ReadDataRecord returns null.
        /// </summary>
        uint[] m_kec = null;
        /// <summary>
        /// Set only while Save writes a table; onSaveRecordEvent writes through it.
        /// </summary>
        StreamWriter m_sw = null;
        /// <summary>
        /// Row range currently being saved, in 1-based row numbers; onSaveRecordEvent compares
        /// against it.
        /// </summary>
        RowArea m_ra = null;
        /// <summary>
        /// Total rows across all chosen save ranges. Only Save assigns it, and ReadDataRecord uses
        /// it to throttle progress messages.
        /// </summary>
        int m_nRecordCount = 0;
        /// <summary>
        /// Records written because they passed the filter.
        /// </summary>
        int m_nSavedRecordCount = 0;
        /// <summary>
        /// Records read during saving but rejected by IsMatchingRecord. The sum of these two drives
        /// the save progress and the every-100 pause check.
        /// </summary>
        int m_nUnSavedRecordCount = 0;

        /// <summary>
        /// Last tab the user settled on, -1 until the first change. It is restored if the tab
        /// changes while a message pump is running.
        /// </summary>
        int m_selectedTabIndex = -1;

        /// <summary>
        /// Save options kept between saves and handed to frmSaveTable as defaults: tab delimiter,
        /// double-quote, trim trailing spaces and a header showing both names.
        /// </summary>
        string m_strItemKugiri = "\t";
        string m_strQuote = "\"";
        bool m_bTrimEnd = true;
        frmSaveTable.EItemName m_eItemName = frmSaveTable.EItemName.ItemJK;

        public frmDdfViewer(FenvinixName an)
        {
            InitializeComponent();

            // Volumes are opened up front so Load can list the DDFs on them.
            m_vol = new VolumeCollection(an);
        }

        /// <summary>
        /// Fills the DDF combo box and puts the grid into virtual mode. The grid has no data until
        /// a table is chosen and the record tab is opened.
        /// </summary>
        private void frmDdfViewer_Load(object sender, EventArgs e)
        {
            CMisc.DoEvents();

            FenvinixVolSystem.ThisSystem.SetMessageText("DDF の一覧を読み込んでいます...");

            // Counts DDFs across all volumes for the final status message; the placeholder entry
            // is not included.
            int nNo = 0;
            foreach (Volume vol in m_vol.Values)
            {
                // Only directories of type DDF are listed, once per volume, so the same file name
                // on two volumes gives two entries.
                FileDirectoryBase[] fdbArray = vol.GetFileDirectories(FileDirectoryBase.EFileType.DDF);
                foreach (FileDirectoryBase fdb in fdbArray)
                {
                    nNo++;

                    // Entries read "file : volume". The part before the colon is later parsed back
                    // as the DDF id, and Save/Copy expect exactly two colon-separated parts.
                    cmbDdf.Items.Add(String.Format("{1} : {0}", vol.VolumeName, fdb.ID.FileName));
                }
            }

            // The placeholder is added only when there is at least one DDF. Setting SelectedIndex
            // raises cmbDdf_SelectedIndexChanged for that entry.
            if (cmbDdf.Items.Count > 0)
            {
                cmbDdf.Items.Insert(0, "※※ 選択してください ※※");
                cmbDdf.SelectedIndex = 0;
            }

            dgvTable1.Rows.Clear();
            dgvTable1.Columns.Clear();

            // In virtual mode the grid stores no cell values; each one comes from
            // dataGridView1_CellValueNeeded. Read-only with no new-row line means RowCount equals
            // the record count exactly.
            dgvTable1.VirtualMode = true;
            dgvTable1.ReadOnly = true;
            dgvTable1.AllowUserToAddRows = false;
            dgvTable1.AllowUserToOrderColumns = false;
            dgvTable1.AllowUserToResizeColumns = false;

            FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(String.Format("{0:#,##0} 件の DDF があります。", nNo));
        }

        /// <summary>
        /// Resets both list views and fills lvTables from m_dd.Ddf, so m_dd must already be set.
        /// When there are more 0xE3 entries than the DdfTableKensu setting, rows hold only number
        /// and name, with the KeyEntry as Tag; details are filled later on selection. Otherwise the
        /// first and second T-record chains are walked and full rows are built by CreateTableLine,
        /// with the T-record bytes as Tag.
        /// </summary>
        void TableListSetup()
        {
            #region 基本表名のリスト

            {
                // The sorter is detached before clearing and refilling; a ListView with a sorter
                // set re-sorts as items are added.
                lvTables.ListViewItemSorter = null;

                lvTables.Columns.Clear();
                lvTables.Items.Clear();

                lvTables.View = View.Details;
                lvTables.FullRowSelect = true;
                lvTables.GridLines = true;
                lvTables.HideSelection = false;

                // Column order must match ETablesIndex and the ColumnModes array below.
                // Right-aligned columns start 1 pixel wide until ColumnWidthJustFit resizes
                // everything at the end.
                lvTables.Columns.Add("NO.");
                lvTables.Columns.Add("基本表名");
                lvTables.Columns.Add("基本表の説明");
                lvTables.Columns.Add("有効ﾚｺｰﾄﾞ数", 1, HorizontalAlignment.Right);
                lvTables.Columns.Add("物理ﾌｧｲﾙ名");
                lvTables.Columns.Add("DD登録名");
                lvTables.Columns.Add("ﾚｺｰﾄﾞ長", 1, HorizontalAlignment.Right);
                lvTables.Columns.Add("ﾎﾞﾘｭｰﾑ名");
                lvTables.Columns.Add("ｱﾛｹｰﾄﾚｺｰﾄﾞ数", 1, HorizontalAlignment.Right);
                lvTables.Columns.Add("使用率", 1, HorizontalAlignment.Right);
                lvTables.Columns.Add("ﾌｧｲﾙ編成");

                m_listViewItemSorter = new ListViewItemComparer();

                // One comparer mode per column, in the same order as the eleven columns above; the
                // numeric columns compare as integers.
                m_listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[] {
                    ListViewItemComparer.ComparerMode.Integer,
                    ListViewItemComparer.ComparerMode.String,
                    ListViewItemComparer.ComparerMode.String,
                    ListViewItemComparer.ComparerMode.Integer,
                    ListViewItemComparer.ComparerMode.String,
                    ListViewItemComparer.ComparerMode.String,
                    ListViewItemComparer.ComparerMode.Integer,
                    ListViewItemComparer.ComparerMode.String,
                    ListViewItemComparer.ComparerMode.Integer,
                    ListViewItemComparer.ComparerMode.Integer,
                    ListViewItemComparer.ComparerMode.String
                };

                lvTables.ListViewItemSorter = m_listViewItemSorter;
            }

            #endregion

            #region キーファイルリスト

            {
                lvKeyList.Columns.Clear();
                lvKeyList.Items.Clear();

                lvKeyList.View = View.Details;
                lvKeyList.FullRowSelect = true;
                lvKeyList.GridLines = true;
                lvKeyList.HideSelection = false;

                // Columns follow EKeyListIndex: number, key file id, four position/length pairs
                // and a duplicate-key mark.
                lvKeyList.Columns.Add("NO.", 52);
                lvKeyList.Columns.Add("ｷｰﾌｧｲﾙID", 128);
                lvKeyList.Columns.Add("位置1", 52, HorizontalAlignment.Right);
                lvKeyList.Columns.Add("長さ1", 52, HorizontalAlignment.Right);
                lvKeyList.Columns.Add("位置2", 52, HorizontalAlignment.Right);
                lvKeyList.Columns.Add("長さ2", 52, HorizontalAlignment.Right);
                lvKeyList.Columns.Add("位置3", 52, HorizontalAlignment.Right);
                lvKeyList.Columns.Add("長さ3", 52, HorizontalAlignment.Right);
                lvKeyList.Columns.Add("位置4", 52, HorizontalAlignment.Right);
                lvKeyList.Columns.Add("長さ4", 52, HorizontalAlignment.Right);
                lvKeyList.Columns.Add("2重ｷｰ", 52, HorizontalAlignment.Center);
            }

            #endregion

            #region Arecord

            if (m_dd.Ddf != null)
            {
                int nCount = 0;
                FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(String.Format("{0} のリストを読み込んでいます...", m_strDdfId));

                // Every later read of A, T and R records goes through this sorted list.
                m_ske = m_dd.Ddf.GetSortedKeyEntryList();

                m_nTableCount = 0;
                foreach (KeyEntry kee in m_ske.Values)
                {
                    // Only keys beginning with byte 0xE3 count as tables, both here and in the
                    // fast listing below.
                    if (kee.Key[0] == 0xE3)
                        m_nTableCount++;
                }

                // Fast mode. For example, with DdfTableKensu at 500 and 800 such keys, only names
                // are listed and each row's details load when it is selected.
                if (Ebcdic.ThisSettings.DdfTableKensu < m_nTableCount)
                {
                    foreach (KeyEntry kee in m_ske.Values)
                    {
                        if (kee.Key[0] == 0xE3)
                        {
                            ListViewItem item = lvTables.Items.Add(String.Format("{0:000}", ++nCount));

                            // The table name is the key after its first byte, decoded with D and
                            // trimmed of trailing spaces.
                            item.SubItems.Add(D.GetString(kee.Key, 1, kee.Key.Length - 1).TrimEnd());
                            item.Tag = kee;
                        }
                    }
                }
                else
                {
                    // Without an A record nothing is listed, and only the completion message is
                    // shown.
                    byte[] bufA = m_ske.ReadArecord(m_dd.Ddf);
                    if (bufA != null)
                    {
                        // Progress granularity in percent: every 1% above 3000 tables, every 5%
                        // above 300, otherwise every 10%.
                        int nPg = 1;
                        if (m_nTableCount > 3000)
                        {
                            nPg = 1;
                        }
                        else if (m_nTableCount > 300)
                        {
                            nPg = 5;
                        }
                        else
                        {
                            nPg = 10;
                        }

                        // Integer division truncates toward zero, so -1/nPg is 0 when nPg is 5 or
                        // 10. In those cases the first message appears at the first multiple of
                        // nPg; with nPg 1 it appears at 0%.
                        int nOldPgs = -1;
                        // Pass 0 follows the first T-record chain and pass 1 the second. Each
                        // chain continues through ReadNextTrecord until it returns null.
                        for (int i = 0; i < 2; i++)
                        {
                            byte[] bufT = (i == 0) ? m_ske.Read1stTrecord(m_dd.Ddf, bufA) : m_ske.Read2ndTrecord(m_dd.Ddf, bufA);

                            while (bufT != null)
                            {
                                // nCount is read before the increment for the percentage and used
                                // afterwards as the 1-based row number. With 200 tables, the 51st
                                // gives nPgs = 50*100/200 = 25.
                                int nPgs = (nCount++ * 100) / m_nTableCount;
                                if (nPgs / nPg != nOldPgs / nPg)
                                {
                                    FenvinixVolSystem.ThisSystem.SetMessageText(String.Format("{1} を読み込んでいます ({0}%)...", nPgs, m_strDdfId), nPgs);
                                    nOldPgs = nPgs;
                                }

                                // A null item means no R record was found. nCount has already
                                // advanced, so that table leaves a gap in the NO. column.
                                ListViewItem item = CreateTableLine(nCount, bufT);
                                if (item != null)
                                {
                                    lvTables.Items.Add(item);
                                }

                                bufT = m_ske.ReadNextTrecord(m_dd.Ddf, bufT);
                            }
                        }
                    }
                }

                FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(String.Format("{0:#,##0}件の表定義を読み込みました", lvTables.Items.Count));
            }
            else
            {
                m_ske = null;
            }

            #endregion

            // Widths are fitted after both lists are rebuilt, including the fast-mode case.
            CMisc.ColumnWidthJustFit(lvTables);
        }

        /// <summary>
        /// Builds one lvTables row from a T record plus its R record, or returns null when m_ske is
        /// null or the R record cannot be read. Row number, file statistics, volume and
        /// organisation come from the first volume whose directory holds the R record's file name.
        /// Statistics stay zero and names empty when no volume has the file.
        /// </summary>
        ListViewItem CreateTableLine(int nCount, byte[] bufT)
        {
            ListViewItem item = null;

            if (m_ske != null)
            {
                byte[] bufR = m_ske.ReadRrecord(m_dd.Ddf, bufT);

                if (bufR != null)
                {
                    long nRecord = 0;
                    long nAllocateRecord = 0;
                    long nShiyoritsu = 0;
                    string strVolumeName = "";
                    string strHensei = "";

                    // The physical file name is bytes 35 to 51 of the R record. The record length
                    // is bytes 61 to 64, parsed as an integer; Convert.ToInt32 throws if they are
                    // not numeric.
                    string strFilename = D.GetString(bufR, 35, 17);
                    long nRecordLength = Convert.ToInt32(D.GetString(bufR, 61, 4));

                    // The search stops at the first volume whose directory has that name.
                    FullFileName ffn = new FullFileName("", strFilename, "");
                    foreach (Volume vol in m_vol.Values)
                    {
                        FileDirectory fd = vol.GetFileDirectory(ffn) as FileDirectory;
                        if (fd != null)
                        {
                            nRecord = fd.RecordCount;
                            nAllocateRecord = fd.AllocatedRecordCount;
                            // Usage is truncated to a whole percent, for example 750 of 1000
                            // allocated gives 75. Zero allocation yields 0 instead of a division.
                            nShiyoritsu = nAllocateRecord > 0 ? (long)(nRecord * 100.0 / nAllocateRecord) : 0;
                            strVolumeName = fd.Vol.VolumeName;
                            // Organisation and type are concatenated as one text, for example the
                            // two enum names back to back.
                            strHensei = fd.FileOrganization.ToString() + fd.FileType.ToString();
                            break;
                        }
                    }

                    // Subitem order here defines ETablesIndex, and other handlers read cells back
                    // by those indexes.
                    item = new ListViewItem(String.Format("{0:000}", nCount));

                    // T-record offsets: name at bytes 1 to 17 (decoded with D), description at 31
                    // to 48 and DD name at 101 to 110 (both decoded with J).
                    item.SubItems.Add(D.GetString(bufT, 1, 17).TrimEnd());
                    item.SubItems.Add(J.GetString(bufT, 31, 18).TrimEnd());
                    item.SubItems.Add(nRecord.ToString("#,##0"));
                    item.SubItems.Add(strFilename.TrimEnd());
                    item.SubItems.Add(J.GetString(bufT, 101, 10).TrimEnd());
                    item.SubItems.Add(nRecordLength.ToString("#,##0"));
                    item.SubItems.Add(strVolumeName.TrimEnd());
                    item.SubItems.Add(nAllocateRecord.ToString("#,##0"));
                    // The quotes make '%' a literal. Unquoted, .NET's custom format would multiply
                    // the value by 100 (75 would show as 7,500%).
                    item.SubItems.Add(nShiyoritsu.ToString("#,##0'%'"));
                    item.SubItems.Add(strHensei.TrimEnd());

                    // lvTables_SelectedIndexChanged reads these T-record bytes back to load the
                    // record definition.
                    item.Tag = bufT;
                }
            }

            return item;
        }

        /// <summary>
        /// Reads one fixed-length record at nPosition from the data file's volume and returns one
        /// string per column. It uses ucFields1.Columns when set, otherwise the columns passed in,
        /// and returns null on a short read. bDisp chooses display formatting (format strings,
        /// thousands separators) over the raw GetString text used for saving.
        /// </summary>
        object[] ReadDataRecord(List<UDRecord> columns, FileDirectoryBase fdData, long nPosition, int nRecordLength, int nRecordNo, bool bTrimEnd, string strQuotation, bool bDisp)
        {
            byte[] buffer = new byte[nRecordLength];

            // The volume stream position is shared state, so seek and read must stay together.
            fdData.Vol.Position = nPosition;
            if (fdData.Vol.Read(buffer, 0, buffer.Length) == buffer.Length)
            {
                bool bRec = false;
                // Progress messages are throttled by size. A message appears when
                // nRecordNo*k/m_nRecordCount changes, with k = 100, 50, 20 or 10. For 5000 records
                // (k = 20), record 250 gives 1 against 0 for record 249, so a message shows every
                // 250 records.
                if (m_nRecordCount > 300000)
                {
                    bRec = nRecordNo * 100 / m_nRecordCount != (nRecordNo - 1) * 100 / m_nRecordCount;
                }
                else if (m_nRecordCount > 30000)
                {
                    bRec = nRecordNo * 50 / m_nRecordCount != (nRecordNo - 1) * 50 / m_nRecordCount;
                }
                else if (m_nRecordCount > 3000)
                {
                    bRec = nRecordNo * 20 / m_nRecordCount != (nRecordNo - 1) * 20 / m_nRecordCount;
                }
                else if (m_nRecordCount > 0)
                {
                    bRec = nRecordNo * 10 / m_nRecordCount != (nRecordNo - 1) * 10 / m_nRecordCount;
                }
                else
                {
                    // m_nRecordCount is zero until a save has run, so display reads before any
                    // save land here and report every tenth record.
                    bRec = nRecordNo % 10 == 0;
                }
                if (bRec)
                {
                    if (bDisp)
                    {
                        FenvinixVolSystem.ThisSystem.SetMessageText(String.Format("表データを読み込んでいます ({0:#,##0})...", nRecordNo), nRecordNo % 100);
                    }
                    else
                    {
                        // The save percentage counts both written and rejected records against
                        // m_nRecordCount, which Save fills in before loading starts.
                        FenvinixVolSystem.ThisSystem.SetMessageText(String.Format("表データを保存しています ({0:#,##0}件：{1}%)...      ([Ctrl]+[Alt] で中断します)", m_nSavedRecordCount, (m_nSavedRecordCount + m_nUnSavedRecordCount) * 100 / m_nRecordCount), (m_nSavedRecordCount + m_nUnSavedRecordCount) * 100 / m_nRecordCount);
                    }
                }

                int nIndex = 0;
                // The field tab's list, with its Checked and Matching edits, takes precedence, so
                // data has one entry per column of whichever list is used.
                List<UDRecord> lur = ucFields1.Columns;
                if (lur == null)
                {
                    lur = columns;
                }

                object[] data = new object[lur.Count];

                foreach (UDRecord ur in lur)
                {
                    // A '#' column is not read from the buffer; it yields the 1-based record
                    // number, with separators only for display.
                    if (ur.Type == '#')
                    {
                        if (bDisp)
                        {
                            data[nIndex++] = String.Format("{0:#,##0}", (nRecordNo + 1));
                        }
                        else
                        {
                            data[nIndex++] = String.Format("{0}", (nRecordNo + 1));
                        }
                    }
                    else
                    {
                        string strData;
                        if (bDisp)
                        {
                            // The column's format string is spliced into a composite format, so
                            // "#,##0" becomes "{0:#,##0}" applied to the typed value from
                            // GetObject.
                            strData = String.Format("{0:" + ur.GetFormatString() + "}", ur.GetObject(buffer, 0, bTrimEnd, strQuotation));
                        }
                        else
                        {
                            strData = String.Format("{0}", ur.GetString(buffer, 0, bTrimEnd, strQuotation));
                        }

                        // Zero handling applies only to non-empty numeric columns; text columns
                        // pass through unchanged.
                        if (strData.Length > 0 && ur.IsNumeric)
                        {
                            // Strips a leading sign, drops leading zeros one at a time, then puts
                            // the sign back. "-00012.50" becomes "-12.50", "000" becomes "0", and
                            // "00.5" becomes "0.5" (the '.' case puts one zero back in front).
                            if (Ebcdic.ThisSettings.IsDdfZeroSuppress)
                            {
                                int nSign = 0;

                                if (strData[0] == '-')
                                {
                                    nSign = -1;
                                    strData = strData.Substring(1);
                                }
                                else if (strData[0] == '+')
                                {
                                    nSign = +1;
                                    strData = strData.Substring(1);
                                }

                                for (; ; )
                                {
                                    bool bRestart = false;
                                    // The trailing break means each pass looks only at the first
                                    // character. Stripping one zero sets bRestart and the outer
                                    // loop goes round again.
                                    for (int i = 0; i < strData.Length; i++)
                                    {
                                        if (strData[i] == '0')
                                        {
                                            // A string made of zeros only ends as a single "0", so
                                            // "-000" comes out as "-0".
                                            if (i == strData.Length - 1)
                                            {
                                                strData = "0";
                                                break;
                                            }
                                            else
                                            {
                                                strData = strData.Substring(i + 1);

                                                bRestart = true;
                                                break;
                                            }
                                        }
                                        else if (strData[i] == '.')
                                        {
                                            strData = "0" + strData.Substring(i);
                                            break;
                                        }

                                        break;
                                    }
                                    if (!bRestart)
                                    {
                                        break;
                                    }
                                }

                                if (nSign > 0)
                                {
                                    strData = "+" + strData;
                                }
                                else if (nSign < 0)
                                {
                                    strData = "-" + strData;
                                }
                            }

                            // Any numeric text that parses as zero is blanked, so "0", "-0" and
                            // "0.00" all become empty strings.
                            if (Ebcdic.ThisSettings.IsDdfZeroNoDisp)
                            {
                                decimal deVal;
                                if (decimal.TryParse(strData, out deVal))
                                {
                                    if (deVal == 0)
                                    {
                                        strData = "";
                                    }
                                }
                            }
                        }

                        data[nIndex++] = strData;
                    }
                }
                return data;
            }
            // Null tells the caller the row could not be read; GetRowValues then returns null and
            // the cell shows empty.
            return null;
        }

        /// <summary>
        /// Maps a RecordKeyItem to a file position through m_kec[key.RecordNo] and reads it with
        /// the overload above. There are three paths: KeyNo -1 with a Ptr treats the table's data
        /// as an index file, KeyNo -1 without one treats it as FileDirectoryR, and KeyNo of 0 or
        /// more finds the data file named by that key file. Each path returns null when m_kec is
        /// null, the record number is past the array, or the position is -1.
        /// </summary>
        object[] ReadDataRecord(VolumeCollection vol, RecordDefinition rd, RecordKeyItem key, bool bTrimEnd, string strQuotation, bool bDisp)
        {
            object[] data = null;

            if (key.KeyNo == -1)
            {
                if (key.Ptr != null)
                {
                    FileDirectoryI fdiData = rd.Data as FileDirectoryI;
                    if (fdiData != null)
                    {
                        if (m_kec != null)
                        {
                            // m_kec was built for the key chosen when the record tab opened, so
                            // RecordNo indexes rows in that key's order.
                            if (key.RecordNo < m_kec.Length)
                            {
                                E1S5R2 e1s5r2 = new E1S5R2(m_kec[key.RecordNo]);
                                long nPosData = e1s5r2.Position(fdiData);

                                if (nPosData != -1)
                                {
                                    data = ReadDataRecord(rd.Columns, fdiData, nPosData, (int)fdiData.RecordLength, key.RecordNo, bTrimEnd, strQuotation, bDisp);
                                }
                            }
                        }
                    }
                }
                else
                {
                    FileDirectoryR fdr = rd.Data as FileDirectoryR;
                    if (fdr != null)
                    {
                        long nPosData = -1;
                        if (m_kec != null)
                        {
                            if (key.RecordNo < m_kec.Length)
                            {
                                E1S5R2 e1s5r2 = new E1S5R2(m_kec[key.RecordNo]);
                                nPosData = e1s5r2.Position(fdr);
                            }
                        }
                        if (nPosData >= 0)
                        {
                            data = ReadDataRecord(rd.Columns, fdr, nPosData, (int)fdr.RecordLength, key.RecordNo, bTrimEnd, strQuotation, bDisp);
                        }
                    }
                }
            }
            else
            {
                FileDirectoryI fdi = rd.Keys[key.KeyNo];

                // A key file with a blank data-file volume name yields no record.
                if (fdi.DataFileVolumeName.Trim().Length > 0)
                {
                    // The data file is found by the key file's own volume name and file id, not
                    // through rd.Data.
                    FileDirectoryR fdr = vol[fdi.DataFileVolumeName].GetFileDirectory(fdi.DataFileID) as FileDirectoryR;

                    if (fdr != null)
                    {
                        if (m_kec != null)
                        {
                            if (key.RecordNo < m_kec.Length)
                            {
                                E1S5R2 e1s5r2 = new E1S5R2(m_kec[key.RecordNo]);
                                long nPosData = e1s5r2.Position(fdr);

                                if (nPosData != -1)
                                {
                                    data = ReadDataRecord(rd.Columns, fdr, nPosData, (int)fdr.RecordLength, key.RecordNo, bTrimEnd, strQuotation, bDisp);
                                }
                            }
                        }
                    }
                }
            }

            return data;
        }


        /// <summary>
        /// Callback for RecordKey.LoadRecord, also called directly by GetRowValues. It returns true
        /// only for a record past the read window; earlier records are skipped unread and
        /// unbuffered records inside the window are read. With m_nRowIndex 420 the window is 370 to
        /// 470: record 360 is skipped, 470 is read, and 471 returns true.
        /// </summary>
        private bool onReadRecordEvent(VolumeCollection vol, RecordDefinition rd, RecordKeyItem key)
        {
            bool bResult = false;

            if (RowIndexMinimum > key.RecordNo)
            {
                bResult = false;
            }
            else if (RowIndexMaximum < key.RecordNo)
            {
                bResult = true;
            }
            else
            {
                if (!m_rowBuffer.ContainsKey(key.RecordNo))
                {
                    // Display-mode read with trimming and no quote character, since the grid shows
                    // the values directly.
                    object[] data = ReadDataRecord(vol, rd, key, true, "", true);

                    if (data != null)
                    {
                        m_rowBuffer.SetRowValues(data, key.RecordNo);
                    }

                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Fixed window size: one cache miss loads at most about 100 rows around the requested one.
        /// </summary>
        int m_nLoadRowCount
        {
            get
            {
                return 100;
            }
        }

        /// <summary>
        /// Half a window before the requested row, clamped at 0. Row 30 gives 0 and row 420 gives
        /// 370.
        /// </summary>
        int RowIndexMinimum
        {
            get
            {
                return m_nRowIndex < m_nLoadRowCount / 2 ? 0 : m_nRowIndex - m_nLoadRowCount / 2;
            }
        }

        /// <summary>
        /// Inclusive upper bound: minimum plus 100, so a window covers 101 record numbers.
        /// </summary>
        int RowIndexMaximum
        {
            get
            {
                return RowIndexMinimum + m_nLoadRowCount;
            }
        }

        /// <summary>
        /// Returns cached values or loads them on a miss. With no key selected, LoadRecord starts
        /// at RowIndexMinimum and fills the window. With a key selected, only the requested row is
        /// read. The busy flag and cursor are reset in finally, and the result is null if the row
        /// still could not be read.
        /// </summary>
        object[] GetRowValues(int rowIndex)
        {
            object[] values = m_rowBuffer.GetRowValues(rowIndex);
            if (values == null)
            {
                dgvTable1.IsBusy = true;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    RecordKey key = new RecordKey();

                    // Must be set before RowIndexMinimum is used, because the window is centred on
                    // it.
                    m_nRowIndex = rowIndex;
                    if (lvKeyList.SelectedItems.Count == 0)
                    {
                        key.LoadRecord(m_vol, m_rd, -1, RowIndexMinimum, new RecordKey.OnReadRecordEvent(this.onReadRecordEvent));
                    }
                    else
                    {
                        // Built from the selected key-list index and the requested row number,
                        // then passed straight to onReadRecordEvent.
                        RecordKeyItem rki = new RecordKeyItem(null, 0, 0, lvKeyList.SelectedItems[0].Index, m_nRowIndex);
                        this.onReadRecordEvent(m_vol, m_rd, rki);
                    }

                    values = m_rowBuffer.GetRowValues(rowIndex);
                }
                finally
                {
                    dgvTable1.IsBusy = false;
                    this.Cursor = Cursors.Default;
                }
            }

            return values;
        }

        /// <summary>
        /// Grid columns exist only for checked fields, so e.ColumnIndex is the n-th checked column
        /// of m_rd.Columns. With checks T, F, T, grid column 1 maps to values[2]. A row that cannot
        /// be read shows as an empty cell.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            object[] values = GetRowValues(e.RowIndex);
            if (values != null)
            {
                int nIndex = 0;
                for (int i = 0; i < m_rd.Columns.Count; i++)
                {
                    if (m_rd.Columns[i].Checked)
                    {
                        if (nIndex == e.ColumnIndex)
                        {
                            e.Value = values[i].ToString();
                            return;
                        }
                        nIndex++;
                    }
                }
                return;
            }

            e.Value = "";
            return;
        }

        /// <summary>
        /// When match colouring is on and row headers are visible, tints each painted row. Rows
        /// that IsMatchingRecord accepts, or that could not be read, get the match colour; others
        /// get the unmatch colour. A colour with alpha 0 turns its tint off.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (Ebcdic.ThisSettings.IsSetDdfMatchColor)
            {
                DataGridView dgv = sender as DataGridView;
                if (dgv != null)
                {
                    if (dgv.RowHeadersVisible)
                    {
                        // Painting can trigger a disk read here, since GetRowValues loads the row
                        // window on a cache miss.
                        object[] values = GetRowValues(e.RowIndex);

                        if (values == null || m_rd.IsMatchingRecord(values, ""))
                        {
                            Color clr = Ebcdic.ThisSettings.DdfMatchBackColor;
                            if (clr.A != 0)
                            {
                                // 描き終えた行の上に塗るので、値が隠れないよう半透明にする
                                using (SolidBrush brush = new SolidBrush(Color.FromArgb(clr.A / 2, clr)))
                                {
                                    e.Graphics.FillRectangle(brush, e.RowBounds);
                                }
                            }
                        }
                        else
                        {
                            if (Ebcdic.ThisSettings.DdfUnmatchBackColor.A != 0)
                            {
                                using (SolidBrush brush = new SolidBrush(Color.FromArgb(Ebcdic.ThisSettings.DdfUnmatchBackColor.A / 2, Ebcdic.ThisSettings.DdfUnmatchBackColor)))
                                {
                                    e.Graphics.FillRectangle(brush, e.RowBounds);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ignored while CMisc.IsDoEvents is set. Otherwise it clears the key list and, for a
        /// single selection, gets the table's T record. In fast mode it reads that record through
        /// the KeyEntry and back-fills the row; otherwise the bytes come from Tag. It then loads
        /// m_rd, pushes table details and columns to ucFields1, and lists the key files.
        /// </summary>
        private void lvTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CMisc.IsDoEvents)
                return;

            #region キーファイルリスト

            {
                lvKeyList.Items.Clear();
            }

            #endregion

            #region 基本表詳細

            if (lvTables.SelectedItems.Count == 1)
            {
                ListViewItem item = lvTables.SelectedItems[0];
                byte[] bufT = null;

                KeyEntry kee = item.Tag as KeyEntry;

                if (kee != null)
                {
                    bufT = m_ske.ReadKeyEntryTrecord(m_dd.Ddf, kee);

                    // Row number 0 is passed because only subitems from index 2 onward are copied,
                    // leaving this row's number and name untouched.
                    ListViewItem item2 = CreateTableLine(0, bufT);
                    if (item2 != null)
                    {
                        for (int i = 2; i < item2.SubItems.Count; i++)
                        {
                            // A fast-mode row starts with only number and name, so missing
                            // subitems are appended before assigning.
                            if (item.SubItems.Count <= i)
                            {
                                item.SubItems.Add("");
                            }
                            item.SubItems[i].Text = item2.SubItems[i].Text;
                        }

                        CMisc.ColumnWidthJustFit(lvTables);
                    }
                }
                else
                {
                    bufT = item.Tag as byte[];
                }

                if (bufT != null)
                {
                    if (m_rd.LoadRecordDefinition(m_ske, m_vol, m_dd.Ddf, bufT))
                    {
                        #region 項目定義

                        ucFields1.Kihonhyomei = item.SubItems[(int)ETablesIndex.Kihonhyomei].Text;
                        ucFields1.Kihonhyonosetsumei = item.SubItems[(int)ETablesIndex.Kihonhyonosetsumei].Text;
                        // The thousands separators written by CreateTableLine are removed before
                        // parsing, so "1,234" becomes 1234.
                        ucFields1.YukoRecordSu = DorreRex.CMisc.ToInt32(item.SubItems[(int)ETablesIndex.YukoRecordSu].Text.Replace(",", ""));
                        ucFields1.Columns = m_rd.Columns;
                        ucFields1.CheckAll = true;

                        #endregion

                        #region キーファイルリスト

                        if (m_rd.Keys != null)
                        {
                            // Numbering counts only non-null key files.
                            int no = 0;
                            foreach (FileDirectoryI fdi in m_rd.Keys)
                            {
                                if (fdi != null)
                                {
                                    ListViewItem item2 = lvKeyList.Items.Add(no.ToString());
                                    item2.SubItems.Add(fdi.ID.ToString().Trim());

                                    int nCount = 0;
                                    foreach (KeyPositionLength kpl in fdi.KeyDefinitionTable)
                                    {
                                        item2.SubItems.Add(kpl.Position.ToString());
                                        item2.SubItems.Add(kpl.Length.ToString());
                                        nCount++;
                                    }

                                    // Rows are padded to four position/length pairs so the
                                    // duplicate-key mark lands in the DupKey column.
                                    for (; nCount < 4; nCount++)
                                    {
                                        item2.SubItems.Add("");
                                        item2.SubItems.Add("");
                                    }

                                    // ○ marks a key file that allows duplicate keys and × one that
                                    // does not.
                                    item2.SubItems.Add(fdi.IsDuplicateKey ? "○" : "×");

                                    no++;
                                }
                            }

                            if (lvKeyList.Items.Count > 0)
                            {
                                // Selecting the first key file makes the record tab read in that
                                // key's order by default.
                                lvKeyList.Items[0].Selected = true;
                            }
                        }

                        #endregion
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Builds the record-number to packed-position array used by ReadDataRecord. With an index
        /// file it walks index blocks from FirstLevelIndexBlockAddress until E1 is 15 and collects
        /// the position stored after each key. Without one it lists every record slot of every
        /// extent in physical order. It returns null when fdr is null or the user cancels, and
        /// throws after a message box on a block it cannot handle.
        /// </summary>
        uint[] GetKeyEntryCollection(FileDirectory fdr, FileDirectoryI fdi)
        {
            uint[] kec = null;

            if (fdr != null)
            {
                if (fdi != null)
                {
                    // Sized by RecordCount; slots not reached by the walk stay 0.
                    kec = new uint[fdr.RecordCount];

                    FenvinixVolSystem.ThisSystem.SetMessageText("表の索引エントリを読み込んでいます...");

                    int nCount = 0;
                    int keylen = (int)fdi.IndexKeyLength;
                    byte[] buffer = new byte[fdi.IndexKeyBlockLength];

                    // Starting at -10001 makes the first check pass at nCount 0, because -10001 +
                    // 10000 is -1. After that the check repeats every 10,000 entries.
                    int nOldPgs = -10001;

                    E1S5R2 e1s5r2 = fdi.FirstLevelIndexBlockAddress;
                    while (e1s5r2.E1 != 15)
                    {
                        if (nOldPgs + 10000 <= nCount)
                        {
                            int nPgs = kec.Length > 0 ? (nCount * 100) / kec.Length : 0;
                            FenvinixVolSystem.ThisSystem.SetMessageText(String.Format("表の索引エントリを読み込んでいます ({0}%)...      ([Ctrl]+[Alt] で中断します)", nPgs), nPgs);
                            nOldPgs = nCount;

                            // Holding Ctrl and Alt offers cancellation; answering Yes returns
                            // null, and the caller then shows an empty status message.
                            if ((ModifierKeys & Keys.Control) == Keys.Control && (ModifierKeys & Keys.Alt) == Keys.Alt)
                            {
                                if (MessageBox.Show(this, "現在、索引エントリの読み込みを中断しています。\r\n\r\n・［はい］をクリックすると読み込みを中止します。\r\n・［いいえ］をクリックすると読み込みを継続します。", "読み込みを中止しますか？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    kec = null;
                                    break;
                                }
                            }
                        }

                        fdi.Vol.Position = e1s5r2.Position(fdi);

                        if (fdi.Vol.Read(buffer, 0, buffer.Length) == buffer.Length)
                        {
                            // A block with flag 0 is followed only before any entry is collected.
                            // The next address is the one stored after the header's two positions
                            // and the first key.
                            if (buffer[0] == 0 && nCount == 0)
                            {
                                e1s5r2 = new E1S5R2(buffer, 1 + E1S5R2.Length + E1S5R2.Length + keylen);
                            }
                            else if (buffer[0] == 0x80)
                            {
                                // Entry blocks are a flag byte, two E1S5R2 fields, then entries of
                                // a key followed by an E1S5R2. Entries stop at byte 0xFF or the
                                // end of the buffer, and each step advances keylen +
                                // E1S5R2.Length.
                                int pos = 1 + E1S5R2.Length + E1S5R2.Length;
                                while (pos < buffer.Length && buffer[pos] != 0xFF)
                                {
                                    // Collection stops once the array is full, even if the block
                                    // holds more entries.
                                    if (kec.Length <= nCount)
                                    {
                                        break;
                                    }
                                    kec[nCount++] = (uint)new E1S5R2(buffer, pos + keylen).Value;
                                    pos += keylen + E1S5R2.Length;
                                }

                                // The chain continues from the second header field, at offset 1 +
                                // E1S5R2.Length.
                                e1s5r2 = new E1S5R2(buffer, 1 + E1S5R2.Length);
                            }
                            else
                            {
                                // Any other flag byte ends the walk: a message box, then an
                                // exception that tbcTable_SelectedIndexChanged turns into a status
                                // message.
                                MessageBox.Show(String.Format("索引ファイル \"{0}\" にエラーがあるようです。\r\n再編成することをご検討ください。", fdi.ID.FileName), "キーファイルレベルエラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                throw new Exception("キーファイルレベルエラー");
                            }
                        }
                        else
                        {
                            MessageBox.Show(String.Format("索引ファイル \"{0}\" にエラーがあるようです。\r\nご確認ください。", fdi.ID.FileName), "キーファイル読込エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            throw new Exception("キーファイル読込エラー");
                        }
                    }

                    // Correction pass, only when the setting is on, the file has extent 1, and
                    // every collected entry has E1 0. An invalid entry with nonzero bits 16 to 19
                    // in S5 is split: those bits become E1 and the low 16 bits the block. For
                    // example, 0x00020005 becomes extent 2, block 5, kept only if that extent has
                    // more than 5 blocks and the result is valid.
                    if (Ebcdic.ThisSettings.IsDdfIndexEntryHosei)
                    {
                        if (fdr.ExtentStart(1) != -1)   // 拡張子集団が 1 つ以上あるか
                        {
                            bool bFlag = true;
                            for (int i = 0; i < kec.Length; i++)
                            {
                                E1S5R2 e1s5r2Chk = new E1S5R2(kec[i]);
                                if (e1s5r2Chk.E1 != 0)
                                {
                                    bFlag = false;
                                    break;
                                }
                            }

                            if (bFlag)
                            {
                                for (int i = 0; i < kec.Length; i++)
                                {
                                    // item の検証、修正
                                    E1S5R2 e1s5r2Chk = new E1S5R2(kec[i]);
                                    if ((e1s5r2Chk.S5 & 0x000F0000) != 0)
                                    {
                                        if (!fdr.IsValidE1S5R2(e1s5r2Chk))
                                        {
                                            // Block count of the extent named by those bits: its
                                            // byte span divided by the block length.
                                            int nBlocks = (int)((fdr.ExtentEnd((int)e1s5r2Chk.E1) - fdr.ExtentStart((int)e1s5r2Chk.E1)) / fdr.BlockLength);
                                            if ((e1s5r2Chk.S5 & 0x0000ffff) < nBlocks)
                                            {
                                                e1s5r2Chk = new E1S5R2((e1s5r2Chk.S5 & 0x000F0000) >> 16, e1s5r2Chk.S5 & 0x0000ffff, e1s5r2Chk.R2);
                                                if (fdr.IsValidE1S5R2(e1s5r2Chk))
                                                {
                                                    kec[i] = (uint)e1s5r2Chk.Value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear();
                }
                else
                {
                    // Without an index file the array covers every allocated slot, in the order of
                    // extent, block, then record within the block.
                    kec = new uint[fdr.AllocatedRecordCount];
                    for (int nEx = 0, nCount = 0; nEx < FileDirectory.ExtentCount && nCount < kec.Length; nEx++)
                    {
                        int nBlock = 0;
                        // A block is used only if it fits completely inside the extent, and
                        // extents whose start is -1 are skipped. With 2048-byte blocks and
                        // 256-byte records, each block gives record numbers 0 to 7.
                        for (long n = fdr.ExtentStart(nEx); n + fdr.BlockLength <= fdr.ExtentEnd(nEx) && n != -1 && nCount < kec.Length; n += fdr.BlockLength)
                        {
                            int nRec = 0;
                            for (long p = 0; p + fdr.RecordLength <= fdr.BlockLength && nCount < kec.Length; p += fdr.RecordLength)
                            {
                                kec[nCount++] = (uint)new E1S5R2(nEx, nBlock, nRec++).Value;
                            }

                            nBlock++;
                        }
                    }
                }
            }

            return kec;
        }

        /// <summary>
        /// Drops cached rows, grid rows and grid columns; it does nothing before the record tab has
        /// created m_rowBuffer.
        /// </summary>
        void BufferClear()
        {
            if (m_rowBuffer != null)
            {
                m_rowBuffer.Clear();
                dgvTable1.Rows.Clear();
                dgvTable1.Columns.Clear();
                dgvTable1.ForceUpdate();
            }
        }

        /// <summary>
        /// Closing is refused while CMisc.IsDoEvents is set, such as during a save that pumps
        /// messages between records.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (CMisc.IsDoEvents)
            {
                e.Cancel = true;
            }
            else
            {
                dgvTable1.Closing();
                BufferClear();
                base.OnClosing(e);
            }
        }

        /// <summary>
        /// During a message pump it switches back to the remembered tab. Otherwise it records the
        /// new tab and clears the grid. For tab 2 with one table selected, it builds m_kec from the
        /// selected key file (or from the data file when that is an index), fills the header
        /// labels, creates one grid column per checked field, and sets RowCount to the table's
        /// valid-record count.
        /// </summary>
        private void tbcTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CMisc.IsDoEvents)
            {
                if (m_selectedTabIndex >= 0)
                {
                    tbcTable.SelectedIndex = m_selectedTabIndex;
                }
            }
            else
            {
                m_selectedTabIndex = tbcTable.SelectedIndex;

                BufferClear();

                if (lvTables.SelectedItems.Count == 1)
                {
                    ListViewItem item = lvTables.SelectedItems[0];

                    if (m_selectedTabIndex == 2)
                    {
                        string strError = "";
                        this.Cursor = Cursors.WaitCursor;
                        try
                        {
                            try
                            {
                                #region キー情報の読み込み

                                FileDirectoryI fdi = null;
                                // The key list index is checked against m_rd.Keys before it is
                                // used, and the data file is the fallback.
                                if (lvKeyList.SelectedItems.Count > 0 && m_rd.Keys != null && m_rd.Keys.Count > lvKeyList.SelectedItems[0].Index)
                                {
                                    fdi = m_rd.Keys[lvKeyList.SelectedItems[0].Index];
                                }
                                else
                                {
                                    // Null here when the data file is not an index.
                                    // GetKeyEntryCollection then lists physical slots instead.
                                    fdi = m_rd.Data as FileDirectoryI;
                                }

                                if (fdi != null || m_rd.Data != null)
                                {
                                    m_kec = GetKeyEntryCollection(m_rd.Data, fdi);
                                }
                                else
                                {
                                    m_kec = null;
                                }

                                #endregion
                            }
                            catch (Exception ex)
                            {
                                // Covers the exceptions GetKeyEntryCollection throws on bad index
                                // blocks, and reports them in the status bar instead.
                                m_kec = null;
                                strError = "表データを読み込めませんでした。(" + ex.Message + ")";
                            }
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }

                        if (m_kec == null)
                        {
                            FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(strError);
                            return;
                        }
                        else
                        {
                            FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear();

                            #region 表定義

                            lblKihonhyomei.Text = item.SubItems[(int)ETablesIndex.Kihonhyomei].Text;
                            lblKihonhyonosetsumei.Text = item.SubItems[(int)ETablesIndex.Kihonhyonosetsumei].Text;
                            lblYukoRecordSu.Text = item.SubItems[(int)ETablesIndex.YukoRecordSu].Text;

                            if (lvKeyList.SelectedItems.Count > 0)
                            {
                                lblKeyFileID.Text = lvKeyList.SelectedItems[0].SubItems[(int)EKeyListIndex.KeyFileID].Text;
                            }
                            else
                            {
                                lblKeyFileID.Text = "";
                            }

                            #endregion

                            dgvTable1.Visible = false;
                            try
                            {
                                #region 表の内容

                                // RowCount goes to 0 first, so no rows exist while the buffer and
                                // columns are replaced.
                                dgvTable1.RowCount = 0;
                                // A fresh buffer drops rows cached for the previous table or key.
                                m_rowBuffer = new RowBuffer(1000);

                                dgvTable1.Rows.Clear();
                                dgvTable1.Columns.Clear();

                                if (m_rd != null)
                                {
                                    List<UDRecord> lurDisplay = ucFields1.Columns;
                                    if (lurDisplay == null)
                                    {
                                        lurDisplay = m_rd.Columns;
                                    }
                                    else if (lurDisplay.Count == m_rd.Columns.Count)
                                    {
                                        for (int i = 0; i < m_rd.Columns.Count; i++)
                                        {
                                            m_rd.Columns[i].Matching = lurDisplay[i].Matching;
                                            m_rd.Columns[i].Checked = lurDisplay[i].Checked;
                                        }
                                    }

                                    foreach (UDRecord ur in lurDisplay)
                                    {
                                        if (ur.Checked)
                                        {
                                            // The column name is the lookup key. The header shows
                                            // the second name with the column name in parentheses
                                            // on a second line.
                                            dgvTable1.Columns.Add(ur.ColumnName.TrimEnd(), ur.ColumnJName.TrimEnd() + "\r\n(" + ur.ColumnName.TrimEnd() + ")");

                                            DataGridViewCellStyle cs = dgvTable1.Columns[ur.ColumnName.TrimEnd()].DefaultCellStyle;
                                            DataGridViewContentAlignment alignment;
                                            // The field's alignment is matched to
                                            // DataGridViewContentAlignment by enum name; a name
                                            // that does not match leaves the default.
                                            if (Enum.TryParse<DataGridViewContentAlignment>(ur.GetAlignment().ToString(), out alignment))
                                            {
                                                cs.Alignment = alignment;
                                            }
                                        }
                                    }

                                    if (dgvTable1.Columns.Count > 0)
                                    {
                                        // Row count comes from the table list's valid-record
                                        // column with commas removed, so "12,345" gives 12345
                                        // rows.
                                        dgvTable1.RowCount = Convert.ToInt32(item.SubItems[(int)ETablesIndex.YukoRecordSu].Text.Replace(",", ""));
                                    }
                                    else
                                    {
                                        FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear();
                                    }
                                }

                                #endregion

                                m_vol.CloseAll();
                            }
                            finally
                            {
                                // The grid is made visible again even if setup throws.
                                dgvTable1.Visible = true;
                            }
                        }
                    }
                }
            }
        }

        #region イベント処理

        private void lvTables_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorts by the clicked column using the mode set for it in TableListSetup.
            m_listViewItemSorter.Column = e.Column;

            lvTables.Sort();
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 保存

        /// <summary>
        /// Callback for RecordKey.LoadRecord during Save. Every 100 processed records it pumps
        /// messages and offers cancellation on Ctrl+Alt. It returns true once past m_ra.To, skips
        /// rows before m_ra.From, and for rows inside the range writes the checked columns of
        /// records that pass the filter. With m_ra 11..20, record 9 (row 10) is skipped, record 19
        /// (row 20) is written, and record 20 returns true.
        /// </summary>
        private bool onSaveRecordEvent(VolumeCollection vol, RecordDefinition rd, RecordKeyItem key)
        {
            bool bResult = false;

            // The sum advances only on in-range reads, so while rows before From are skipped it
            // stays at a multiple of 100 and this check runs for each of them.
            if ((m_nSavedRecordCount + m_nUnSavedRecordCount) % 100 == 0)
            {
                CMisc.DoEvents();

                if ((ModifierKeys & Keys.Control) == Keys.Control && (ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    if (MessageBox.Show(this, "現在、保存を中断しています。\r\n\r\n・［はい］をクリックすると保存を中止します。\r\n・［いいえ］をクリックすると保存を継続します。", "保存を中止しますか？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bResult = true;
                    }
                }
            }

            if (!bResult)
            {
                // Record numbers from the loader are 0-based, while row ranges are 1-based.
                int nRowIndex = key.RecordNo + 1;

                if (nRowIndex > m_ra.To)
                {
                    bResult = true;
                }
                else if (nRowIndex < m_ra.From)
                {
                    bResult = false;
                }
                else
                {
                    // Save-mode read: raw GetString text, with the user's trim and quote options.
                    object[] data = ReadDataRecord(vol, rd, key, m_bTrimEnd, m_strQuote, false);

                    if (data != null)
                    {
                        bool bItemKugiri = true;

                        // The filter receives the quote string too, because save-mode values may
                        // carry quotes.
                        if (rd.IsMatchingRecord(data, m_strQuote))
                        {
                            for (int i = 0; i < data.Length; i++)
                            {
                                object val = data[i];

                                if (val != null)
                                {
                                    if (rd.Columns[i].Checked)
                                    {
                                        if (!bItemKugiri)
                                        {
                                            m_sw.Write(m_strItemKugiri);
                                        }

                                        m_sw.Write(val.ToString());

                                        bItemKugiri = false;
                                    }
                                }
                            }

                            // Every accepted record ends with CRLF, even if no columns are
                            // checked.
                            m_sw.Write("\r\n");

                            m_nSavedRecordCount++;
                        }
                        else
                        {
                            m_nUnSavedRecordCount++;
                        }
                    }

                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// With no tables loaded, saving means exporting the combo's DDF list. Otherwise it depends
        /// on the tab: on tab 0, the table list when nothing is selected or the key list when
        /// something is; on tab 1, the field definitions; on tab 2, the table data.
        /// </summary>
        public bool CanSave
        {
            get
            {
                if (lvTables.Items.Count == 0)
                {
                    return cmbDdf.Items.Count > 0;
                }
                else
                {
                    switch (tbcTable.SelectedIndex)
                    {
                        case 0:
                            if (lvTables.SelectedItems.Count == 0)
                            {
                                return lvTables.Items.Count > 0;
                            }
                            else
                            {
                                return lvKeyList.Items.Count > 0;
                            }

                        case 1:
                            return ucFields1.ColumnsCount > 0;

                        case 2:
                            return m_rd != null && m_rd.Data != null;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Follows the same case split as CanSave. The DDF list and list-view text are written in
        /// one call, while table data goes through frmSaveTable options and onSaveRecordEvent.
        /// </summary>
        public void Save()
        {
            if (lvTables.Items.Count == 0)
            {
                if (CanSave)
                {
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < cmbDdf.Items.Count; i++)
                    {
                        // Only entries with exactly one colon become lines, so the placeholder
                        // entry is skipped. "A : B" is written as "A","B".
                        string[] strs = cmbDdf.Items[i].ToString().Split(':');
                        if (strs.Length == 2)
                        {
                            sb.Append(String.Format("\"{0}\",\"{1}\"\r\n", strs[0].Trim(), strs[1].Trim()));
                        }
                    }

                    string text = sb.ToString();
                    saveFileDialog1.Title = "DDFファイル名の保存先ファイルを指定してください";
                    // Default file name is the form caption plus .txt.
                    saveFileDialog1.FileName = this.Text.Trim() + ".txt";
                    if (text.Length > 0)
                    {
                        saveFileDialog1.Filter = "テキストファイル (*.TXT)|*.TXT|CSVファイル (*.CSV)|*.CSV|All files (*.*)|*.*";
                        if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                        {
                            File.WriteAllText(saveFileDialog1.FileName, text, Ebcdic.SaveEncoding);
                        }
                    }
                }
            }
            else
            {
                switch (tbcTable.SelectedIndex)
                {
                    case 0:    // 基本表
                        if (CanSave)
                        {
                            string strText = "";

                            if (lvTables.SelectedItems.Count == 0)
                            {
                                strText = CMisc.ListViewItemsText(lvTables, true);
                                saveFileDialog1.Title = String.Format("\"{0}\" に登録されている表情報の保存先ファイルを指定してください", cmbDdf.Text);
                                // The default name turns "file : volume" into "file-volume.txt".
                                saveFileDialog1.FileName = cmbDdf.Text.Replace(" : ", "-").Trim() + ".txt";
                            }
                            else
                            {
                                strText = CMisc.ListViewItemsText(lvKeyList, true);
                                saveFileDialog1.Title = String.Format("\"{0}\" のキー情報の保存先ファイルを指定してください", lvTables.SelectedItems[0].SubItems[(int)ETablesIndex.Kihonhyomei].Text);
                                saveFileDialog1.FileName = String.Format("{0}.txt", lvTables.SelectedItems[0].SubItems[(int)ETablesIndex.Kihonhyomei].Text);
                            }

                            if (strText.Length > 0)
                            {
                                saveFileDialog1.Filter = "テキストファイル (*.TXT)|*.TXT|CSVファイル (*.CSV)|*.CSV|C#ファイル (*.CS)|*.CS|All files (*.*)|*.*";
                                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                                {
                                    // Choosing a .cs name generates C# code. Each table class is
                                    // written to its own file in the chosen folder, and the
                                    // combined text goes to the chosen file only when at least one
                                    // class was written.
                                    if (saveFileDialog1.FileName.ToLower().EndsWith(".cs"))
                                    {
                                        string[] strs = cmbDdf.Text.Split(':');
                                        if (strs.Length == 2)
                                        {
                                            FenvinixVolSystem.ThisSystem.SetMessageText("DDF基本表定義をC#ソースに変換しています．．．");

                                            // These static settings are assigned before each
                                            // conversion, so they apply to every class generated.
                                            DdfToCSharp.Namespace = "Nordevia.Database";
                                            DdfToCSharp.ClassSuffix = "T";

                                            int nCount = 0;
                                            // The delegate runs once per class; empty texts are
                                            // skipped and not counted.
                                            string strCodes = DdfToCSharp.TableDefinitionCSharpText(m_vol, strs[0], delegate(string strClassName, string strLines)
                                            {
                                                if (strLines.Length > 0)
                                                {
                                                    nCount++;

                                                    string strSaveFile = String.Format("{0}\\{1}.cs", Path.GetDirectoryName(saveFileDialog1.FileName), strClassName);
                                                    File.WriteAllText(strSaveFile, strLines, Ebcdic.SaveEncoding);
                                                }
                                            });

                                            if (nCount > 0)
                                            {
                                                FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(String.Format("{0:#,##0}件の基本表を変換しました。", nCount), 2500);
                                                File.WriteAllText(saveFileDialog1.FileName, strCodes, Ebcdic.SaveEncoding);
                                            }
                                            else
                                            {
                                                FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear("", 2500);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        File.WriteAllText(saveFileDialog1.FileName, strText, Ebcdic.SaveEncoding);
                                    }
                                }
                            }
                        }
                        break;

                    case 1:  // 項目
                        if (CanSave)
                        {
                            string strText = ucFields1.ColumnsDefinitionText;

                            if (strText.Length > 0)
                            {
                                saveFileDialog1.Title = String.Format("\"{0}\" の項目情報の保存先ファイルを指定してください", lvTables.SelectedItems.Count == 1 ? lvTables.SelectedItems[0].SubItems[(int)ETablesIndex.Kihonhyomei].Text : this.Text.Trim());
                                saveFileDialog1.Filter = "テキストファイル (*.TXT)|*.TXT|CSVファイル (*.CSV)|*.CSV|All files (*.*)|*.*";
                                if (lvTables.SelectedItems.Count == 1)
                                {
                                    saveFileDialog1.FileName = String.Format("{0}.txt", lvTables.SelectedItems[0].SubItems[(int)ETablesIndex.Kihonhyomei].Text);
                                }
                                else
                                {
                                    saveFileDialog1.FileName = this.Text.Trim() + ".txt";
                                }
                                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                                {
                                    File.WriteAllText(saveFileDialog1.FileName, strText, Ebcdic.SaveEncoding);
                                }
                            }
                        }
                        break;

                    case 2:  // 表
                        if (CanSave)
                        {
                            frmSaveTable frmSave = new frmSaveTable();
                            try
                            {
                                // If the remembered folder no longer exists, the desktop becomes
                                // the default.
                                if (!Directory.Exists(Ebcdic.ThisSettings.SaveTableFolderName))
                                {
                                    Ebcdic.ThisSettings.SaveTableFolderName = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                                }

                                frmSave.FileName = String.Format("{0}\\{1}.txt", Ebcdic.ThisSettings.SaveTableFolderName, m_rd.Data.ID.FileName);
                                frmSave.ItemKugiri = m_strItemKugiri;
                                frmSave.StrQuote = m_strQuote;
                                frmSave.DispItemName = m_eItemName;

                                RowAreaCollection rac = new RowAreaCollection();
                                // The default range covers all grid rows, 1 to RowCount, in
                                // 1-based numbering.
                                rac.Add(new RowArea(1, dgvTable1.Rows.Count));
                                frmSave.RowAreas = rac;
                                frmSave.IsTrimEnd = m_bTrimEnd;

                                if (frmSave.ShowDialog(this) == DialogResult.OK)
                                {
                                    // The folder and options are stored only when the dialog is
                                    // accepted, so the next save starts from them.
                                    Ebcdic.ThisSettings.SaveTableFolderName = Path.GetDirectoryName(frmSave.FileName);
                                    FenvinixVol2K.Properties.Settings.Default.Save();

                                    m_strItemKugiri = frmSave.ItemKugiri;
                                    m_strQuote = frmSave.StrQuote;
                                    m_eItemName = frmSave.DispItemName;
                                    m_bTrimEnd = frmSave.IsTrimEnd;
                                    rac = frmSave.RowAreas;

                                    // The using block disposes the writer even if loading throws.
                                    using (m_sw = new StreamWriter(frmSave.FileName, false, Ebcdic.SaveEncoding))
                                    {
                                        try
                                        {
                                            this.Cursor = Cursors.WaitCursor;

                                            // Header line. With ItemJK, a second name X and column
                                            // name Y give "X(Y)" inside the quote characters;
                                            // ItemKJ reverses them. Any other non-None choice
                                            // writes one name only.
                                            if (m_eItemName != frmSaveTable.EItemName.None)
                                            {
                                                bool bItemKugiri = true;

                                                List<UDRecord> lurDisplay = ucFields1.Columns;
                                                if (lurDisplay == null)
                                                {
                                                    lurDisplay = m_rd.Columns;
                                                }

                                                foreach (UDRecord ur in lurDisplay)
                                                {
                                                    if (ur.Checked)
                                                    {
                                                        if (!bItemKugiri)
                                                        {
                                                            m_sw.Write(m_strItemKugiri);
                                                        }

                                                        if (m_eItemName == frmSaveTable.EItemName.ItemJK || m_eItemName == frmSaveTable.EItemName.ItemKJ)
                                                        {
                                                            m_sw.Write(m_strQuote);
                                                            m_sw.Write(m_eItemName == frmSaveTable.EItemName.ItemJK ? ur.ColumnJName.Trim() : ur.ColumnName.Trim());
                                                            m_sw.Write("(");
                                                            m_sw.Write(m_eItemName == frmSaveTable.EItemName.ItemJK ? ur.ColumnName.Trim() : ur.ColumnJName.Trim());
                                                            m_sw.Write(")");
                                                            m_sw.Write(m_strQuote);
                                                        }
                                                        else
                                                        {
                                                            m_sw.Write(m_strQuote);
                                                            m_sw.Write(m_eItemName == frmSaveTable.EItemName.ItemJ ? ur.ColumnJName.Trim() : ur.ColumnName.Trim());
                                                            m_sw.Write(m_strQuote);
                                                        }

                                                        bItemKugiri = false;
                                                    }
                                                }
                                                m_sw.Write("\r\n");
                                            }

                                            // Total rows across ranges, for example 1..100 and
                                            // 201..250 give 100 + 50 = 150. The progress
                                            // percentage divides by this value.
                                            m_nRecordCount = 0;
                                            foreach (RowArea ra in rac)
                                            {
                                                m_nRecordCount += ra.To - ra.From + 1;
                                            }

                                            m_nSavedRecordCount = 0;
                                            m_nUnSavedRecordCount = 0;
                                            // Each range is loaded separately, starting from its
                                            // 0-based first record, in the selected key's order or
                                            // with -1 when no key is selected.
                                            foreach (RowArea ra in rac)
                                            {
                                                m_ra = ra;

                                                RecordKey key = new RecordKey();
                                                if (lvKeyList.SelectedItems.Count > 0)
                                                {
                                                    key.LoadRecord(m_vol, m_rd, lvKeyList.SelectedItems[0].Index, m_ra.From - 1, new RecordKey.OnReadRecordEvent(this.onSaveRecordEvent));
                                                }
                                                else
                                                {
                                                    key.LoadRecord(m_vol, m_rd, -1, m_ra.From - 1, new RecordKey.OnReadRecordEvent(this.onSaveRecordEvent));
                                                }
                                            }

                                            if (m_nSavedRecordCount > 0)
                                            {
                                                FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(String.Format("{0:#,##0}件のデータを保存しました", m_nSavedRecordCount));
                                            }
                                            else
                                            {
                                                FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear();
                                            }
                                        }
                                        finally
                                        {
                                            this.Cursor = Cursors.Default;
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // The options dialog is disposed whether or not the save ran.
                                frmSave.Dispose();
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Clipboard counterpart of Save for the DDF list and tabs 0 and 1. It returns true only
        /// when text was placed; tab 2 always returns false.
        /// </summary>
        public bool Copy()
        {
            if (lvTables.Items.Count == 0)
            {
                if (CanSave)
                {
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < cmbDdf.Items.Count; i++)
                    {
                        string[] strs = cmbDdf.Items[i].ToString().Split(':');
                        if (strs.Length == 2)
                        {
                            sb.Append(String.Format("\"{0}\",\"{1}\"\r\n", strs[0].Trim(), strs[1].Trim()));
                        }
                    }
                    Clipboard.SetText(sb.ToString());

                    return true;
                }
            }
            else
            {
                switch (tbcTable.SelectedIndex)
                {
                    case 0:    // 基本表
                        if (CanSave)
                        {
                            string strText = "";
                            if (lvTables.SelectedItems.Count == 0)
                            {
                                strText = CMisc.ListViewItemsText(lvTables, true);
                            }
                            else
                            {
                                strText = CMisc.ListViewItemsText(lvKeyList, true);
                            }

                            if (strText.Length > 0)
                            {
                                Clipboard.SetText(strText);

                                return true;
                            }
                        }
                        break;

                    case 1:  // 項目
                        if (CanSave)
                        {
                            string strText = ucFields1.ColumnsDefinitionText;

                            if (strText.Length > 0)
                            {
                                Clipboard.SetText(strText);

                                return true;
                            }
                        }
                        break;
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Takes the text before the first colon as the DDF id. It then builds a new DataDictionary
        /// and RecordDefinition and refills the table list with the split container hidden. A load
        /// failure is shown as a warning and leaves the lists as TableListSetup left them.
        /// </summary>
        private void cmbDdf_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CMisc.IsDoEvents) return;

            if (cmbDdf.SelectedIndex != -1)
            {
                m_strDdfId = cmbDdf.Text.Split(':')[0].Trim();
                if (m_vol.Count > 0 && m_strDdfId.Length > 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        m_dd = new DataDictionary(m_vol, m_strDdfId);
                        m_rd = new RecordDefinition();

                        splitContainer1.Visible = false;
                        try
                        {
                            TableListSetup();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, "基本表の一覧を読み込めませんでした。\r\n\r\n  " + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        finally
                        {
                            splitContainer1.Visible = true;
                        }
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one tab-separated line per column of every table in the DDF, without the form.
        /// Each line has fifteen fields: table number, table fields, column name, second name,
        /// type, position, two widths and a 1/0 numeric flag. The method uses its own
        /// VolumeCollection and closes it in finally. No file is written when the DDF or its A
        /// record is missing.
        /// </summary>
        public static void CreateDdfColumnsFile(FenvinixName an, string strOutputFile, string strDdf)
        {
            VolumeCollection vol = new VolumeCollection(an);

            try
            {
                DataDictionary dd = new DataDictionary(vol, strDdf);
                if (dd.Ddf != null)
                {
                    RecordDefinition rd = new RecordDefinition();

                    SortedKeyEntryList ske = dd.Ddf.GetSortedKeyEntryList();

                    byte[] bufA = ske.ReadArecord(dd.Ddf);
                    if (bufA != null)
                    {
                        StringBuilder sbBuff = new StringBuilder();

                        for (int i = 0; i < 2; i++)
                        {
                            // Numbering restarts for each chain and counts only tables whose
                            // definition loaded. The third such table of the second chain is
                            // numbered 1003.
                            int nTableNo = 1;
                            byte[] bufT = (i == 0) ? ske.Read1stTrecord(dd.Ddf, bufA) : ske.Read2ndTrecord(dd.Ddf, bufA);

                            while (bufT != null)
                            {
                                byte[] bufR = ske.ReadRrecord(dd.Ddf, bufT);

                                if (bufR != null)
                                {
                                    string strVolumeName = "";
                                    string strHensei = "";

                                    string strFilename = D.GetString(bufR, 35, 17);
                                    // Same R-record offsets as CreateTableLine: file name at bytes
                                    // 35 to 51, record length at 61 to 64.
                                    long nRecordLength = Convert.ToInt32(D.GetString(bufR, 61, 4));

                                    FullFileName ffn = new FullFileName("", strFilename, "");
                                    foreach (Volume vol2 in vol.Values)
                                    {
                                        FileDirectory fd = vol2.GetFileDirectory(ffn) as FileDirectory;
                                        if (fd != null)
                                        {
                                            strVolumeName = fd.Vol.VolumeName;
                                            strHensei = fd.FileOrganization.ToString() + fd.FileType.ToString();
                                            break;
                                        }
                                    }

                                    string strTableName = D.GetString(bufT, 1, 17).TrimEnd();
                                    string strTableDescription = J.GetString(bufT, 31, 18).TrimEnd();
                                    string strTrimmedFileName = strFilename.TrimEnd();
                                    string strDdName = J.GetString(bufT, 101, 10).TrimEnd();
                                    string strVolumeName_ = strVolumeName.TrimEnd();
                                    string strHensei_ = strHensei.TrimEnd();


                                    if (rd.LoadRecordDefinition(ske, vol, dd.Ddf, bufT))
                                    {
                                        foreach (UDRecord ur in rd.Columns)
                                        {
                                            string strColumnName = ur.ColumnName.TrimEnd();
                                            string strColumnJName = ur.ColumnJName.TrimEnd();
                                            char chType = ur.Type;
                                            int nPosition = ur.Position;
                                            int nWidth1 = ur.Width1;
                                            int nWidth2 = ur.Width2;
                                            bool bNumeric = ur.IsNumeric;

                                            sbBuff.AppendFormat("{0:0000}\t", (i * 1000) + nTableNo);
                                            sbBuff.AppendFormat("{0}\t", strTableName);
                                            sbBuff.AppendFormat("{0}\t", strTableDescription);
                                            sbBuff.AppendFormat("{0}\t", strTrimmedFileName);
                                            sbBuff.AppendFormat("{0}\t", strDdName);
                                            sbBuff.AppendFormat("{0}\t", nRecordLength);
                                            sbBuff.AppendFormat("{0}\t", strVolumeName_);
                                            sbBuff.AppendFormat("{0}\t", strHensei_);
                                            sbBuff.AppendFormat("{0}\t", strColumnName);
                                            sbBuff.AppendFormat("{0}\t", strColumnJName);
                                            sbBuff.AppendFormat("{0}\t", chType);
                                            sbBuff.AppendFormat("{0}\t", nPosition);
                                            sbBuff.AppendFormat("{0}\t", nWidth1);
                                            sbBuff.AppendFormat("{0}\t", nWidth2);
                                            // The numeric flag is written as 1 or 0, and the line
                                            // ends with CRLF.
                                            sbBuff.AppendFormat("{0}\r\n", bNumeric ? 1 : 0);
                                        }

                                        nTableNo++;
                                    }
                                }

                                bufT = ske.ReadNextTrecord(dd.Ddf, bufT);
                            }
                        }
                        File.WriteAllText(strOutputFile, sbBuff.ToString(), Ebcdic.SaveEncoding);
                    }
                }
            }
            finally
            {
                vol.CloseAll();
            }
        }
        /// <summary>
        /// Same walk as CreateDdfColumnsFile, but each column line has eight fields. The line
        /// starts with table name, column name and width, followed by the table number, the
        /// description, the second name, the file's record count and the type. The record count is
        /// 0 when no volume holds the table's file.
        /// </summary>
        public static void CreateDdfDateColumnsFile(FenvinixName an, string strOutputFile, string strDdf)
        {
            VolumeCollection vol = new VolumeCollection(an);

            try
            {
                DataDictionary dd = new DataDictionary(vol, strDdf);
                if (dd.Ddf != null)
                {
                    RecordDefinition rd = new RecordDefinition();

                    SortedKeyEntryList ske = dd.Ddf.GetSortedKeyEntryList();

                    byte[] bufA = ske.ReadArecord(dd.Ddf);
                    if (bufA != null)
                    {
                        StringBuilder sbBuff = new StringBuilder();

                        for (int i = 0; i < 2; i++)
                        {
                            int nTableNo = 1;
                            byte[] bufT = (i == 0) ? ske.Read1stTrecord(dd.Ddf, bufA) : ske.Read2ndTrecord(dd.Ddf, bufA);

                            while (bufT != null)
                            {
                                byte[] bufR = ske.ReadRrecord(dd.Ddf, bufT);

                                if (bufR != null)
                                {
                                    long nRecord = 0;

                                    string strFilename = D.GetString(bufR, 35, 17);
                                    long nRecordLength = Convert.ToInt32(D.GetString(bufR, 61, 4));

                                    FullFileName ffn = new FullFileName("", strFilename, "");
                                    foreach (Volume vol2 in vol.Values)
                                    {
                                        FileDirectory fd = vol2.GetFileDirectory(ffn) as FileDirectory;
                                        if (fd != null)
                                        {
                                            nRecord = fd.RecordCount;
                                            break;
                                        }
                                    }

                                    string strTableName = D.GetString(bufT, 1, 17).TrimEnd();
                                    string strTableDescription = J.GetString(bufT, 31, 18).TrimEnd();
                                    long nRecordCount = nRecord;

                                    if (rd.LoadRecordDefinition(ske, vol, dd.Ddf, bufT))
                                    {
                                        foreach (UDRecord ur in rd.Columns)
                                        {
                                            string strColumnName = ur.ColumnName.TrimEnd();
                                            string strColumnJName = ur.ColumnJName.TrimEnd();
                                            char chType = ur.Type;
                                            int nWidth1 = ur.Width1;

                                            sbBuff.AppendFormat("{0}\t", strTableName);
                                            sbBuff.AppendFormat("{0}\t", strColumnName);
                                            sbBuff.AppendFormat("{0}\t", nWidth1);
                                            sbBuff.AppendFormat("{0:0000}\t", (i * 1000) + nTableNo);
                                            sbBuff.AppendFormat("{0}\t", strTableDescription);
                                            sbBuff.AppendFormat("{0}\t", strColumnJName);
                                            sbBuff.AppendFormat("{0}\t", nRecordCount);
                                            sbBuff.AppendFormat("{0}\r\n", chType);
                                        }

                                        nTableNo++;

                                    }

                                }

                                bufT = ske.ReadNextTrecord(dd.Ddf, bufT);
                            }
                        }
                        File.WriteAllText(strOutputFile, sbBuff.ToString(), Ebcdic.SaveEncoding);
                    }
                }
            }
            finally
            {
                vol.CloseAll();
            }
        }

        /// <summary>
        /// Subitem indexes of lvKeyList rows, in the order lvTables_SelectedIndexChanged adds them.
        /// </summary>
        enum EKeyListIndex
        {
            No = 0,
            KeyFileID = 1,
            Position1 = 2,
            Length1 = 3,
            Position2 = 4,
            Length2 = 5,
            Position3 = 6,
            Length3 = 7,
            Position4 = 8,
            Length4 = 9,
            DupKey = 10,
        }

        /// <summary>
        /// Subitem indexes of lvTables rows, in the order CreateTableLine adds them. Handlers use
        /// them to read the name, description and valid-record count back.
        /// </summary>
        enum ETablesIndex
        {
            No = 0,
            Kihonhyomei = 1,
            Kihonhyonosetsumei = 2,
            YukoRecordSu = 3,
            ButsuriFileMei = 4,
            DDTorokumei = 5,
            RecordCyo = 6,
            VolumeMei = 7,
            AllocateRecordSu = 8,
            Shiyoritsu = 9,
            FileHensei = 10,
        }
    }
}
