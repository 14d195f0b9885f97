/*
 * Edits a pattern string through the MatchingString property and accepts it only if it builds as a
 * Regex with RegexOptions.Singleline. An empty string skips the check. Only the OK path sets
 * DialogResult.OK; a failed check shows a warning and leaves the dialog open. Closing is refused
 * while CMisc.IsDoEvents is true.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FenvinixVol2K
{
    /// <summary>
    /// パターン文字列 (項目の値が一致すべき正規表現) の入力
    /// </summary>
    /// <remarks>
    /// 入力した文字列は RecordDefinition.IsMatchingRecord で Regex (RegexOptions.Singleline) として
    /// 使われるので、正規表現として正しくないものは OK で受け付けない。空ならパターンなし。
    /// </remarks>
    public partial class frmMatchingString : Form
    {
        public frmMatchingString()
        {
            InitializeComponent();
        }

        /// <summary>
        /// パターン文字列
        /// </summary>
        public string MatchingString
        {
            get { return txtMatchingString.Text; }
            set { txtMatchingString.Text = value; }
        }

        private void frmMatchingString_Shown(object sender, EventArgs e)
        {
            // Selecting all of the text lets typing replace the current pattern. Doing this on
            // Shown means the control is visible when it takes focus.
            txtMatchingString.SelectAll();
            txtMatchingString.Focus();
        }

        /// <summary>
        /// [OK] ボタンが押下された
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtMatchingString.Text.Length > 0)
            {
                try
                {
                    // IsMatchingRecord と同じオプションで作れることを確かめる
                    new Regex(txtMatchingString.Text, RegexOptions.Singleline);
                }
                catch (ArgumentException ex)
                {
                    // The message includes the pattern and the parser's error text. Returning
                    // without setting DialogResult keeps the dialog open for correction.
                    MessageBox.Show(this,
                                    String.Format("パターン文字列 \"{0}\" は正規表現として正しくありません。\r\n\r\n{1}",
                                                  txtMatchingString.Text, ex.Message),
                                    "パターン文字列エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMatchingString.Focus();
                    return;
                }
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// [キャンセル] ボタンが押下された
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // This blocks every way of closing, including OK, Cancel and Escape, for as long as
            // the flag stays set.
            if (CMisc.IsDoEvents)
            {
                e.Cancel = true;
                return;
            }
            base.OnClosing(e);
        }
    }
}
