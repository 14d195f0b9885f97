/*
 * Holds application-wide state: the MSD definition list kept in Ebcdic.ThisSettings, and the
 * status bar message and progress bar. SetMessageProgressControl must be called first with the
 * status controls; before that and after Closing, the message methods return without doing
 * anything. A message can be cleared at a deadline kept in m_dtAutoClear, which both a Windows
 * Forms timer and empty-text SetMessageTextAutoClear calls check, so it disappears even if one of
 * them never comes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorreRex;

namespace FenvinixVol2K
{
    /// <summary>
    /// アプリケーション全体で共有するもの (登録名一覧、ステータス行のメッセージと進捗)
    /// </summary>
    public class FenvinixVolSystem
    {
        /// <summary>
        /// 唯一のインスタンス
        /// </summary>
        public static FenvinixVolSystem ThisSystem = new FenvinixVolSystem();

        /// <summary>
        /// SetMessageTextAutoClear で時間を省略した時の表示時間 (ミリ秒)
        /// </summary>
        public const int DefaultAutoClearTime = 2000;

        private ToolStripStatusLabel m_tslMessageText = null;
        private ToolStripProgressBar m_tspProgress = null;
        private Timer m_tmAutoClear = null;
        private DateTime m_dtAutoClear = DateTime.MaxValue;     // この時刻を過ぎたらメッセージを消す (MaxValue は予定なし)

        /// <summary>
        /// 環境設定 (Ebcdic.ThisSettings)
        /// </summary>
        public DorreRex.Settings ThisSettings
        {
            get { return Ebcdic.ThisSettings; }
        }

        /// <summary>
        /// 登録名 (MSDイメージ定義) の一覧
        /// </summary>
        public List<FenvinixName> FenvinixMsd
        {
            get { return Ebcdic.ThisSettings.FenvinixMsd; }
            // Assigning here replaces the list in the shared settings object.
            set { Ebcdic.ThisSettings.FenvinixMsd = value; }
        }

        /// <summary>
        /// メッセージと進捗を表示するステータス行の部品を設定する
        /// </summary>
        public void SetMessageProgressControl(ToolStripStatusLabel tslMessageText, ToolStripProgressBar tspProgress)
        {
            m_tslMessageText = tslMessageText;
            m_tspProgress = tspProgress;

            // The timer is created once, so calling this again with other controls does not add a
            // second Tick handler.
            if (m_tmAutoClear == null)
            {
                m_tmAutoClear = new Timer();
                m_tmAutoClear.Tick += new EventHandler(tmAutoClear_Tick);
            }

            // Progress is a percentage, hence 0-100; the bar stays hidden until a non-negative
            // progress is given.
            if (m_tspProgress != null)
            {
                m_tspProgress.Minimum = 0;
                m_tspProgress.Maximum = 100;
                m_tspProgress.Visible = false;
            }
        }

        /// <summary>
        /// メッセージを表示する
        /// </summary>
        /// <param name="strText">メッセージ</param>
        /// <param name="nProgress">進捗 (0-100)、負の値は進捗バーを隠す</param>
        /// <param name="nAutoClearTime">このミリ秒後にメッセージを消す、負の値は時間では消さない (アイドルになれば消える)</param>
        public void SetMessageText(string strText, int nProgress = -1, int nAutoClearTime = -1)
        {
            if (m_tslMessageText == null)
            {
                return;
            }

            // The owner is the strip that holds the label, repainted at the end if anything
            // changed.
            Control owner = m_tslMessageText.Owner;

            if (strText == null)
            {
                strText = "";
            }

            // Tracks whether anything visible changed, so Update is only forced when needed.
            bool bChanged = false;
            if (m_tslMessageText.Text != strText)
            {
                m_tslMessageText.Text = strText;
                bChanged = true;
            }

            if (m_tspProgress != null)
            {
                if (nProgress < 0)
                {
                    if (m_tspProgress.Visible)
                    {
                        m_tspProgress.Visible = false;
                        bChanged = true;
                    }
                }
                else
                {
                    // Values above the maximum are clamped, e.g. 150 shows as 100.
                    int n = Math.Min(nProgress, m_tspProgress.Maximum);
                    if (m_tspProgress.Value != n || !m_tspProgress.Visible)
                    {
                        m_tspProgress.Value = n;
                        m_tspProgress.Visible = true;
                        bChanged = true;
                    }
                }
            }

            // Each call resets the schedule: a negative time cancels any pending clear, so the
            // message stays until a later call clears it.
            if (nAutoClearTime >= 0)
            {
                StartAutoClear(nAutoClearTime);
            }
            else
            {
                StopAutoClear();
            }

            // 長い処理の途中でも見えるように、すぐに描く
            if (bChanged && owner != null && owner.IsHandleCreated)
            {
                // Update repaints at once instead of waiting for the message loop, which a long
                // task on the UI thread would block.
                owner.Update();
            }
        }

        /// <summary>
        /// しばらくすると消えるメッセージを表示する
        /// </summary>
        /// <param name="strText">メッセージ。空なら今のメッセージを nAutoClearTime 後に消す (既に消す予定ならその予定のまま)</param>
        /// <param name="nAutoClearTime">表示時間 (ミリ秒)</param>
        public void SetMessageTextAutoClear(string strText = "", int nAutoClearTime = DefaultAutoClearTime)
        {
            if (m_tslMessageText == null)
            {
                return;
            }

            // Non-empty text is shown with its own deadline, and the progress bar is hidden.
            if (strText != null && strText.Length > 0)
            {
                SetMessageText(strText, -1, nAutoClearTime);
                return;
            }

            // No clear is scheduled yet, so one starts now unless nothing is shown; an existing
            // deadline is not moved.
            if (m_dtAutoClear == DateTime.MaxValue)
            {
                if (m_tslMessageText.Text.Length == 0 && (m_tspProgress == null || !m_tspProgress.Visible))
                {
                    return;     // 消すものがない
                }
                StartAutoClear(nAutoClearTime);
            }

            // Checked on every empty-text call, so once the deadline passes the next call clears
            // the message even if the timer has not fired.
            if (DateTime.Now >= m_dtAutoClear)
            {
                ClearMessage();
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Closing()
        {
            StopAutoClear();
            if (m_tmAutoClear != null)
            {
                // Removing the handler and disposing the timer stop further ticks; nulling the
                // controls turns later message calls into no-ops.
                m_tmAutoClear.Tick -= new EventHandler(tmAutoClear_Tick);
                m_tmAutoClear.Dispose();
                m_tmAutoClear = null;
            }
            m_tslMessageText = null;
            m_tspProgress = null;
        }

        private void StartAutoClear(int nAutoClearTime)
        {
            // The deadline decides when to clear; the timer only prompts a check of it.
            m_dtAutoClear = DateTime.Now.AddMilliseconds(nAutoClearTime);
            if (m_tmAutoClear != null)
            {
                // アイドルが来なくても消えるように
                m_tmAutoClear.Stop();
                // Timer.Interval must be at least 1, so a time of 0 becomes 1 ms.
                m_tmAutoClear.Interval = Math.Max(1, nAutoClearTime);
                m_tmAutoClear.Start();
            }
        }

        private void StopAutoClear()
        {
            m_dtAutoClear = DateTime.MaxValue;
            if (m_tmAutoClear != null)
            {
                m_tmAutoClear.Stop();
            }
        }

        private void ClearMessage()
        {
            StopAutoClear();
            if (m_tslMessageText != null)
            {
                m_tslMessageText.Text = "";
            }
            if (m_tspProgress != null)
            {
                m_tspProgress.Visible = false;
            }
        }

        private void tmAutoClear_Tick(object sender, EventArgs e)
        {
            // The timer acts as one-shot: it stops on each tick and restarts only while the
            // deadline is still ahead.
            m_tmAutoClear.Stop();
            if (m_dtAutoClear != DateTime.MaxValue)
            {
                if (DateTime.Now >= m_dtAutoClear)
                {
                    ClearMessage();
                }
                else
                {
                    // A tick that comes early, e.g. 300 ms before the deadline, is rescheduled for
                    // the remaining 300 ms.
                    m_tmAutoClear.Interval = Math.Max(1, (int)(m_dtAutoClear - DateTime.Now).TotalMilliseconds);
                    m_tmAutoClear.Start();
                }
            }
        }
    }
}
