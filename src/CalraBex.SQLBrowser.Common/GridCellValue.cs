namespace CalraBex.SQLBrowser.Common {
	/// <summary>
	/// グリッドセルの値
	/// </summary>
	public class GridCellValue {
		/// <summary>
		/// 行(横軸)インデックス
		/// </summary>
		public int RowIndex {
			// A RowIndex with ColumnIndex -1 marks a per-row dummy entry. See
			// GridCellValueCollection.
			get {
				return _rowIndex;
			}
			set {
				_rowIndex = value;
			}
		}
		private int _rowIndex = 0;
		/// <summary>
		/// 列(縦軸)インデックス
		/// </summary>
		public int ColumnIndex {
			get {
				return _columnIndex;
			}
			set {
				_columnIndex = value;
			}
		}
		private int _columnIndex = 0;
		/// <summary>
		/// 値
		/// </summary>
		public object Value {
			// Value is the current cell value, and OriginalValue is the value it started from, so
			// the two can be compared to detect edits.
			get {
				return _value;
			}
			set {
				_value = value;
			}
		}
		private object _value = null;
		/// <summary>
		/// 値(元値)
		/// </summary>
		public object OriginalValue {
			get {
				return _originalValue;
			}
			set {
				_originalValue = value;
			}
		}
		private object _originalValue = null;
		/// <summary>
		/// フィルタ反映フラグ
		/// </summary>
		public bool IsReflected {
			// The flag and the count are kept separately: the flag only says whether this entry
			// has been applied, and the count says how many times.
			get {
				return _isReflected;
			}
			set {
				_isReflected = value;
			}
		}
		private bool _isReflected = false;
		/// <summary>
		/// フィルタ反映カウント
		/// </summary>
		public int ReflectedCount {
			get {
				return _reflectedCount;
			}
			set {
				_reflectedCount = value;
			}
		}
		private int _reflectedCount = 0;
		/// <summary>
		/// GridCellValue
		/// </summary>
		/// <param name="rowIndex">行index</param>
		/// <param name="columnIndex">列index</param>
		/// <param name="value">値</param>
		/// <param name="originalValue">値(元値)</param>
		public GridCellValue(int rowIndex, int columnIndex, object value, object originalValue) {
			// IsReflected and ReflectedCount are not set here and start at false and 0.
			_rowIndex = rowIndex;
			_columnIndex = columnIndex;
			_value = value;
			_originalValue = originalValue;
		}
	}
}
