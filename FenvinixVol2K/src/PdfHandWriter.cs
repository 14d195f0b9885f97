/*
 * Turns an array of text lines into the bytes of a PDF 1.4 file, laying the lines out on
 * fixed-height rows in one of two Japanese CID fonts referenced by name. The constructors convert
 * millimetre page and margin sizes into points, and they derive the row height and font size from
 * the number of rows per page. CreatePdfImage builds one content stream and one page object per
 * page, plus shared resource, font, pages, catalog and info objects. It then fills in their cross
 * references and appends the xref table, the trailer and startxref. All text is encoded as
 * Shift-JIS, which matches the 90ms-RKSJ-H encoding named in both font dictionaries, and
 * StreamDecode decides how the content streams are encoded or compressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using System.IO.Compression;

namespace FenvinixVol2K
{
    /// <summary>
    /// Instances hold layout values in points, and each CreatePdfImage call rewrites PageCount.
    /// </summary>
    class PdfHandWriter
    {
        /// <summary>
        /// Page size and margins are PDF points (1/72 inch), truncated to whole points by the
        /// constructors.
        /// </summary>
        public int PageWidth;
        public int PageHeight;
        public int LeftMargin;
        public int RightMargin;
        public int TopMargin;
        public int BottomMargin;
        /// <summary>
        /// Rows per page; CreatePdfImage takes this many entries of the input array for each page.
        /// </summary>
        public int LineCount;
        /// <summary>
        /// Vertical distance in points between successive baselines.
        /// </summary>
        public int LineHeight;
        /// <summary>
        /// Point size written to the Tf operator, 90% of LineHeight.
        /// </summary>
        public double FontSize;
        public string FontName;
        /// <summary>
        /// Set by CreatePdfImage from the number of input lines.
        /// </summary>
        public int PageCount;

        /// <summary>
        /// Text writes escaped literal strings with no filter. Any other value writes the text as
        /// hex strings: FlateDecode compresses them, and the two ASCII modes also re-encode the
        /// compressed bytes.
        /// </summary>
        public EStreamDecode StreamDecode = EStreamDecode.Text;

        public PdfHandWriter(double nPageWidth, double nPageHeight, double nMargin, int nLineCount, string strFontName)
        {
            // Sets PdfObject's static m_nCurrentNo back to 1 before CreatePdfImage creates any
            // PdfObject for a new document.
            PdfObject.m_nCurrentNo = 1;

            // 72 / 25.4 converts millimetres to points: a 210 x 297 mm page gives 595 x 841 points
            // and a 20 mm margin gives 56 points, with the casts truncating fractions.
            PageWidth = (int)(nPageWidth * 72 / 25.4);
            PageHeight = (int)(nPageHeight * 72 / 25.4);
            LeftMargin = (int)(nMargin * 72 / 25.4);
            RightMargin = (int)(nMargin * 72 / 25.4);
            TopMargin = (int)(nMargin * 72 / 25.4);
            BottomMargin = (int)(nMargin * 72 / 25.4);

            int nHeight = PageHeight - TopMargin - BottomMargin;
            // Integer division: with those numbers and 40 rows, (841 - 56 - 56) / 40 = 18 points;
            // an nLineCount of 0 throws DivideByZeroException.
            LineHeight = nHeight / nLineCount;

            // An 18-point row gives a 16.2-point font, leaving a small gap between rows.
            FontSize = LineHeight * 0.9;
            LineCount = nLineCount;
            FontName = strFontName;
        }
        /// <summary>
        /// Same as the first constructor, but each margin is given separately in millimetres.
        /// </summary>
        public PdfHandWriter(double nPageWidth, double nPageHeight, double nMarginLeft, double nMarginTop, double nMarginRight, double nMarginBottom, int nLineCount, string strFontName)
        {
            PdfObject.m_nCurrentNo = 1;

            PageWidth = (int)(nPageWidth * 72 / 25.4);
            PageHeight = (int)(nPageHeight * 72 / 25.4);
            LeftMargin = (int)(nMarginLeft * 72 / 25.4);
            RightMargin = (int)(nMarginRight * 72 / 25.4);
            TopMargin = (int)(nMarginTop * 72 / 25.4);
            BottomMargin = (int)(nMarginBottom * 72 / 25.4);

            int nHeight = PageHeight - TopMargin - BottomMargin;
            LineHeight = nHeight / nLineCount;

            FontSize = LineHeight * 0.9;
            LineCount = nLineCount;
            FontName = strFontName;
        }

        public double CharCount
        {
            get
            {
                // Approximate characters per row, treating each glyph as FontSize points wide; the
                // A4 example gives 483 / 16.2, about 29.8.
                return (PageWidth - LeftMargin - RightMargin) / FontSize;
            }
        }

        /// <summary>
        /// ユーザフォント名を16進文字列に変換する。SHIFT-JISコードです。
        /// </summary>
        /// <param name="strFontName"></param>
        /// <returns></returns>
        public String FontNameHexString(String strFontName)
        {
            byte[] btNameBinary = StringToBinary(strFontName);
            StringBuilder sb = new StringBuilder();
            for (int a = 0; a < btNameBinary.Length; a++)
            {
                // Each Shift-JIS byte becomes a #XX escape as used in PDF names, so "A" yields
                // "#41".
                sb.AppendFormat("#{0:X2}", btNameBinary[a]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// SJISの文字列をByte配列に変換する
        /// </summary>
        /// <param name="strLine"></param>
        /// <returns></returns>
        private static byte[] StringToBinary(String strLine)
        {
            return DorreRex.Ebcdic.EncShiftJis.GetBytes(strLine);
        }

        /// <summary>
        /// xref部分を作成する
        /// </summary>
        /// <param name="bt"></param>
        /// <returns></returns>
        private string CreateXrefTable(List<Byte> bt, List<PdfObject> apo)
        {
            // Byte offsets within bt where each object that gets an xref entry begins.
            List<int> aXrefIndexes = new List<int>();

            foreach (PdfObject po in apo)
            {
                // Only objects with a positive No are listed, and each offset is taken before that
                // object's bytes are appended.
                if (po.No > 0)
                {
                    // Stores Count - 1 and adds 1 back when printing: after a 9-byte header such
                    // as "%PDF-1.4\n" the first object is recorded as 8 and written as 0000000009.
                    aXrefIndexes.Add(bt.Count - 1);
                }
                bt.AddRange(po.Bytes);
            }

            StringBuilder strXref = new StringBuilder();
            strXref.Append("xref \n");
            // The subsection starts at object 0 and has one entry per listed object plus free
            // entry 0.
            strXref.Append(String.Format("0 {0}\n", aXrefIndexes.Count + 1));
            // Head of the free list, with generation 65535 and marked f.
            strXref.Append("0000000000 65535 f\n");

            foreach (int ptXref in aXrefIndexes)
            {
                // Entries are written in apo order, and readers take them as objects 1, 2, 3 and
                // so on, so apo's order has to follow the object numbering.
                strXref.Append(String.Format("{0:0000000000} 00000 n\n", ptXref + 1));
            }
            // The doubled braces survive this Format call as {0} and {1}, which CreatePdfImage
            // fills with the catalog and info numbers through SetParams.
            strXref.Append(String.Format("trailer << /Root {{0}} 0 R /Info {{1}} 0 R /Size {0} >>\n", aXrefIndexes.Count + 1));

            return strXref.ToString();
        }

        /// <summary>
        /// SHIFT-JISの16進文字列表現を求める
        /// </summary>
        /// <param name="strLine"></param>
        /// <returns></returns>
        private static String ToShiftJisHexString(String strLine)
        {
            byte[] btsEnc = StringToBinary(strLine);
            StringBuilder sb = new StringBuilder();
            foreach (Byte btEnc in btsEnc)
            {
                // Uppercase hex, two digits per Shift-JIS byte, ready to wrap in < > as a PDF hex
                // string.
                sb.Append(btEnc.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// ストリーム中の”\"を”\\”に置き換える。
        /// </summary>
        /// <param name="strLine"></param>
        /// <returns></returns>
        public String EscapeString(String strLine)
        {
            List<Byte> btLine = new List<byte>();

            // Works on Shift-JIS bytes rather than chars, so a 0x5C trail byte inside a
            // double-byte character is doubled too; a PDF reader would otherwise treat it as an
            // escape and swallow the next byte.
            byte[] btLast = StringToBinary(strLine);

            for (int pt = 0; pt < btLast.Length; pt++)
            {
                if (btLast[pt] == 0x5c)
                {
                    btLine.Add(0x5c);
                }
                btLine.Add(btLast[pt]);
            }

            // Decoding keeps each doubled byte as two backslashes, so re-encoding when the stream
            // is written restores them.
            return DorreRex.Ebcdic.EncShiftJis.GetString(btLine.ToArray());
        }

        /// <summary>
        /// PDFを作成する。
        /// </summary>
        /// <param name="strLines">各行を配列にしたもの</param>
        /// <param name="strTitle">PDFの表題</param>
        /// <returns></returns>
        public byte[] CreatePdfImage(String[] strLines, String strTitle)
        {
            // 出力のために使う変数
            List<Byte> btsOutput = new List<byte>();
            List<PdfObject> apo = new List<PdfObject>();
            StringBuilder sb = new StringBuilder();

            // 総ページ数
            PageCount = strLines.Length / LineCount + (strLines.Length % LineCount == 0 ? 0 : 1);

            // Written into the header as %PDF-1.4.
            double dSpec = 1.4;


            // PDF IDMark:1
            PdfObject idmark = new PdfObject(String.Format("%PDF-{0:0.0}\n", dSpec));

            // 1 Page Count object
            PdfObject[] poPage = new PdfObject[PageCount];

            // 1 Contents object
            PdfObject[] poText = new PdfObject[PageCount];

            // Each page's stream object declares the filters that undo StreamDecode's encoding,
            // and its doubled-brace slots later take the length and the data.
            for (int ptPageCount = 0; ptPageCount < PageCount; ptPageCount++)
            {
                switch (this.StreamDecode)
                {
                    case EStreamDecode.Ascii85Decode:
                        // Readers apply the filters left to right, reversing the
                        // Flate-then-ASCII85 encoding done further down.
                        poText[ptPageCount] = new PdfObject("{0} 0 obj << /Length {{0}} /Filter [ /ASCII85Decode /FlateDecode ] >>\nstream\n{{1}}\nendstream\nendobj\n");
                        break;

                    case EStreamDecode.AsciiHexDecode:
                        poText[ptPageCount] = new PdfObject("{0} 0 obj << /Length {{0}} /Filter [ /ASCIIHexDecode /FlateDecode ] >>\nstream\n{{1}}\nendstream\nendobj\n");
                        break;

                    case EStreamDecode.FlateDecode:
                        poText[ptPageCount] = new PdfObject("{0} 0 obj << /Length {{0}} /Filter /FlateDecode >>\nstream\n{{1}}\nendstream\nendobj\n");
                        break;
                    case EStreamDecode.Hex:
                        poText[ptPageCount] = new PdfObject("{0} 0 obj << /Length {{0}} >>\nstream\n{{1}}\nendstream\nendobj\n");
                        break;
                    default:
                        poText[ptPageCount] = new PdfObject("{0} 0 obj << /Length {{0}} >>\nstream\n{{1}}\nendstream\nendobj\n");
                        break;
                }
            }

            for (int ptPageCount = 0; ptPageCount < PageCount; ptPageCount++)
            {
                // The three slots receive the Pages, Resources and content object numbers once all
                // objects have been created.
                poPage[ptPageCount] = new PdfObject("{0} 0 obj << /Type /Page /Parent {{0}} 0 R /Resources {{1}} 0 R /Contents {{2}} 0 R >>\nendobj\n");
            }

            // 1 Resource object
            PdfObject poResource = new PdfObject("{0} 0 obj << /ProcSet [ /PDF /Text ] /Font {{0}} 0 R >>\nendobj\n");
            // Holds the /F1 entry that points at the font object.
            PdfObject poFontResource = new PdfObject("{0} 0 obj\n<< {{0}}>>\nendobj\n");

            // 1 Font object
            PdfObject poFont = new PdfObject(FontName.IndexOf("ゴシック") >= 0
                ? "{0} 0 obj\n<< /Type /Font /Subtype /Type0 /BaseFont /#82l#82r#83S#83V#83b#83N\n/DescendantFonts [ << /Type /Font /Subtype /CIDFontType2\n/BaseFont /#82l#82r#83S#83V#83b#83N /WinCharSet 128 /FontDescriptor <<\n/Type /FontDescriptor /FontName /#82l#82r#83S#83V#83b#83N /Flags 39\n/FontBBox [ -150 -147 1100 853 ] /MissingWidth 507 /StemV 92 /StemH 92\n/ItalicAngle 0 /CapHeight 853 /XHeight 597 /Ascent 853 /Descent -147 /Leading 0\n/MaxWidth 1000 /AvgWidth 507 /Style << /Panose <0805020B0609000000000000> >> >>\n/CIDSystemInfo << /Registry (Adobe) /Ordering (Japan1) /Supplement 2 >> /DW 1000\n/W [ 231 389 500 631 631 500 ] >> ] /Encoding /90ms-RKSJ-H >>\nendobj\n"
                : "{0} 0 obj\n<< /Type /Font /Subtype /Type0 /BaseFont /#82l#82r#96#BE#92#A9\n/DescendantFonts [ << /Type /Font /Subtype /CIDFontType2\n/BaseFont /#82l#82r#96#BE#92#A9 /WinCharSet 128/FontDescriptor <<\n/Type /FontDescriptor /FontName /#82l#82r#96#BE#92#A9 /Flags 7\n/FontBBox [ -100 -141 1100 1000 ] /MissingWidth 500 /StemV 91 /StemH 91\n/ItalicAngle 0 /CapHeight 859 /XHeight 430 /Ascent 859 /Descent -141 /Leading 0\n/MaxWidth 1000 /AvgWidth 500 /Style << /Panose <000000400000000000000000> >> >>\n/CIDSystemInfo << /Registry(Adobe) /Ordering(Japan1) /Supplement 2 >> /DW 1000\n/W [ 231 389 500 631 631 500 ] >> ] /Encoding /90ms-RKSJ-H >>\nendobj\n");

            // 1 Pages object
            PdfObject poPages = new PdfObject("{0} 0 obj << /Type /Pages /Kids {{0}} /Count {{1}}  /MediaBox [ 0 0 {{2}} {{3}} ] >>\nendobj\n");

            // 1 Catalog object
            PdfObject poCatalog = new PdfObject("{0} 0 obj << /Type /Catalog /Pages {{0}} 0 R >>\nendobj\n");

            // 1 Info object
            PdfObject poInfo = new PdfObject("{0} 0 obj << /CreationDate (D:"
                + DateTime.Now.ToString("yyyyMMddHHmmss")
                + "+09'00') /Title <" + ToShiftJisHexString(strTitle)
                + "> /Subject (FenvinixVol2K PDF Writer) /Author (K.M) /Producer (FenvinixVol2K PDF Writer) >>\nendobj\n");

            // Receives the byte offset of the xref section after all objects are laid out.
            PdfObject poOffset = new PdfObject("startxref {0}\n%%EOF");

            // Contentを作成する
            for (int ptPageCount = 0; ptPageCount < PageCount; ptPageCount++)
            {
                // One builder is reused for each page; BT and ET bracket the text operators, and
                // /F1 matches the name in the font resource.
                sb.Length = 0;
                sb.Append("BT\n");
                sb.Append(String.Format("/F1 {0:0.0} Tf\n", FontSize));
                // Every row starts at the left margin.
                int nLineX = LeftMargin;
                for (int ptLine = 0; ptLine < LineCount; ptLine++)
                {
                    String strText;

                    // 出力すべき文字列があるかどうか
                    if (strLines.Length > ptPageCount * LineCount + ptLine)
                    {
                        // Trailing blanks are trimmed, so a row of spaces becomes empty and emits
                        // nothing.
                        strText = strLines[ptPageCount * LineCount + ptLine].TrimEnd();
                    }
                    else
                    {
                        strText = "";
                    }

                    // 文字列が無い場合は出力コマンドを出さない
                    if (strText.Length > 0)
                    {
                        // Tm sets the baseline. PDF's origin is the bottom left, so in the example
                        // row 0 sits at 841 - (int)(56 + 16.2) = 769 and each later row 18 points
                        // lower.
                        sb.Append(String.Format("1 0 0 1 {0} {1} Tm ", nLineX, PageHeight - (int)(TopMargin + FontSize + ptLine * LineHeight)));
                        if (this.StreamDecode == EStreamDecode.Text)
                        {
                            // Backslashes are doubled before parentheses are escaped, so the
                            // backslashes added for parentheses are not doubled again.
                            strText = this.EscapeString(strText);
                            sb.Append(String.Format("({0}) Tj\n", strText.Replace("(", "\\(").Replace(")", "\\)")));
                        }
                        else
                        {
                            // Hex strings need no escaping, because every byte becomes two hex
                            // digits.
                            sb.Append(String.Format("<{0}> Tj\n", ToShiftJisHexString(strText)));
                        }
                    }
                }
                sb.Append("ET");
                switch (this.StreamDecode)
                {
                    case EStreamDecode.Ascii85Decode:
                        // /Length counts the encoded characters, which are ASCII, so the count
                        // equals the stream's byte count.
                        String strAscii85 = ASCII85Encode(FlateEncode(sb.ToString()));
                        poText[ptPageCount].SetParams(strAscii85.Length, strAscii85);
                        break;
                    case EStreamDecode.AsciiHexDecode:
                        String strAsciiHex = ASCIIHexEncode(FlateEncode(sb.ToString()));
                        poText[ptPageCount].SetParams(strAsciiHex.Length, strAsciiHex);
                        break;
                    case EStreamDecode.FlateDecode:
                        poText[ptPageCount].SetParams(FlateEncode(sb.ToString()));
                        break;
                    case EStreamDecode.Hex:
                    default:
                        string strStream = sb.ToString();
                        // Uses the Shift-JIS byte count rather than the char count, because each
                        // double-byte character takes two bytes in the stream.
                        poText[ptPageCount].SetParams(DorreRex.Ebcdic.EncShiftJis.GetByteCount(strStream), strStream);
                        break;
                }
            }

            // Resourceにパラメータ埋め込む
            for (int ptPageCount = 0; ptPageCount < PageCount; ptPageCount++)
            {
                // Every page shares the one Resources object and the one Pages parent.
                poPage[ptPageCount].SetParams(poPages.No, poResource.No, poText[ptPageCount].No);
            }
            poResource.SetParams(poFontResource.No);
            sb.Length = 0;
            sb.AppendFormat("/F1 {0} 0 R\n", poFont.No);
            poFontResource.SetParams(sb.ToString());

            // Pagesにパラメータを入れる
            sb.Length = 0;

            sb.Append("[\n");
            for (int ptPagesCount = 0; ptPagesCount < PageCount; ptPagesCount++)
            {
                // Puts eight references on each line: 3 pages give "[\na 0 R b 0 R c 0 R \n]",
                // while with 8 pages the eighth reference ends the line and "]" follows directly.
                sb.AppendFormat((ptPagesCount + 1) % 8 == 0 ? "{0} 0 R\n" : "{0} 0 R ", poPage[ptPagesCount].No);
            }
            sb.Append(PageCount % 8 == 0 ? "]" : "\n]");

            // The MediaBox takes the page size in points.
            poPages.SetParams(sb.ToString(), PageCount, PageWidth, PageHeight);
            poCatalog.SetParams(poPages.No);
            // 出力順に配列に積む
            apo.Add(idmark);
            for (int ptPageCount = 0; ptPageCount < PageCount; ptPageCount++)
            {
                apo.Add(poText[ptPageCount]);
            }
            for (int ptPageCount = 0; ptPageCount < PageCount; ptPageCount++)
            {
                apo.Add(poPage[ptPageCount]);
            }
            apo.Add(poResource);
            apo.Add(poFontResource);
            apo.Add(poFont);
            apo.Add(poPages);
            apo.Add(poCatalog);
            apo.Add(poInfo);

            // Xrefのパラメータを埋め込む
            PdfObject poXref = new PdfObject(CreateXrefTable(btsOutput, apo));

            poXref.SetParams(poCatalog.No, poInfo.No);

            // オフセットにパラメータを埋め込む
            poOffset.SetParams(btsOutput.Count);
            btsOutput.AddRange(poXref.Bytes);
            btsOutput.AddRange(poOffset.Bytes);

            return btsOutput.ToArray();
        }

        /// <summary>
        /// Calculates the width of a string
        /// </summary>
        /// <param name="strText">Text to be measured</param>
        /// <returns>The width</returns>
        public double StringWidth(String strText)
        {
            double dWidth = 0;

            using (Font font = new Font(FontName, (float)FontSize))
            {
                // MeasureText returns pixels, and / 96 * 72 converts them to points at 96 DPI, so
                // 120 px becomes 90 pt; the font is built from FontName at FontSize points.
                dWidth = TextRenderer.MeasureText(strText, font).Width / 96.0 * 72.0;
            }
            return dWidth;
        }

        /// <summary>
        /// 16進表記に変換する
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        private String ASCIIHexEncode(byte[] buf)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < buf.Length; i++)
            {
                // Lowercase hex with a newline after every 64 input bytes, giving 128-character
                // lines; ASCIIHex readers skip whitespace.
                sb.Append(buf[i].ToString("x2"));
                if ((i + 1) % 64 == 0)
                    sb.Append("\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 85進表記に変換する
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        private String ASCII85Encode(byte[] buf)
        {
            StringBuilder sb = new StringBuilder();
            byte[] buf85 = new byte[5];
            // Counts 4-byte groups for line breaking.
            int x = 0;
            // Takes 4 bytes at a time. A shorter tail of n bytes is padded with zeros and only its
            // first n + 1 digits are emitted.
            for (int i = 0; i < buf.Length; i += 4)
            {
                // Packs the bytes big-endian, and mask marks which of the four bytes came from the
                // input.
                uint n = (uint)(buf[i]) << 24;
                uint mask = 0xff000000;
                if (buf.Length > (i + 1))
                {
                    n |= (uint)(buf[i + 1]) << 16;
                    mask |= 0x00ff0000;
                    if (buf.Length > (i + 2))
                    {
                        n |= (uint)(buf[i + 2]) << 8;
                        mask |= 0x0000ff00;
                        if (buf.Length > (i + 3))
                        {
                            n |= (uint)(buf[i + 3]) << 0;
                            mask |= 0x000000ff;
                        }
                    }
                }

                int pt = 0;

                // mask always includes 0xff000000, which exceeds every threshold, so all five
                // digits are computed and the Math.Min below decides how many are appended.
                if (mask > 85)
                {
                    if (mask > 7225)
                    {
                        if (mask > 614125)
                        {
                            if (mask > 52200625)
                            {
                                // Digits fill from the least significant end, buf85[4], up to
                                // buf85[0]; adding 33 maps 0..84 to '!'..'u'.
                                buf85[4] = (byte)((n % (uint)85) + 33);
                                n /= (uint)85;
                                pt++;
                            }
                            buf85[3] = (byte)((n % (uint)85) + 33);
                            n /= (uint)85;
                            pt++;
                        }
                        buf85[2] = (byte)((n % (uint)85) + 33);
                        n /= (uint)85;
                        pt++;
                    }
                    buf85[1] = (byte)((n % (uint)85) + 33);
                    n /= (uint)85;
                    pt++;
                }
                // After four divisions n is below 85, so the leading digit needs no modulo.
                buf85[0] = (byte)(n + 33);
                pt++;

                // buf.Length - i + 1 is the remaining byte count plus one, capped at 5, so a final
                // group of 2 bytes yields 3 characters.
                sb.Append(Encoding.ASCII.GetString(buf85, 0, Math.Min(pt, buf.Length - i + 1)));
                // A newline after every 25 groups keeps lines at up to 125 characters.
                if ((++x) % 25 == 0)
                {
                    sb.Append("\n");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 圧縮
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public byte[] FlateEncode(String strText)
        {
            byte[] btText = StringToBinary(strText);
            MemoryStream msText = new MemoryStream();
            // 0x78 0x9C is a zlib header, which PDF's FlateDecode expects before the deflate data;
            // DeflateStream writes raw deflate only.
            msText.WriteByte(0x78);
            msText.WriteByte(0x9c);
            // leaveOpen is true, so closing the deflate stream flushes it without disposing
            // msText.
            DeflateStream cmpText = new DeflateStream(msText, CompressionMode.Compress, true);
            cmpText.Write(btText, 0, btText.Length);
            cmpText.Close();
            // Shrinking Capacity to Length makes GetBuffer return exactly the written bytes, with
            // no unused tail.
            msText.Capacity = (int)msText.Length;
            return msText.GetBuffer();
        }
        /// <summary>
        /// 伸長
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public String FlateDecode(byte[] data)
        {
            MemoryStream msIn = new MemoryStream(data);
            MemoryStream msOut = new MemoryStream();
            // Skips the two zlib header bytes that FlateEncode writes, since DeflateStream reads
            // raw deflate data only.
            msIn.ReadByte();
            msIn.ReadByte();

            DeflateStream cmpIn = new DeflateStream(msIn, CompressionMode.Decompress, true);

            int nSize;

            byte[] buf = new byte[1024];
            // Reads in 1 KB chunks until Read returns 0 at the end of the data.
            do
            {
                nSize = cmpIn.Read(buf, 0, buf.Length);
                if (nSize > 0)
                    msOut.Write(buf, 0, nSize);
            } while (nSize > 0);

            cmpIn.Close();
            msOut.Flush();

            if (msOut.Length >= 0)
            {
                // Same capacity trim as in FlateEncode, so the decoded string gets no trailing
                // zero bytes.
                msOut.Capacity = (int)msOut.Length;
                return DorreRex.Ebcdic.EncShiftJis.GetString(msOut.GetBuffer());
            }
            else
            {
                return "";
            }
        }
    }
}
