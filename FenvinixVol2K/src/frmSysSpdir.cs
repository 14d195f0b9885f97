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
  /// SYS@SPDIR (スプールディレクトリ) の一覧と、スプールの一括保存
  /// </summary>
  public partial class frmSysSpdir : Form
  {
    /// <summary>
    /// Column order of dgvSpdir; the cells are filled and read back by these indexes.
    /// </summary>
    private enum EColumnIndex
    {
      Removed = 0,
      IsSave,
      IsConvert,
      SaveName,
      Name,
      SpoolName,
      VolumeName,
      Title,
      PageCount,
      Hiduke,
    }

    /// <summary>
    /// File part of the save-path format when none is given; {0} is the save name and {1} the
    /// date of the spool.
    /// </summary>
    private const string cstrDefaultSaveFileFormat = "{0}_{1:yyyyMMdd}";

    private SysSpdir m_ss;
    /// <summary>
    /// The items of m_ss. The list is new but the items are the ones m_ss holds, so the flags and
    /// names set here are the ones SysSpdir.Save reads.
    /// </summary>
    private List<SysSpdirItem> m_items;
    private SysSpdirItem m_previewItem = null;
    private bool m_bUpdating = false;

    /// <summary>
    /// Reads SYS@SPDIR here, so that a disk without fenvinix000/sys@spdir fails in the caller's
    /// TryAndCatch (SysSpdir then holds no list and Items throws).
    /// </summary>
    public frmSysSpdir(FenvinixName an)
      : base()
    {
      InitializeComponent();
      m_ss = new SysSpdir(an);
      m_items = m_ss.Items;
    }

    private void frmSysSpdir_Load(object sender, EventArgs e)
    {
      txtSavePathFormat.Text = Path.Combine(Ebcdic.ThisSettings.SaveTableFolderName, cstrDefaultSaveFileFormat);
      UpdateDefineComboBox("");
      UpdateGrid();
      FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(String.Format("{0:#,##0} 件のスプールがあります。", m_items.Count));
    }

    /// <summary>
    /// Fills the grid from m_items, one row per item with the item in the row's Tag. Removed
    /// outputs are marked "*" and greyed.
    /// </summary>
    private void UpdateGrid()
    {
      m_bUpdating = true;
      dgvSpdir.Rows.Clear();
      foreach (SysSpdirItem si in m_items)
      {
        int n = dgvSpdir.Rows.Add(si.IsRemoved ? "*" : "",
                                  si.IsSave,
                                  si.IsConvert,
                                  si.SaveName,
                                  si.Name,
                                  si.SpoolName,
                                  si.VolumeName,
                                  si.Title,
                                  si.PageCount,
                                  si.Hiduke);
        DataGridViewRow row = dgvSpdir.Rows[n];
        row.Tag = si;
        if (si.IsRemoved)
        {
          row.DefaultCellStyle.ForeColor = SystemColors.GrayText;
        }
      }
      dgvSpdir.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
      m_bUpdating = false;
      ShowPreview();
    }

    /// <summary>
    /// Writes the save flags and names of the items back into the rows after a definition was
    /// applied.
    /// </summary>
    private void UpdateGridValues()
    {
      m_bUpdating = true;
      foreach (DataGridViewRow row in dgvSpdir.Rows)
      {
        SysSpdirItem si = row.Tag as SysSpdirItem;
        if (si != null)
        {
          row.Cells[(int)EColumnIndex.IsSave].Value = si.IsSave;
          row.Cells[(int)EColumnIndex.IsConvert].Value = si.IsConvert;
          row.Cells[(int)EColumnIndex.SaveName].Value = si.SaveName;
        }
      }
      m_bUpdating = false;
    }

    private void dgvSpdir_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      // A check box is committed at once, so that the item follows the click and not only the
      // next cell change.
      if (dgvSpdir.IsCurrentCellDirty && (dgvSpdir.CurrentCell is DataGridViewCheckBoxCell))
      {
        dgvSpdir.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
    }

    private void dgvSpdir_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      if (m_bUpdating || (e.RowIndex < 0))
      {
        return;
      }
      DataGridViewRow row = dgvSpdir.Rows[e.RowIndex];
      SysSpdirItem si = row.Tag as SysSpdirItem;
      if (si == null)
      {
        return;
      }
      object objValue = row.Cells[e.ColumnIndex].Value;
      switch ((EColumnIndex)e.ColumnIndex)
      {
        case EColumnIndex.IsSave:
          si.IsSave = (objValue is bool) && (bool)objValue;
          break;
        case EColumnIndex.IsConvert:
          si.IsConvert = (objValue is bool) && (bool)objValue;
          break;
        case EColumnIndex.SaveName:
          si.SaveName = (objValue != null) ? objValue.ToString().Trim() : "";
          break;
      }
    }

    private void dgvSpdir_CurrentCellChanged(object sender, EventArgs e)
    {
      if (!m_bUpdating)
      {
        ShowPreview();
      }
    }

    /// <summary>
    /// Shows the converted text of the spool on the current row. The text is read again only
    /// when the row's item changes.
    /// </summary>
    private void ShowPreview()
    {
      SysSpdirItem si = null;
      if (dgvSpdir.CurrentRow != null)
      {
        si = dgvSpdir.CurrentRow.Tag as SysSpdirItem;
      }
      if (si == m_previewItem)
      {
        return;
      }
      m_previewItem = si;
      txtSpoolText.Clear();
      if (si != null)
      {
        Cursor cursor = this.Cursor;
        this.Cursor = Cursors.WaitCursor;
        try
        {
          txtSpoolText.Text = m_ss.SpoolText(si.SpoolName);
        }
        finally
        {
          this.Cursor = cursor;
        }
      }
    }

    #region 定義

    /// <summary>
    /// The definitions kept in Settings.DefineSysSpdir, one SpdirDefineItem a line.
    /// </summary>
    private SpdirDefine GetDefine()
    {
      SpdirDefine sd = new SpdirDefine();
      sd.ItemsText = (Ebcdic.ThisSettings.DefineSysSpdir != null) ? Ebcdic.ThisSettings.DefineSysSpdir : "";
      return sd;
    }

    private void UpdateDefineComboBox(string strName)
    {
      cmbDefine.Items.Clear();
      foreach (SpdirDefineItem sdi in GetDefine().Items)
      {
        if (!String.IsNullOrEmpty(sdi.Name))
        {
          cmbDefine.Items.Add(sdi.Name);
        }
      }
      cmbDefine.Text = strName;
    }

    private static SpdirDefineItem FindDefine(SpdirDefine sd, string strName)
    {
      foreach (SpdirDefineItem sdi in sd.Items)
      {
        if (sdi.Name == strName)
        {
          return sdi;
        }
      }
      return null;
    }

    /// <summary>
    /// A definition is applied when the user picks it from the list; setting the combo from code
    /// applies nothing.
    /// </summary>
    private void cmbDefine_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (cmbDefine.SelectedItem != null)
      {
        SpdirDefineItem sdi = FindDefine(GetDefine(), cmbDefine.SelectedItem.ToString());
        if (sdi != null)
        {
          ApplyDefine(sdi);
        }
      }
    }

    /// <summary>
    /// Applies a definition: its save path becomes the format, and its items are pairs of output
    /// name and save name. An output whose name is in the pairs is marked for saving under that
    /// save name; every other output is left unmarked with its own name.
    /// </summary>
    private void ApplyDefine(SpdirDefineItem sdi)
    {
      dgvSpdir.EndEdit();
      Dictionary<string, string> dic = new Dictionary<string, string>();
      for (int i = 0; i + 1 < sdi.Items.Count; i += 2)
      {
        if (!dic.ContainsKey(sdi.Items[i]))
        {
          dic.Add(sdi.Items[i], sdi.Items[i + 1]);
        }
      }
      foreach (SysSpdirItem si in m_items)
      {
        string strSaveName;
        if (dic.TryGetValue(si.Name, out strSaveName))
        {
          si.IsSave = true;
          si.SaveName = (strSaveName.Length > 0) ? strSaveName : si.Name;
        }
        else
        {
          si.IsSave = false;
          si.SaveName = si.Name;
        }
      }
      if (!String.IsNullOrEmpty(sdi.SavePath))
      {
        txtSavePathFormat.Text = sdi.SavePath;
      }
      UpdateGridValues();
      FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(String.Format("定義「{0}」を適用しました。", sdi.Name), 2500);
    }

    /// <summary>
    /// Saves the current choice under the name in the combo: the save-path format and one pair
    /// of output name and save name for each output marked for saving. A definition of the same
    /// name is replaced.
    /// </summary>
    private void btnDefineSave_Click(object sender, EventArgs e)
    {
      dgvSpdir.EndEdit();
      string strName = cmbDefine.Text.Replace("\t", " ").Trim();
      if (strName.Length == 0)
      {
        MessageBox.Show(this, "定義名を入力してください。", "定義の保存",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
        cmbDefine.Focus();
        return;
      }
      SpdirDefine sd = GetDefine();
      SpdirDefineItem sdiOld = FindDefine(sd, strName);
      if (sdiOld != null)
      {
        if (MessageBox.Show(this, String.Format("定義「{0}」は既にあります。" + "\r\n" + "\r\n" +
                                                "・上書きする場合は [はい(Y)] をクリックしてください。" + "\r\n" +
                                                "・上書きしない場合は [いいえ(N)] をクリックしてください。", strName),
                             "上書きしますか？",
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
          return;
        }
      }
      SpdirDefineItem sdi = new SpdirDefineItem("");
      sdi.Name = strName;
      sdi.SavePath = txtSavePathFormat.Text.Replace("\t", " ");
      sdi.Items = new List<string>();
      List<string> clsNames = new List<string>();
      foreach (SysSpdirItem si in m_items)
      {
        if (si.IsSave && !clsNames.Contains(si.Name))
        {
          clsNames.Add(si.Name);
          sdi.Items.Add(si.Name);
          sdi.Items.Add((si.SaveName != null) ? si.SaveName.Replace("\t", " ") : "");
        }
      }
      if (sdiOld != null)
      {
        sd.Items[sd.Items.IndexOf(sdiOld)] = sdi;
      }
      else
      {
        sd.Items.Add(sdi);
      }
      Ebcdic.ThisSettings.DefineSysSpdir = sd.ItemsText;
      UpdateDefineComboBox(strName);
      FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(String.Format("定義「{0}」を保存しました。", strName), 2500);
    }

    private void btnDefineDelete_Click(object sender, EventArgs e)
    {
      string strName = cmbDefine.Text.Trim();
      SpdirDefine sd = GetDefine();
      SpdirDefineItem sdi = FindDefine(sd, strName);
      if (sdi == null)
      {
        return;
      }
      if (MessageBox.Show(this, String.Format("定義「{0}」を削除しますか？", strName), "定義の削除",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        sd.Items.Remove(sdi);
        Ebcdic.ThisSettings.DefineSysSpdir = sd.ItemsText;
        UpdateDefineComboBox("");
      }
    }

    #endregion 定義

    private void btnSavePath_Click(object sender, EventArgs e)
    {
      // Only the folder is chosen here; the file part of the format (after the last '\') is
      // kept. Path.GetFileName is not used because it also splits at the ':' of "{1:yyyyMMdd}".
      string strFormat = txtSavePathFormat.Text;
      int n = strFormat.LastIndexOf('\\');
      string strFolder = (n >= 0) ? strFormat.Substring(0, n) : "";
      string strFile = (n >= 0) ? strFormat.Substring(n + 1) : strFormat;
      if (strFile.Length == 0)
      {
        strFile = cstrDefaultSaveFileFormat;
      }
      folderBrowserDialog1.Description = "保存先のフォルダを選択してください。";
      folderBrowserDialog1.SelectedPath = (strFolder.IndexOf('{') < 0 && Directory.Exists(strFolder)) ? strFolder : Ebcdic.ThisSettings.SaveTableFolderName;
      if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
      {
        txtSavePathFormat.Text = Path.Combine(folderBrowserDialog1.SelectedPath, strFile);
      }
    }

    /// <summary>
    /// Saves the outputs marked for saving through SysSpdir.Save and reports the count. With
    /// IsSpdirAutoClose (ツール > オプション) the dialog then closes.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      dgvSpdir.EndEdit();
      string strFormat = txtSavePathFormat.Text.Trim();
      // The format must give a path: {0} save name, {1} date of the spool, {2} now.
      bool blnFormat = (strFormat.Length > 0);
      if (blnFormat)
      {
        try
        {
          String.Format(strFormat, "", DateTime.Now, DateTime.Now);
        }
        catch (FormatException)
        {
          blnFormat = false;
        }
      }
      if (!blnFormat)
      {
        MessageBox.Show(this, "保存先の書式が正しくありません。" + "\r\n" +
                              "{0}:保存名、{1}:日付、{2}:現在の日時 を使って指定してください。",
                         "保存エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        txtSavePathFormat.Focus();
        return;
      }

      int nTotal = 0;
      foreach (SysSpdirItem si in m_items)
      {
        if (si.IsSave)
        {
          nTotal++;
        }
      }
      int nDone = 0;
      int nCount = 0;
      Cursor cursor = this.Cursor;
      this.Cursor = Cursors.WaitCursor;
      try
      {
        nCount = m_ss.Save(strFormat, delegate(string strSpoolName)
        {
          nDone++;
          int nPgs = (nTotal > 0) ? Math.Min(nDone * 100 / nTotal, 100) : 100;
          FenvinixVolSystem.ThisSystem.SetMessageText(String.Format("スプール {0} を保存しています ({1}%)...", strSpoolName, nPgs), nPgs);
        });
      }
      catch (Exception ex)
      {
        this.Cursor = cursor;
        FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear();
        MessageBox.Show(this, "スプールの保存中にエラーが発生しました。" + "\r\n\r\n  " + ex.Message,
                         "保存エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      this.Cursor = cursor;
      FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(String.Format("{0:#,##0}件のスプールを保存しました", nCount), 2500);
      MessageBox.Show(this, String.Format("{0:#,##0}件のスプールを保存しました。", nCount),
                       "保存完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
      if (Ebcdic.ThisSettings.IsSpdirAutoClose)
      {
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}
