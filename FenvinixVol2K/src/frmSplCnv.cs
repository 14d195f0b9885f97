/*
 * Converts one spool file, chosen by path, into a text file and keeps the recent input and output
 * paths as history. The history lives in Ebcdic.ThisSettings as newline-separated strings. CFiles
 * reads and rebuilds those strings, and the combo boxes are refilled from them after each change.
 * Window position, size and state are read from Properties.Settings in the constructor and written
 * back in FormClosing. RowArea holds a From/To pair of row numbers, and RowAreaCollection is a
 * list of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DorreRex;

namespace FenvinixVol2K
{
  /// <summary>
  /// 行範囲を示すクラス
  /// </summary>
  /// <remarks></remarks>
  public class RowArea
  {
    public int From;
    public int To;
    public RowArea(int nFrom, int nTo)
    {
      From = nFrom;
      To = nTo;
    }
  }

  /// <summary>
  /// 行範囲を示すクラスのコレクション
  /// </summary>
  /// <remarks></remarks>
  public class RowAreaCollection : List<RowArea>
  {
    public RowAreaCollection()
      : base()
    { }
  }

  /// <summary>
  /// 単独スプール変換プログラム
  /// </summary>
  public partial class frmSplCnv : Form
  {
    public frmSplCnv()
    {
      InitializeComponent();

      // Restore user settings
      this.WindowState = Properties.Settings.Default.SplCnvWindowState;
      this.Size = Properties.Settings.Default.SplCnvWindowSize;
      Point ptLocation = Properties.Settings.Default.SplCnvWindowLocation;
      // The default of -1, -1 (both coordinates negative) means no location was stored, so the
      // window is centred in the primary screen's working area. For example, a 640×140 window on a
      // 1920×1040 area is placed at (640, 450).
      if ((ptLocation.X < 0) && (Properties.Settings.Default.SplCnvWindowLocation.Y < 0))
      {
        Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2,
                              (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
      }
      else
      {
        Location = Properties.Settings.Default.SplCnvWindowLocation;
      }
    }

    /// <summary>
    /// When the input names an existing file, an output path is proposed in the same folder with
    /// the extension replaced by .txt, e.g. C:\spool\LIST01.dat gives C:\spool\LIST01.txt. While
    /// the typed path does not exist yet, the output is left alone.
    /// </summary>
    private void cboInputFile_TextChanged(object sender, EventArgs e)
    {
      string strInputFile = cboInputFile.Text;
      if (File.Exists(strInputFile))
      {
        cboOutputFile.Text = Path.GetDirectoryName(strInputFile) + "\\" +
                              Path.GetFileNameWithoutExtension(strInputFile) + ".txt";
      }
    }

    private void btnInputFile_Click(object sender, EventArgs e)
    {
      openFileDialog1.FileName = cboInputFile.Text;
      openFileDialog1.Filter = "すべてのファイル (*.*)|*.*";
      openFileDialog1.Title = "入力ファイルを選択してください。";
      if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
      {
        cboInputFile.Text = openFileDialog1.FileName;
      }
    }

    private void btnOutputFile_Click(object sender, EventArgs e)
    {
      saveFileDialog1.FileName = cboOutputFile.Text;
      // The overwrite question is asked later by btnOk_Click, at conversion time.
      saveFileDialog1.OverwritePrompt = false;
      saveFileDialog1.Filter = "テキストファイル (*.txt)|*.txt|すべてのファイル (*.*)|*.*";
      saveFileDialog1.Title = "出力ファイルを指定してください。";
      if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
      {
        cboOutputFile.Text = saveFileDialog1.FileName;
      }
    }

    /// <summary>
    /// Refills both lists from the stored history, newest first, and selects the newest entry. The
    /// input box is set first: its TextChanged may put a derived .txt name into the output box, and
    /// the stored newest output then replaces that name when one exists.
    /// </summary>
    private void UpdateFileComboBox()
    {
      cboInputFile.Items.Clear();
      cboOutputFile.Items.Clear();
      string[] strInputFileArray = CFiles.GetItemArray(Ebcdic.ThisSettings.InputFiles);
      string[] strOutputFileArray = CFiles.GetItemArray(Ebcdic.ThisSettings.OutputFiles);
      if (strInputFileArray.Length > 0)
      {
        cboInputFile.Items.AddRange(strInputFileArray);
        cboInputFile.SelectedIndex = 0;
      }
      if (strOutputFileArray.Length > 0)
      {
        cboOutputFile.Items.AddRange(strOutputFileArray);
        cboOutputFile.SelectedIndex = 0;
      }
    }

    private void frmSplCnv_Load(object sender, EventArgs e)
    {
      UpdateFileComboBox();
    }

    /// <summary>
    /// Offers to wipe the input history, but only when the list has entries. UpdateFileComboBox
    /// then reloads the input box empty and reloads the output list from its own history.
    /// </summary>
    private void lblInputFile_Click(object sender, EventArgs e)
    {
      if (cboInputFile.Items.Count > 0)
      {
        if ((MessageBox.Show(this,
                              "・クリアする場合は [はい(Y)] をクリックしてください。" + "\r\n" +
                              "・クリアしない場合は [いいえ(N)] をクリックしてください。",
                              "ファイルのリストをクリアしますか？",
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
        {
          Ebcdic.ThisSettings.InputFiles = "";
          cboInputFile.Text = "";
          UpdateFileComboBox();
          cboInputFile.Focus();
        }
      }
    }

    /// <summary>
    /// Same as lblInputFile_Click, for the output history.
    /// </summary>
    private void lblOutputFile_Click(object sender, EventArgs e)
    {
      if (cboOutputFile.Items.Count > 0)
      {
        if ((MessageBox.Show(this,
                              "・クリアする場合は [はい(Y)] をクリックしてください。" + "\r\n" +
                              "・クリアしない場合は [いいえ(N)] をクリックしてください。",
                              "出力ファイルのリストをクリアしますか？",
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
        {
          Ebcdic.ThisSettings.OutputFiles = "";
          cboOutputFile.Text = "";
          UpdateFileComboBox();
          cboOutputFile.Focus();
        }
      }
    }

    /// <summary>
    /// Location and size are stored only in the Normal state, so maximised or minimised bounds
    /// never replace the restorable ones. The state itself is stored on every close.
    /// </summary>
    private void frmSplCnv_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (WindowState == System.Windows.Forms.FormWindowState.Normal)
      {
        Properties.Settings.Default.SplCnvWindowLocation = Location;
        Properties.Settings.Default.SplCnvWindowSize = Size;
      }
      Properties.Settings.Default.SplCnvWindowState = WindowState;
      Properties.Settings.Default.Save();
    }

    /// <summary>
    /// Does nothing unless both paths are filled in.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      string strInputFile = cboInputFile.Text;
      string strOutputFile = cboOutputFile.Text;
      if ((strInputFile.Length > 0) && (strOutputFile.Length > 0))
      {
        if (!File.Exists(strInputFile))
        {
          MessageBox.Show(this,
                           String.Format("入力ファイル \"{0}\" が" + "\r\n" + "見つかりません。",
                                           strInputFile),
                           "変換エラー",
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        bool blnDo = true;
        if (File.Exists(strOutputFile))
        {
          blnDo = (MessageBox.Show(this,
                                    String.Format("出力ファイル \"{0}\" は" + "\r\n" +
                                                  "既に存在します。" + "\r\n" + "\r\n" +
                                                  "・上書きする場合は [はい(Y)] をクリックしてください。" + "\r\n" +
                                                  "・上書きしない場合は [いいえ(N)] をクリックしてください。",
                                                   strOutputFile),
                                    "上書きしますか？",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }
        if (blnDo)
        {
          // Both paths go into the history before the input is read, so they stay in the list even
          // when the conversion fails.
          CFiles clsInputFiles = new CFiles(Ebcdic.ThisSettings.InputFiles);
          CFiles clsOutputFiles = new CFiles(Ebcdic.ThisSettings.OutputFiles);
          clsInputFiles.AddItem(strInputFile);
          clsOutputFiles.AddItem(strOutputFile);
          Ebcdic.ThisSettings.InputFiles = clsInputFiles.Items;
          Ebcdic.ThisSettings.OutputFiles = clsOutputFiles.Items;
          UpdateFileComboBox();
          // nTextLength stays 0 when the result is empty or when reading, converting or writing
          // throws, and both cases end in the same warning.
          int nTextLength = 0;
          try
          {
            byte[] bytSpoolData = File.ReadAllBytes(strInputFile);
            string strText = FenvinixSpool.ConvertSpool(bytSpoolData);
            if (Ebcdic.ThisSettings.IsSpoolMultiCrLfToSingleCrLf)
            {
              // One Replace pass only shortens a run of CRLFs, so it is repeated until the text
              // stops changing. Four CRLFs become two and then one; three become two and then one.
              while (true)
              {
                string strLastText = strText.Replace("\r\n\r\n", "\r\n");
                if (strText == strLastText)
                {
                  break;
                }
                strText = strLastText;
              }
            }
            // After collapsing, one CRLF can remain at the start, and it is dropped here.
            if (strText.StartsWith("\r\n", StringComparison.Ordinal))
              strText = strText.Substring(2);
            nTextLength = strText.Length;
            if (nTextLength > 0)
            {
              File.WriteAllText(strOutputFile, strText, Ebcdic.SaveEncoding);
              MessageBox.Show(this, String.Format("{0:#,##0} 文字のテキストを保存しました", strText.Length),
                               "変換完了",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
          catch { nTextLength = 0; }
          if (nTextLength == 0)
          {
            MessageBox.Show(this, "変換できません。ファイルを確認してください。", "変換エラー",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
        }
      }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void cboInputFile_DragEnter(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.All;
    }

    private void cboInputFile_DragDrop(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        string strInputFileName = GetDragFileName(e);
        if (strInputFileName.Length > 0)
        {
          cboInputFile.Text = strInputFileName;
          cboInputFile.SelectAll();
        }
      }
    }

    /// <summary>
    /// Returns the file name from the FileNameW drag format only when exactly one file is dropped.
    /// In every other case it returns an empty string, so the input box is left unchanged.
    /// </summary>
    private string GetDragFileName(DragEventArgs e)
    {
      object obj = e.Data.GetData("FileNameW");
      if (obj != null)
      {
        string[] arrFiles = obj as string[];
        if (arrFiles != null)
        {
          if (arrFiles.Length == 1)
          {
            return arrFiles[0];
          }
        }
      }
      return "";
    }

    private void frmSplCnv_Shown(object sender, EventArgs e)
    {
      this.Activate();
    }

    /// <summary>
    /// A close request is cancelled while CMisc.IsDoEvents is true and handled normally otherwise.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
      if (CMisc.IsDoEvents)
      {
        e.Cancel = true;
      }
      else
      {
        base.OnClosing(e);
      }
    }
  }

  /// <summary>
  /// Recent-path list kept newest first, serialised as one string with a newline after each path.
  /// </summary>
  public class CFiles : List<string>
  {
    public CFiles(string strItems)
    {
      this.Items = strItems;
    }
    /// <summary>
    /// An existing equal path (default string equality, so case counts) is moved to the front
    /// instead of being added a second time.
    /// </summary>
    public void AddItem(string strFileName)
    {
      if (base.Contains(strFileName))
      {
        base.Remove(strFileName);
      }
      base.Insert(0, strFileName);
    }
    public string Items
    {
      get
      {
        string[] arr = base.ToArray();
        System.Text.StringBuilder strbld = new System.Text.StringBuilder();
        foreach (string strElement in arr)
        {
          strbld.Append(strElement);
          strbld.Append("\n");
        }
        return strbld.ToString();
      }
      set
      {
        // Entries are pushed to the front from last to first, so the stored order is kept and
        // added on top of what the list already holds. A repeated path ends up where it first
        // appeared: a, b, a becomes a, b.
        string[] arr = CFiles.GetItemArray(value);
        for (int i = arr.Length - 1; i >= 0; i--)
        {
          this.AddItem(arr[i]);
        }
      }
    }
    /// <summary>
    /// Empty pieces are dropped and at most 20 entries are kept. AddItem does not cap the list, so
    /// a history of 20 is saved with 21 paths, and the oldest is cut off the next time the history
    /// is read.
    /// </summary>
    public static string[] GetItemArray(string strItems)
    {
      string[] arr = strItems.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
      if (arr.Length > 20)
        Array.Resize(ref arr, 20);
      return arr;
    }
  }
}
