/*
 * Lets the user edit the MSD name registrations and the application settings in a dialog, and
 * keeps them only on OK. The constructor swaps the shared FenvinixMsd list for copies, so
 * ucMsdPath1 edits those copies while two fields hold the original list and the original
 * FenvinixNames string. frmOption_Load copies every setting into the controls. btnOk_Click runs
 * CheckInput, then writes the controls back into Ebcdic.ThisSettings and saves them.
 * frmOption_FormClosed restores the held originals unless btnOk_Click has cleared
 * m_lstFenvinixMsd, so any close other than a successful OK throws away the registration edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DorreRex;

namespace FenvinixVol2K
{
    /// <summary>
    /// オプション (MSDイメージの登録と各種の設定)
    /// </summary>
    /// <remarks>
    /// 登録名一覧は UcMsdPath が FenvinixVolSystem.ThisSystem.FenvinixMsd を直接編集するので、
    /// 開いている間はその複製を編集させ、キャンセルの時は元の一覧に戻す。
    /// その他の設定は OK の時にだけ Ebcdic.ThisSettings へ書き込み、保存する。
    /// </remarks>
    public partial class frmOption : Form
    {
        /// <summary>
        /// Non-null means the dialog has not been accepted. btnOk_Click clears it, and
        /// frmOption_FormClosed uses that to decide whether to restore.
        /// </summary>
        private List<FenvinixName> m_lstFenvinixMsd;    // 開いた時の登録名一覧 (キャンセルで戻す)
        /// <summary>
        /// Restored together with the list so the saved string and the in-memory list stay in step
        /// after a cancel.
        /// </summary>
        private string m_strFenvinixNames;              // 開いた時の登録名一覧の設定値

        public frmOption()
        {
            InitializeComponent();

            // 登録名一覧の複製を編集させる
            m_lstFenvinixMsd = FenvinixVolSystem.ThisSystem.FenvinixMsd;
            m_strFenvinixNames = Ebcdic.ThisSettings.FenvinixNames;

            List<FenvinixName> lst = new List<FenvinixName>();
            foreach (FenvinixName an in m_lstFenvinixMsd)
            {
                // Each MsdName in the copy gets DefineName pointed at the copy, so a name reached
                // through its owner leads back to the copied owner rather than the original.
                FenvinixName anCopy = an.Clone();
                foreach (MsdName m in anCopy)
                {
                    m.DefineName = anCopy;
                }
                lst.Add(anCopy);
            }
            // From here until close, every reader of ThisSystem.FenvinixMsd sees the copies,
            // including ucMsdPath1.
            FenvinixVolSystem.ThisSystem.FenvinixMsd = lst;
        }

        private void frmOption_Load(object sender, EventArgs e)
        {
            DorreRex.Settings s = Ebcdic.ThisSettings;

            // スプール
            chkIsSpoolMultiCrLfToSingleCrLf.Checked = s.IsSpoolMultiCrLfToSingleCrLf;
            chkIsSplNullToSpace.Checked = s.IsSplNullToSpace;
            // Out-of-range stored values are clamped into the list: with 3 items, a mode of 5
            // selects index 2 and a negative mode selects 0. Without this, SelectedIndex would
            // throw.
            cboSplKeisenMode.SelectedIndex = Math.Max(0, Math.Min((int)s.SplKeisenMode, cboSplKeisenMode.Items.Count - 1));
            txtSplKeisenTeigi.Text = s.SplKeisenTeigi;
            chkIsSpdirAutoClose.Checked = s.IsSpdirAutoClose;

            // ソースユニット
            txtCobolFileFormat.Text = s.CobolFileFormat;
            txtCobolStartFormat.Text = s.CobolStartFormat;
            txtCobolEndFormat.Text = s.CobolEndFormat;
            txtCobolLineChar.Text = s.CobolLineChar.ToString();
            txtSulCobolExt.Text = s.SulCobolExt;
            chkIsSaveFileExtTxt.Checked = s.IsSaveFileExtTxt;

            // DDF
            chkIsDdfZeroSuppress.Checked = s.IsDdfZeroSuppress;
            chkIsDdfZeroNoDisp.Checked = s.IsDdfZeroNoDisp;
            chkIsDdfIndexEntryHosei.Checked = s.IsDdfIndexEntryHosei;
            // NumericUpDown.Value throws outside Minimum..Maximum, so the stored count is clamped
            // first. The same is done for the two backup values below.
            nudDdfTableKensu.Value = Math.Max(nudDdfTableKensu.Minimum, Math.Min(s.DdfTableKensu, nudDdfTableKensu.Maximum));
            chkIsSetDdfMatchColor.Checked = s.IsSetDdfMatchColor;
            btnDdfMatchBackColor.BackColor = s.DdfMatchBackColor;
            btnDdfUnmatchBackColor.BackColor = s.DdfUnmatchBackColor;

            // ファイルディレクトリ
            chkIsDispDeletedFile.Checked = s.IsDispDeletedFile;
            chkIsDispFdfDetails.Checked = s.IsDispFdfDetails;
            chkIsDispFdfVolumeDetails.Checked = s.IsDispFdfVolumeDetails;
            chkIsTabFdfCountDisp.Checked = s.IsTabFdfCountDisp;

            // その他
            chkIsDataGridVerticalScrollBarCapture.Checked = s.IsDataGridVerticalScrollBarCapture;
            txtValidFileNameChar.Text = s.ValidFileNameChar;
            txtUnprintCharFormat.Text = s.UnprintCharFormat;
            cboSaveCharCodeSet.Text = s.SaveCharCodeSet;
            txtSaveTableFolderName.Text = s.SaveTableFolderName;

            // バックアップ
            txtBackupRestorePath.Text = s.BackupRestorePath;
            txtBackupRestoreLogPath.Text = s.BackupRestoreLogPath;
            chkIsBackupGzip.Checked = s.IsBackupGzip;
            nudBackupRestoreHistoryCount.Value = Math.Max(nudBackupRestoreHistoryCount.Minimum, Math.Min(s.BackupRestoreHistoryCount, nudBackupRestoreHistoryCount.Maximum));
            nudBackupRestoreIntervalHour.Value = Math.Max(nudBackupRestoreIntervalHour.Minimum, Math.Min(s.BackupRestoreIntervalHour, nudBackupRestoreIntervalHour.Maximum));

            // Called last so the enabled state and the character count match the loaded mode and
            // text.
            SetSplKeisenTeigiState();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // 編集中のセルを確定させる
            this.ValidateChildren();

            // Validation runs before anything is written, so a rejected OK leaves every setting
            // and the copied list untouched and keeps the dialog open.
            string strError = CheckInput();
            if (strError.Length > 0)
            {
                MessageBox.Show(this, strError, "オプション", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DorreRex.Settings s = Ebcdic.ThisSettings;

            // MSDイメージ
            ucMsdPath1.UpdateData(true);
            // 保存した内容 (次回の起動で読む内容) に揃える
            FenvinixVolSystem.ThisSystem.FenvinixMsd = s.GetFenvinixNames();

            // 西暦変換
            ucYear1.UpdateData(true);

            // スプール
            s.IsSpoolMultiCrLfToSingleCrLf = chkIsSpoolMultiCrLfToSingleCrLf.Checked;
            s.IsSplNullToSpace = chkIsSplNullToSpace.Checked;
            s.SplKeisenMode = (ESPLKEISENMODE)cboSplKeisenMode.SelectedIndex;
            s.SplKeisenTeigi = txtSplKeisenTeigi.Text;
            s.IsSpdirAutoClose = chkIsSpdirAutoClose.Checked;

            // ソースユニット
            s.CobolFileFormat = txtCobolFileFormat.Text;
            s.CobolStartFormat = txtCobolStartFormat.Text;
            s.CobolEndFormat = txtCobolEndFormat.Text;
            // CheckInput has already required exactly one character, so index 0 exists here.
            s.CobolLineChar = txtCobolLineChar.Text[0];
            s.SulCobolExt = txtSulCobolExt.Text;
            s.IsSaveFileExtTxt = chkIsSaveFileExtTxt.Checked;

            // DDF
            s.IsDdfZeroSuppress = chkIsDdfZeroSuppress.Checked;
            s.IsDdfZeroNoDisp = chkIsDdfZeroNoDisp.Checked;
            s.IsDdfIndexEntryHosei = chkIsDdfIndexEntryHosei.Checked;
            s.DdfTableKensu = (int)nudDdfTableKensu.Value;
            s.IsSetDdfMatchColor = chkIsSetDdfMatchColor.Checked;
            s.DdfMatchBackColor = btnDdfMatchBackColor.BackColor;
            s.DdfUnmatchBackColor = btnDdfUnmatchBackColor.BackColor;

            // ファイルディレクトリ
            s.IsDispDeletedFile = chkIsDispDeletedFile.Checked;
            s.IsDispFdfDetails = chkIsDispFdfDetails.Checked;
            s.IsDispFdfVolumeDetails = chkIsDispFdfVolumeDetails.Checked;
            s.IsTabFdfCountDisp = chkIsTabFdfCountDisp.Checked;

            // その他
            s.IsDataGridVerticalScrollBarCapture = chkIsDataGridVerticalScrollBarCapture.Checked;
            s.ValidFileNameChar = txtValidFileNameChar.Text;
            s.UnprintCharFormat = txtUnprintCharFormat.Text;
            // Trimmed the same way CheckInput trims it, so the stored name is the one that was
            // tested.
            s.SaveCharCodeSet = cboSaveCharCodeSet.Text.Trim();
            s.SaveTableFolderName = txtSaveTableFolderName.Text;

            // バックアップ
            s.BackupRestorePath = txtBackupRestorePath.Text;
            s.BackupRestoreLogPath = txtBackupRestoreLogPath.Text;
            s.IsBackupGzip = chkIsBackupGzip.Checked;
            s.BackupRestoreHistoryCount = (int)nudBackupRestoreHistoryCount.Value;
            s.BackupRestoreIntervalHour = (int)nudBackupRestoreIntervalHour.Value;

            // Settings are persisted only here. Cancelling never reaches this line.
            Properties.Settings.Default.Save();

            // OK で閉じたので、FormClosed で元の一覧に戻さない
            m_lstFenvinixMsd = null;

            this.DialogResult = DialogResult.OK;
            // m_lstFenvinixMsd must be cleared before this call, because Close raises FormClosed,
            // which would otherwise restore the originals.
            this.Close();
        }

        /// <summary>
        /// 入力の確認。問題があればその内容、なければ空文字列
        /// </summary>
        private string CheckInput()
        {
            // Checks run in order and the first failure wins. Each one switches to the tab holding
            // the bad control and focuses it before returning the message.
            if (txtCobolLineChar.Text.Length != 1)
            {
                tbcOption.SelectedTab = tpgSu;
                txtCobolLineChar.Focus();
                return "開始行・終了行の埋め文字を1文字で指定してください。";
            }

            foreach (TextBox txt in new TextBox[] { txtCobolFileFormat, txtCobolStartFormat, txtCobolEndFormat })
            {
                // Three sample arguments are supplied, so placeholders {0} to {2} pass. A {3}, or
                // a broken brace such as "{1:", raises FormatException and is rejected.
                if (!IsValidFormat(txt.Text, "A", "B", "C"))
                {
                    tbcOption.SelectedTab = tpgSu;
                    txt.Focus();
                    return string.Format("書式 \"{0}\" が正しくありません。", txt.Text);
                }
            }

            if (!IsValidFormat(txtUnprintCharFormat.Text, 0))
            {
                tbcOption.SelectedTab = tpgOther;
                txtUnprintCharFormat.Focus();
                return string.Format("書式 \"{0}\" が正しくありません。", txtUnprintCharFormat.Text);
            }

            foreach (TextBox txt in new TextBox[] { txtBackupRestorePath, txtBackupRestoreLogPath })
            {
                // Seven arguments with an int at index 3 and the current time at index 6, so
                // DateTime format specifiers on {6} are accepted and any index above 6 fails.
                if (!IsValidFormat(txt.Text, "", "", "", 0, "", DateTime.Now))
                {
                    tbcOption.SelectedTab = tpgBackup;
                    txt.Focus();
                    return string.Format("書式 \"{0}\" が正しくありません。", txt.Text);
                }
            }

            string strCodeSet = cboSaveCharCodeSet.Text.Trim();
            // An empty name skips the check and is accepted.
            if (strCodeSet.Length > 0)
            {
                try
                {
                    // The returned encoding is discarded. Only the ArgumentException raised for an
                    // unknown name matters.
                    Encoding.GetEncoding(strCodeSet);
                }
                catch (ArgumentException)
                {
                    tbcOption.SelectedTab = tpgOther;
                    cboSaveCharCodeSet.Focus();
                    return string.Format("文字コード \"{0}\" は使用できません。", strCodeSet);
                }
            }

            return "";
        }

        /// <summary>
        /// Reports whether string.Format accepts strFormat with the given sample arguments. The
        /// formatted text is discarded, and a string with no placeholders is always valid.
        /// </summary>
        private static bool IsValidFormat(string strFormat, params object[] args)
        {
            try
            {
                string.Format(strFormat, args);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private void frmOption_FormClosed(object sender, FormClosedEventArgs e)
        {
            // ucMsdPath1.Closing() runs on every close, whether or not OK was pressed.
            ucMsdPath1.Closing();

            // キャンセル: 登録名一覧の変更を捨てる
            if (m_lstFenvinixMsd != null)
            {
                // Reached for Cancel, the window's close box, or any close not preceded by a
                // successful OK. The copies are dropped and the original list object is put back.
                FenvinixVolSystem.ThisSystem.FenvinixMsd = m_lstFenvinixMsd;
                Ebcdic.ThisSettings.FenvinixNames = m_strFenvinixNames;
                // Cleared so a second FormClosed cannot restore again.
                m_lstFenvinixMsd = null;
            }
        }

        private void cboSplKeisenMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSplKeisenTeigiState();
        }

        private void txtSplKeisenTeigi_TextChanged(object sender, EventArgs e)
        {
            SetSplKeisenTeigiState();
        }

        /// <summary>
        /// 罫線の定義は「定義」の時だけ入力できる。字数が 76 でなければ罫線は全て空白になる
        /// </summary>
        private void SetSplKeisenTeigiState()
        {
            // Only the TEIGI mode enables the definition box. The count label is refreshed in
            // every mode so the length stays visible.
            bool bTeigi = (cboSplKeisenMode.SelectedIndex == (int)ESPLKEISENMODE.TEIGI);
            txtSplKeisenTeigi.Enabled = bTeigi;
            lblSplKeisenTeigiCount.Text = string.Format("{0}文字 (「定義」の時に使用します。76文字でなければ罫線は空白になります)", txtSplKeisenTeigi.Text.Length);
        }

        /// <summary>
        /// Shared by the colour buttons. The button's own BackColor holds the chosen colour until
        /// OK copies it into the settings.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                colorDialog1.Color = btn.BackColor;
                // Cancelling the colour dialog leaves the button colour unchanged.
                if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    btn.BackColor = colorDialog1.Color;
                }
            }
        }

        private void btnSaveTableFolderName_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "表の保存先フォルダを指定してください";
            // A path is preselected only if it exists as a folder, so the browser never starts at
            // a missing directory.
            if (Directory.Exists(txtSaveTableFolderName.Text))
            {
                folderBrowserDialog1.SelectedPath = txtSaveTableFolderName.Text;
            }
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                txtSaveTableFolderName.Text = folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
