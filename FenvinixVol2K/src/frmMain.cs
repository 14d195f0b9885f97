/*
 * Main MDI window of the disk viewer: it loads settings, fills in defaults and restores window
 * bounds, then builds the File > Open menu from FenvinixVolSystem.ThisSystem.FenvinixMsd each time
 * that menu opens. Each disk object goes from a menu item's Tag, through GetFenvinixName, into the
 * constructor of a viewer child window or a modal dialog. Every Click handler runs its work
 * through TryAndCatch, which does nothing while CMisc.IsDoEvents is set and turns exceptions into
 * message boxes. OnClosing checks the same flag and refuses to close while it is set. Each
 * drop-down recomputes which items are enabled from the active child's type. When the window is
 * first shown it may open the options dialog, or run an unattended backup and then close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DorreRex;

namespace FenvinixVol2K
{
   /// <summary>
   /// MDI container whose child windows are the various viewers. Several menus branch on the
   /// runtime type of ActiveMdiChild, so a new viewer type must be added to each of those type
   /// chains.
   /// </summary>
   public class frmMain : Form
   {
      /// <summary>
      /// The open modeless code-conversion window, or null when none is open.
      /// frmCodeConvert_FormClosed resets it to null, so the Tool menu item toggles between opening
      /// and closing that window.
      /// </summary>
      private frmCodeConvert	m_frmCodeConvert = null;

      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.MenuStrip mnuMain;
      private System.Windows.Forms.ToolStripMenuItem mnuFile;
      private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
      private System.Windows.Forms.StatusStrip stsMain;
      private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
      private System.Windows.Forms.ToolStripMenuItem mnuWindow;
      private System.Windows.Forms.ToolStripMenuItem mnuHelp;
      private System.Windows.Forms.ToolStripMenuItem mnuWindowCascade;
      private System.Windows.Forms.ToolStripMenuItem mnuWindowTileHorizontal;
      private System.Windows.Forms.ToolStripMenuItem mnuWindowTileVertical;
      private System.Windows.Forms.ToolStripMenuItem mnuWindowArrangeIcons;
      /// <summary>
      /// The status-bar label and the progress bar are handed to FenvinixVolSystem.ThisSystem at
      /// the end of the constructor. The SetMessageText calls in this form reach them through that
      /// object.
      /// </summary>
      private System.Windows.Forms.ToolStripStatusLabel tslMessageText;
      private System.Windows.Forms.ToolStripProgressBar tspProgress;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripMenuItem mnuFileClose;
      private System.Windows.Forms.ToolStripMenuItem mnuFileCloseAll;
      private System.Windows.Forms.ToolStripMenuItem mnuTool;
      private System.Windows.Forms.ToolStripMenuItem mnuToolOption;
      /// <summary>
      /// Placeholder child of the Open menu. mnuFileOpen_DropDownOpening clears it, together with
      /// any disk items from the previous opening.
      /// </summary>
      private System.Windows.Forms.ToolStripMenuItem mnuFileOpenDummy;
      /// <summary>
      /// Marks where the per-child window list starts in the Window menu. mnuWindow_DropDownOpening
      /// finds it by the Name string "mnuWindowMdiChildSeparator", so renaming it would stop the
      /// old entries from being removed.
      /// </summary>
      private System.Windows.Forms.ToolStripSeparator mnuWindowMdiChildSeparator;
      private System.Windows.Forms.ToolStripMenuItem mnuToolSplCnv;
      private System.Windows.Forms.ToolStripMenuItem mnuToolFileDump;
      private System.Windows.Forms.ToolStripMenuItem mnuToolVolumeDump;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
      private System.Windows.Forms.ToolStripMenuItem mnuToolRefresh;
      private System.Windows.Forms.ToolStripMenuItem mnuToolCodeConvert;
      private System.Windows.Forms.ToolStripMenuItem mnuToolCopy;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

      /// <summary>
      /// Order matters here: settings must exist before InitializeComponent and the defaults below.
      /// Window bounds are restored after InitializeComponent, so they override the designer's
      /// ClientSize. StartPosition is Manual, so the Location set here is honored.
      /// </summary>
      public frmMain()
         : base()
      {
         {
            // 環境設定読込み
            Ebcdic.ThisSettings = new Settings();

            // UpdateRequired is cleared and saved right after the upgrade, so the previous
            // version's values are carried over only once.
            if (Ebcdic.ThisSettings.UpdateRequired)
            {
               // 前バージョンの設定情報を引き継ぐ
               Properties.Settings.Default.Upgrade();

               Ebcdic.ThisSettings.UpdateRequired = false;
               Properties.Settings.Default.Save();
            }
         }

         InitializeComponent();

         // This replaces the fixed Text that InitializeComponent assigns.
         this.Text = CMisc.GetTitle(null);

         // 規定値の設定
         if (Ebcdic.ThisSettings.SaveTableFolderName.Length == 0)
         {
            Ebcdic.ThisSettings.SaveTableFolderName = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
         }
         // An empty ConvertYear is replaced by 100 entries of "2000 ", separated by spaces and
         // ending in a space, which makes a 500-character string.
         if (Ebcdic.ThisSettings.ConvertYear.Length == 0)
         {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 100; i++)
            {
               sb.Append("2000 ");
            }
            Ebcdic.ThisSettings.ConvertYear = sb.ToString();
         }
         // A default is written only when the stored definition is empty, so a user's value is
         // never overwritten here.
         if (Ebcdic.ThisSettings.SplKeisenDef.Length == 0)
         {
            Ebcdic.ThisSettings.SplKeisenDef = "─━│┃─━│┃─━│┃┌┌┌┏┐┐┐┓└└└┗┘┘┘┛├├├├┠├├┣┤┤┤┤┨┤┤┫┬┬┬┯┬┬┬┳┴┴┴┷┴┴┴┻┼┼┼┿┼┼┼╋┼┼┼┿┼┼┼╋";
         }

         byte[] b = Ebcdic.EncEbcdicJ.GetBytes(Ebcdic.ThisSettings.SplKeisenDef);
         string s = Ebcdic.EncEbcdicJ.GetString(b);

         // ウィンドウ位置・サイズの復元
         this.WindowState = Properties.Settings.Default.MainWindowState;
         // A negative stored X or Y is treated as the first run. The size becomes 90% of the
         // primary work area and the window is centered. Example: a work area of 1920x1040 gives
         // 1728x936 at (96,52).
         if (Properties.Settings.Default.MainWindowLocation.X < 0 || Properties.Settings.Default.MainWindowLocation.Y < 0)
         {
            // 規定値
            // 初回 0.9X0.9
            this.Size = new Size((int)(Screen.PrimaryScreen.WorkingArea.Width * 0.9),
                                 (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.9));
            // The position is computed from this.Width and this.Height after the size is assigned.
            // If MinimumSize 800x600 enlarged the window on a small screen, centering still uses
            // the real size.
            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2,
                                      (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            // The computed bounds are saved at once, so the next start takes the else branch. This
            // holds only if the restored WindowState is Normal, because SaveProperties stores
            // bounds only in that state.
            SaveProperties();
         }
         else
         {
            // 前回終了値
            this.Width = Properties.Settings.Default.MainWindowSize.Width;
            this.Height = Properties.Settings.Default.MainWindowSize.Height;
            this.Left = Properties.Settings.Default.MainWindowLocation.X;
            this.Top = Properties.Settings.Default.MainWindowLocation.Y;
         }

         // From here on, messages and progress posted through FenvinixVolSystem.ThisSystem appear
         // in this window's status bar.
         FenvinixVolSystem.ThisSystem.SetMessageProgressControl(tslMessageText, tspProgress);
      }

      /// <summary>
      /// Size and location are stored only while the window is Normal, so minimized or maximized
      /// bounds never replace the restore bounds. The state itself is always stored, and the
      /// settings are saved at once.
      /// </summary>
      private void SaveProperties()
      {
         if (this.WindowState == FormWindowState.Normal)
         {
            Properties.Settings.Default.MainWindowSize = new Size(this.Width, this.Height);
            Properties.Settings.Default.MainWindowLocation = new Point(this.Left, this.Top);
         }
         Properties.Settings.Default.MainWindowState = this.WindowState;

         Properties.Settings.Default.Save();
      }

      /// <summary>
      /// Runs on every Application.Idle event, from the moment frmMain_Load attaches it until
      /// OnClosing detaches it. The null check covers idle events that come before the system
      /// object exists.
      /// </summary>
      void Application_Idle(object sender, EventArgs e)
      {
         // 時間が立つとメッセージをクリアする
         if (FenvinixVolSystem.ThisSystem != null)
         {
            FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear("", 100);
         }
      }

      /// <summary>
      /// The idle handler is attached on Load rather than in the constructor. This pairs it with
      /// the detach in OnClosing.
      /// </summary>
      private void frmMain_Load(object sender, EventArgs e)
      {
         Application.Idle += Application_Idle;
      }

      /// <summary>
      /// Closing is refused while CMisc.IsDoEvents is set. This applies to every path that calls
      /// Close, including the Exit menu and the close after an automatic backup.
      /// </summary>
      protected override void OnClosing(CancelEventArgs e)
      {
         if (CMisc.IsDoEvents)
         {
            e.Cancel = true;
            return;
         }

         // The idle handler is detached before the system closes, so it cannot touch FenvinixVolSystem
         // during or after shutdown.
         Application.Idle -= Application_Idle;

         // The system is shut down before the window bounds are saved. Both happen before
         // base.OnClosing, which raises the Closing event.
         FenvinixVolSystem.ThisSystem.Closing();

         SaveProperties();

         base.OnClosing(e);
      }

      /// <summary>
      /// Close goes through OnClosing, so while CMisc.IsDoEvents is set this does nothing:
      /// TryAndCatch skips the action entirely.
      /// </summary>
      private void mnuFileExit_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
            {
               Close();
            }));
      }

      /// <summary>
      /// Checks the active child against each viewer type in turn: DDF, SU, spool, dump, FDF, then
      /// log. The first type that matches decides the outcome. It saves only when that viewer
      /// reports CanSave, and a child of any other type is left alone.
      /// </summary>
      private void mnuFileSave_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            if (ActiveMdiChild != null)
            {
               frmDdfViewer fdv = ActiveMdiChild as frmDdfViewer;
               if (fdv != null)
               {
                  if (fdv.CanSave)
                  {
                     fdv.Save();
                  }
               }
               else
               {
                  frmSuViewer suv = ActiveMdiChild as frmSuViewer;
                  if (suv != null)
                  {
                     if (suv.CanSave)
                     {
                        suv.Save();
                     }
                  }
                  else
                  {
                     frmSpoolViewer sv = ActiveMdiChild as frmSpoolViewer;
                     if (sv != null)
                     {
                        if (sv.CanSave)
                        {
                           sv.Save();
                        }
                     }
                     else
                     {
                        frmDumpViewer dv = ActiveMdiChild as frmDumpViewer;
                        if (dv != null)
                        {
                           if (dv.CanSave)
                           {
                              dv.Save();
                           }
                        }
                        else
                        {
                           frmFdfViewer fv = ActiveMdiChild as frmFdfViewer;
                           if (fv != null)
                           {
                              if (fv.CanSave)
                              {
                                 fv.Save();
                              }
                           }
                           else
                           {
                              frmLogViewer lv = ActiveMdiChild as frmLogViewer;
                              if (lv != null)
                              {
                                 if (lv.CanSave)
                                 {
                                    lv.Save();
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }));
      }

      /// <summary>
      /// Copy is offered only by the DDF, SU and FDF viewers, and it is gated on CanSave like Save
      /// is. The status message appears only when the viewer's Copy returns true, and clears itself
      /// after 1500.
      /// </summary>
      private void mnuToolCopy_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate ()
          {
              bool bCopy = false;
              if (ActiveMdiChild != null)
              {
                  frmDdfViewer fdv = ActiveMdiChild as frmDdfViewer;
                  if (fdv != null)
                  {
                      if (fdv.CanSave)
                      {
                          bCopy = fdv.Copy();
                      }
                  }
                  else
                  {
                      frmSuViewer suv = ActiveMdiChild as frmSuViewer;
                      if (suv != null)
                      {
                          if (suv.CanSave)
                          {
                              bCopy = suv.Copy();
                          }
                      }
                      else
                      {
                          frmFdfViewer fv = ActiveMdiChild as frmFdfViewer;
                          if (fv != null)
                          {
                              if (fv.CanSave)
                              {
                                  bCopy = fv.Copy();
                              }
                          }
                      }
                  }
              }
              if (bCopy)
              {
                  FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear("クリップボードへコピーしました。", 1500);
              }
          }));
      }

      private void mnuWindowCascade_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            this.LayoutMdi(MdiLayout.Cascade);
         }));
      }

      private void mnuWindowTileHorizontal_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            this.LayoutMdi(MdiLayout.TileHorizontal);
         }));
      }

      private void mnuWindowTileVertical_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            this.LayoutMdi(MdiLayout.TileVertical);
         }));
      }

      private void mnuWindowArrangeIcons_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
         }));
      }

      /// <summary>
      /// Runs each time the File menu opens. The ifs are independent, so if a child matched more
      /// than one type, the last match would decide bSave. Close and Close All depend only on
      /// whether there is an active child.
      /// </summary>
      private void mnuFile_DropDownOpening(object sender, EventArgs e)
      {
         bool bSave = false;
         if (ActiveMdiChild != null)
         {
            frmDdfViewer fdv = ActiveMdiChild as frmDdfViewer;
            if (fdv != null)
            {
               bSave = fdv.CanSave;
            }
            frmSuViewer suv = ActiveMdiChild as frmSuViewer;
            if (suv != null)
            {
               bSave = suv.CanSave;
            }
            frmSpoolViewer sv = ActiveMdiChild as frmSpoolViewer;
            if (sv != null)
            {
               bSave = sv.CanSave;
            }
            frmDumpViewer dv = ActiveMdiChild as frmDumpViewer;
            if (dv != null)
            {
               bSave = dv.CanSave;
            }
            frmFdfViewer fv = ActiveMdiChild as frmFdfViewer;
            if (fv != null)
            {
               bSave = fv.CanSave;
            }
            frmLogViewer lv = ActiveMdiChild as frmLogViewer;
            if (lv != null)
            {
               bSave = lv.CanSave;
            }
         }
         mnuFileClose.Enabled = mnuFileCloseAll.Enabled = (ActiveMdiChild != null);
         mnuFileSave.Enabled = bSave;
      }

      private void mnuFileClose_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            if (ActiveMdiChild != null)
            {
               ActiveMdiChild.Close();
            }
         }));
      }

      /// <summary>
      /// MdiChildren returns an array, so closing forms inside the loop does not disturb the
      /// enumeration.
      /// </summary>
      private void mnuFileCloseAll_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            foreach (Form c in MdiChildren)
            {
               c.Close();
            }
         }));
      }

      /// <summary>
      /// After OK, each open child is redrawn so the new options take effect. FDF viewers get
      /// SetupView and all others get a plain Refresh.
      /// </summary>
      private void mnuToolOption_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            using (frmOption form = new frmOption())
            {
               if (form.ShowDialog(this) == DialogResult.OK)
               {
                  // オプション内容に伴い、再表示しなければならない
                  foreach (Form c in MdiChildren)
                  {
                     if (c is frmFdfViewer)
                     {
                        frmFdfViewer fv = c as frmFdfViewer;
                        fv.SetupView();
                     }
                     else
                     {
                        c.Refresh();
                     }
                  }
               }
            }
         }));
      }

      /// <summary>
      /// Returns null for any sender other than a menu item, or for a menu item with no FenvinixName in
      /// its Tag. Callers then open nothing.
      /// </summary>
      private FenvinixName GetFenvinixName(object sender)
      {
         ToolStripMenuItem mi = sender as ToolStripMenuItem;
         if (mi != null)
         {
            return mi.Tag as FenvinixName;
         }
         return null;
      }

      /// <summary>
      /// The status message is set before the disk is looked up, so it appears even when the sender
      /// has no disk in its Tag and nothing opens.
      /// </summary>
      private void itemFdf_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate()
         {
            FenvinixVolSystem.ThisSystem.SetMessageText("ファイルディレクトリを読み込んでいます...", -1, -1);

            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               frmFdfViewer c = new frmFdfViewer(fenvinix, false);
               c.MdiParent = this;
               c.Text = fenvinix.Name + " - ファイルディレクトリ(FD)";
               c.Show();
            }
         }));
      }

      /// <summary>
      /// Same pattern as itemFdf_Click: set a status message, read the disk from the Tag, then open
      /// a DDF viewer as an MDI child titled with the disk name.
      /// </summary>
      private void itemDdf_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate ()
         {
            FenvinixVolSystem.ThisSystem.SetMessageText("データディクショナリファイルの一覧を読み込んでいます...", -1, -1);

            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               frmDdfViewer c = new frmDdfViewer(fenvinix);
               c.MdiParent = this;
               c.Text = fenvinix.Name + " - データディクショナリ(DD)";
               c.Show();
            }
         }));
      }

      /// <summary>
      /// SUL, PML and JSL all open a frmSuViewer. They differ only in FileType, which is set before
      /// Show, and in the window title.
      /// </summary>
      private void itemSul_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate()
         {
            FenvinixVolSystem.ThisSystem.SetMessageText("ソースユニットライブラリの一覧を読み込んでいます...", -1, -1);

            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               frmSuViewer c = new frmSuViewer(fenvinix);
               c.FileType = FileDirectoryBase.EFileType.SU;
               c.MdiParent = this;
               c.Text = fenvinix.Name + " - ソースユニット(SU)";
               c.Show();
            }
         }));
      }

      private void itemPml_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate()
         {
            FenvinixVolSystem.ThisSystem.SetMessageText("パラメータライブラリの一覧を読み込んでいます...", -1, -1);

            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               frmSuViewer c = new frmSuViewer(fenvinix);
               c.FileType = FileDirectoryBase.EFileType.PM;
               c.MdiParent = this;
               c.Text = fenvinix.Name + " - パラメータ(PM)";
               c.Show();
            }
         }));
      }

      private void itemJsl_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate()
         {
            FenvinixVolSystem.ThisSystem.SetMessageText("ジョブストリームライブラリの一覧を読み込んでいます...", -1, -1);

            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               frmSuViewer c = new frmSuViewer(fenvinix);
               c.FileType = FileDirectoryBase.EFileType.JS;
               c.MdiParent = this;
               c.Text = fenvinix.Name + " - ジョブストリーム(JS)";
               c.Show();
            }
         }));
      }

      private void itemSpool_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate()
         {
            FenvinixVolSystem.ThisSystem.SetMessageText("スプールファイルの一覧を読み込んでいます...", -1, -1);

            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               frmSpoolViewer c = new frmSpoolViewer(fenvinix);
               c.MdiParent = this;
               c.Text = fenvinix.Name + " - スプール(SPOOL)";
               c.Show();
            }
         }));
      }

      /// <summary>
      /// Unlike the viewers, the spool directory opens as a modal dialog inside using. It is
      /// disposed when it closes, and the handler does not return until then.
      /// </summary>
      private void itemSpdir_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate()
         {
            FenvinixVolSystem.ThisSystem.SetMessageText("スプールディレクトリファイルを読み込んでいます...", -1, -1);

            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               using (frmSysSpdir form = new frmSysSpdir(fenvinix))
               {
                  form.Owner = this;
                  form.Text = fenvinix.Name + " - SYS@SPDIR (SPOOL Directory)";
                  form.ShowDialog(this);
               }
            }
         }));
      }

      private void itemLog_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate()
         {
            FenvinixVolSystem.ThisSystem.SetMessageText("ログファイルの一覧を読み込んでいます...", -1, -1);

            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               frmLogViewer c = new frmLogViewer(fenvinix);
               c.MdiParent = this;
               c.Text = fenvinix.Name + " - ログ(LOG)";
               c.Show();
            }
         }));
      }

      /// <summary>
      /// Uses the same loading message as the FDF items, but opens the disk-usage viewer.
      /// </summary>
      private void itemMsdViewer_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate()
         {
            FenvinixVolSystem.ThisSystem.SetMessageText("ファイルディレクトリを読み込んでいます...", -1, -1);

            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               frmMsdViewer c = new frmMsdViewer(fenvinix);
               c.MdiParent = this;
               c.Text = fenvinix.Name + " - ディスク使用状況(MSD)";
               c.Show();
            }
         }));
      }

      /// <summary>
      /// The only differences from itemFdf_Click are the true argument to frmFdfViewer and the
      /// title suffix "FD1". The menu labels these two FDF modes as 一括 and 分割.
      /// </summary>
      private void itemFdf1_Click(object sender, EventArgs e)
      {
          TryAndCatch(new Action(delegate()
         {
            FenvinixVolSystem.ThisSystem.SetMessageText("ファイルディレクトリを読み込んでいます...", -1, -1);

            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               frmFdfViewer c = new frmFdfViewer(fenvinix, true);
               c.MdiParent = this;
               c.Text = fenvinix.Name + " - ファイルディレクトリ(FD1)";
               c.Show();
            }
         }));
      }

      /// <summary>
      /// Returns true without running the action when CMisc.IsDoEvents is set, so a reentrant click
      /// is silently ignored. On an exception it returns false and shows a warning box. The
      /// handlers in this form ignore the return value.
      /// </summary>
      private bool TryAndCatch(Action action)
      {
         bool ret = true;
         if (CMisc.IsDoEvents == false)
         {
            try
            {
               action();
            }
            catch (Exception ex)
            {
               ret = false;
               string s = "エラーが発生しました";
               // Only an exception whose Message is exactly "FileStream.Position Set Error" gets
               // the MSD-image warning, which points the user to the options dialog. Any other
               // text falls through to the generic box.
               if (ex.Message == "FileStream.Position Set Error")
               {
                  s = "MSDディスクイメージにアクセスできません。\r\n  [ツール(T)|オプション(O)|MSDイメージ] をご確認ください。\r\n  (" + ex.Message + ")";
                  MessageBox.Show(s, "MSDディスクイメージエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
               else
               {
                  MessageBox.Show("お問い合わせの場合は＜操作手順＞及び、下記をご連絡ください。\r\n\r\n  " + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
            }
         }
         return ret;
      }

      /// <summary>
      /// The whole Open submenu is rebuilt each time it opens, one entry per disk in FenvinixMsd.
      /// Changes made in Options therefore show up without a restart.
      /// </summary>
      private void mnuFileOpen_DropDownOpening(object sender, EventArgs e)
      {
         // Clearing first removes the designer placeholder and the previous entries, so Tags and
         // Click handlers are never attached twice to the same item.
         mnuFileOpen.DropDownItems.Clear();

         foreach (FenvinixName fenvinixName in FenvinixVolSystem.ThisSystem.FenvinixMsd)
         {
            ToolStripMenuItem fileItem = mnuFileOpen.DropDownItems.Add(fenvinixName.Name) as ToolStripMenuItem;

            // Files
            ToolStripMenuItem muCategoryFiles = fileItem.DropDownItems.Add(fenvinixName.Name + " - &FDF") as ToolStripMenuItem;
            ToolStripMenuItem mcCategoryFDF = muCategoryFiles.DropDownItems.Add(fenvinixName.Name + " - &FDF (一括)") as ToolStripMenuItem;
            ToolStripMenuItem mcCategoryFdf1 = muCategoryFiles.DropDownItems.Add(fenvinixName.Name + " - &FDF (分割)") as ToolStripMenuItem;
            ToolStripMenuItem mcCategoryDDF = fileItem.DropDownItems.Add(fenvinixName.Name + " - &DDF") as ToolStripMenuItem;
            ToolStripMenuItem mcCategorySul = fileItem.DropDownItems.Add(fenvinixName.Name + " - &SUL") as ToolStripMenuItem;
            ToolStripMenuItem mcCategoryPml = fileItem.DropDownItems.Add(fenvinixName.Name + " - &PML") as ToolStripMenuItem;
            ToolStripMenuItem mcCategoryJsl = fileItem.DropDownItems.Add(fenvinixName.Name + " - &JSL") as ToolStripMenuItem;
            ToolStripMenuItem muCategorySpl = fileItem.DropDownItems.Add(fenvinixName.Name + " - &SPL") as ToolStripMenuItem;
            ToolStripMenuItem mcCategorySpool = muCategorySpl.DropDownItems.Add(fenvinixName.Name + " - &SPOOL") as ToolStripMenuItem;
            ToolStripMenuItem mcCategorySpdir = muCategorySpl.DropDownItems.Add(fenvinixName.Name + " - SYS@SP&DIR") as ToolStripMenuItem;
            ToolStripMenuItem mcCategoryLog = fileItem.DropDownItems.Add(fenvinixName.Name + " - &LOG") as ToolStripMenuItem;
            ToolStripMenuItem mcCategoryMsd = fileItem.DropDownItems.Add(fenvinixName.Name + " - &MSD") as ToolStripMenuItem;
            // Passing "-" to Add creates a separator rather than a menu item, which divides the
            // viewers from the backup entry.
            fileItem.DropDownItems.Add("-");
            ToolStripMenuItem mcCategoryBackupRestore = fileItem.DropDownItems.Add(fenvinixName.Name + " - &BKUP") as ToolStripMenuItem;

            // Every leaf item carries its disk in Tag, and GetFenvinixName reads it back. Container
            // items such as FDF and SPL have no Tag and no Click handler.
            mcCategorySpool.Tag = fenvinixName;
            mcCategoryFDF.Tag = fenvinixName;
            mcCategorySpdir.Tag = fenvinixName;
            mcCategoryFdf1.Tag = fenvinixName;
            mcCategoryLog.Tag = fenvinixName;
            mcCategoryMsd.Tag = fenvinixName;
            mcCategoryDDF.Tag = fenvinixName;
            mcCategorySul.Tag = fenvinixName;
            mcCategoryPml.Tag = fenvinixName;
            mcCategoryJsl.Tag = fenvinixName;
            mcCategoryBackupRestore.Tag = fenvinixName;

            mcCategoryFdf1.Click += new EventHandler(this.itemFdf1_Click);
            mcCategoryFDF.Click += new EventHandler(this.itemFdf_Click);
            mcCategoryDDF.Click += new EventHandler(this.itemDdf_Click);
            mcCategorySul.Click += new EventHandler(this.itemSul_Click);
            mcCategoryPml.Click += new EventHandler(this.itemPml_Click);
            mcCategoryJsl.Click += new EventHandler(this.itemJsl_Click);
            mcCategorySpool.Click += new EventHandler(this.itemSpool_Click);
            mcCategorySpdir.Click += new EventHandler(this.itemSpdir_Click);
            mcCategoryLog.Click += new EventHandler(this.itemLog_Click);
            mcCategoryMsd.Click += new EventHandler(this.itemMsdViewer_Click);
            mcCategoryBackupRestore.Click += new EventHandler(this.itemBackupRestore_Click);
         }
      }

      /// <summary>
      /// When bVolumeDump is true, the dump covers the whole volume of fdb from offset 0. Otherwise
      /// it covers the file, and only when fdb is a FileDirectory. A null fdb, or any other
      /// FileDirectoryBase kind in file mode, opens nothing.
      /// </summary>
      public void DispDumpViewer(FileDirectoryBase fdb, bool bVolumeDump)
      {
         if (fdb != null)
         {
            frmDumpViewer dumpViewer = null;

            if (bVolumeDump)
            {
               dumpViewer = new frmDumpViewer(fdb.Vol, 0);
            }
            else
            {
               FileDirectory fileDirectory = fdb as FileDirectory;
               if (fileDirectory != null)
               {
                  dumpViewer = new frmDumpViewer(fileDirectory, 0);
               }
            }

            if (dumpViewer != null)
            {
               dumpViewer.MdiParent = this;
               dumpViewer.Show();
            }
         }
      }

      /// <summary>
      /// The four layout commands are enabled only when at least one child exists.
      /// </summary>
      private void mnuWindow_DropDownOpening(object sender, EventArgs e)
      {
         mnuWindowTileVertical.Enabled = mnuWindowTileHorizontal.Enabled = mnuWindowCascade.Enabled = mnuWindowArrangeIcons.Enabled = (MdiChildren.Length > 0);

         bool bChg;
         // Removes every item after the marker separator, one per pass. Each removal breaks out of
         // the foreach, because changing Items during enumeration is not allowed. Example: three
         // old entries take four passes, and the last pass finds nothing to remove.
         do
         {
            bChg = false;
            bool bFirst = false;
            foreach (ToolStripItem it in mnuWindow.DropDown.Items)
            {
               if (it.Name == "mnuWindowMdiChildSeparator")
               {
                  bFirst = true;
               }
               else if (bFirst)
               {
                  mnuWindow.DropDown.Items.Remove(it);
                  bChg = true;
                  break;
               }
            }
         }
         while (bChg);

         // The list is rebuilt from the current MDI children each time, and the active child is
         // checked. Each item's Tag holds its form so mdiChildMenuItem_Click can find it.
         foreach (Form c in MdiChildren)
         {
            ToolStripMenuItem it = new ToolStripMenuItem(c.Text);
            it.Tag = c;
            it.Click += new EventHandler(mdiChildMenuItem_Click);
            it.Checked = ActiveMdiChild.Equals(c);
            mnuWindow.DropDown.Items.Add(it);
         }

         // The separator is hidden when there are no children, so no empty divider shows under the
         // layout commands.
         mnuWindowMdiChildSeparator.Visible = (MdiChildren.Length > 0);
      }

      /// <summary>
      /// Before BringToFront, it checks that the form in the item's Tag is still one of this
      /// window's MDI children.
      /// </summary>
      private void mdiChildMenuItem_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            if (mi != null)
            {
               Form f1 = mi.Tag as Form;
               if (f1 != null)
               {
                  foreach (Form f2 in MdiChildren)
                  {
                     if (f2.Equals(f1))
                     {
                        f1.BringToFront();
                        break;
                     }
                  }
               }
            }
         }));
      }

      private void mnuHelp_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            using (frmAbout about = new frmAbout())
            {
               about.ShowDialog(this);
            }
         }));
      }

      /// <summary>
      /// The main window is minimized and takes the dialog's title while the modal conversion runs.
      /// The finally block restores both even if ShowDialog throws.
      /// </summary>
      private void mnuToolSplCnv_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            using (frmSplCnv form = new frmSplCnv())
            {
               form.Owner = this;
               FormWindowState sOldWindowState = this.WindowState;
               string sOldText = this.Text;
               try
               {
                  // 変換中はメインを画面から消す
                  this.WindowState = FormWindowState.Minimized;
                  this.Text = form.Text;

                  form.ShowDialog(this);
               }
               finally
               {
                  this.Text = sOldText;
                  this.WindowState = sOldWindowState;
               }
            }
         }));
      }

      /// <summary>
      /// Shared by the File Dump and Volume Dump items. Comparing sender with mnuToolVolumeDump
      /// selects volume mode. It acts only when the active child is an FDF viewer, and the dump
      /// target is that viewer's selected item.
      /// </summary>
      private void mnuToolDump_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            frmFdfViewer fdv = ActiveMdiChild as frmFdfViewer;
            if (fdv != null)
            {
               DispDumpViewer(fdv.SelectedFileDirectoryBaseItem, (mnuToolVolumeDump.Equals(sender)));
            }
         }));
      }

      private void mnuToolRefresh_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            frmFdfViewer fdv = ActiveMdiChild as frmFdfViewer;
            if (fdv != null)
            {
               fdv.RefreshView();
            }
         }));
      }

      /// <summary>
      /// File Dump needs a selected FileDirectory with Length greater than 0. Volume Dump needs any
      /// selected item. Refresh needs an active FDF viewer. Copy is not changed here.
      /// </summary>
      private void mnuTool_DropDownOpening(object sender, EventArgs e)
      {
         bool bHasFileData = false;
         bool bSelected = false;
         if (ActiveMdiChild != null)
         {
            frmFdfViewer fdv = ActiveMdiChild as frmFdfViewer;
            if (fdv != null)
            {
               bSelected = fdv.IsItemSelected;
               if (bSelected)
               {
                  FileDirectory fd = fdv.SelectedFileDirectoryBaseItem as FileDirectory;
                  if (fd != null)
                  {
                     bHasFileData = (0 < fd.Length);
                  }
               }
            }
         }
         mnuToolFileDump.Enabled = bHasFileData;
         mnuToolVolumeDump.Enabled = bSelected;

         mnuToolRefresh.Enabled = (ActiveMdiChild is frmFdfViewer);
      }

      /// <summary>
      /// With no disks configured, the options dialog opens as if its menu item were clicked.
      /// Auto-backup is checked next, so it runs against the disk list as it stands after that
      /// dialog.
      /// </summary>
      private void frmMain_Shown(object sender, EventArgs e)
      {
         if (FenvinixVolSystem.ThisSystem.FenvinixMsd.Count == 0)
         {
            this.mnuToolOption_Click(this.mnuToolOption, EventArgs.Empty);
         }

         DoAutoBackup();
      }

      /// <summary>
      /// The first line of the file holds two tab-separated date-times, read as Shift-JIS. Any
      /// other shape, or a value that fails to parse, skips the backup. When the current time falls
      /// in the window, a backup dialog opens and the main window is then closed.
      /// </summary>
      private void DoAutoBackup()
      {
         string FileName = DorreRex.Settings.GetBackupRestoreFormat("autobackup", "");

         if (File.Exists(FileName))
         {
            string[] Settings = File.ReadAllLines(FileName, Ebcdic.EncShiftJis);

            if (Settings.Length > 0)
            {
               string[] strs = Settings[0].Split(new char[] { '\t' });

               DateTime Time1, Time2;

               if (strs.Length == 2 && DateTime.TryParse(strs[0], out Time1) && DateTime.TryParse(strs[1], out Time2))
               {
                  DateTime TimeNow = DateTime.Now;

                  bool flg = false;

                  // This compares full DateTime values, not just times, so any dates in the file
                  // affect this test. With time-only text, both values fall on the same date and
                  // the test means the window crosses midnight.
                  if (Time1 > Time2)
                  {
                     // Example: the window is 22:00 to 02:00. At 23:00, flg is true and the backup
                     // runs. At 01:00, flg is false, Time1 becomes midnight, and 00:00 ≤ 01:00 ≤
                     // 02:00 also runs it. At 12:00, neither test passes.
                     flg = Time1.TimeOfDay <= TimeNow.TimeOfDay;

                     if (!flg)
                     {
                        Time1 = new DateTime(Time1.Year, Time1.Month, Time1.Day, 0, 0, 0);
                     }
                  }

                  // Without the midnight case, the window is a plain range: with 09:00 and 10:00,
                  // a start at 09:30 runs the backup and one at 10:30 does not.
                  if (flg || Time1.TimeOfDay <= TimeNow.TimeOfDay && TimeNow.TimeOfDay <= Time2.TimeOfDay)
                  {
                     FenvinixLog.Write("=== AUTO BACKUP START ===", null);

                     // The flag is set before the dialog opens. Nothing in this form resets it,
                     // because the window closes afterward.
                     Ebcdic.ThisSettings.IsAutoBackup = true;

                     foreach (FenvinixName fenvinix in FenvinixVolSystem.ThisSystem.FenvinixMsd)
                     {
                        using (frmBackupRestore f = new frmBackupRestore(fenvinix))
                        {
                           f.Text = fenvinix.Name + " - バックアップ／リストア";
                           f.ShowDialog(this);
                        }

                        // The break ends the loop after one pass, so only the first disk in
                        // FenvinixMsd is backed up.
                        break;
                     }

                     FenvinixLog.Write("=== AUTO BACKUP END ===", null);

                     // Close goes through OnClosing, so it is refused if CMisc.IsDoEvents is still
                     // set.
                     Close();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Toggles the modeless code-conversion window. It is shown with this form as owner, and
      /// FormClosed is hooked so m_frmCodeConvert does not keep a closed form.
      /// </summary>
      private void mnuToolCodeConvert_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            if (m_frmCodeConvert != null)
            {
               m_frmCodeConvert.Close();
               m_frmCodeConvert = null;
            }
            else
            {
               m_frmCodeConvert = new frmCodeConvert();
               m_frmCodeConvert.FormClosed += new FormClosedEventHandler(frmCodeConvert_FormClosed);
               m_frmCodeConvert.Show(this);
            }
         }));
      }

      /// <summary>
      /// Also runs when the user closes the window directly, so the next menu click opens a new one
      /// instead of trying to close a disposed form.
      /// </summary>
      private void frmCodeConvert_FormClosed(object sender, FormClosedEventArgs e)
      {
         m_frmCodeConvert = null;
      }


      /// <summary>
      /// Opens the same backup/restore dialog as DoAutoBackup, for the disk in the clicked item's
      /// Tag, but does not set IsAutoBackup and does not close the main window.
      /// </summary>
      private void itemBackupRestore_Click(object sender, EventArgs e)
      {
         TryAndCatch(new Action(delegate()
         {
            FenvinixName fenvinix = GetFenvinixName(sender);
            if (fenvinix != null)
            {
               using (frmBackupRestore f = new frmBackupRestore(fenvinix))
               {
                  f.Text = fenvinix.Name + " - バックアップ／リストア";
                  f.ShowDialog(this);
               }
            }
         }));
      }

      /// <summary>
      /// Disposes the designer container when it was created, then lets Form release the rest.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the File, Tool, Window and Help menus and the status strip, and attaches every
      /// static handler, including Load and Shown. It marks the form as an MDI container with
      /// Manual start position and an 800x600 minimum size. The constructor calls it before
      /// restoring bounds, so the ClientSize and Text set here are overridden.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
         this.mnuMain = new System.Windows.Forms.MenuStrip();
         this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuFileOpenDummy = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.mnuFileClose = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuFileCloseAll = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuTool = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuToolFileDump = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuToolVolumeDump = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuToolCopy = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
         this.mnuToolRefresh = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.mnuToolCodeConvert = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuToolSplCnv = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
         this.mnuToolOption = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuWindow = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuWindowCascade = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuWindowTileHorizontal = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuWindowTileVertical = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuWindowArrangeIcons = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuWindowMdiChildSeparator = new System.Windows.Forms.ToolStripSeparator();
         this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
         this.stsMain = new System.Windows.Forms.StatusStrip();
         this.tslMessageText = new System.Windows.Forms.ToolStripStatusLabel();
         this.tspProgress = new System.Windows.Forms.ToolStripProgressBar();
         this.mnuMain.SuspendLayout();
         this.stsMain.SuspendLayout();
         this.SuspendLayout();
         // 
         // mnuMain
         // 
         this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuTool,
            this.mnuWindow,
            this.mnuHelp});
         this.mnuMain.Location = new System.Drawing.Point(0, 0);
         this.mnuMain.Name = "mnuMain";
         this.mnuMain.Size = new System.Drawing.Size(912, 24);
         this.mnuMain.TabIndex = 0;
         this.mnuMain.Text = "menuStrip1";
         // 
         // mnuFile
         // 
         this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileOpen,
            this.mnuFileSave,
            this.toolStripSeparator2,
            this.mnuFileClose,
            this.mnuFileCloseAll,
            this.toolStripSeparator1,
            this.mnuFileExit});
         this.mnuFile.Name = "mnuFile";
         this.mnuFile.Size = new System.Drawing.Size(70, 20);
         this.mnuFile.Text = "ファイル(&F)";
         this.mnuFile.DropDownOpening += new System.EventHandler(this.mnuFile_DropDownOpening);
         // 
         // mnuFileOpen
         // 
         this.mnuFileOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileOpenDummy});
         this.mnuFileOpen.Name = "mnuFileOpen";
         this.mnuFileOpen.Size = new System.Drawing.Size(151, 22);
         this.mnuFileOpen.Text = "開く(&O)";
         this.mnuFileOpen.DropDownOpening += new System.EventHandler(this.mnuFileOpen_DropDownOpening);
         // 
         // mnuFileOpenDummy
         // 
         this.mnuFileOpenDummy.Name = "mnuFileOpenDummy";
         this.mnuFileOpenDummy.Size = new System.Drawing.Size(119, 22);
         this.mnuFileOpenDummy.Text = "dummy";
         // 
         // mnuFileSave
         // 
         this.mnuFileSave.Name = "mnuFileSave";
         this.mnuFileSave.Size = new System.Drawing.Size(151, 22);
         this.mnuFileSave.Text = "保存(&S)";
         this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new System.Drawing.Size(148, 6);
         // 
         // mnuFileClose
         // 
         this.mnuFileClose.Name = "mnuFileClose";
         this.mnuFileClose.Size = new System.Drawing.Size(151, 22);
         this.mnuFileClose.Text = "閉じる(&C)";
         this.mnuFileClose.Click += new System.EventHandler(this.mnuFileClose_Click);
         // 
         // mnuFileCloseAll
         // 
         this.mnuFileCloseAll.Name = "mnuFileCloseAll";
         this.mnuFileCloseAll.Size = new System.Drawing.Size(151, 22);
         this.mnuFileCloseAll.Text = "すべて閉じる(&A)";
         this.mnuFileCloseAll.Click += new System.EventHandler(this.mnuFileCloseAll_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(148, 6);
         // 
         // mnuFileExit
         // 
         this.mnuFileExit.Name = "mnuFileExit";
         this.mnuFileExit.Size = new System.Drawing.Size(151, 22);
         this.mnuFileExit.Text = "終了(&X)";
         this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
         // 
         // mnuTool
         // 
         this.mnuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolFileDump,
            this.mnuToolVolumeDump,
            this.mnuToolCopy,
            this.toolStripSeparator5,
            this.mnuToolRefresh,
            this.toolStripSeparator3,
            this.mnuToolCodeConvert,
            this.mnuToolSplCnv,
            this.toolStripSeparator4,
            this.mnuToolOption});
         this.mnuTool.Name = "mnuTool";
         this.mnuTool.Size = new System.Drawing.Size(66, 20);
         this.mnuTool.Text = "ツール(&T)";
         this.mnuTool.DropDownOpening += new System.EventHandler(this.mnuTool_DropDownOpening);
         // 
         // mnuToolFileDump
         // 
         this.mnuToolFileDump.Name = "mnuToolFileDump";
         this.mnuToolFileDump.Size = new System.Drawing.Size(199, 22);
         this.mnuToolFileDump.Text = "ファイル・ダンプ(&F)...";
         this.mnuToolFileDump.Click += new System.EventHandler(this.mnuToolDump_Click);
         // 
         // mnuToolVolumeDump
         // 
         this.mnuToolVolumeDump.Name = "mnuToolVolumeDump";
         this.mnuToolVolumeDump.Size = new System.Drawing.Size(199, 22);
         this.mnuToolVolumeDump.Text = "ボリューム･ダンプ(&V)...";
         this.mnuToolVolumeDump.Click += new System.EventHandler(this.mnuToolDump_Click);
         // 
         // mnuToolCopy
         // 
         this.mnuToolCopy.Name = "mnuToolCopy";
         this.mnuToolCopy.Size = new System.Drawing.Size(199, 22);
         this.mnuToolCopy.Text = "コピー(&O)";
         this.mnuToolCopy.Click += new System.EventHandler(this.mnuToolCopy_Click);
         // 
         // toolStripSeparator5
         // 
         this.toolStripSeparator5.Name = "toolStripSeparator5";
         this.toolStripSeparator5.Size = new System.Drawing.Size(196, 6);
         // 
         // mnuToolRefresh
         // 
         this.mnuToolRefresh.Name = "mnuToolRefresh";
         this.mnuToolRefresh.Size = new System.Drawing.Size(199, 22);
         this.mnuToolRefresh.Text = "再表示(&R)";
         this.mnuToolRefresh.Click += new System.EventHandler(this.mnuToolRefresh_Click);
         // 
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         this.toolStripSeparator3.Size = new System.Drawing.Size(196, 6);
         // 
         // mnuToolCodeConvert
         // 
         this.mnuToolCodeConvert.Name = "mnuToolCodeConvert";
         this.mnuToolCodeConvert.Size = new System.Drawing.Size(199, 22);
         this.mnuToolCodeConvert.Text = "コード変換表(&C)...";
         this.mnuToolCodeConvert.Click += new System.EventHandler(this.mnuToolCodeConvert_Click);
         // 
         // mnuToolSplCnv
         // 
         this.mnuToolSplCnv.Name = "mnuToolSplCnv";
         this.mnuToolSplCnv.Size = new System.Drawing.Size(199, 22);
         this.mnuToolSplCnv.Text = "A-VX スプール変換(&A)...";
         this.mnuToolSplCnv.Click += new System.EventHandler(this.mnuToolSplCnv_Click);
         // 
         // toolStripSeparator4
         // 
         this.toolStripSeparator4.Name = "toolStripSeparator4";
         this.toolStripSeparator4.Size = new System.Drawing.Size(196, 6);
         // 
         // mnuToolOption
         // 
         this.mnuToolOption.Name = "mnuToolOption";
         this.mnuToolOption.Size = new System.Drawing.Size(199, 22);
         this.mnuToolOption.Text = "オプション(&O)...";
         this.mnuToolOption.Click += new System.EventHandler(this.mnuToolOption_Click);
         // 
         // mnuWindow
         // 
         this.mnuWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWindowCascade,
            this.mnuWindowTileHorizontal,
            this.mnuWindowTileVertical,
            this.mnuWindowArrangeIcons,
            this.mnuWindowMdiChildSeparator});
         this.mnuWindow.Name = "mnuWindow";
         this.mnuWindow.Size = new System.Drawing.Size(83, 20);
         this.mnuWindow.Text = "ウィンドウ(&W)";
         this.mnuWindow.DropDownOpening += new System.EventHandler(this.mnuWindow_DropDownOpening);
         // 
         // mnuWindowCascade
         // 
         this.mnuWindowCascade.Name = "mnuWindowCascade";
         this.mnuWindowCascade.Size = new System.Drawing.Size(181, 22);
         this.mnuWindowCascade.Text = "重ねて表示(&C)";
         this.mnuWindowCascade.Click += new System.EventHandler(this.mnuWindowCascade_Click);
         // 
         // mnuWindowTileHorizontal
         // 
         this.mnuWindowTileHorizontal.Name = "mnuWindowTileHorizontal";
         this.mnuWindowTileHorizontal.Size = new System.Drawing.Size(181, 22);
         this.mnuWindowTileHorizontal.Text = "上下に並べて表示(&H)";
         this.mnuWindowTileHorizontal.Click += new System.EventHandler(this.mnuWindowTileHorizontal_Click);
         // 
         // mnuWindowTileVertical
         // 
         this.mnuWindowTileVertical.Name = "mnuWindowTileVertical";
         this.mnuWindowTileVertical.Size = new System.Drawing.Size(181, 22);
         this.mnuWindowTileVertical.Text = "左右に並べて表示(&V)";
         this.mnuWindowTileVertical.Click += new System.EventHandler(this.mnuWindowTileVertical_Click);
         // 
         // mnuWindowArrangeIcons
         // 
         this.mnuWindowArrangeIcons.Name = "mnuWindowArrangeIcons";
         this.mnuWindowArrangeIcons.Size = new System.Drawing.Size(181, 22);
         this.mnuWindowArrangeIcons.Text = "アイコンの整列(&A)";
         this.mnuWindowArrangeIcons.Click += new System.EventHandler(this.mnuWindowArrangeIcons_Click);
         // 
         // mnuWindowMdiChildSeparator
         // 
         this.mnuWindowMdiChildSeparator.Name = "mnuWindowMdiChildSeparator";
         this.mnuWindowMdiChildSeparator.Size = new System.Drawing.Size(178, 6);
         // 
         // mnuHelp
         // 
         this.mnuHelp.Name = "mnuHelp";
         this.mnuHelp.Size = new System.Drawing.Size(67, 20);
         this.mnuHelp.Text = "ヘルプ(&H)";
         this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
         // 
         // stsMain
         // 
         this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMessageText,
            this.tspProgress});
         this.stsMain.Location = new System.Drawing.Point(0, 634);
         this.stsMain.Name = "stsMain";
         this.stsMain.Size = new System.Drawing.Size(912, 22);
         this.stsMain.TabIndex = 1;
         this.stsMain.Text = "statusStrip1";
         // 
         // tslMessageText
         // 
         this.tslMessageText.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
         this.tslMessageText.Name = "tslMessageText";
         this.tslMessageText.Size = new System.Drawing.Size(511, 17);
         this.tslMessageText.Spring = true;
         this.tslMessageText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // tspProgress
         // 
         this.tspProgress.Name = "tspProgress";
         this.tspProgress.Size = new System.Drawing.Size(380, 16);
         // 
         // frmMain
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(912, 656);
         this.Controls.Add(this.stsMain);
         this.Controls.Add(this.mnuMain);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.IsMdiContainer = true;
         this.MainMenuStrip = this.mnuMain;
         this.MinimumSize = new System.Drawing.Size(800, 600);
         this.Name = "frmMain";
         this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
         this.Text = "A-VXディスクビューア";
         this.Load += new System.EventHandler(this.frmMain_Load);
         this.Shown += new System.EventHandler(this.frmMain_Shown);
         this.mnuMain.ResumeLayout(false);
         this.mnuMain.PerformLayout();
         this.stsMain.ResumeLayout(false);
         this.stsMain.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
