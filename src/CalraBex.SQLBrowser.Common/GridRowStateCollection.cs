using System.Collections.Generic;

namespace CalraBex.SQLBrowser.Common {
	/// <summary>
	/// グリッド行の状態のコレクション
	/// </summary>
	public class GridRowStateCollection : List<GridRowState> {
		/// <summary>
		/// 行indexを持っているかどうか
		/// </summary>
		/// <param name="rowIndex">行インデックス</param>
		/// <returns>true=持っている / false=持っていない</returns>
		public bool ContainsRowIndex(int rowIndex) {
			// This is a linear search by the row's RowIndex, not by list position.
			for ( int ii = 0 ; ii < this.Count ; ii++ ) {
				if ( base[ii].RowIndex == rowIndex ) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// 行インデックスで削除
		/// </summary>
		/// <param name="rowIndex">行インデックス</param>
		public void RemoveAtRowIndex(int rowIndex) {
			for ( int ii = 0 ; ii < this.Count ; ii++ ) {
				if ( base[ii].RowIndex == rowIndex ) {
					RemoveAt(ii);
				}
			}
		}
		/// <summary>
		/// GridRowState
		/// </summary>
		/// <param name="rowIndex">行インデックス</param>
		/// <returns>GridRowState</returns>
		public GridRowState this[int rowIndex] {
			// This indexer hides List's positional indexer. Through this type, [n] means the row
			// with RowIndex n, not the n-th element.
			get {
				for ( int ii = 0 ; ii < this.Count ; ii++ ) {
					if ( base[ii].RowIndex == rowIndex ) {
						return base[ii];
					}
				}
				// Returns null rather than throwing when no entry has that row index, so callers
				// must check for null.
				return null;
			}
		}
	}
}
