/*
 * A modal dialog that gathers the settings for saving a table to a file: the target path, the
 * field separator, the string quote, end trimming, the header naming style and an ordered list of
 * record ranges. A caller sets the public properties before showing the form and reads them back
 * after it returns OK. Each property reads and writes control state directly, so the form keeps no
 * settings apart from its controls. The range list exists only as formatted text in lvRowArea, and
 * the RowAreas getter parses that text back into numbers. OK asks before overwriting an existing
 * file, and any close is refused while CMisc.IsDoEvents is true.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion

namespace FenvinixVol2K
{
    /// <summary>
    /// 表保存クラス
    /// </summary>
    public class frmSaveTable : Form
    {
        /// <summary>
        /// 保存範囲(レコード番号)
        /// </summary>
        public RowAreaCollection RowAreas
        {
            // Builds a new collection on every call from the list view's text, so changing the
            // returned object does not change the rows on screen. Column 1 holds the start and
            // column 2 the end; both were written with thousands separators.
            get
            {
                RowAreaCollection RtnValue = new RowAreaCollection();

                foreach (ListViewItem item in this.lvRowArea.Items)
                {
                    // Commas are stripped before conversion because the cells are formatted with
                    // "#,##0"; for example "12,345" becomes "12345", which DorreRex.CMisc.ToInt32
                    // then converts.
                    RtnValue.Add(
                        new RowArea(
                            DorreRex.CMisc.ToInt32(item.SubItems[1].Text.Replace(",", "")),
                            DorreRex.CMisc.ToInt32(item.SubItems[2].Text.Replace(",", ""))));
                }

                return RtnValue;
            }

            // Adds one row per range to whatever the list already holds; the list is not cleared
            // first. Row numbers here count from 1 within the given collection.
            set
            {
                int no = 0;
                foreach (var i in value)
                {
                    // "{0:#,##0}" turns 1234 into "1,234", the same format btnRowAdd_Click writes
                    // and the getter undoes.
                    ListViewItem item = this.lvRowArea.Items.Add(string.Format("{0:#,##0}", no + 1));
                    item.SubItems.Add(string.Format("{0:#,##0}", i.From));
                    item.SubItems.Add(string.Format("{0:#,##0}", i.To));
                    no++;
                }
            }
        }

        /// <summary>
        /// 項目名リスト
        /// </summary>
        public enum EItemName
        {
            /// <summary>
            /// Each value matches one radio button in groupBox6 through DispItemName; None is also
            /// what the getter returns when no button is checked.
            /// </summary>
            None,

            ItemK,

            ItemKJ,

            ItemJ,

            ItemJK
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public frmSaveTable()
        {
            // Must run first because it creates lvRowArea and every other control used below.
            this.InitializeComponent();

            // Setting an empty collection adds no rows, so the list starts empty.
            this.RowAreas = new RowAreaCollection();

            this.lvRowArea.View = View.Details;
            this.lvRowArea.GridLines = true;
            this.lvRowArea.HideSelection = false;
            this.lvRowArea.FullRowSelect = true;

            // The columns are rebuilt so that index 0 is the row number and indices 1 and 2 are
            // the start and end, which match the SubItems indices read by RowAreas and skipped by
            // SwapItemText.
            this.lvRowArea.Columns.Clear();

            this.lvRowArea.Columns.Add("NO.");
            // The widths of 1 are placeholders; the columns are then passed to
            // CMisc.ColumnWidthJustFit.
            this.lvRowArea.Columns.Add("開始ﾚｺｰﾄﾞ", 1, HorizontalAlignment.Right);
            this.lvRowArea.Columns.Add("終了ﾚｺｰﾄﾞ", 1, HorizontalAlignment.Right);

            CMisc.ColumnWidthJustFit(this.lvRowArea);
        }

        /// <summary>
        /// 項目区切文字
        /// </summary>
        public string ItemKugiri
        {
            // Checks the buttons in a fixed order and returns the first match; if none is checked
            // the result is "", the same as the None button.
            get
            {
                if (this.rabKugiriComma.Checked)
                    return ",";

                if (this.rabKugiriNone.Checked)
                    return "";

                if (this.rabKugiriSemiCoron.Checked)
                    return ";";

                // The custom text is returned as typed, so it may be empty or longer than one
                // character.
                if (this.rabKugiriSonota.Checked)
                    return this.txtKugiriSonota.Text;

                if (this.rabKugiriSpace.Checked)
                    return " ";

                if (this.rabKugiriTab.Checked)
                    return "\t";

                return "";
            }

            // Each known separator checks its own button. Any other string checks the Sonota
            // button and is put in its text box, so "|" ends with Sonota checked and "|" in the
            // box, while "" selects None.
            set
            {
                this.rabKugiriComma.Checked = value == ",";
                this.rabKugiriNone.Checked = value == "";
                this.rabKugiriSemiCoron.Checked = value == ";";
                this.rabKugiriSpace.Checked = value == " ";
                this.rabKugiriTab.Checked = value == "\t";
                this.rabKugiriSonota.Checked =
                    !this.rabKugiriComma.Checked &&
                    !this.rabKugiriNone.Checked &&
                    !this.rabKugiriSemiCoron.Checked &&
                    !this.rabKugiriSpace.Checked &&
                    !this.rabKugiriTab.Checked;

                // The box is emptied when a preset is chosen, so a stale custom value does not
                // remain; the getter reads it only when Sonota is checked.
                this.txtKugiriSonota.Text = this.rabKugiriSonota.Checked ? value : "";
            }
        }

        /// <summary>
        /// 文字列囲み文字
        /// </summary>
        public string StrQuote
        {
            // Same pattern as ItemKugiri: the first checked button wins, and the fallback is ""
            // when nothing is checked.
            get
            {
                if (this.rabStrDouble.Checked)
                    return "\"";

                if (this.rabStrNone.Checked)
                    return "";

                if (this.rabStrSingle.Checked)
                    return "'";

                if (this.rabStrSonota.Checked)
                    return this.txtStrSonota.Text;

                return "";
            }

            // A double quote, "" or a single quote checks the matching button. Any other string,
            // such as "`", selects Sonota and fills txtStrSonota.
            set
            {
                this.rabStrDouble.Checked = value == "\"";
                this.rabStrNone.Checked = value == "";
                this.rabStrSingle.Checked = value == "'";
                this.rabStrSonota.Checked =
                    !this.rabStrDouble.Checked &&
                    !this.rabStrNone.Checked &&
                    !this.rabStrSingle.Checked;

                this.txtStrSonota.Text = this.rabStrSonota.Checked ? value : "";
            }
        }

        /// <summary>
        /// 末尾の空白部削除
        /// </summary>
        public bool IsTrimEnd
        {
            get { return this.chkTrimEnd.Checked; }
            set { this.chkTrimEnd.Checked = value; }
        }

        /// <summary>
        /// 保存先ファイル
        /// </summary>
        public string FileName
        {
            get
            {
                return this.txtFileName.Text;
            }

            set
            {
                this.txtFileName.Text = value;
            }
        }

        /// <summary>
        /// 項目名表示区分
        /// </summary>
        public EItemName DispItemName
        {
            // Buttons are tested in the order J, JK, K, KJ, and the first checked one decides;
            // rabItemNone is never read and is reached only through the None fallback.
            get
            {
                if (this.rabItemJ.Checked)
                    return EItemName.ItemJ;

                if (this.rabItemJK.Checked)
                    return EItemName.ItemJK;

                if (this.rabItemK.Checked)
                    return EItemName.ItemK;

                if (this.rabItemKJ.Checked)
                    return EItemName.ItemKJ;

                return EItemName.None;
            }

            // Any defined enum value checks exactly one button. A value outside the enum checks
            // none of them, and the getter then reports None.
            set
            {
                this.rabItemJ.Checked = value == EItemName.ItemJ;
                this.rabItemJK.Checked = value == EItemName.ItemJK;
                this.rabItemK.Checked = value == EItemName.ItemK;
                this.rabItemKJ.Checked = value == EItemName.ItemKJ;
                this.rabItemNone.Checked = value == EItemName.None;
            }
        }

        /// <summary>
        /// [OK] ボタンが押下された
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">付加的情報</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Stays true unless the user declines to overwrite; only then does the dialog stay
            // open.
            bool rtn = true;

            // 上書き確認
            if (File.Exists(this.txtFileName.Text))
            {
                // File.Exists returns false for an empty path or a directory, so in those cases no
                // question is asked and the dialog closes with OK.
                if (MessageBox.Show(this,
                    string.Format(
                        "保存先ファイル \"{0}\" は存在します。\r\n" +
                        "上書きしますか？\r\n\r\n" +
                        "・上書きする場合は [はい] をクリックしてください。\r\n" +
                        "・上書きしない場合は [いいえ] をクリックしてください。\r\n", this.txtFileName.Text),
                        "上書きしますか？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    rtn = false;
            }

            if (rtn)
            {
                // Setting DialogResult makes ShowDialog return OK to the caller; OnClosing can
                // still refuse the close.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// [閉じる] ボタンが押下された
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">付加的情報</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel has DialogResult.Cancel and is the form's CancelButton, so both this click
            // and the Esc key end the dialog with Cancel.
            this.Close();
        }

        /// <summary>
        /// ファイル選択ボタンが押下された
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">付加的情報</param>
        private void btnFileSelect_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Title = "保存先ファイルを指定してください";
            // The current path seeds the file dialog so it opens on the existing name.
            this.saveFileDialog1.FileName = this.txtFileName.Text;
            this.saveFileDialog1.Filter = "Csv files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";

            if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // The text box changes only when the user confirms; if the file dialog is
                // cancelled, the old path stays.
                this.txtFileName.Text = this.saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// 項目区切文字選択ラジオボタンが押下された
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">付加的情報</param>
        private void rabKugiri_CheckedChanged(object sender, EventArgs e)
        {
            // Every separator button shares this handler, and the custom text box is enabled only
            // when the sender is the Sonota button.
            this.txtKugiriSonota.Enabled = this.rabKugiriSonota.Equals(sender);
        }

        /// <summary>
        /// 文字列囲み文字選択ラジオボタンが押下された
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">付加的情報</param>
        private void rabStr_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the quote buttons: txtStrSonota is enabled only when the sender is
            // rabStrSonota.
            this.txtStrSonota.Enabled = this.rabStrSonota.Equals(sender);
        }

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">付加的情報</param>
        private void frmSaveTable_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// リストビュー番号付け直し
        /// </summary>
        private void Renumber()
        {
            // Rewrites column 0 with each row's 1-based position after inserts or deletes; the
            // range columns are left untouched.
            int no = 0;
            foreach (ListViewItem item in this.lvRowArea.Items)
            {
                item.SubItems[0].Text = string.Format("{0:#,##0}", no + 1);
                no++;
            }
        }

        /// <summary>
        /// 保存範囲追加ボタン押下
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">付加的情報</param>
        private void btnRowAdd_Click(object sender, EventArgs e)
        {
            // Count+1 is correct only when the row is appended at the end; the insert branch fixes
            // the numbers with Renumber.
            ListViewItem item =
                new ListViewItem(string.Format("{0:#,##0}", this.lvRowArea.Items.Count + 1));

            // The spinners have a minimum of 1. Their decimal values are written with grouping,
            // for example 100000 becomes "100,000", and RowAreas reverses this.
            item.SubItems.Add(this.nudRowFrom.Value.ToString("#,##0"));
            item.SubItems.Add(this.nudRowTo.Value.ToString("#,##0"));

            // When a row is selected, the new row goes before the first selected one; with rows 1
            // to 4 and row 3 selected, the new row takes index 2 and Renumber shows 1 to 5.
            if (this.lvRowArea.SelectedItems.Count > 0)
            {
                this.lvRowArea.Items.Insert(this.lvRowArea.SelectedItems[0].Index, item);
                this.Renumber();
                // The old selection is cleared so that only the new row is selected after the next
                // step.
                this.lvRowArea.SelectedItems.Clear();
            }
            else
            {
                this.lvRowArea.Items.Add(item);
            }

            // The new row is selected and scrolled into view in both branches.
            item.Selected = true;
            item.EnsureVisible();
        }

        /// <summary>
        /// 保存範囲削除ボタン押下
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">付加的情報</param>
        private void btnRowDelete_Click(object sender, EventArgs e)
        {
            // Removes the first selected row until none remain; each removal shrinks
            // SelectedItems, which a foreach over that collection could not allow.
            while (this.lvRowArea.SelectedItems.Count > 0)
            {
                this.lvRowArea.Items.Remove(this.lvRowArea.SelectedItems[0]);
            }

            // Closes the gaps in the number column left by the removed rows.
            this.Renumber();
        }

        /// <summary>
        /// ２つのリストビューアイテムの文字列を入れ替え
        /// </summary>
        /// <param name="item1">リストビューアイテム１</param>
        /// <param name="item2">リストビューアイテム２</param>
        private void SwapItemText(ListViewItem item1, ListViewItem item2)
        {
            // Starts at 1 so the number column stays with its position; only the start and end
            // texts trade places, and both rows are expected to have the same three columns.
            for (int i = 1; i < item1.SubItems.Count; i++)
            {
                string wk = item1.SubItems[i].Text;
                item1.SubItems[i].Text = item2.SubItems[i].Text;
                item2.SubItems[i].Text = wk;
            }
        }

        /// <summary>
        /// 保存範囲Upボタン押下
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">付加的情報</param>
        private void btnRowUp_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected and it is not the first row.
            if (this.lvRowArea.SelectedItems.Count == 1 &&
                             this.lvRowArea.Items.Count > 1 &&
                     this.lvRowArea.SelectedItems[0].Index > 0)
            {
                ListViewItem upItem = this.lvRowArea.Items[this.lvRowArea.SelectedItems[0].Index - 1];
                ListViewItem downItem = this.lvRowArea.SelectedItems[0];

                // Rows move by swapping their text rather than their items. If index 3 shows 10 to
                // 20 and index 2 shows 1 to 5, index 2 now shows 10 to 20.
                this.SwapItemText(upItem, downItem);

                // The selection follows the moved text, so pressing ↑ again keeps moving the same
                // range.
                upItem.Selected = true;
                downItem.Selected = false;

                upItem.EnsureVisible();
            }
        }

        /// <summary>
        /// 保存範囲Downボタン押下
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">付加的情報</param>
        private void btnRowDown_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected and it is not the last row.
            if (this.lvRowArea.SelectedItems.Count == 1 &&
                             this.lvRowArea.Items.Count > 1 &&
                this.lvRowArea.SelectedItems[0].Index < this.lvRowArea.Items.Count - 1)
            {
                ListViewItem belowItem = this.lvRowArea.Items[this.lvRowArea.SelectedItems[0].Index + 1];
                ListViewItem selectedItem = this.lvRowArea.SelectedItems[0];

                // Mirror of btnRowUp_Click: the texts are swapped with the row below, and the
                // selection then moves down with them.
                this.SwapItemText(belowItem, selectedItem);

                belowItem.Selected = true;
                selectedItem.Selected = false;

                belowItem.EnsureVisible();
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="e">付加的情報</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // While CMisc.IsDoEvents is true, every close attempt is cancelled, including the one
            // made by the OK and Close buttons.
            if (CMisc.IsDoEvents)
            {
                e.Cancel = true;
                return;
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// group box 1
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// txt str sonota
        /// </summary>
        private System.Windows.Forms.TextBox txtStrSonota;

        /// <summary>
        /// RAB str double
        /// </summary>
        private System.Windows.Forms.RadioButton rabStrDouble;

        /// <summary>
        /// RAB str sonota
        /// </summary>
        private System.Windows.Forms.RadioButton rabStrSonota;

        /// <summary>
        /// RAB 要素 str none
        /// </summary>
        private System.Windows.Forms.RadioButton rabStrNone;

        /// <summary>
        /// RAB str single
        /// </summary>
        private System.Windows.Forms.RadioButton rabStrSingle;

        /// <summary>
        /// group box 2
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// txt kugiri sonota
        /// </summary>
        private System.Windows.Forms.TextBox txtKugiriSonota;

        /// <summary>
        /// RAB kugiri sonota
        /// </summary>
        private System.Windows.Forms.RadioButton rabKugiriSonota;

        /// <summary>
        /// RAB kugiri space
        /// </summary>
        private System.Windows.Forms.RadioButton rabKugiriSpace;

        /// <summary>
        /// RAB 要素 kugiri comma
        /// </summary>
        private System.Windows.Forms.RadioButton rabKugiriComma;

        /// <summary>
        /// RAB kugiri semi coron
        /// </summary>
        private System.Windows.Forms.RadioButton rabKugiriSemiCoron;

        /// <summary>
        /// RAB 要素 kugiri none
        /// </summary>
        private System.Windows.Forms.RadioButton rabKugiriNone;

        /// <summary>
        /// RAB 要素 kugiri tab
        /// </summary>
        private System.Windows.Forms.RadioButton rabKugiriTab;

        /// <summary>
        /// txt file name
        /// </summary>
        private System.Windows.Forms.TextBox txtFileName;

        /// <summary>
        /// group box 3
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;

        /// <summary>
        /// btn file select
        /// </summary>
        private System.Windows.Forms.Button btnFileSelect;

        /// <summary>
        /// 要素 1
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// btn cancel
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// btn ok
        /// </summary>
        private System.Windows.Forms.Button btnOk;

        /// <summary>
        /// Save file dialog 1
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        /// <summary>
        /// group box 4
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox4;

        /// <summary>
        /// group box 5
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox5;

        /// <summary>
        /// btn row add
        /// </summary>
        private System.Windows.Forms.Button btnRowAdd;

        /// <summary>
        /// btn row down
        /// </summary>
        private System.Windows.Forms.Button btnRowDown;

        /// <summary>
        /// btn row up
        /// </summary>
        private System.Windows.Forms.Button btnRowUp;

        /// <summary>
        /// btn row delete
        /// </summary>
        private System.Windows.Forms.Button btnRowDelete;

        /// <summary>
        /// lv row area
        /// </summary>
        private System.Windows.Forms.ListView lvRowArea;

        /// <summary>
        /// 要素 2
        /// </summary>
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// nud row to
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudRowTo;

        /// <summary>
        /// nud row from
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudRowFrom;

        /// <summary>
        /// group box 6
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox6;

        /// <summary>
        /// RAB item KJ
        /// </summary>
        private System.Windows.Forms.RadioButton rabItemKJ;

        /// <summary>
        /// RAB item JK
        /// </summary>
        private System.Windows.Forms.RadioButton rabItemJK;

        /// <summary>
        /// RAB 要素 J
        /// </summary>
        private System.Windows.Forms.RadioButton rabItemJ;

        /// <summary>
        /// RAB 要素 none
        /// </summary>
        private System.Windows.Forms.RadioButton rabItemNone;

        /// <summary>
        /// RAB 要素 K
        /// </summary>
        private System.Windows.Forms.RadioButton rabItemK;

        /// <summary>
        /// chk trim end
        /// </summary>
        private System.Windows.Forms.CheckBox chkTrimEnd;

       /// <summary>
       /// The dispose.
       /// </summary>
       /// <param name="disposing">The disposing.</param>
       protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays null and only base.Dispose
            // does any work.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント設計に必要なメソッドでです。
        /// このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaveTable));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtStrSonota = new System.Windows.Forms.TextBox();
            this.rabStrDouble = new System.Windows.Forms.RadioButton();
            this.rabStrSonota = new System.Windows.Forms.RadioButton();
            this.rabStrNone = new System.Windows.Forms.RadioButton();
            this.rabStrSingle = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtKugiriSonota = new System.Windows.Forms.TextBox();
            this.rabKugiriSonota = new System.Windows.Forms.RadioButton();
            this.rabKugiriSpace = new System.Windows.Forms.RadioButton();
            this.rabKugiriComma = new System.Windows.Forms.RadioButton();
            this.rabKugiriSemiCoron = new System.Windows.Forms.RadioButton();
            this.rabKugiriNone = new System.Windows.Forms.RadioButton();
            this.rabKugiriTab = new System.Windows.Forms.RadioButton();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnFileSelect = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkTrimEnd = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnRowAdd = new System.Windows.Forms.Button();
            this.btnRowDown = new System.Windows.Forms.Button();
            this.btnRowUp = new System.Windows.Forms.Button();
            this.btnRowDelete = new System.Windows.Forms.Button();
            this.lvRowArea = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.nudRowTo = new System.Windows.Forms.NumericUpDown();
            this.nudRowFrom = new System.Windows.Forms.NumericUpDown();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rabItemKJ = new System.Windows.Forms.RadioButton();
            this.rabItemJK = new System.Windows.Forms.RadioButton();
            this.rabItemJ = new System.Windows.Forms.RadioButton();
            this.rabItemNone = new System.Windows.Forms.RadioButton();
            this.rabItemK = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowFrom)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtStrSonota);
            this.groupBox1.Controls.Add(this.rabStrDouble);
            this.groupBox1.Controls.Add(this.rabStrSonota);
            this.groupBox1.Controls.Add(this.rabStrNone);
            this.groupBox1.Controls.Add(this.rabStrSingle);
            this.groupBox1.Location = new System.Drawing.Point(12, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(411, 44);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文字列囲み";
            // 
            // txtStrSonota
            // 
            this.txtStrSonota.Location = new System.Drawing.Point(350, 17);
            this.txtStrSonota.Name = "txtStrSonota";
            this.txtStrSonota.Size = new System.Drawing.Size(55, 19);
            this.txtStrSonota.TabIndex = 4;
            // 
            // rabStrDouble
            // 
            this.rabStrDouble.AutoSize = true;
            this.rabStrDouble.Location = new System.Drawing.Point(135, 18);
            this.rabStrDouble.Name = "rabStrDouble";
            this.rabStrDouble.Size = new System.Drawing.Size(65, 16);
            this.rabStrDouble.TabIndex = 2;
            this.rabStrDouble.TabStop = true;
            this.rabStrDouble.Text = "ダブル(”)";
            this.rabStrDouble.UseVisualStyleBackColor = true;
            this.rabStrDouble.CheckedChanged += new System.EventHandler(this.rabStr_CheckedChanged);
            // 
            // rabStrSonota
            // 
            this.rabStrSonota.AutoSize = true;
            this.rabStrSonota.Location = new System.Drawing.Point(290, 18);
            this.rabStrSonota.Name = "rabStrSonota";
            this.rabStrSonota.Size = new System.Drawing.Size(54, 16);
            this.rabStrSonota.TabIndex = 3;
            this.rabStrSonota.TabStop = true;
            this.rabStrSonota.Text = "その他";
            this.rabStrSonota.UseVisualStyleBackColor = true;
            this.rabStrSonota.CheckedChanged += new System.EventHandler(this.rabStr_CheckedChanged);
            // 
            // rabStrNone
            // 
            this.rabStrNone.AutoSize = true;
            this.rabStrNone.Location = new System.Drawing.Point(6, 18);
            this.rabStrNone.Name = "rabStrNone";
            this.rabStrNone.Size = new System.Drawing.Size(42, 16);
            this.rabStrNone.TabIndex = 0;
            this.rabStrNone.TabStop = true;
            this.rabStrNone.Text = "なし";
            this.rabStrNone.UseVisualStyleBackColor = true;
            this.rabStrNone.CheckedChanged += new System.EventHandler(this.rabStr_CheckedChanged);
            // 
            // rabStrSingle
            // 
            this.rabStrSingle.AutoSize = true;
            this.rabStrSingle.Location = new System.Drawing.Point(54, 18);
            this.rabStrSingle.Name = "rabStrSingle";
            this.rabStrSingle.Size = new System.Drawing.Size(75, 16);
            this.rabStrSingle.TabIndex = 1;
            this.rabStrSingle.TabStop = true;
            this.rabStrSingle.Text = "シングル(’)";
            this.rabStrSingle.UseVisualStyleBackColor = true;
            this.rabStrSingle.CheckedChanged += new System.EventHandler(this.rabStr_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtKugiriSonota);
            this.groupBox2.Controls.Add(this.rabKugiriSonota);
            this.groupBox2.Controls.Add(this.rabKugiriSpace);
            this.groupBox2.Controls.Add(this.rabKugiriComma);
            this.groupBox2.Controls.Add(this.rabKugiriSemiCoron);
            this.groupBox2.Controls.Add(this.rabKugiriNone);
            this.groupBox2.Controls.Add(this.rabKugiriTab);
            this.groupBox2.Location = new System.Drawing.Point(12, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(411, 44);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "項目区切記号";
            // 
            // txtKugiriSonota
            // 
            this.txtKugiriSonota.Location = new System.Drawing.Point(350, 17);
            this.txtKugiriSonota.Name = "txtKugiriSonota";
            this.txtKugiriSonota.Size = new System.Drawing.Size(55, 19);
            this.txtKugiriSonota.TabIndex = 6;
            // 
            // rabKugiriSonota
            // 
            this.rabKugiriSonota.AutoSize = true;
            this.rabKugiriSonota.Location = new System.Drawing.Point(290, 18);
            this.rabKugiriSonota.Name = "rabKugiriSonota";
            this.rabKugiriSonota.Size = new System.Drawing.Size(54, 16);
            this.rabKugiriSonota.TabIndex = 5;
            this.rabKugiriSonota.TabStop = true;
            this.rabKugiriSonota.Text = "その他";
            this.rabKugiriSonota.UseVisualStyleBackColor = true;
            this.rabKugiriSonota.CheckedChanged += new System.EventHandler(this.rabKugiri_CheckedChanged);
            // 
            // rabKugiriSpace
            // 
            this.rabKugiriSpace.AutoSize = true;
            this.rabKugiriSpace.Location = new System.Drawing.Point(223, 18);
            this.rabKugiriSpace.Name = "rabKugiriSpace";
            this.rabKugiriSpace.Size = new System.Drawing.Size(61, 16);
            this.rabKugiriSpace.TabIndex = 4;
            this.rabKugiriSpace.TabStop = true;
            this.rabKugiriSpace.Text = "スペース";
            this.rabKugiriSpace.UseVisualStyleBackColor = true;
            this.rabKugiriSpace.CheckedChanged += new System.EventHandler(this.rabKugiri_CheckedChanged);
            // 
            // rabKugiriComma
            // 
            this.rabKugiriComma.AutoSize = true;
            this.rabKugiriComma.Location = new System.Drawing.Point(167, 18);
            this.rabKugiriComma.Name = "rabKugiriComma";
            this.rabKugiriComma.Size = new System.Drawing.Size(50, 16);
            this.rabKugiriComma.TabIndex = 3;
            this.rabKugiriComma.TabStop = true;
            this.rabKugiriComma.Text = "カンマ";
            this.rabKugiriComma.UseVisualStyleBackColor = true;
            this.rabKugiriComma.CheckedChanged += new System.EventHandler(this.rabKugiri_CheckedChanged);
            // 
            // rabKugiriSemiCoron
            // 
            this.rabKugiriSemiCoron.AutoSize = true;
            this.rabKugiriSemiCoron.Location = new System.Drawing.Point(100, 18);
            this.rabKugiriSemiCoron.Name = "rabKugiriSemiCoron";
            this.rabKugiriSemiCoron.Size = new System.Drawing.Size(66, 16);
            this.rabKugiriSemiCoron.TabIndex = 2;
            this.rabKugiriSemiCoron.TabStop = true;
            this.rabKugiriSemiCoron.Text = "セミコロン";
            this.rabKugiriSemiCoron.UseVisualStyleBackColor = true;
            this.rabKugiriSemiCoron.CheckedChanged += new System.EventHandler(this.rabKugiri_CheckedChanged);
            // 
            // rabKugiriNone
            // 
            this.rabKugiriNone.AutoSize = true;
            this.rabKugiriNone.Location = new System.Drawing.Point(6, 18);
            this.rabKugiriNone.Name = "rabKugiriNone";
            this.rabKugiriNone.Size = new System.Drawing.Size(42, 16);
            this.rabKugiriNone.TabIndex = 0;
            this.rabKugiriNone.TabStop = true;
            this.rabKugiriNone.Text = "なし";
            this.rabKugiriNone.UseVisualStyleBackColor = true;
            this.rabKugiriNone.CheckedChanged += new System.EventHandler(this.rabKugiri_CheckedChanged);
            // 
            // rabKugiriTab
            // 
            this.rabKugiriTab.AutoSize = true;
            this.rabKugiriTab.Location = new System.Drawing.Point(54, 18);
            this.rabKugiriTab.Name = "rabKugiriTab";
            this.rabKugiriTab.Size = new System.Drawing.Size(40, 16);
            this.rabKugiriTab.TabIndex = 1;
            this.rabKugiriTab.TabStop = true;
            this.rabKugiriTab.Text = "タブ";
            this.rabKugiriTab.UseVisualStyleBackColor = true;
            this.rabKugiriTab.CheckedChanged += new System.EventHandler(this.rabKugiri_CheckedChanged);
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.Location = new System.Drawing.Point(63, 16);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(580, 19);
            this.txtFileName.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnFileSelect);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtFileName);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(678, 44);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "保存先";
            // 
            // btnFileSelect
            // 
            this.btnFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileSelect.Location = new System.Drawing.Point(649, 14);
            this.btnFileSelect.Name = "btnFileSelect";
            this.btnFileSelect.Size = new System.Drawing.Size(23, 23);
            this.btnFileSelect.TabIndex = 2;
            this.btnFileSelect.Text = "...";
            this.btnFileSelect.UseVisualStyleBackColor = true;
            this.btnFileSelect.Click += new System.EventHandler(this.btnFileSelect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(615, 233);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(534, 233);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkTrimEnd);
            this.groupBox4.Location = new System.Drawing.Point(12, 162);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(129, 62);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "設定";
            // 
            // chkTrimEnd
            // 
            this.chkTrimEnd.AutoSize = true;
            this.chkTrimEnd.Location = new System.Drawing.Point(6, 18);
            this.chkTrimEnd.Name = "chkTrimEnd";
            this.chkTrimEnd.Size = new System.Drawing.Size(115, 16);
            this.chkTrimEnd.TabIndex = 1;
            this.chkTrimEnd.Text = "末尾の空白を削除";
            this.chkTrimEnd.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnRowAdd);
            this.groupBox5.Controls.Add(this.btnRowDown);
            this.groupBox5.Controls.Add(this.btnRowUp);
            this.groupBox5.Controls.Add(this.btnRowDelete);
            this.groupBox5.Controls.Add(this.lvRowArea);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.nudRowTo);
            this.groupBox5.Controls.Add(this.nudRowFrom);
            this.groupBox5.Location = new System.Drawing.Point(429, 62);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(261, 162);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "保存範囲";
            // 
            // btnRowAdd
            // 
            this.btnRowAdd.Location = new System.Drawing.Point(207, 15);
            this.btnRowAdd.Name = "btnRowAdd";
            this.btnRowAdd.Size = new System.Drawing.Size(48, 23);
            this.btnRowAdd.TabIndex = 4;
            this.btnRowAdd.Text = "追加";
            this.btnRowAdd.UseVisualStyleBackColor = true;
            this.btnRowAdd.Click += new System.EventHandler(this.btnRowAdd_Click);
            // 
            // btnRowDown
            // 
            this.btnRowDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRowDown.Location = new System.Drawing.Point(207, 133);
            this.btnRowDown.Name = "btnRowDown";
            this.btnRowDown.Size = new System.Drawing.Size(48, 23);
            this.btnRowDown.TabIndex = 7;
            this.btnRowDown.Text = "↓";
            this.btnRowDown.UseVisualStyleBackColor = true;
            this.btnRowDown.Click += new System.EventHandler(this.btnRowDown_Click);
            // 
            // btnRowUp
            // 
            this.btnRowUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRowUp.Location = new System.Drawing.Point(207, 104);
            this.btnRowUp.Name = "btnRowUp";
            this.btnRowUp.Size = new System.Drawing.Size(48, 23);
            this.btnRowUp.TabIndex = 6;
            this.btnRowUp.Text = "↑";
            this.btnRowUp.UseVisualStyleBackColor = true;
            this.btnRowUp.Click += new System.EventHandler(this.btnRowUp_Click);
            // 
            // btnRowDelete
            // 
            this.btnRowDelete.Location = new System.Drawing.Point(207, 44);
            this.btnRowDelete.Name = "btnRowDelete";
            this.btnRowDelete.Size = new System.Drawing.Size(48, 23);
            this.btnRowDelete.TabIndex = 5;
            this.btnRowDelete.Text = "削除";
            this.btnRowDelete.UseVisualStyleBackColor = true;
            this.btnRowDelete.Click += new System.EventHandler(this.btnRowDelete_Click);
            // 
            // lvRowArea
            // 
            this.lvRowArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRowArea.Location = new System.Drawing.Point(6, 43);
            this.lvRowArea.Name = "lvRowArea";
            this.lvRowArea.Size = new System.Drawing.Size(195, 113);
            this.lvRowArea.TabIndex = 3;
            this.lvRowArea.UseCompatibleStateImageBehavior = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(92, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "～";
            // 
            // nudRowTo
            // 
            this.nudRowTo.Location = new System.Drawing.Point(115, 18);
            this.nudRowTo.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudRowTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRowTo.Name = "nudRowTo";
            this.nudRowTo.Size = new System.Drawing.Size(80, 19);
            this.nudRowTo.TabIndex = 2;
            this.nudRowTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRowTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudRowFrom
            // 
            this.nudRowFrom.Location = new System.Drawing.Point(6, 18);
            this.nudRowFrom.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudRowFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRowFrom.Name = "nudRowFrom";
            this.nudRowFrom.Size = new System.Drawing.Size(80, 19);
            this.nudRowFrom.TabIndex = 0;
            this.nudRowFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRowFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rabItemKJ);
            this.groupBox6.Controls.Add(this.rabItemJK);
            this.groupBox6.Controls.Add(this.rabItemJ);
            this.groupBox6.Controls.Add(this.rabItemNone);
            this.groupBox6.Controls.Add(this.rabItemK);
            this.groupBox6.Location = new System.Drawing.Point(147, 162);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(276, 62);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "項目名";
            // 
            // rabItemKJ
            // 
            this.rabItemKJ.AutoSize = true;
            this.rabItemKJ.Location = new System.Drawing.Point(131, 18);
            this.rabItemKJ.Name = "rabItemKJ";
            this.rabItemKJ.Size = new System.Drawing.Size(115, 16);
            this.rabItemKJ.TabIndex = 2;
            this.rabItemKJ.TabStop = true;
            this.rabItemKJ.Text = "項目名(日本語名)";
            this.rabItemKJ.UseVisualStyleBackColor = true;
            // 
            // rabItemJK
            // 
            this.rabItemJK.AutoSize = true;
            this.rabItemJK.Location = new System.Drawing.Point(131, 40);
            this.rabItemJK.Name = "rabItemJK";
            this.rabItemJK.Size = new System.Drawing.Size(115, 16);
            this.rabItemJK.TabIndex = 4;
            this.rabItemJK.TabStop = true;
            this.rabItemJK.Text = "日本語名(項目名)";
            this.rabItemJK.UseVisualStyleBackColor = true;
            // 
            // rabItemJ
            // 
            this.rabItemJ.AutoSize = true;
            this.rabItemJ.Location = new System.Drawing.Point(54, 40);
            this.rabItemJ.Name = "rabItemJ";
            this.rabItemJ.Size = new System.Drawing.Size(71, 16);
            this.rabItemJ.TabIndex = 3;
            this.rabItemJ.TabStop = true;
            this.rabItemJ.Text = "日本語名";
            this.rabItemJ.UseVisualStyleBackColor = true;
            // 
            // rabItemNone
            // 
            this.rabItemNone.AutoSize = true;
            this.rabItemNone.Location = new System.Drawing.Point(6, 18);
            this.rabItemNone.Name = "rabItemNone";
            this.rabItemNone.Size = new System.Drawing.Size(42, 16);
            this.rabItemNone.TabIndex = 0;
            this.rabItemNone.TabStop = true;
            this.rabItemNone.Text = "なし";
            this.rabItemNone.UseVisualStyleBackColor = true;
            // 
            // rabItemK
            // 
            this.rabItemK.AutoSize = true;
            this.rabItemK.Location = new System.Drawing.Point(54, 18);
            this.rabItemK.Name = "rabItemK";
            this.rabItemK.Size = new System.Drawing.Size(59, 16);
            this.rabItemK.TabIndex = 1;
            this.rabItemK.TabStop = true;
            this.rabItemK.Text = "項目名";
            this.rabItemK.UseVisualStyleBackColor = true;
            // 
            // frmSaveTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(702, 265);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaveTable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "表保存";
            this.Load += new System.EventHandler(this.frmSaveTable_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowFrom)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }
    }

 }
