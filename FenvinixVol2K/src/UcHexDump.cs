/*
 * Shows a byte dump of one target at a time in a virtual-mode ListView: a whole Volume, a
 * FileDirectory, a member chosen from a FileDirectoryP's key entries, or the records behind a
 * FileDirectoryI's key entries. A public Init overload records the target in the shared fields and
 * fills the header labels. The member combo, the code buttons and the bytes-per-row combo then
 * call the private Init(), which rebuilds the columns, sets VirtualListSize and empties the row
 * cache. lvDump_RetrieveVirtualItem builds each row on demand from those fields and caches it.
 * Save writes either the built rows as separated text or the raw bytes of the current target.
 */
namespace FenvinixVol2K {
	using System;
	using System.Data;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using DorreRex;

	public partial class UcHexDump : UserControl {
		// 表示対象
		private Volume				m_vol		= null;
		/// <summary>
		/// m_fd is the non-member file target; cmbMember_SelectedIndexChanged also points it at
		/// m_fdp, and m_ke then picks the member within it.
		/// </summary>
		private FileDirectory		m_fd		= null;
		private FileDirectoryP		m_fdp		= null;
		private List<KeyEntry>		m_kes		= null;
		private KeyEntry			m_ke		= null;
		/// <summary>
		/// Byte count of the current target, returned by Length; it sets the row count for members
		/// and the byte limit of a raw Save.
		/// </summary>
		private long				m_nByteCount= 0;
		/// <summary>
		/// Bytes per dump row, kept to one of 16, 32, 64, 80, 128 or 256 by the RowByteCount
		/// setter; 80 selects the repeating 80/80/80/16 layout.
		/// </summary>
		private int					m_nRowByteCount	= 64;

		/// <summary>
		/// Raised at the end of every private Init() call, with this control as sender.
		/// </summary>
		public System.EventHandler	OnUpdateView	= null;
		/// <summary>
		/// Rows already built, keyed by virtual item index; it is created with the argument 100 in
		/// the constructor.
		/// </summary>
		private ObjectBuffer<ListViewItem>	m_rowCache;
		/// <summary>
		/// When set, m_fdi is tested before m_fd and m_vol in Init(), row retrieval, Title and
		/// Save, so it decides the dump layout.
		/// </summary>
		private FileDirectoryI		m_fdi		= null;
		/// <summary>
		/// Code letter passed to Ebcdic.GetDumpString for the text columns; the buttons set it to
		/// one of E, F, A, J, S or U.
		/// </summary>
		private char				m_cDumpViewerCode = 'E';

		// フォーム操作
		//-------------
		//++
		public UcHexDump() {
			this.InitializeComponent();
			this.m_rowCache = new ObjectBuffer<ListViewItem>(100);
			this.OnUpdateView = null;
			this.DumpViewerCode = 'E';
		}
		private void UcHexDump_Load(object sender, EventArgs e) {
			// Checking this button raises dumpViewerCode_CheckedChanged, which colours the buttons
			// and builds the first view.
			rbuEbcdicJ.Checked = true;
		}
		/// <summary>
		/// vol.Length is read before any null test, so vol must not be null. Passing 0 for
		/// nRowByteCount lets GetRowBytesCount choose the width from the volume size.
		/// </summary>
		public void Init(Volume vol, int nRowByteCount) {
			m_vol = vol;
			m_fd = null;
			m_fdp = null;
			m_ke = null;
			m_nByteCount = vol.Length;

			if (m_vol != null && nRowByteCount == 0) {
				nRowByteCount = GetRowBytesCount(m_nByteCount);
			}
			// The redraw comes from the RowByteCount setter: changing cboDansu's selection raises
			// cboDansu_SelectedIndexChanged, which calls Init().
			this.RowByteCount = (nRowByteCount == 0 ? 64 : nRowByteCount);

			lblId.Text = "ﾎﾞﾘｭｰﾑ名";
			lblFileId.Text = vol.VolumeName;
			lblFileSize.Text = vol.Length.ToString("#,##0");
			pnlMember.Visible = false;
		}
		public void Init(FileDirectory fd, int nRowByteCount) {
			m_vol = null;
			m_fd = fd;
			m_fdp = null;
			m_ke = null;
			m_nByteCount = m_fd.Length;

			// Same flow as the Volume overload, but it clears m_vol so rows and Title use the
			// file's position and volume.
			if (m_fd != null && nRowByteCount == 0) {
				nRowByteCount = GetRowBytesCount(m_nByteCount);
			}
			this.RowByteCount = (nRowByteCount == 0 ? 32 : nRowByteCount);

			lblId.Text = "ファイルID";
			lblFileId.Text = fd.ID.FileName;
			lblFileSize.Text = fd.Length.ToString("#,##0");
			pnlMember.Visible = false;
		}
		/// <summary>
		/// Leaves m_vol, m_fd and m_ke unchanged. Selecting item 0 raises
		/// cmbMember_SelectedIndexChanged, which switches the target to the first member and
		/// redraws. Combo item i is the decoded key of m_kes[i], and that handler depends on the
		/// indexes matching.
		/// </summary>
		public void Init(FileDirectoryP fdp) {
			m_fdp = fdp;
			// メンバー一覧の作成
			if (m_fdp != null) {
				m_kes = m_fdp.GetKeyEntries();
				cmbMember.Items.Clear();
				foreach (KeyEntry ke in m_kes) {
					cmbMember.Items.Add(Ebcdic.EncEbcdicJ.GetString(ke.Key));
				}
				// With no key entries nothing is selected, so the target and view stay as they
				// were.
				if (cmbMember.Items.Count > 0) {
					cmbMember.SelectedIndex = 0;
				}

				lblId.Text = "ファイルID";
				lblFileId.Text = m_fdp.ID.FileName;
				lblFileSize.Text = m_fdp.Length.ToString("#,##0");
				pnlMember.Visible = true;
			}
			else {
				lblId.Text = "";
				lblFileId.Text = "";
				lblFileSize.Text = "";
				pnlMember.Visible = false;
			}
		}
		public void Init(FileDirectoryI fdi) {
			// Unlike the other overloads, this one does not call anything that redraws. A null fdi
			// only clears m_fdi and leaves the labels as they were.
			m_fdi = fdi;
			// メンバー一覧の作成
			if (m_fdi != null) {
				m_kes = m_fdi.GetKeyEntries();

				lblId.Text = "ファイルID";
				lblFileId.Text = m_fdi.ID.FileName;
				lblFileSize.Text = m_fdi.Length.ToString("#,##0");
				pnlMember.Visible = false;
			}
		}
		private void cmbMember_SelectedIndexChanged(object sender, EventArgs e) {
			// メンバー選択時
			if (0 <= cmbMember.SelectedIndex && cmbMember.SelectedIndex < m_kes.Count) {
				KeyEntry ke = m_kes[cmbMember.SelectedIndex];

				// ダンプ用情報を更新する
				m_vol = null;
				m_fd = m_fdp;
				if (m_fdp != null) {
					// ダンプ対象：データ・セット
					m_ke = ke;
					// The member's size sets m_nByteCount, and GetRowBytesCount then picks a width
					// from that size.
					m_nByteCount = m_fdp.GetBytesCount(m_ke);
					int nRowByteCount = GetRowBytesCount(m_nByteCount);

					RowByteCount = (nRowByteCount == 0 ? 32 : nRowByteCount);
				}
				else{
					// ダンプ対象：PSEG
					m_nByteCount = 0;
					m_ke = null;
				}
				// Length returns m_nByteCount, so a member shows its own size here, and 0 in the
				// branch with no FileDirectoryP.
				lblMemberSize.Text = this.Length.ToString("#,##0");

				// 再描画
				Init();
			}
		}
		private void SetColor(RadioButton rb) {
			// Only the checked button gets the caption colours, so the selected code stands out in
			// the button-style row.
			rb.BackColor = (rb.Checked ? SystemColors.ActiveCaption : SystemColors.Control);
			rb.ForeColor = (rb.Checked ? SystemColors.ActiveCaptionText : SystemColors.ControlText);
		}
		private void dumpViewerCode_CheckedChanged(object sender, EventArgs e) {
			RadioButton rb = sender as RadioButton;
			if (rb != null) {
				// The DumpViewerCode setter only invalidates, so it is the Init() call below that
				// throws away cached rows rendered with the previous code.
				if (rb.Text.Length > 0 && "EFAJSU".IndexOf(rb.Text[0]) >= 0) {
					this.DumpViewerCode = rb.Text[0];
					SetColor(rbuEbcdicJ);
					SetColor(rbuEbcdicE);
					SetColor(rbuAscii);
					SetColor(rbuJis);
					SetColor(rbuSjis);
					SetColor(rbuUtf8);
				}
				// 表示
				Init();
			}
		}
		private void cboDansu_SelectedIndexChanged(object sender, EventArgs e) {
			if (0 <= cboDansu.SelectedIndex) {
				// The "80x3+16" item cannot be parsed as a number, so it maps to 80; every other
				// item parses directly.
				if (cboDansu.Text.StartsWith("80x")) {
					m_nRowByteCount = 80;
				}
				else{
					m_nRowByteCount = Convert.ToInt32(cboDansu.Text);
				}
			}
			else {
				// With no selection the width falls back to 64.
				m_nRowByteCount = 64;
			}
			// 表示
			Init();
		}
		private int RowByteCount {
			get {
				return this.m_nRowByteCount;
			}
			// The list is filled once. Any value not in the switch selects index 2, and the width
			// is then read back from the combo text. For example, 100 selects "64" and stores 64.
			// Changing SelectedIndex can run cboDansu_SelectedIndexChanged, and so Init(), before
			// this setter returns.
			set {
				// 段落を設定　→　選択に設定
				if (cboDansu.Items.Count == 0) {
					cboDansu.Items.Add("16");
					cboDansu.Items.Add("32");
					cboDansu.Items.Add("64");
					cboDansu.Items.Add("80x3+16");
					cboDansu.Items.Add("128");
					cboDansu.Items.Add("256");
				}
				switch (value) {
					case 16: cboDansu.SelectedIndex = 0; break;
					case 32: cboDansu.SelectedIndex = 1; break;
					case 64: cboDansu.SelectedIndex = 2; break;
					case 80: cboDansu.SelectedIndex = 3; break;
					case 128: cboDansu.SelectedIndex = 4; break;
					case 256: cboDansu.SelectedIndex = 5; break;
					default: cboDansu.SelectedIndex = 2; break;
				}
				// 直接セットしたときも表示
				if (cboDansu.Text.StartsWith("80x")) {
					m_nRowByteCount = 80;
				}
				else {
					m_nRowByteCount = Convert.ToInt32(cboDansu.Text);
				}
			}
		}
		private int GetRowBytesCount(long nLength) {
			int nRowByteCount = 0;
			// Sizes up to 3,200,000,000 bytes give 32 (both of the first two ranges), and
			// 5,000,000,000 gives 64. Anything above 25,600,000,000 leaves 0, so the return turns
			// it into 64; the result is never 0.
			if (nLength <= 1600000000L) {
				nRowByteCount = 32;
			}
			else if (nLength <= 3200000000L) {
				nRowByteCount = 32;
			}
			else if (nLength <= 6400000000L) {
				nRowByteCount = 64;
			}
			else if (nLength <= 12800000000L) {
				nRowByteCount = 128;
			}
			else if (nLength <= 25600000000L) {
				nRowByteCount = 256;
			}
			return nRowByteCount == 0 ? 64 : nRowByteCount;
		}
		// プロパティ
		//-----------
		public char DumpViewerCode {
			get {
				return m_cDumpViewerCode;
			}
			set {
				// Only invalidates and leaves the row cache intact; callers that need the rows
				// re-rendered go through the private Init().
				if (m_cDumpViewerCode != value) {
					m_cDumpViewerCode = value;
					// 再描画
					this.Invalidate();
				}
			}
		}
		// 表示
		//-----
		//++
		private void Init() {
			// 描画のリセット
			lvDump.Columns.Clear();
			// 仮想モードの行は VirtualListSize で消す (Mono は仮想モードの Items.Clear で例外)
			if (lvDump.VirtualMode) lvDump.VirtualListSize = 0; else lvDump.Items.Clear();
			// 表示属性の変更
			lvDump.View = View.Details;
			lvDump.GridLines = true;
			lvDump.FullRowSelect = true;
			lvDump.HideSelection = false;
			// Virtual mode is switched on after the rows are cleared, so the first call empties a
			// normal list and later calls reset VirtualListSize.
			lvDump.VirtualMode = true;

			// キャッシュクリア
			m_rowCache.Clear();

			if (m_fdi != null) {
				// ---------------
				// ファイルの場合
				// ---------------
				lvDump.Columns.Add("NO.", 64);
				StringBuilder sb = new StringBuilder();

				// 桁表示
				if (m_kes.Count > 0) {
					// Builds a ruler as wide as the first key. Every tenth position shows its tens
					// digit mod 10, every fifth shows '+', and the rest show '-'; length 12 gives
					// "----+----1--".
					for (int i = 1; i <= m_kes[0].Key.Length; ++i) {
						char ch;
						if ((i % 10) == 0) {
							ch = "0123456789"[(i / 10) % 10];
						}
						else if ((i % 5) == 0) {
							ch = '+';
						}
						else {
							ch = '-';
						}
						sb.Append(ch);
					}
					lvDump.Columns.Add(sb.ToString());
				}
				else {
					lvDump.Columns.Add("キー", 144);
				}

				sb.Length = 0;
				// Same ruler for the record column, one character per byte of RecordLength.
				for (int i = 1; i <= m_fdi.RecordLength; ++i) {
					char ch;
					if ((i % 10) == 0) {
						ch = "0123456789"[(i / 10) % 10];
					}
					else if ((i % 5) == 0) {
						ch = '+';
					}
					else {
						ch = '-';
					}
					sb.Append(ch);
				}
				lvDump.Columns.Add(sb.ToString());
				// Each key takes three rows: the text row, then the high-nibble and low-nibble hex
				// rows.
				lvDump.VirtualListSize = m_kes.Count * 3;

				// 段組を非表示にする
				pnlDansu.Visible = false;
			}
			else {
				// -----------------------
				// ボリュームまたはPSEGの場合
				// -----------------------
				// 段組を表示にする
				pnlDansu.Visible = true;

				// 列ヘッダ
				lvDump.Columns.Add("ｱﾄﾞﾚｽ", 72, HorizontalAlignment.Center);
				// ボリュームの場合はオフセットを出さない
				if (m_vol == null) {
					lvDump.Columns.Add("ｵﾌｾｯﾄ", 72, HorizontalAlignment.Center);
				}
				// One hex column per 16 bytes, headed with byte offsets mod 256 in hex; width 80
				// gives five columns starting 00, 10, 20, 30 and 40.
				for (int i = 0; i < this.RowByteCount; i += 16) {
					lvDump.Columns.Add(
						string.Format(
							"{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2} {6:X2} {7:X2} - {8:X2} {9:X2} {10:X2} {11:X2} {12:X2} {13:X2} {14:X2} {15:X2}",
							i % 256, (i + 1) % 256, (i + 2) % 256, (i + 3) % 256, (i + 4) % 256, (i + 5) % 256, (i + 6) % 256, (i + 7) % 256,
							(i + 8) % 256, (i + 9) % 256, (i + 10) % 256, (i + 11) % 256, (i + 12) % 256, (i + 13) % 256, (i + 14) % 256, (i + 15) % 256
						),
						320,
						HorizontalAlignment.Center
					);
				}
				string s = "";
				for (int i = 0; i < this.RowByteCount; i += 16) s += "0123456789ABCDEF";
				// The text column repeats 0–F once per 16 bytes, and its width is
				// (RowByteCount/16*100)+20, for example 420 pixels at 64 bytes per row.
				lvDump.Columns.Add(s, (this.RowByteCount / 16 * 100) + 20);

				if (m_fd != null) {
					// メンバーの場合は行数はサイズ依存
					if (m_ke != null) {
						if (this.RowByteCount == 80) {
							// In 80-byte mode there are four rows per 256 bytes, so the row count
							// is length / 64, rounded up. For 1024 bytes that gives 16 rows, the
							// same as four groups of four.
							lvDump.VirtualListSize = (int)((m_nByteCount + 63) / ((long)(64))); // 256バイトを4行で表示する
						}
						else {
							// Rounds up, so a 100-byte member at 32 bytes per row gives 4 rows,
							// the last one partly blank.
							lvDump.VirtualListSize = (int)((m_nByteCount + this.RowByteCount - 1) / ((long)(this.RowByteCount)));								
						}
					}
					else {
						if (this.RowByteCount == 80) {
							// Sector counts are turned into rows at 4 per sector in 80 mode, or
							// 256/RowByteCount per sector otherwise; 10 sectors at 32 bytes per
							// row give 80 rows.
							lvDump.VirtualListSize = (int)(m_fd.AllocatedSectorSize * 4); // 1セクタを80が3行と16が1行で表示する
						}
						else {
							lvDump.VirtualListSize = (int)(m_fd.AllocatedSectorSize * 256 / ((long)(this.RowByteCount)));								
						}
					}
				}
				else if (m_vol != null) {
					if (this.RowByteCount == 80) {
						// The row count is capped at 100,000,000 rows; the cap is applied to the
						// long quotient, before the cast to int.
						lvDump.VirtualListSize = (int)Math.Min(100000000, (m_vol.Length / ((long)(64)))); // 256バイトを4行で表示する
					}
					else {
						// Volumes use plain division, so a trailing partial row is not counted.
						lvDump.VirtualListSize = (int)Math.Min(100000000, (m_vol.Length / ((long)(this.RowByteCount))));								
					}
				}
			}

			if (this.OnUpdateView != null) {
				this.OnUpdateView(this, EventArgs.Empty);
			}
		}
		public long Length {
			get {
				return this.m_nByteCount;
			}
		}
		public string Title {
			get {
				if (m_fdi != null) {
					// ---------------
					// ファイルの場合
					// ---------------
					if (lvDump.Items.Count > 1) {
						// 列の幅を文字列長に合わせて調整する
						for (int c = 0; c < lvDump.Columns.Count; ++c) {
							// Item 1 is a hex row whose key or record cell is filled; item 0 is
							// the fallback for cells that are empty there. Reading Items in
							// virtual mode builds the rows through lvDump_RetrieveVirtualItem.
							int nLength = lvDump.Items[1].SubItems[c].Text.Length;
							if (nLength == 0) {
								nLength = lvDump.Items[0].SubItems[c].Text.Length;
							}
							// About 6 pixels per character plus 20; a 40-character cell gives a
							// 260-pixel column.
							lvDump.Columns[c].Width = nLength * 6 + 20;
						}
					}
					return string.Format("{0} | {1} | {2} - ファイル・ダンプ",
										m_fdi.ID.FileName,
										m_fdi.Vol.VolumeName,
										m_fdi.Vol.DefineName);
				}
				else if (m_fd != null) {
					// ボリュームまたはPSEGの場合
					return (m_ke == null)
							?
								string.Format("{0} | {1} | {2} - ファイル・ダンプ",
										m_fd.ID.FileName,
										m_fd.Vol.VolumeName,
										m_fd.Vol.DefineName)
							:
								string.Format("{0} | {1} | {2} | {3} - メンバー・ダンプ",
										Ebcdic.EncEbcdicJ.GetString(m_ke.Key).Trim(),
										m_fd.ID.FileName,
										m_fd.Vol.VolumeName,
										m_fd.Vol.DefineName);
				}
				else if (m_vol != null) {
					// ボリュームまたはPSEGの場合
					return string.Format("{0} | {1} - ボリューム・ダンプ", m_vol.VolumeName, m_vol.DefineName);
				}
				else {
					// No target set yet, so there is no title.
					return "";
				}
			}
		}
		// バイトデータを16進文字列に
		//---------------------------
		private string HexDump(byte[] buf, bool bHighDigit) {
			// Emits one hex digit per byte, so a key or record fills two stacked rows. A byte 0xC1
			// gives 'C' in the high row and '1' in the low row.
			StringBuilder sb = new StringBuilder();
			// 上位ビットを優先
			if (bHighDigit) {
				for (int i = 0; i < buf.Length; ++i) {
					sb.Append("0123456789ABCDEF"[(buf[i] >> 4)]);
				}
			}
			else {
				for (int i = 0; i < buf.Length; ++i) {
					sb.Append("0123456789ABCDEF"[(buf[i] & 0xF)]);
				}
			}
			return sb.ToString();
		}
		// キー出力用リスト
		private void lvDump_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
			// Built rows are cached by index in m_rowCache. Init clears this cache, so any change of
			// width, code or target must go through Init, or stale rows will stay on screen.
			ListViewItem lvi = null;
			if (m_rowCache != null) {
				lvi = m_rowCache.GetValue(e.ItemIndex);
			}
			if (lvi == null) {
				// データ・セットのリトリーブ
				if (m_fdi != null) {
					// Three rows per key: for example, item 7 is key 2, row kind 1, which is the
					// high-nibble row.
					int nIndex = (e.ItemIndex / 3);
					if (nIndex < m_kes.Count) {
						byte[] buf = new byte[m_fdi.RecordLength];
						KeyEntry ke = m_kes[nIndex];
						long nPos = ke.Pointer.Position(m_fdi); // ファイルに無いアドレスは -1 (レコードは空欄)
						switch (e.ItemIndex % 3) {
							case 0:
								lvi = new ListViewItem(string.Format("{0:000000}", nIndex + 1));
								lvi.SubItems.Add(Ebcdic.GetDumpString(m_cDumpViewerCode, ke.Key, 0, ke.Key.Length, '.'));
								// レコードを読み取る
								if (nPos >= 0) m_fdi.Vol.Position = nPos;
								if (nPos >= 0 && m_fdi.Vol.Read(buf)) {
									lvi.SubItems.Add(Ebcdic.GetDumpString(m_cDumpViewerCode, buf, 0, buf.Length, '.'));
								}
								else {
									lvi.SubItems.Add("");
								}
								break;
							case 1:
							case 2:
								// データ・セットのキー（1行目は上位桁、2行目は下位桁）
								lvi = new ListViewItem("");
								// Row kind 1 shows high nibbles and row kind 2 shows low nibbles,
								// under the same ruler columns as the text row.
								lvi.SubItems.Add(HexDump(ke.Key, (e.ItemIndex % 3) == 1));
								lvi.BackColor = Color.LightGray;
								// レコードを読み取る
								if (nPos >= 0) m_fdi.Vol.Position = nPos;
								if (nPos >= 0 && m_fdi.Vol.Read(buf)) {
									lvi.SubItems.Add(HexDump(buf, (e.ItemIndex % 3) == 1));
								}
								else {
									lvi.SubItems.Add("");
								}
								break;
						}
					}
				}
				else {
					// pos stays -1 when there is no target, and the row then falls through to the
					// blank item below.
					long pos = -1;
					Volume vol = null;
					if (m_fd != null) {
						if (m_ke != null) {
							// データ・セットダンプの場合
							pos = m_ke.Pointer.Position(m_fd);
						}
						else {
							// ディレクトリダンプの場合
							pos = m_fd.GetPosition(0);
						}
						vol = m_fd.Vol;
					}
					else if (m_vol != null) {
						// ボリュームダンプの場合
						pos = 0;
						vol = m_vol;
					}
					if (pos >= 0) {
						long ofs;
						// 80の場合は80バイト×3行＋16バイト×1行を繰り返す
						int nBufLength;
						if (this.RowByteCount == 80) {
							// In 80 mode each group of four rows covers 256 bytes at offsets 0,
							// 80, 160 and 240. Item 5 reads 80 bytes at 256+80=336, and item 7
							// reads 16 bytes at 256+240=496.
							ofs = ((e.ItemIndex / 4) * 4 * 64) + ((e.ItemIndex % 4) * 80);
							nBufLength = (e.ItemIndex % 4) == 3 ? 16 : 80; // 4行目は16バイトだけ
						}
						else {
							// The index is widened to long before the multiply, so the offset is
							// computed in 64-bit.
							ofs = ((long)e.ItemIndex) * this.RowByteCount;
							nBufLength = this.RowByteCount;
						}

						// 行を読み取る
						byte[] buf = new byte[nBufLength];
						vol.Position = pos + ofs;
						if (vol.Read(buf)) {
							// The address column is absolute on the volume, while the offset
							// column is relative to the start of the file or member.
							lvi = new ListViewItem(string.Format("{0:X8}", pos + ofs));
							if (m_vol == null) {
								lvi.SubItems.Add(string.Format("{0:X8}", ofs));
							}
							for (int i = 0; i < nBufLength; i += 16) {
								lvi.SubItems.Add(
									string.Format(
										"{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2} {6:X2} {7:X2} - {8:X2} {9:X2} {10:X2} {11:X2} {12:X2} {13:X2} {14:X2} {15:X2}",
										buf[i + 0], buf[i + 1], buf[i + 2], buf[i + 3], buf[i + 4], buf[i + 5], buf[i + 6], buf[i + 7],
										buf[i + 8], buf[i + 9], buf[i + 10], buf[i + 11], buf[i + 12], buf[i + 13], buf[i + 14], buf[i + 15]
									)
								);
							}
							// The 16-byte row of 80 mode gets "==" filler for the hex columns it
							// lacks, so every row keeps as many cells as there are columns.
							for (int i = nBufLength; i < this.RowByteCount; i += 16) {
								lvi.SubItems.Add("== == == == == == == == - == == == == == == == ==");
							}
							if (this.RowByteCount == nBufLength) {
								lvi.SubItems.Add(Ebcdic.GetDumpString(m_cDumpViewerCode, buf, 0, nBufLength, '.'));
							}
							else {
								// The short row's text is padded on the right with '=' to
								// RowByteCount characters, matching the width of the full rows.
								lvi.SubItems.Add(Ebcdic.GetDumpString(m_cDumpViewerCode, buf, 0, nBufLength, '.').PadRight(this.RowByteCount, '='));

							}
						}
					}
				}
				// A failed read or an index past the keys gives a row of empty cells, one per
				// column.
				if (lvi == null) {
					lvi = new ListViewItem("");
					while (lvi.SubItems.Count < lvDump.Columns.Count) {
						lvi.SubItems.Add("");
					}
				}
				// Blank rows are cached too, so a failed read is not retried until Init() clears
				// the cache.
				m_rowCache.SetValue(lvi, e.ItemIndex);
			}
			e.Item = lvi;
		}
		public bool CanSave {
			get {
				// True once Init() has produced at least one row.
				return 0 < lvDump.VirtualListSize;
			}
		}
		// 保管
		//---------------
		//++
		public bool Save(string strFileName, string strSeparatedValue) {
			bool bRet = false;
			// The extension is compared case-insensitively: ".txt" writes the rows as text, and
			// any other extension writes raw bytes.
			switch (System.IO.Path.GetExtension(strFileName).ToLower()) {
				case ".txt":
					using (System.IO.StreamWriter sw = new System.IO.StreamWriter(strFileName, false, Ebcdic.SaveEncoding)) {
						bool bFirst;
						// ヘッダ行
						bFirst = true;
						StringBuilder sb = new StringBuilder();
						foreach (ColumnHeader ch in lvDump.Columns) {
							if (bFirst) {
								bFirst = false;
							}
							else {
								sb.Append(strSeparatedValue);
							}
							sb.Append(ch.Text);
						}
						sw.WriteLine(sb.ToString());

						// 詳細行
						for (int r = 0; r < lvDump.VirtualListSize; ++r) {
							sb.Length = 0;
							bFirst = true;
							// In virtual mode each Items[r] access goes through
							// lvDump_RetrieveVirtualItem, so saving also fills the row cache.
							ListViewItem lvi = lvDump.Items[r];
							foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems) {
								if (bFirst) {
									bFirst = false;
								}
								else {
									sb.Append(strSeparatedValue);
								}
								sb.Append(lvsi.Text);
							}
							sw.WriteLine(sb.ToString());
						}
						sw.Close();
					}
					bRet = true;
					break;
				default:
					// For key entries, each record that reads back in full is written in key
					// order, and bRet is true if at least one record was written.
					if (m_fdi != null) {
						// データ・セットの場合はレコードだけ
						byte[] buf = new byte[m_fdi.RecordLength];
						using (System.IO.FileStream fs = new System.IO.FileStream(strFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write)) {
							foreach (KeyEntry ke in m_kes) {
								// レコードを読み取る
								long nPos = ke.Pointer.Position(m_fdi);
								if (nPos < 0) continue; // ファイルに無いアドレス
								m_fdi.Vol.Position = nPos;
								if (m_fdi.Vol.Read(buf, 0, buf.Length) == buf.Length) {
									fs.Write(buf, 0, buf.Length);
									bRet = true;
								}
							}
							fs.Close();
						}
					}
					else {
						Volume vol = null;
						long pos = -1;
						if (m_fd != null) {
							// ディレクトリダンプの場合
							vol = m_fd.Vol;
							if (m_ke != null) {
								pos = m_ke.Pointer.Position(m_fd);
							}
							else {
								pos = m_fd.GetPosition(0);
							}
						}
						else if (m_vol != null) {
							// ボリュームダンプの場合
							vol = m_vol;
							pos = 0;
						}
						if (pos >= 0) {
							vol.Position = pos;
							using (System.IO.FileStream fs = new System.IO.FileStream(strFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write)) {
								byte[] buf = new byte[0x200];
								long nRest = m_nByteCount;
								int nReadLen;

								// Copies up to m_nByteCount bytes from pos in 512-byte chunks,
								// stopping when a read returns nothing.
								while((0 < (nReadLen = vol.Read(buf, 0, (int)Math.Min(nRest, buf.Length))) && (0 < nRest))) {
									fs.Write(buf, 0, nReadLen);
									nRest -= nReadLen;
								}
								fs.Close();
							}
							// Reports success once the output file has been created, even if no
							// bytes were copied.
							bRet = true;
						}
					}
					break;
			}
			return bRet;
		}
	}
}
