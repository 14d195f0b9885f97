/*
 * Static helpers used across the program: conversions of database values that tolerate null and
 * DBNull, parsing of packed digit dates, reading an assembly's build time from its PE header,
 * file-name cleanup, registering values in a PropertyTable, colour generation and collapsing of
 * line breaks. Dates flow through ToDate, which checks the digits with IsDigit, inserts separators
 * with DateString or DateTimeString, and then parses the result with ToDateTime. Several helpers
 * depend on values held in Ebcdic.ThisSettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Linq;

using System.Data.SqlClient;

namespace DorreRex
{
  public class CMisc
  {
    #region Sql Misc
    public static string HomePageLinkUrl= "http://updates.example/apps/volumetool/publish.htm";
    
    #region ToInt32...
    /// <summary>
    /// Null, DBNull and any value whose string form is empty all give 0; anything else goes to
    /// Convert.ToInt32, which throws on text that is not a number.
    /// </summary>
    public static Int32 ToInt32(Object obj)
    {
      if (obj != null && obj != DBNull.Value)
      {
        if (obj.ToString().Length == 0)
          return 0;

        return Convert.ToInt32(obj);
      }

      return 0;
    }

    /// <summary>
    /// Same rules as ToInt32, widened to 64 bits.
    /// </summary>
    public static Int64 ToInt64(Object obj)
    {
      if (obj != null && obj != DBNull.Value)
      {
        if (obj.ToString().Length == 0)
          return 0;

        return Convert.ToInt64(obj);
      }

      return 0;
    }
    #endregion
    #region ToDate,ToDateTime...
    /// <summary>
    /// A DateTime is returned unchanged, and digit strings of 6, 12 or 14 characters are parsed;
    /// all zeros give MinValue, all nines give MaxValue, and any other shape gives MinValue.
    /// Example: "240315" becomes "24/03/15" and is parsed by Convert.ToDateTime under the current
    /// culture.
    /// </summary>
    public static DateTime ToDate(Object obj)
    {
      if (obj is DBNull)
        return DateTime.MinValue;
      
      if (obj is DateTime)
        return (DateTime)obj;

      string strDate= obj.ToString();

      if (strDate.Trim().Length == 0)
        return DateTime.MinValue;

      if ((strDate.Length == 6) && IsDigit(strDate))
      {
        if (strDate == "".PadLeft(strDate.Length, '0'))
          return DateTime.MinValue;

        if (strDate == "".PadLeft(strDate.Length, '9'))
          return DateTime.MaxValue;

        return ToDateTime(DateString(strDate));
      }

      if ((strDate.Length == 12)||(strDate.Length == 14))
      {
        if (IsDigit(strDate))
        {
          if (strDate == "".PadLeft(strDate.Length, '0'))
            return DateTime.MinValue;

          if (strDate == "".PadLeft(strDate.Length, '9'))
            return DateTime.MaxValue;

          // Only the first 12 digits are used, so the last two digits of a 14-digit value are
          // ignored; "240315134501" becomes "24/03/15 13:45:01".
          return ToDateTime(DateTimeString(strDate.Substring(0,12)));
        }
      }

      return DateTime.MinValue;
    }

    public static decimal ToDecimal(Object obj)
    {
      if ((obj != null) && (obj != DBNull.Value))
      {
        if (obj.ToString().Length == 0)
          return 0;

        return Convert.ToDecimal(obj);
      }

      return 0M;
    }

    public static double ToDouble(Object obj)
    {
      if ((obj != null) && (obj != DBNull.Value))
        return Convert.ToDouble(obj);

      return 0.0;
    }

    public static String ToString(Object obj)
    {
      if ((obj != null) && (obj != DBNull.Value))
        return Convert.ToString(obj);

      return "";
    }

    public static DateTime ToSqlDateTime(Object obj)
    {
      if ((obj != null) && (obj != DBNull.Value))
        return Convert.ToDateTime(obj);

      // Null maps to the smallest value that SQL Server's datetime type accepts, not
      // DateTime.MinValue, which that type rejects.
      return System.Data.SqlTypes.SqlDateTime.MinValue.Value;
    }

    public static DateTime ToDateTime(Object obj)
    {
      if ((obj != null) && (obj != DBNull.Value))
        return Convert.ToDateTime(obj);

      return DateTime.MinValue;
    }
    #endregion

    /// <summary>
    /// Every member except NotSet is a distinct power of two.
    /// </summary>
    public enum ContentAlignment
    {
      NotSet = 0, 
      TopLeft = 1, TopCenter = 2, TopRight = 4, 
      MiddleLeft = 16, MiddleCenter = 32, MiddleRight = 64, 
      BottomLeft = 256, BottomCenter = 512, BottomRight = 1024
    }
    #endregion
    #region BinDump X 단말기 출력
    /// <summary>
    /// Example: 5 gives "00000101b"; the padding keeps all eight bits visible.
    /// </summary>
    public static string ToBinString(byte bt)
    {
      return (Convert.ToString(bt, 2).PadLeft(8, '0') + "b");
    }
    #endregion
    #region Spool & Print..
    #region IsDigit...
    /// <summary>
    /// Checks nLength characters starting at nStart; an empty range or a string shorter than
    /// nLength gives false.
    /// </summary>
    public static bool IsDigit(string strText, int nStart, int nLength)
    {
      if ((strText.Length >= nLength) && (nLength > 0))
      {
        for (int i = 0; i < nLength; i++)
        {
          if (!char.IsDigit(strText[nStart + i]))
            return false;
        }

        return true;
      }

      return false;
    }

    public static bool IsDigit(string strText)
    {
      return IsDigit(strText, 0, strText.Length);
    }
    #endregion
    #region 날짜형 string 변환...
    /// <summary>
    /// Splits six characters into pairs joined by slashes, so "240315" becomes "24/03/15"; any
    /// other trimmed length returns the input unchanged.
    /// </summary>
    public static string DateString(string strDate)
    {
      if (strDate.Trim().Length == 6)
      {
        return string.Format("{0}/{1}/{2}", strDate.Substring(0, 2), strDate.Substring(2, 2), strDate.Substring(4, 2));
      }

      return strDate;
    }

    /// <summary>
    /// Twelve characters become three slash-separated pairs, a space, and three colon-separated
    /// pairs; other lengths are returned unchanged.
    /// </summary>
    public static string DateTimeString(string strDate)
    {
      if (strDate.Trim().Length == 12)
      {
        return string.Format("{0}/{1}/{2} {3}:{4}:{5}", strDate.Substring(0, 2), strDate.Substring(2, 2), strDate.Substring(4, 2), strDate.Substring(6, 2), strDate.Substring(8, 2), strDate.Substring(10, 2));
      }

      return strDate;
    }

    /// <summary>
    /// Colon form of a six-character value, so "134501" becomes "13:45:01".
    /// </summary>
    public static string TimeString(string strDate)
    {
      if (strDate.Trim().Length == 6)
      {
        return string.Format("{0}:{1}:{2}", strDate.Substring(0, 2), strDate.Substring(2, 2), strDate.Substring(4, 2));
      }

      return strDate;
    }
    #endregion
    #region 출력 날짜 관련...
    /// <summary>
    /// Only the exact "nn/nn/nn" shape is parsed, as year, month and day; any other input, or any
    /// exception while building the date, yields the current time.
    /// </summary>
    public static DateTime CreateDate(string strDate)
    {
      DateTime tmCurrent = DateTime.Now;

      if (
        (strDate.Length == 8) &&
        (char.IsDigit(strDate[0])) &&
        (char.IsDigit(strDate[1])) &&
        (strDate[2] == '/') &&
        (char.IsDigit(strDate[3])) &&
        (char.IsDigit(strDate[4])) &&
        (strDate[5] == '/') &&
        (char.IsDigit(strDate[6])) &&
        (char.IsDigit(strDate[7]))
        )
      {
        int nY = Convert.ToInt32(strDate.Substring(0, 2));
        int nM = Convert.ToInt32(strDate.Substring(3, 2));
        int nD = Convert.ToInt32(strDate.Substring(6, 2));
        try
        {
          // The two-digit year is offset by the ConvertYearInteger entry indexed by that same
          // year.
          tmCurrent = new DateTime(nY + Ebcdic.ThisSettings.ConvertYearInteger[nY], nM, nD);
        }
        catch
        {
          tmCurrent = DateTime.Now;
        }
      }

      return tmCurrent;
    }
    #endregion
    #endregion
    #region GetVersion & GetBuildDateTime...
    /// <summary>
    /// Returns the assembly name followed by its build time formatted as yyMMddHHmm; with no
    /// argument, the executing assembly is used.
    /// </summary>
    public static string GetVersion(System.Reflection.Assembly asm=null)
    {
      if (asm == null)
        asm = System.Reflection.Assembly.GetExecutingAssembly();

      return asm.GetName().Name + " " + GetBuildDateTime(asm).ToString("yyMMddHHmm");
    }

    /// <summary>
    /// Reads the assembly file byte by byte, keeping a sliding window of the last four bytes until
    /// it equals the PE signature, then reads the COFF file header that follows it.
    /// </summary>
    public static DateTime GetBuildDateTime(Assembly asm)
    {
      const string MATCH = "PE\0\0";

      using (FileStream fs = new FileStream(asm.Location, FileMode.Open, FileAccess.Read))
      using (BinaryReader br = new BinaryReader(fs))
      {
        var match = MATCH.ToCharArray().Select(x => (byte)x).ToArray();
        var list = new List<byte>();
        while (true)
        {
          list.Add(br.ReadByte());
          if (list.Count < match.Length)
            continue;

          // Trims the window from the front so it always holds exactly the last four bytes read.
          while (match.Length < list.Count)
            list.RemoveAt(0);

          bool found = true;
          for (int i = 0; i < match.Length; i++)
          {
            if (match[i] != list[i])
            {
              found = false;
              break;
            }
          }

          if (found)
          {
            var format = new
            {
              Machine = br.ReadBytes(2),
              NumberOfSections = br.ReadBytes(2),
              TimeDateStamp = br.ReadBytes(4),
              PointerToSymbolTable = br.ReadBytes(4),
              NumberOfSymbols = br.ReadBytes(4),
              SizeOfOptionalHeader = br.ReadBytes(2),
              Characteristics = br.ReadBytes(2),
            };
            // TimeDateStamp counts seconds since the Unix epoch in UTC; the result is converted to
            // local time.
            int secondsSince1970 = BitConverter.ToInt32(format.TimeDateStamp, 0);
            var dt = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            return dt.AddSeconds(secondsSince1970).ToLocalTime();
          }
        }
      }
    }
    #endregion
    #region File Name 만들 때 Helper
    public static string ValidFileName(string s)
    {
      string strNew = s;

      // Each character the OS forbids in file names is replaced by ValidFileNameChar from the
      // settings.
      char[] cs = Path.GetInvalidFileNameChars();
      foreach (var c in cs)
        strNew = strNew.Replace(c.ToString(), Ebcdic.ThisSettings.ValidFileNameChar);

      return strNew;
    }
    #endregion
    #region PropertyTable...
    /// <summary>
    /// The property type comes from objValue's runtime type, so objValue must not be null; the
    /// value is then also stored under strName.
    /// </summary>
    public static void PropertyTableAdd(PropertyTable pt, string strName, string strCategory, string strDescription, object objValue)
    {
      pt.Properties.Add(new PropertySpec(strName, objValue.GetType(), strCategory, strDescription, objValue));

      pt[strName] = objValue;
    }
    #endregion
    #region 색상 만들기
    /// <summary>
    /// Seed for MakeColors; the same seed always yields the same colour list.
    /// </summary>
    public static int ColorSeed = 3;
    /// <summary>
    /// Draws each channel as a multiple of 4 from 0 to 252 and skips colours already in the list,
    /// so the result holds nCount distinct colours.
    /// </summary>
    public static List<Color> MakeColors(int nCount)
    {
      Random rnd = new Random(ColorSeed);

      List<Color> lst = new List<Color>();

      while (lst.Count < nCount)
      {
        int nR = rnd.Next(64) * 4;
        int nG = rnd.Next(64) * 4;
        int nB = rnd.Next(64) * 4;

        Color clr = Color.FromArgb(nR, nG, nB);
        if (!lst.Contains(clr))
          lst.Add(clr);
      }

      return lst;
    }
    #endregion
    #region String, CrLf 관련
    /// <summary>
    /// When the setting is on, runs of CRLF pairs collapse into one; after that, one leading CRLF
    /// is removed whatever the setting. Example: "\r\n\r\n\r\nA" becomes "\r\nA", then "A".
    /// </summary>
    public static string RemoveContinuousCrLf(string strText)
    {
      if (Ebcdic.ThisSettings.IsSpoolMultiCrLfToSingleCrLf)
      {
        while (true)
        {
          // One Replace pass can leave pairs behind, so the loop repeats until the text stops
          // changing.
          string strChanged = strText.Replace("\r\n\r\n", "\r\n");
          if (strText == strChanged)
            break;

          strText = strChanged;
        }
      }

      if ((strText.Length >= 2) && (strText.Substring(0, 2) == "\r\n"))
        strText = strText.Substring(2);

      return strText;
    }
    #endregion
  }
}
