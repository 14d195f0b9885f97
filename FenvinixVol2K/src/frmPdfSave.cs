using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvinixVol2K
{
  /// <summary>
  /// PDF保存の設定 (frmSpoolViewer.Save から開く)
  /// </summary>
  /// <remarks>
  /// Sizes and margins are in millimetres, as PdfHandWriter converts them to points itself. The
  /// values are not kept for the next time.
  /// </remarks>
  public partial class frmPdfSave : Form
  {
    /// <summary>
    /// Paper names and their width and height in millimetres; the last entry is the user-defined
    /// size and has no fixed values.
    /// </summary>
    private static readonly string[] s_strPaperNames = new string[] {
      "A4 横", "A4 縦", "A3 横", "A3 縦", "B4 横", "B4 縦", "B5 横", "B5 縦", "レター 横", "レター 縦", "ユーザー定義" };
    private static readonly double[,] s_dPaperSizes = new double[,] {
      { 297.0, 210.0 }, { 210.0, 297.0 }, { 420.0, 297.0 }, { 297.0, 420.0 },
      { 364.0, 257.0 }, { 257.0, 364.0 }, { 257.0, 182.0 }, { 182.0, 257.0 },
      { 279.4, 215.9 }, { 215.9, 279.4 } };

    /// <summary>
    /// PdfHandWriter picks MS Gothic for a name that holds "ゴシック" after its first character
    /// and MS Mincho for anything else, so only these two are offered.
    /// </summary>
    private static readonly string[] s_strFontNames = new string[] { "ＭＳ ゴシック", "ＭＳ 明朝" };

    private static readonly string[] s_strStreamDecodeNames = new string[] {
      "圧縮なし (文字列をテキストで出力)",
      "圧縮なし (文字列を16進で出力)",
      "圧縮 (FlateDecode)",
      "圧縮 + 16進 (ASCIIHexDecode)",
      "圧縮 + ASCII85 (ASCII85Decode)" };
    private static readonly EStreamDecode[] s_eStreamDecodes = new EStreamDecode[] {
      EStreamDecode.Text,
      EStreamDecode.Hex,
      EStreamDecode.FlateDecode,
      EStreamDecode.AsciiHexDecode,
      EStreamDecode.Ascii85Decode };

    /// <summary>
    /// Set while the paper combo writes the size boxes, so that their change events do not switch
    /// the combo to the user-defined entry. It starts set because the designer code also raises
    /// those events before the lists are filled.
    /// </summary>
    private bool m_bUpdating = true;

    public frmPdfSave()
    {
      InitializeComponent();

      cmbPaper.Items.AddRange(s_strPaperNames);
      cmbFontName.Items.AddRange(s_strFontNames);
      cmbStreamDecode.Items.AddRange(s_strStreamDecodeNames);
      // A 136-column spool page fits A4 landscape; 66 lines is the page of an 11 inch form at 6
      // lines per inch.
      cmbPaper.SelectedIndex = 0;
      nudPaperWidth.Value = (decimal)s_dPaperSizes[0, 0];
      nudPaperHeight.Value = (decimal)s_dPaperSizes[0, 1];
      nudMarginLeft.Value = 10;
      nudMarginTop.Value = 10;
      nudMarginRight.Value = 10;
      nudMarginBottom.Value = 10;
      nudPageLineCount.Value = 66;
      cmbFontName.SelectedIndex = 0;
      // PdfHandWriter's own default stream form.
      cmbStreamDecode.SelectedIndex = Array.IndexOf(s_eStreamDecodes, EStreamDecode.Text);
      chkOpenPdf.Checked = false;
      m_bUpdating = false;
      UpdateInfo();
    }

    /// <summary>用紙の幅 (mm)</summary>
    public double PaperWidth
    {
      get { return (double)nudPaperWidth.Value; }
    }

    /// <summary>用紙の高さ (mm)</summary>
    public double PaperHeight
    {
      get { return (double)nudPaperHeight.Value; }
    }

    /// <summary>左余白 (mm)</summary>
    public double MarginLeft
    {
      get { return (double)nudMarginLeft.Value; }
    }

    /// <summary>上余白 (mm)</summary>
    public double MarginTop
    {
      get { return (double)nudMarginTop.Value; }
    }

    /// <summary>右余白 (mm)</summary>
    public double MarginRight
    {
      get { return (double)nudMarginRight.Value; }
    }

    /// <summary>下余白 (mm)</summary>
    public double MarginBottom
    {
      get { return (double)nudMarginBottom.Value; }
    }

    /// <summary>1ページの行数</summary>
    public int PageLineCount
    {
      get { return (int)nudPageLineCount.Value; }
    }

    /// <summary>フォント名</summary>
    public string FontName
    {
      get { return cmbFontName.Text; }
    }

    /// <summary>ストリームの形式</summary>
    public EStreamDecode StreamDecode
    {
      get
      {
        if (cmbStreamDecode.SelectedIndex >= 0)
        {
          return s_eStreamDecodes[cmbStreamDecode.SelectedIndex];
        }
        return EStreamDecode.Text;
      }
    }

    /// <summary>
    /// 改ページする行に含まれる文字列 (タブ区切り)。
    /// One entry per non-blank line of the box, trimmed; an empty box gives "" (no page breaks by
    /// content). Blank entries are left out because a string of tabs alone would start a page at
    /// every line.
    /// </summary>
    public string IncludeString
    {
      get
      {
        List<string> cls = new List<string>();
        foreach (string strLine in txtInclude.Lines)
        {
          string strItem = strLine.Replace("\t", " ").Trim();
          if (strItem.Length > 0)
          {
            cls.Add(strItem);
          }
        }
        return String.Join("\t", cls.ToArray());
      }
    }

    /// <summary>保存後にPDFを開くか</summary>
    public bool IsOpenPdf
    {
      get { return chkOpenPdf.Checked; }
    }

    private void cmbPaper_SelectedIndexChanged(object sender, EventArgs e)
    {
      int n = cmbPaper.SelectedIndex;
      if (!m_bUpdating && (n >= 0) && (n < s_dPaperSizes.GetLength(0)))
      {
        m_bUpdating = true;
        nudPaperWidth.Value = (decimal)s_dPaperSizes[n, 0];
        nudPaperHeight.Value = (decimal)s_dPaperSizes[n, 1];
        m_bUpdating = false;
        UpdateInfo();
      }
    }

    private void nudPaperSize_ValueChanged(object sender, EventArgs e)
    {
      if (!m_bUpdating)
      {
        // A size typed by hand selects the matching paper, or the user-defined entry.
        int nIndex = s_strPaperNames.Length - 1;
        for (int i = 0; i < s_dPaperSizes.GetLength(0); i++)
        {
          if ((nudPaperWidth.Value == (decimal)s_dPaperSizes[i, 0]) &&
              (nudPaperHeight.Value == (decimal)s_dPaperSizes[i, 1]))
          {
            nIndex = i;
            break;
          }
        }
        m_bUpdating = true;
        cmbPaper.SelectedIndex = nIndex;
        m_bUpdating = false;
      }
      UpdateInfo();
    }

    private void nudLayout_ValueChanged(object sender, EventArgs e)
    {
      UpdateInfo();
    }

    /// <summary>
    /// Builds a writer from the current values, the way frmSpoolViewer does, or returns null when
    /// the printable area leaves no room: a line pitch under one point or no width.
    /// </summary>
    private PdfHandWriter CreateWriter()
    {
      PdfHandWriter phw = new PdfHandWriter(PaperWidth, PaperHeight,
                                             MarginLeft, MarginTop, MarginRight, MarginBottom,
                                             PageLineCount, FontName);
      if ((phw.LineHeight < 1) || (phw.PageWidth - phw.LeftMargin - phw.RightMargin <= 0))
      {
        return null;
      }
      return phw;
    }

    /// <summary>
    /// Shows the font size and the characters per line that the values give, so that the page
    /// can be fitted to the width of the spool (136 columns).
    /// </summary>
    private void UpdateInfo()
    {
      if (m_bUpdating)
      {
        return;
      }
      PdfHandWriter phw = CreateWriter();
      if (phw != null)
      {
        lblInfo.Text = String.Format("文字の大きさ {0:0.0} ポイント、1行 半角 {1:#,##0} 桁 (全角 {2:#,##0} 字)",
                                     phw.FontSize, Math.Floor(phw.CharCount * 2), Math.Floor(phw.CharCount));
      }
      else
      {
        lblInfo.Text = "用紙に対して余白または行数が大きすぎます。";
      }
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      if (CreateWriter() == null)
      {
        MessageBox.Show(this, "用紙に対して余白または1ページの行数が大きすぎます。" + "\r\n" +
                              "用紙の大きさ、余白、行数を確認してください。",
                         "PDF保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }
  }
}
