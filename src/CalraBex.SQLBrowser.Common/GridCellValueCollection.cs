/*
 * Stores grid cell values in a list; a row can be marked with a dummy entry whose column index is
 * -1, added by AddDummy and removed by RemoveDummy.
 */
using System;
using System.Collections.Generic;

namespace CalraBex.SQLBrowser.Common {
	/// <summary>
	/// グリッドセルの値のコレクション
	/// </summary>
	public class GridCellValueCollection : List<GridCellValue> {
		/// <summary>
		/// ダミー値を削除
		/// </summary>
		/// <param name="rowIndex">行インデックス</param>
		public void RemoveDummy(int rowIndex) {
			for ( int ii = 0 ; ii < this.Count ; ii++ ) {
				if ( this[ii].RowIndex == rowIndex && this[ii].ColumnIndex == -1 ) {
					RemoveAt(ii);
					// Stops at the first match, so a row given two dummies keeps one.
					return;
				}
			}
		}
		/// <summary>
		/// ダミー値を追加
		/// </summary>
		/// <param name="rowIndex">行インデックス</param>
		public void AddDummy(int rowIndex) {
			GridCellValue dummy = new GridCellValue(rowIndex, -1, DBNull.Value, DBNull.Value);
			dummy.IsReflected = true;
			Add(dummy);
		}
	}
}
