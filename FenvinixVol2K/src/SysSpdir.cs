/*
 * Reads a spool directory from disk volumes and writes selected spools out as files. SysSpdir
 * loads the sys@spdir file on volume fenvinix000 and turns each fixed-size record into a
 * SysSpdirItem. It groups the items in a sorted dictionary keyed by lower-cased volume name. Save
 * and SpoolText find each spool file by name on a volume that has items, then either copy its
 * bytes or convert it to text. SpdirDefine and SpdirDefineItem turn tab- and line-separated text
 * into lists of definitions and back.
 */
namespace FenvinixVol2K
{
	using DorreRex;

	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text;

	#region SysSpdirItem

	public class SysSpdirItem
	{
		public bool IsSave
		{
			get;
			set;
		}
		public bool IsConvert
		{
			get;
			set;
		}
		public bool IsRemoved
		{
			get;
			set;
		}
		public string SaveName
		{
			get;
			set;
		}
		public string Name
		{
			get;
			set;
		}
		public string Title
		{
			get;
			set;
		}
		public string SpoolName
		{
			get;
			set;
		}
		public string VolumeName
		{
			get;
			set;
		}
		public int PageCount
		{
			get;
			set;
		}
		public DateTime Hiduke
		{
			get;
			set;
		}
		public SysSpdirItem( SysSpdirItem ss )
		{
			VolumeName = ss.VolumeName;
			Name = ss.Name;
			Hiduke = ss.Hiduke;
			IsRemoved = ss.IsRemoved;
			IsSave = ss.IsSave;
			PageCount = ss.PageCount;
			SpoolName = ss.SpoolName;
			Title = ss.Title;
			IsConvert = ss.IsConvert;
			SaveName = ss.SaveName;
		}
		public SysSpdirItem( byte[] buf, int nOffset )
		{
			// Fields sit at fixed offsets from nOffset. A trimmed name of one character or none is
			// replaced by the 6 bytes at offset 38.
			Name = Ebcdic.EncEbcdicJ.GetString( buf, nOffset + 2, 6 ).TrimEnd();
			if( Name.Length <= 1 )
				Name= Ebcdic.EncEbcdicJ.GetString( buf, nOffset + 38, 6 ).TrimEnd();
			SpoolName = Ebcdic.EncEbcdicJ.GetString( buf, nOffset + 10, 10 ).TrimEnd();
			VolumeName = Ebcdic.EncEbcdicJ.GetString( buf, nOffset + 29, 6 ).TrimEnd();
			Title = Ebcdic.EncEbcdicJ.GetString( buf, nOffset + 82, 16 ).TrimEnd();
			PageCount = Convert.ToInt32( Ebcdic.EncEbcdicJ.GetString( buf, nOffset + 72, 6 ).TrimEnd() );
			// The year field holds two digits that are added to 2000. The date parts are decoded
			// with EncEbcdicE, while the text fields use EncEbcdicJ.
			int nYY = Convert.ToInt32( Ebcdic.EncEbcdicE.GetString( buf, nOffset + 44, 2 ).TrimEnd() ) + 2000;
			int nMM = Convert.ToInt32( Ebcdic.EncEbcdicE.GetString( buf, nOffset + 46, 2 ).TrimEnd() );
			int nDD = Convert.ToInt32( Ebcdic.EncEbcdicE.GetString( buf, nOffset + 48, 2 ).TrimEnd() );
			Hiduke = new DateTime( nYY, nMM, nDD );
			// A first byte of 0xff marks a removed entry, which starts out excluded from Save.
			IsRemoved = ( buf[ nOffset ] == 0xff );
			IsSave = !IsRemoved;
			IsConvert = false;
			SaveName = Name;
		}
	}

	#endregion SysSpdirItem

	#region SysSpdir

	public class SysSpdir
	{
		private VolumeCollection m_vols;
		private SortedDictionary<string, List<SysSpdirItem>> m_ss;
		/// <summary>
		/// Reading flattens every group into a new list in key order. Setting adds copies of the
		/// items to the existing groups without clearing them.
		/// </summary>
		public List<SysSpdirItem> Items
		{
			get 
			{
				List<SysSpdirItem > siLs = new List< SysSpdirItem>();

				foreach( string strKey in m_ss.Keys )
				{
					siLs.AddRange( m_ss[ strKey ] );
				}
				return siLs;
			}
			set
			{
				foreach( SysSpdirItem si in value )
				{
					if( !m_ss.ContainsKey( si.VolumeName.ToLower() ) )
					{
						m_ss.Add( si.VolumeName.ToLower(), new List<SysSpdirItem>() );
					}
					m_ss[ si.VolumeName.ToLower() ].Add( new SysSpdirItem( si ) );
				}
			}
		}
		/// <summary>
		/// The new directory shares the source's volume collection but holds its own copies of the
		/// items, taken either from the source or from the given list.
		/// </summary>
		public SysSpdir( SysSpdir ss, List<SysSpdirItem> si = null )
		{
			m_vols = ss.m_vols;
			m_ss = new SortedDictionary<string,List<SysSpdirItem>>();
			Items = ( si == null ) ? ss.Items : si;
		}
		/// <summary>
		/// Only the sys@spdir file on volume fenvinix000 is read; without that file there are no
		/// items.
		/// </summary>
		public SysSpdir( FenvinixName an )
		{
			m_vols = new VolumeCollection( an );
			m_ss = new SortedDictionary<string, List<SysSpdirItem>>();
			foreach( Volume vol in m_vols.Values )
			{
				if( vol.VolumeName.ToLower() == "fenvinix000" )
				{
					foreach( FileDirectoryBase fdb in vol.GetFileDirectories() )
					{
						FileDirectory fd = fdb as FileDirectory;
						if( fd != null && fd.ID.FileName.ToLower() == "sys@spdir" )
						{
							byte [] buf = fd.GetBytes();
							// Records start at 0x100 and are 0x80 bytes apart; a record whose
							// second byte is 0xff ends the scan.
							for( int n = 0x100 ; n < buf.Length ; n += 0x80 )
							{
								if( buf[ n + 1 ] == 0xff )
									break;
								SysSpdirItem si = new SysSpdirItem( buf, n );
								if( !m_ss.ContainsKey( si.VolumeName.ToLower() ) )
								{
									m_ss.Add( si.VolumeName.ToLower(), new List<SysSpdirItem>() );
								}
								m_ss[ si.VolumeName.ToLower() ].Add( si );
							}
							break;
						}

					}
					break;
				}
			}
		}
		/// <summary>
		/// strSavePathFormat receives SaveName as {0}, Hiduke as {1} and the current time as {2}.
		/// Only items with IsSave are written, each to the first file on its volume whose name
		/// matches SpoolName in any letter case. Any existing file at the path is deleted first,
		/// and action gets the spool name before writing. The result counts the files written.
		/// </summary>
		public int Save( string strSavePathFormat, Action< string > action = null )
		{
			int nResult = 0;

			foreach( Volume vol in m_vols.Values )
			{
				if( m_ss.ContainsKey( vol.VolumeName.ToLower() ) )
				{
					List < SysSpdirItem > siLs = m_ss[ vol.VolumeName.ToLower() ];
					FileDirectoryBase [] fdbAry = vol.GetFileDirectories();
					foreach( SysSpdirItem si in siLs )
					{
						if( !si.IsSave )
							continue;
						foreach( FileDirectoryBase fdb in fdbAry )
						{
							FileDirectory fd = fdb as FileDirectory;
							if( fd != null && fd.ID.FileName.ToLower() == si.SpoolName.ToLower() )
							{
								byte [] tmpAry = fd.GetBytes();
								string strPath = String.Format( strSavePathFormat, si.SaveName, si.Hiduke, DateTime.Now );
								File.Delete( strPath );
								if( action != null )
									action( si.SpoolName );
								if( si.IsConvert )
								{
									File.WriteAllText( strPath, 
										CMisc.RemoveContinuousCrLf( FenvinixSpool.ConvertSpool( tmpAry ) ),
										Ebcdic.SaveEncoding );
								}
								else
								{
									File.WriteAllBytes( strPath, tmpAry );
								}
								nResult++;
								break;
							}
						}
					}
				}
			}
			return nResult;
		}
		public string SpoolText( string strSpoolName )
		{
			foreach( Volume vol in m_vols.Values )
			{
				// Only volumes that have directory items are searched, and the first file with a
				// matching name wins; "" comes back when none matches.
				if( m_ss.ContainsKey( vol.VolumeName.ToLower() ) )
				{
					FileDirectoryBase[] fdbAry = vol.GetFileDirectories();
					foreach( FileDirectoryBase fdb in fdbAry )
					{
						FileDirectory fd = fdb as FileDirectory;
						if( fd != null && fd.ID.FileName.ToLower() == strSpoolName.ToLower() )
						{
							return CMisc.RemoveContinuousCrLf( FenvinixSpool.ConvertSpool( fd.GetBytes() ) );
						}
					}
				}
			}
			return "";
		}
	}

	#endregion SysSpdir

	#region SpdirDefineItem

	public class SpdirDefineItem
	{
		public string Name
		{
			get;
			set;
		}
		public string SavePath
		{
			get;
			set;
		}
		public List< string > Items
		{
			get;
			set;
		}
		public SpdirDefineItem( string strLine )
		{
			ItemText = strLine;
		}
		/// <summary>
		/// For Name "N", SavePath "P" and Items A and B, the text is "N\tP\t\tA\tB", with an empty
		/// third field before the items. Parsing splits on tabs, needs at least three fields, skips
		/// the third and reads items in pairs, so an unpaired last field is dropped. With fewer
		/// than three fields, Name and SavePath are not set and Items is empty.
		/// </summary>
		public string ItemText
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				sb.Append( String.Format( "{0}\t{1}\t", Name, SavePath ) );
				if( Items != null )
				{
					foreach( string strBuf in Items )
					{
						sb.Append( "\t" );
						sb.Append( strBuf );
					}
				}
				return sb.ToString();
			}
			set
			{
				Items = new List<string>();
				string [] strAry = value.Split( '\t' );
				if( strAry.Length >= 3 )
				{
					int n = 0;
					Name = strAry[ n++ ];
					SavePath = strAry[ n++ ];
					n++;
					while( n + 1 < strAry.Length )
					{
						Items.Add( strAry[ n++ ] );
						Items.Add( strAry[ n++ ] );
					}
				}
			}
		}
	}

	#endregion SpdirDefineItem

	#region SpdirDefine

	public class SpdirDefine
	{
		public List< SpdirDefineItem > Items
		{
			get;
			set;
		}
		public string ItemsText
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				if( Items != null )
				{
					foreach( SpdirDefineItem sdi in Items )
					{
						sb.Append( sdi.ItemText );
						sb.Append( "\r\n" );
					}
				}
				return sb.ToString();
			}
			set
			{
				Items = new List<SpdirDefineItem>();
				// Splitting on \r and \n with empty entries removed drops blank lines, so each
				// non-empty line becomes one item.
				string [] strAry = value.Split( new string[]{ "\r", "\n" }, 
					StringSplitOptions.RemoveEmptyEntries );
				foreach( string strBuf in strAry )
				{
					Items.Add( new SpdirDefineItem( strBuf ) );
				}
			}
		}
	}

	#endregion SpdirDefine
}
