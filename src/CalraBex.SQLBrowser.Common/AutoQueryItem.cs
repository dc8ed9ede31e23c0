namespace CalraBex.SQLBrowser.Common {
	/// <summary>
	/// 自動クエリーの項目
	/// </summary>
	public class AutoQueryItem {
		/// <summary>
		/// One column's settings for an automatically built query. Defaults: the column is output,
		/// with no condition and no sort.
		/// </summary>
		private string _columnName = string.Empty;			// カラム名
		private bool _output = true;						// 出力フラグ
		private string _columnCondition = string.Empty;		// カラム条件
		private int _sortNumber = 0;						// ソート順
		private string _sortOrder = string.Empty;			// ソート指定
		/// <summary>
		/// 自動クエリーの項目
		/// </summary>
		/// <param name="columnName">カラム名</param>
		/// <param name="output">出力フラグ</param>
		/// <param name="columnCondition">カラム条件</param>
		/// <param name="sortNumber">ソート順</param>
		/// <param name="sortOrder">ソート指定</param>
		public AutoQueryItem(string columnName, bool output, string columnCondition, int sortNumber, string sortOrder) {
			// Values are stored as given, with no check. The constructor does not turn null
			// strings into empty strings.
			_columnName = columnName;
			_output = output;
			_columnCondition = columnCondition;
			// SortNumber gives the column's position among sorted columns, and SortOrder holds the
			// direction text.
			_sortNumber = sortNumber;
			_sortOrder = sortOrder;
		}
		/// <summary>
		/// カラム名
		/// </summary>
		public string ColumnName {
			get {
				return _columnName;
			}
			set {
				_columnName = value;
			}
		}
		/// <summary>
		/// 出力フラグ
		/// </summary>
		public bool Output {
			get {
				return _output;
			}
			set {
				_output = value;
			}
		}
		/// <summary>
		/// カラム条件
		/// </summary>
		public string ColumnCondition {
			get {
				return _columnCondition;
			}
			set {
				_columnCondition = value;
			}
		}
		/// <summary>
		/// ソート順
		/// </summary>
		public int SortNumber {
			get {
				return _sortNumber;
			}
			set {
				_sortNumber = value;
			}
		}
		/// <summary>
		/// ソート指定
		/// </summary>
		public string SortOrder {
			get {
				return _sortOrder;
			}
			set {
				_sortOrder = value;
			}
		}
	}
}
