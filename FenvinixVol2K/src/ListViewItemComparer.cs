/*
 * Orders ListView items by the text of one column, as an IComparer. Compare reads the subitem at
 * Column from both items and picks the comparison from ColumnModes when that array covers the
 * column, otherwise from Mode. It then applies Order to the result. Column, Order and Mode are
 * state shared between calls: setting Column to the value it already holds flips Ascending and
 * Descending, so a caller can set it on every column click and then sort again.
 */
namespace FenvinixVol2K
{
	using System;
	using System.Windows.Forms;
	using System.Collections;

	/// <summary>
	/// このクラスは、ListViewの列クリック時に列をソートし、
	/// 直前のクリック時とソートが同じ場合は、ソート順を逆順にする処理を行います。
	/// ComparerModeにより比較方法の切り替え、ColumnModesによる列毎のComparerModeを
	/// 設定することが出来ます。
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		/// <summary>
		/// ComparerModeは、比較方法を指定するための列挙型です。
		/// </summary>
		public enum ComparerMode
		{
			String=0,
			Integer,
			DateTime,
			Double
		};

		#region メンバ変数
		
		/// <summary>
		/// ソート対象のなる列がどの列か
		/// </summary>
		private int _column;

		/// <summary>
		/// ソートの並び順を表す列挙型を取得または設定
		/// </summary>
		private SortOrder _order;

		/// <summary>
		/// Compareによる比較方法を表す列挙型を取得または設定
		/// </summary>
		private ComparerMode _mode;		

		/// <summary>
		/// 列毎のComparerModeを決める列挙型の配列
		/// </summary>
		private ComparerMode[] _columnModes;	

		#endregion

		#region プロパティ
	
		/// <summary>
		/// ソート対象とする列番号をを取得または設定します
		/// </summary>
		public int Column 
		{
			get
			{
				return _column;
			}
			
			set 
			{
				// 前回列指定と同じ場合は
				// 逆順としてソート
				if (_column==value) 
				{
					if (_order == SortOrder.Ascending) 
					{
						_order = SortOrder.Descending;
					}
					else 
					if (_order == SortOrder.Descending) 
					{
						_order = SortOrder.Ascending;
					}
				}
				_column=value;
			}
		}

		/// <summary>
		/// 昇順・降順の順番を表すSortOrderを取得または設定します。
		/// </summary>
		public SortOrder Order
		{
			get 
			{
				return _order;
			}
			set 
			{
				_order=value;
			}
		}

		/// <summary>
		/// Compareによる比較方法を表す列挙型を取得または設定します。
		/// </summary>
		public ComparerMode Mode
		{
			get 
			{
				return _mode;
			}
			set 
			{
				_mode=value;
			}
		}

		/// <summary>
		/// ColumnModesには、列ごとのComparerMode要素が設定されている
		/// ComparerMode配列を設定してください
		/// </summary>
		public ComparerMode[] ColumnModes 
		{
			set 
			{
				_columnModes = value;
			}
		}

		#endregion ーーープロパティ

		#region　メソッド
		public ListViewItemComparer( int col, SortOrder ord, ComparerMode cmod ) 
		{
			_column = col;
			_order = ord;
			_mode = cmod;
		}
	
		/// <summary>
		/// Defaults to the first column, ascending order and plain string comparison.
		/// </summary>
		public ListViewItemComparer() 
		{
			_column = 0;
			_order = SortOrder.Ascending;
			_mode = ComparerMode.String;
		}

		/// <summary>
		/// _modeがIntegerの際は、xInt、yIntをInt32.TryParse()によりInt値に変換する。
		///				 String時は、String.Compareによる文字列一致での解析を行い、
		/// 			Double時は、値の引算、DateTime時は、DateTime.Compareによる比較を行う
		///				結果をintで返す。
		/// </summary>
		/// <param name="x">比較対象のListViewItem</param>
		/// <param name="y">比較対象のListViewItem</param>
		/// <returns>比較結果 (-1, 0, 1)</returns>
		public int Compare( object x, object y ) 
		{
			int compareResult = 0;
			int xInt, yInt;
			double xDouble, yDouble;
			DateTime xDt, yDt;
			ListViewItem lv1 = ( ListViewItem )x;
			ListViewItem lv2 = ( ListViewItem )y;

			// An item without the column compares as a blank cell there; column, order and mode
			// stay as they are.
			string text1 = lv1.SubItems.Count > _column ? lv1.SubItems[ _column ].Text : "";
			string text2 = lv2.SubItems.Count > _column ? lv2.SubItems[ _column ].Text : "";

			// The per-column mode is written into _mode, so it also replaces Mode for later calls.
			// A column past the end of the array uses whatever _mode already holds.
			if( _columnModes != null )
			{
				if( _columnModes.Length > _column )
					_mode = _columnModes[ _column ];
			}
			switch( _mode )
			{
				case ComparerMode.String:
					compareResult = String.Compare( text1,		// ListViewItem のString比較時
													text2 );
					break;
				case ComparerMode.Integer:
					// Commas and percent signs are removed before parsing, so "1,200%" is read as
					// 1200, and "9" sorts before "10", which plain string comparison would put
					// after it. If either side fails to parse, both original texts are compared as
					// strings.
					if( Int32.TryParse( text1.Replace( ",", "" ).Replace( "%", "" ),
															out xInt ) 
					&&	Int32.TryParse( text2.Replace( ",", "" ).Replace( "%", "" ),
															out yInt ) )	// ListViewItem のInt比較時
					{
						xInt = xInt - yInt;
						if( xInt > 0 )
							compareResult = 1;
						else if( xInt < 0 )
							compareResult = -1;
						else
							compareResult = 0;
					}
					else
					{
						compareResult = String.Compare( text1,	// ListViewItem のString比較時
														text2 );
					}
					
					break;
				case ComparerMode.Double:
					// This uses the same stripping and string fallback as Integer mode but keeps
					// fractional values; the sign of the difference gives -1, 0 or 1.
					if( Double.TryParse( text1.Replace( ",", "" ).Replace( "%", "" ),
															out xDouble ) 
					&&	Double.TryParse( text2.Replace( ",", "" ).Replace( "%", "" ),
															out yDouble ) )	// ListViewItem のDouble比較時
					{
						xDouble = xDouble - yDouble;
						if( xDouble > 0 )
							compareResult = 1;
						else if( xDouble < 0 )
							compareResult = -1;
						else
							compareResult = 0;
					}
					else
					{
						compareResult = String.Compare( text1,	// ListViewItem のString比較時
														text2 );
					}
			
					break;
				case ComparerMode.DateTime:
					// The texts are parsed without stripping any characters, and if either one is
					// not a date, string comparison is used.
					if( DateTime.TryParse( text1, out xDt ) 
					&&	DateTime.TryParse( text2, out yDt ) )	// ListViewItem のDateTime比較時
					{
						compareResult = DateTime.Compare( xDt, yDt );
					}
					else
					{
						compareResult = String.Compare( text1,	// ListViewItem のString比較時
														text2 );
					}
			
					break;
			}

			// Descending negates the result, and None reports every pair as equal, so no item is
			// ordered before another.
			if( _order == SortOrder.Descending )
				compareResult = -compareResult;
			else if( _order == SortOrder.None )
				compareResult = 0;
			
			return compareResult;
		}

		#endregion メソッド
	}
}
