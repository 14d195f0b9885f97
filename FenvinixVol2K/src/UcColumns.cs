/*
 * A user control that lists column definitions (UDRecord) as rows of a details ListView and marks
 * each row as checked or unchecked by its small image rather than by a built-in checkbox: image 0
 * means unchecked and 1 means checked. The Columns setter turns records into row text, and the
 * getter parses that text back into new records. Check state changes through a left click on a
 * row's image, the context menu, or the select-all box, and each of these paths except the
 * select-all box itself ends in FieldsItemCheckedChanged to bring the box in line with the rows.
 * The m_bInChecked flag stops the box and the rows from updating each other in a loop. Load builds
 * the headers and sorter, and a header click re-sorts by that column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorreRex;

namespace FenvinixVol2K {
    public class UcColumns : UserControl {
        /// <summary>
        /// Sub-item positions of a row, in the same order the headers are added on Load; Dummy is a
        /// trailing column kept at zero width.
        /// </summary>
        private enum EColumnsIndex {
            Bango = 0,
            Komokumei,
            Komokunosetsumei,
            Ketaichi,
            Type,
            Ketasu1,
            Ketasu2,
            Matching,
            Dummy
        }
        /// <summary>
        /// Created on Load and shared with lvFields; a header click changes only its Column before
        /// sorting.
        /// </summary>
        ListViewItemComparer m_listViewItemSorter;
        /// <summary>
        /// True while one side of the select-all/row sync is being applied, so the CheckedChanged
        /// raised by that change does not run the other side.
        /// </summary>
        bool m_bInChecked;

        private IContainer components;
        private Label lblYukoRecordSu;
        private Label lblKihonhyonosetsumei;
        private Label lblKihonhyomei;
        private Label label4;
        private Label label3;
        private Label label1;
        private ListView lvFields;
        private CheckBox chkSelectAll;
        private Panel panel1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem msiPatternString;
        private ToolStripMenuItem mnuCheckOn;
        private ToolStripMenuItem mnuCheckOff;
        private ToolStripMenuItem mnuCheckRev;
        private ToolStripSeparator toolStripSeparator1;
        private ImageList imageList1;

        public UcColumns() {
            InitializeComponent();
        }

        private void UcColumns_Load(object sender, EventArgs e) {
            lvFields.View = View.Details;
            lvFields.GridLines = true;
            lvFields.FullRowSelect = true;
            lvFields.HideSelection = false;
            lvFields.SmallImageList = imageList1;
            // Headers are added in EColumnsIndex order; the later columns start one pixel wide and
            // get their real width from ColumnWidthJustFit below.
            lvFields.Columns.Add("番号");
            lvFields.Columns.Add("項目名");
            lvFields.Columns.Add("項目の説明");
            lvFields.Columns.Add("桁位置", 1, HorizontalAlignment.Right);
            lvFields.Columns.Add("タイプ", 1, HorizontalAlignment.Center);
            lvFields.Columns.Add("桁数1", 1, HorizontalAlignment.Right);
            lvFields.Columns.Add("桁数2", 1, HorizontalAlignment.Right);
            lvFields.Columns.Add("パターン文字列", 1);
            lvFields.Columns.Add("", 0);
            m_listViewItemSorter = new ListViewItemComparer();
            // One comparer mode per header, in header order, so numeric columns such as 番号 and 桁位置
            // can be compared as numbers rather than as text.
            m_listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[]{
                ListViewItemComparer.ComparerMode.Integer, //* 0：番号
                ListViewItemComparer.ComparerMode.String,  //* 1：項目名
                ListViewItemComparer.ComparerMode.String,  //* 2：項目の説明
                ListViewItemComparer.ComparerMode.Integer, //* 3：桁位置
                ListViewItemComparer.ComparerMode.String,  //* 4：タイプ
                ListViewItemComparer.ComparerMode.Integer, //* 5：桁数1
                ListViewItemComparer.ComparerMode.Integer, //* 6：桁数2
                ListViewItemComparer.ComparerMode.String,  //* 7：パターン文字列
                ListViewItemComparer.ComparerMode.String   //* ８：None
            };
            lvFields.ListViewItemSorter = m_listViewItemSorter;
            CMisc.ColumnWidthJustFit(lvFields);
            // After fitting, the number column is pinned to 48 pixels and the dummy column is
            // hidden again.
            lvFields.Columns[(int)EColumnsIndex.Bango].Width = 48;
            lvFields.Columns[(int)EColumnsIndex.Dummy].Width = 0;
            // Sets the select-all box from the rows present at load; with no rows the loop finds
            // nothing unchecked, so the box ends up checked.
            FieldsItemCheckedChanged();
        }

        /// <summary>
        ///  現在のカラム数。
        /// </summary>
        public int ColumnsCount { get { return lvFields.Items.Count; } }

        /// <summary>
        /// カラム定義テキスト
        /// </summary>
        public String ColumnsDefinitionText {
            get {
                return CMisc.ListViewItemsText(lvFields, true);
            }
        }

        /// <summary>
        /// カラム
        /// </summary>
        public List<UDRecord> Columns {
            // Rebuilds every row from the list; a null list just leaves the view empty.
            set {
                lvFields.Items.Clear();
                if (value != null) {
                    int nIndex = 0;
                    foreach (UDRecord rec in value) {
                        // The first cell is the record's position in the list, zero-padded to
                        // three digits, e.g. the eighth record becomes "007".
                        ListViewItem item = lvFields.Items.Add(string.Format("{0:000}", nIndex));
                        item.SubItems.Add(rec.ColumnName);
                        item.SubItems.Add(rec.ColumnJName);
                        // A '#' record has no position or widths, so every field but the type
                        // shows "---". Both branches add eight sub-items, one per header.
                        if (rec.Type == '#') {
                            item.SubItems.Add("---");
                            item.SubItems.Add(rec.Type.ToString());
                            item.SubItems.Add("---");
                            item.SubItems.Add("---");
                            item.SubItems.Add("---");
                            item.SubItems.Add("---");
                        } else {
                            item.SubItems.Add(rec.Position.ToString());
                            item.SubItems.Add(rec.Type.ToString());
                            item.SubItems.Add(rec.Width1.ToString());
                            // A zero second width is shown as an empty cell, which the getter
                            // reads back through CMisc.ToInt32.
                            item.SubItems.Add(rec.Width2 == 0 ? "" : rec.Width2.ToString());
                            item.SubItems.Add(rec.Matching);
                            item.SubItems.Add("");
                        }
                        SetIsItemChecked(item, rec.Checked);
                        nIndex++;
                    }
                }
                CMisc.ColumnWidthJustFit(lvFields);
                // Headers exist only after Load, so widths are fixed only when every column,
                // including Dummy, is present; here the number column gets 64 pixels.
                if (lvFields.Columns.Count > (int)EColumnsIndex.Dummy) {
                    lvFields.Columns[(int)EColumnsIndex.Bango].Width = 64;
                    lvFields.Columns[(int)EColumnsIndex.Dummy].Width = 0;
                }
            }

            // Builds new records from the visible row text in the current display order, which may
            // follow a header sort rather than the order the setter received.
            get {
                List<UDRecord> cols = new List<UDRecord>();
                UDRecord rec;
                foreach (ListViewItem item in lvFields.Items) {
                    rec = new UDRecord("");
                    rec.ColumnName = item.SubItems[(int)EColumnsIndex.Komokumei].Text;
                    rec.ColumnJName = item.SubItems[(int)EColumnsIndex.Komokunosetsumei].Text;
                    // The type is the first character of the type cell.
                    rec.Type = item.SubItems[(int)EColumnsIndex.Type].Text[0];
                    rec.Checked = GetIsItemChecked(item);
                    // For '#' rows the "---" placeholders are not parsed; the record gets zeros
                    // and an empty pattern instead.
                    if (rec.Type == '#') {
                        rec.Position = 0;
                        rec.Width1 = 0;
                        rec.Width2 = 0;
                        rec.Matching = "";
                    } else {
                        rec.Position = Convert.ToInt32(item.SubItems[(int)EColumnsIndex.Ketaichi].Text);
                        rec.Width1 = Convert.ToInt32(item.SubItems[(int)EColumnsIndex.Ketasu1].Text);
                        rec.Width2 = CMisc.ToInt32(item.SubItems[(int)EColumnsIndex.Ketasu2].Text);
                        rec.Matching = item.SubItems[(int)EColumnsIndex.Matching].Text;
                    }
                    cols.Add(rec);
                }
                // An empty view gives null rather than an empty list.
                return cols.Count > 0 ? cols : null;
            }
        }

        /// <summary>
        /// すべてチェック状態
        /// </summary>
        public bool CheckAll {
            // Setting changes only the row images. The getter reads the select-all box, which this
            // setter leaves as it was.
            set {
                foreach (ListViewItem item in lvFields.Items) {
                    SetIsItemChecked(item, value);
                }
            }
            get { return chkSelectAll.Checked; }
        }

        public String Kihonhyomei { set { lblKihonhyomei.Text = value; } }
        public String Kihonhyonosetsumei { set { lblKihonhyonosetsumei.Text = value; } }
        public int YukoRecordSu {
            set {
                // Zero shows as blank; other counts get digit grouping, e.g. 12345 shows as
                // "12,345" where the culture groups with commas.
                if (value == 0) {
                    lblYukoRecordSu.Text = "";
                } else {
                    lblYukoRecordSu.Text = value.ToString("#,##0");
                }
            }
        }

        /// <summary>
        /// Applies the box's new state to every row. When FieldsItemCheckedChanged itself flips the
        /// box, m_bInChecked is already set, so this handler skips and the rows keep their own
        /// states.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e) {
            if (!m_bInChecked) {
                m_bInChecked = true;
                foreach (ListViewItem item in lvFields.Items) {
                    SetIsItemChecked(item, chkSelectAll.Checked);
                }
                m_bInChecked = false;
            }
        }

        /// <summary>
        /// Keeps the select-all box consistent with the rows: it is cleared if any row is unchecked
        /// and set only if all rows are checked. Example: three checked rows with the box on, and
        /// one row is unchecked, so the box turns off and the other two rows stay checked. The
        /// try/finally clears the flag on the early return as well.
        /// </summary>
        private void FieldsItemCheckedChanged() {
            if (!m_bInChecked) {
                m_bInChecked = true;
                try {
                    if (chkSelectAll.Checked) {
                        foreach (ListViewItem item in lvFields.Items) {
                            if (!GetIsItemChecked(item)) {
                                chkSelectAll.Checked = false;
                                break;
                            }
                        }
                    } else {
                        foreach (ListViewItem item in lvFields.Items) {
                            if (!GetIsItemChecked(item)) {
                                return;
                            }
                        }
                        chkSelectAll.Checked = true;
                    }
                } finally {
                    m_bInChecked = false;
                }
            }
        }

        //* カラムがクリックされた時
        private void lvFields_ColumnClick(object sender, ColumnClickEventArgs e) {
            // Sorts by the clicked column, using the ColumnModes entry for that index.
            m_listViewItemSorter.Column = e.Column;
            lvFields.Sort();
        }

        private void lvFields_MouseUp(object sender, MouseEventArgs e) {
            // A right click opens the menu only when at least one row is selected.
            if (e.Button == MouseButtons.Right) {
                if (lvFields.SelectedItems.Count >= 1) {
                    contextMenuStrip1.Show(lvFields, e.X, e.Y);
                }
            } else if (e.Button == MouseButtons.Left) {
                ListViewHitTestInfo info = lvFields.HitTest(e.X, e.Y);
                if (info.Item != null && info.SubItem != null) {
                    // Equal X bounds mean the hit is in the first column, and the Image location
                    // means it is on the check image there.
                    if (info.Item.Bounds.X == info.SubItem.Bounds.X &&
                        info.Location == ListViewHitTestLocations.Image) {
                        // The clicked row's state decides one new state for the whole selection.
                        // Example: the clicked row is checked and two other selected rows are not,
                        // so all three become unchecked.
                        bool bChecked = GetIsItemChecked(info.Item);
                        foreach (ListViewItem item in lvFields.SelectedItems) {
                            SetIsItemChecked(item, !bChecked);
                        }
                        FieldsItemCheckedChanged();
                    }
                }
            }
        }

        private void msiPatternString_Click(object sender, EventArgs e) {
            // Editing needs exactly one selected row that is not at index 0 of the list;
            // contextMenuStrip1_Opening enables the item on the same conditions.
            if (lvFields.SelectedItems.Count == 1) {
                if (lvFields.SelectedItems[0].Index > 0) {
                    using (frmMatchingString frm = new frmMatchingString()) {
                        frm.MatchingString = lvFields.SelectedItems[0].SubItems[(int)EColumnsIndex.Matching].Text;
                        if (frm.ShowDialog(this) == DialogResult.OK) {
                            lvFields.SelectedItems[0].SubItems[(int)EColumnsIndex.Matching].Text = frm.MatchingString;
                            // A width of -2 asks the ListView to auto-size the column to the new
                            // text.
                            lvFields.Columns[(int)EColumnsIndex.Matching].Width = -2;
                        }
                    }
                }
            }
        }
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e) {
            if (lvFields.SelectedItems.Count == 1) {
                msiPatternString.Enabled = lvFields.SelectedItems[0].Index > 0;
            } else {
                msiPatternString.Enabled = false;
            }
        }

        private void mnuCheckOn_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in lvFields.SelectedItems) {
                if (!GetIsItemChecked(item)) {
                    SetIsItemChecked(item, true);
                }
            }
            FieldsItemCheckedChanged();
        }

        private void mnuCheckOff_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in lvFields.SelectedItems) {
                if (GetIsItemChecked(item)) {
                    SetIsItemChecked(item, false);
                }
            }
            FieldsItemCheckedChanged();
        }

        private void mnuCheckRev_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in lvFields.SelectedItems) {
                // Unlike a click on an image, each selected row is flipped on its own, so mixed
                // states stay mixed.
                SetIsItemChecked(item, !GetIsItemChecked(item));
            }
            FieldsItemCheckedChanged();
        }

        /// <summary>
        /// チェックボックスの有無(項目がチェック状態か調べる)
        /// </summary>
        private bool GetIsItemChecked(ListViewItem item) {
            // Index 1 is the image keyed "checked" in imageList1.
            return item.ImageIndex == 1;
        }

        /// <summary>
        /// チェックボックスの有無(項目のチェック状態設定)
        /// </summary>
        public void SetIsItemChecked(ListViewItem item, bool bIsChecked) {
            // Changes only the image; callers that need the select-all box updated call
            // FieldsItemCheckedChanged afterward.
            item.ImageIndex = bIsChecked ? 1 : 0;
        }

        protected override void Dispose(bool disposing) {
            // The context menu and the image list are created with components, so they are freed
            // here.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top panel holding the select-all box and the three header labels, and fills
        /// the rest with the list. Both are docked, and the later-added panel takes its top strip
        /// first. Image keys 0 and 1 match GetIsItemChecked and SetIsItemChecked.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UcColumns));
            lblYukoRecordSu = new Label();
            lblKihonhyonosetsumei = new Label();
            lblKihonhyomei = new Label();
            label4 = new Label();
            label3 = new Label();
            label1 = new Label();
            lvFields = new ListView();
            chkSelectAll = new CheckBox();
            panel1 = new Panel();
            contextMenuStrip1 = new ContextMenuStrip(components);
            msiPatternString = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            mnuCheckOn = new ToolStripMenuItem();
            mnuCheckOff = new ToolStripMenuItem();
            mnuCheckRev = new ToolStripMenuItem();
            imageList1 = new ImageList(components);
            panel1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // lblYukoRecordSu
            //
            lblYukoRecordSu.BorderStyle = BorderStyle.Fixed3D;
            lblYukoRecordSu.Location = new Point(542, 0);
            lblYukoRecordSu.Name = "lblYukoRecordSu";
            lblYukoRecordSu.Size = new Size(74, 18);
            lblYukoRecordSu.TabIndex = 6;
            lblYukoRecordSu.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblKihonhyonosetsumei
            //
            lblKihonhyonosetsumei.BorderStyle = BorderStyle.Fixed3D;
            lblKihonhyonosetsumei.Location = new Point(320, 0);
            lblKihonhyonosetsumei.Name = "lblKihonhyonosetsumei";
            lblKihonhyonosetsumei.Size = new Size(139, 18);
            lblKihonhyonosetsumei.TabIndex = 4;
            lblKihonhyonosetsumei.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblKihonhyomei
            //
            lblKihonhyomei.BorderStyle = BorderStyle.Fixed3D;
            lblKihonhyomei.Location = new Point(121, 0);
            lblKihonhyomei.Name = "lblKihonhyomei";
            lblKihonhyomei.Size = new Size(112, 18);
            lblKihonhyomei.TabIndex = 2;
            lblKihonhyomei.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point(465, 3);
            label4.Name = "label4";
            label4.Size = new Size(71, 12);
            label4.TabIndex = 5;
            label4.Text = "有効ﾚｺｰﾄﾞ数";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(239, 3);
            label3.Name = "label3";
            label3.Size = new Size(75, 12);
            label3.TabIndex = 3;
            label3.Text = "基本表の説明";
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(62, 3);
            label1.Name = "label1";
            label1.Size = new Size(53, 12);
            label1.TabIndex = 1;
            label1.Text = "基本表名";
            //
            // lvFields
            //
            lvFields.Dock = DockStyle.Fill;
            lvFields.Location = new Point(0, 21);
            lvFields.Name = "lvFields";
            lvFields.Size = new Size(800, 579);
            lvFields.TabIndex = 1;
            lvFields.UseCompatibleStateImageBehavior = false;
            lvFields.MouseUp += new MouseEventHandler(lvFields_MouseUp);
            lvFields.ColumnClick += new ColumnClickEventHandler(lvFields_ColumnClick);
            //
            // chkSelectAll
            //
            chkSelectAll.AutoSize = true;
            chkSelectAll.Location = new Point(8, 2);
            chkSelectAll.Name = "chkSelectAll";
            chkSelectAll.Size = new Size(48, 16);
            chkSelectAll.TabIndex = 0;
            chkSelectAll.Text = "選択";
            chkSelectAll.UseVisualStyleBackColor = true;
            chkSelectAll.CheckedChanged += new EventHandler(chkSelectAll_CheckedChanged);
            //
            // panel1
            //
            panel1.Controls.Add(lblKihonhyomei);
            panel1.Controls.Add(chkSelectAll);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(lblYukoRecordSu);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(lblKihonhyonosetsumei);
            panel1.Controls.Add(label4);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(800, 21);
            panel1.TabIndex = 0;
            //
            // contextMenuStrip1
            //
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                msiPatternString,
                toolStripSeparator1,
                mnuCheckOn,
                mnuCheckOff,
                mnuCheckRev});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(170, 98);
            contextMenuStrip1.Opening += new CancelEventHandler(contextMenuStrip1_Opening);
            //
            // msiPatternString
            //
            msiPatternString.Name = "msiPatternString";
            msiPatternString.Size = new Size(169, 22);
            msiPatternString.Text = "パターン文字列(&P)...";
            msiPatternString.Click += new EventHandler(msiPatternString_Click);
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(166, 6);
            //
            // mnuCheckOn
            //
            mnuCheckOn.Name = "mnuCheckOn";
            mnuCheckOn.Size = new Size(169, 22);
            mnuCheckOn.Text = "チェックを入れる(&T)";
            mnuCheckOn.Click += new EventHandler(mnuCheckOn_Click);
            //
            // mnuCheckOff
            //
            mnuCheckOff.Name = "mnuCheckOff";
            mnuCheckOff.Size = new Size(169, 22);
            mnuCheckOff.Text = "チェックを外す(&F)";
            mnuCheckOff.Click += new EventHandler(mnuCheckOff_Click);
            //
            // mnuCheckRev
            //
            mnuCheckRev.Name = "mnuCheckRev";
            mnuCheckRev.Size = new Size(169, 22);
            mnuCheckRev.Text = "チェックを反転する(&R)";
            mnuCheckRev.Click += new EventHandler(mnuCheckRev_Click);
            //
            // imageList1
            //
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "unchecked");
            imageList1.Images.SetKeyName(1, "checked");
            //
            // UcColumns
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(lvFields);
            this.Controls.Add(panel1);
            this.Name = "UcColumns";
            this.Size = new Size(800, 600);
            this.Load += new EventHandler(UcColumns_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
