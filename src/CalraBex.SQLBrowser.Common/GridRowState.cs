/*
 * Pairs a grid row index with a DataRowState, so each row can carry whether it was added,
 * modified, deleted or left unchanged.
 */
using System.Data;

namespace CalraBex.SQLBrowser.Common
{
    //
    // 各行に追加される情報を定義するクラス
    //

    public class GridRowState
    {
        /// <summary>
        /// 行のＩｎｄｅｘを返します。
        /// </summary>
        private int _rowIndex = 0;
        public int RowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }

        /// <summary>
        /// 行の状態をあらわすDataRowState型の値を返します。
        /// </summary>
        private DataRowState _rowState = DataRowState.Modified;
        public DataRowState RowState
        {
            get { return _rowState; }
            set { _rowState = value; }
        }

        

        //
        // コンストラクタ
        //
        public GridRowState(int rowIndex, DataRowState rowState)
        {
            // The only constructor sets both fields, so their initial values are always replaced.
            _rowIndex = rowIndex;
            _rowState = rowState;
        }

     }
}
