/*
 * Holds one text object whose bytes are produced in Shift JIS, optionally with a binary block
 * spliced in. A constructor text starting with "{0}" takes the next number from the shared static
 * counter. SetParams either stores a byte array for Bytes or fills Format's placeholders into
 * Text.
 */
namespace FenvinixVol2K
{
	using DorreRex;

	using System;
	using System.Collections.Generic;
	using System.Resources;
	using System.Linq;
	using System.Text;

	#region PdfObject

	public class PdfObject
	{
		public static int m_nCurrentNo	= 1;
		public int No;
		public string Format;
		public string Text;
		public byte [] buf;
		public byte [] Bytes
		{
			get 
			{
				// With Format "A{0}B{1}C" and a 5-byte buf, the result is the bytes of "A5B", then
				// the 5 buffer bytes, then "C"; neither placeholder may sit at index 0.
				if( buf != null && Format.IndexOf( "{0}" ) > 0 && Format.IndexOf( "{1}" ) > 0 )
				{
					string strBuf = Format.Replace( "{0}", buf.Length.ToString() );
					List< byte > obAry = new List< byte >();
					int n = strBuf.IndexOf( "{1}" );
					obAry.AddRange( Ebcdic.EncShiftJis.GetBytes( strBuf.Substring( 0, n ) ) );
					obAry.AddRange( buf );
					obAry.AddRange( Ebcdic.EncShiftJis.GetBytes( strBuf.Substring( n + 3 ) ) );
					return obAry.ToArray();
				}
				return Ebcdic.EncShiftJis.GetBytes( Text );
			}
		}
		public PdfObject( string strText )
		{
			if( strText.StartsWith( "{0}" ) )
			{
				No = m_nCurrentNo ++;
				Text = Format = String.Format( strText, No );
			}
			else
			{
				No = -1;
				Text = Format = strText;
			}
		}
		public void SetParams( params object[] oParams )
		{
			if( oParams[0].GetType() == typeof( byte [] ) )
			{
				buf = ( byte [] )oParams[0];
			}
			else
			{
				Text = String.Format( Format, oParams );
				Format = Text;
			}
		}
	}

	#endregion PdfObject
}
