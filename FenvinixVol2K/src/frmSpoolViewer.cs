/*
 * Lists the spool files of a set of volumes, shows the selected one as text, and saves that text
 * as a text file or a PDF. The Load handler fills the combo box from each volume's spool
 * directories. Selecting an entry looks the volume and file up again from the entry's text,
 * converts the file's bytes and fills the text box. Save asks for a destination. It either writes
 * the text directly or splits it into pages with GetLines and passes those pages to PdfHandWriter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

using DorreRex;

namespace FenvinixVol2K
{
  public partial class frmSpoolViewer : Form
  {
    VolumeCollection m_vol;

    public frmSpoolViewer(FenvinixName an)
      : base()
    {
      InitializeComponent();
      m_vol = new VolumeCollection(an);
    }

    private void frmSpoolViewer_Load(object sender, EventArgs e)
    {
      CMisc.DoEvents();
      foreach (Volume vol in m_vol.Values)
      {
        FileDirectoryBase[] arrFileDir = vol.GetFileDirectories(FileDirectoryBase.EFileType.SPOOL);
        foreach (FileDirectoryBase fdb in arrFileDir)
        {
          // Items read "file : volume": split on ':', part 0 is the file ID and part 1 the volume.
          cmbSpoolFileId.Items.Add(String.Format("{1} : {0}", vol.VolumeName, fdb.ID.FileName));
        }
        // Selecting index 0 raises SelectedIndexChanged, which loads the first listed file.
        if (cmbSpoolFileId.Items.Count > 0)
        {
          cmbSpoolFileId.SelectedIndex = 0;
        }
      }
    }

    private void cmbSpoolFileId_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cmbSpoolFileId.SelectedItem != null)
      {
        // The file ID and volume name are parsed back out of the item text. If the volume is
        // unknown or the lookup returns no FileDirectory, the previous text stays on screen.
        string[] arrItems = cmbSpoolFileId.SelectedItem.ToString().Split(new char[] { ':' });
        string strFileId = arrItems[0].Trim();
        string strVolumeName = arrItems[1].Trim();
        if (m_vol.ContainsKey(strVolumeName))
        {
          FileDirectory fd = m_vol[strVolumeName].GetFileDirectory(new FullFileName("", strFileId, "")) as FileDirectory;
          if (fd != null)
          {
            txtSpoolText.Clear();
            txtSpoolText.Text = DorreRex.CMisc.RemoveContinuousCrLf(FenvinixSpool.ConvertSpool(fd.GetBytes()));
          }
        }
      }
    }

    public bool CanSave
    {
      get
      {
        return (txtSpoolText.TextLength > 0);
      }
    }

    /// <summary>
    /// Returns the chosen path, or an empty string when the dialog is cancelled. A name typed
    /// without an extension gets .txt from filter 1 or .pdf from filter 2, e.g. report becomes
    /// report.pdf; with filter 3 it is left as typed.
    /// </summary>
    private string GetSaveFileName(string strTitle, string strFileName)
    {
      saveFileDialog1.Title = strTitle;
      saveFileDialog1.FileName = strFileName;
      saveFileDialog1.Filter = "Text files (*.txt)|*.txt|Pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
      if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
      {
        strFileName = saveFileDialog1.FileName;
        if (Path.GetExtension(saveFileDialog1.FileName).Length == 0)
        {
          switch (saveFileDialog1.FilterIndex)
          {
            case 1:
              strFileName = strFileName + ".txt";
              break;
            case 2:
              strFileName = strFileName + ".pdf";
              break;
          }
        }
        return strFileName;
      }
      return "";
    }
    /// <summary>
    /// Splits the lines into PDF pages of exactly nCount lines. strInclude is a tab-separated list
    /// of markers, and a line matches when it contains every non-blank marker. When strInclude is
    /// empty, no page is ever started, so all lines form a single page.
    /// </summary>
    private string[] GetLines(string[] strLines, int nCount, string strInclude)
    {
      List<String> cls = null;
      List<List<String>> clss = new List<List<String>>();
      string[] arrInclude = strInclude.Split(new char[] { '\t' });
      int nItemCount = 0;
      bool blnNewPage = true;
      #region "Reversed Chart"
      // If any line matches, all blank lines are removed once and the remaining lines are
      // right-trimmed before paging.
      for (int i = 0; i < strLines.Length; i++)
      {
        blnNewPage = true;
        for (int j = 0; j < arrInclude.Length; j++)
        {
          if ((arrInclude[j].Trim().Length > 0) && strLines[i].IndexOf(arrInclude[j].Trim()) < 0)
          {
            blnNewPage = false;
            break;
          }
        }
        blnNewPage = blnNewPage && (strInclude.Length > 0);
        if (blnNewPage)
        {
          cls = new List<String>();
          for (int k = 0; k < strLines.Length; k++)
          {
            if (strLines[k].Trim().Length > 0)
            {
              cls.Add(strLines[k].TrimEnd());
            }
          }
          strLines = cls.ToArray();
          cls = null;
          break;
        }
      }
      #endregion
      // A new page starts at a matching line, or when the current page already holds nCount lines.
      // For example, with nCount 3 and the marker PAGE, the lines PAGE 1, a, PAGE 2, b, c, d give
      // the pages [PAGE 1, a], [PAGE 2, b, c] and [d].
      for (int i = 0; i < strLines.Length; i++)
      {
        blnNewPage = true;
        if (nItemCount < nCount)
        {
          for (int j = 0; j < arrInclude.Length; j++)
          {
            if ((arrInclude[j].Trim().Length > 0) && strLines[i].IndexOf(arrInclude[j].Trim()) < 0)
            {
              blnNewPage = false;
              break;
            }
          }
        }
        blnNewPage = blnNewPage && (strInclude.Length > 0);
        if (blnNewPage)
        {
          if (cls != null)
          {
            clss.Add(cls);
          }
          cls = new List<string>();
          nItemCount = 0;
        }
        if (cls == null)
          cls = new List<string>();
        cls.Add(strLines[i]);
        nItemCount++;
      }
      if ((cls != null) && (cls.Count > 0))
      {
        clss.Add(cls);
      }
      // Pages whose lines are all blank are dropped, and the rest are padded with empty lines up
      // to nCount. The example above yields PAGE 1, a, empty, PAGE 2, b, c, d, empty, empty.
      List<string> clsDone = new List<string>();
      foreach (List<string> clsPage in clss)
      {
        int nLength = 0;
        foreach (string strLine in clsPage)
        {
          nLength += strLine.TrimEnd().Length;
        }
        if (nLength > 0)
        {
          nItemCount = 0;
          foreach (string strLine in clsPage)
          {
            clsDone.Add(strLine);
            nItemCount++;
          }
          for (int i = nItemCount; i < nCount; i++)
          {
            clsDone.Add("");
          }
        }
      }
      return clsDone.ToArray();
    }
    /// <summary>
    /// Returns true once a destination has been chosen, even when the PDF dialog is cancelled or no
    /// page results. Returns false when nothing is selected or the save dialog is cancelled.
    /// </summary>
    public bool Save()
    {
      if (cmbSpoolFileId.SelectedItem != null)
      {
        string[] arrItems = cmbSpoolFileId.SelectedItem.ToString().Split(new char[] { ':' });
        string strFileId = arrItems[0].Trim();
        string strSaveFile = this.GetSaveFileName("ファイルの保存先を指定してください", strFileId);
        if (strSaveFile.Length > 0)
        {
          // The extension test ignores case, so ".PDF" is saved as a PDF too.
          if (Path.GetExtension(strSaveFile).ToLower() == ".pdf")
          {
            using (frmPdfSave frmPdfSave = new frmPdfSave())
            {
              if (frmPdfSave.ShowDialog(this) == DialogResult.OK)
              {
                PdfHandWriter phw = new PdfHandWriter(frmPdfSave.PaperWidth,
                                                       frmPdfSave.PaperHeight,
                                                       frmPdfSave.MarginLeft,
                                                       frmPdfSave.MarginTop,
                                                       frmPdfSave.MarginRight,
                                                       frmPdfSave.MarginBottom,
                                                       frmPdfSave.PageLineCount,
                                                       frmPdfSave.FontName);
                phw.StreamDecode = frmPdfSave.StreamDecode;
                // The same PageLineCount that sizes the writer's pages also sets the page length
                // used by GetLines.
                byte[] bytPdf = phw.CreatePdfImage(GetLines(txtSpoolText.Lines,
                                                            frmPdfSave.PageLineCount,
                                                            frmPdfSave.IncludeString),
                                                            strFileId);
                // A PDF with zero pages is not written.
                if (phw.PageCount > 0)
                {
                  File.WriteAllBytes(strSaveFile, bytPdf);
                  if (frmPdfSave.IsOpenPdf)
                  {
                    System.Diagnostics.Process.Start(strSaveFile);
                  }
                  else
                  {
                    MessageBox.Show(this, String.Format("{0:#,##0}ページのPDFを保存しました。",
                                                         phw.PageCount),
                                     "PDF保存完了", MessageBoxButtons.OK,
                                      MessageBoxIcon.Asterisk);
                  }
                }
                else
                {
                  MessageBox.Show(this, "PDFは保存しませんでした。",
                                   "PDF保存エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

              }
            }
          }
          else
          {
            // Line breaks are first reduced to LF and then all turned into CRLF, so mixed text
            // such as a\nb\r\nc is written as a\r\nb\r\nc, with no doubled CR.
            File.WriteAllText(strSaveFile, txtSpoolText.Text.Replace("\r\n", "\n").Replace("\n", "\r\n"), Ebcdic.SaveEncoding);
          }
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// As in frmSplCnv, a close request is cancelled while CMisc.IsDoEvents is true.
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
}
