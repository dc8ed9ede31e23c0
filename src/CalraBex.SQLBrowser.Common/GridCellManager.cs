/*
 * Keeps the pending edits of a database grid and writes them back as SQL, while unedited cell text
 * is read from on-disk cache files. Edited cells live in `_cellValues` and per-row states (Added,
 * Modified, Deleted, Detached) in `_rowStates`. Both are keyed by an internal row index that
 * `ConvertToInternalRowIndex` derives from the view index by skipping rows marked Deleted or
 * Detached. `GetValue` prefers an edited cell and otherwise reads the cell from the cache files;
 * `GetPositionFromDataCacheInfo` supplies the byte position. `Regist` groups edited cells by row
 * and builds one INSERT, UPDATE or DELETE per row. UPDATE and DELETE first have
 * `CanGetSingleRecord` confirm that the WHERE condition matches exactly one record; afterwards
 * saved cells are marked reflected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace CalraBex.SQLBrowser.Common
{
  /// <summary>
  /// セル内容管理
  /// </summary>
  public class GridCellManager
  {
    #region 定数

    /// <summary>
    /// Int16型のフィールドサイズ
    /// </summary>
    public const int Int16ByteSize = sizeof( Int16 );

    /// <summary>
    /// Int32型のフィールドサイズ
    /// </summary>
    public const int Int32ByteSize = sizeof( Int32 );

    /// <summary>
    /// Int64型のフィールドサイズ
    /// </summary>
    public const int Int64ByteSize = sizeof( Int64 );

    /// <summary>
    /// アイテム状況（通常）
    /// </summary>
    public const byte ItemStateNormal = 1;

    /// <summary>
    /// アイテム状況（NULL）
    /// </summary>
    public const byte ItemStateNull = 2;

    /// <summary>
    /// アイテム状況（未対応）
    /// </summary>
    public const byte ItemStateNotSupported = 4;

    /// <summary>
    /// 更新エラーのキー（同条件で2レコード以上存在）
    /// </summary>
    public const string ErrorUpdateOverCount = "ErrorUpdateOverCount";

    /// <summary>
    /// 更新エラーのキー（同条件で0レコード存在）
    /// </summary>
    public const string ErrorUpdateMissing = "ErrorUpdateMissing";

    /// <summary>
    /// アイテム状況（未対応）の文字列
    /// </summary>
    public const string ItemStateNotSupportedText = "(Not Supported)";

    /// <summary>
    /// アイテム状況（NULL）の文字列
    /// </summary>
    public const string ItemStateNullText = "(Null)";

    /// <summary>
    /// 対応DbTypeの確認
    /// </summary>
    /// <param name="type">DbType</param>
    /// <returns>対応されているか</returns>
    public static bool IsDbTypeSupported(DbType type)
    {
      // Binary, Object and Xml columns count as unsupported: `GetValue` shows them as "(Not
      // Supported)" and `GetOriginalValues` returns null for them, so `Regist` leaves them out of
      // WHERE conditions.
      switch( type )
      {
        case DbType.Binary:
        case DbType.Object:
        case DbType.Xml:
          return false;

        default:
          return true;
      }
    }

    /// <summary>
    /// DbTypeが文字列か
    /// </summary>
    /// <param name="type">DbType</param>
    /// <returns>文字列か</returns>
    public static bool IsDbTypeString( DbType type )
    {
      // Used by `SetValue` so that a null entered into a string column is stored as an empty
      // string instead of DBNull.
      switch( type )
      {
        case DbType.AnsiString:
        case DbType.String:
        case DbType.AnsiStringFixedLength:
        case DbType.StringFixedLength:
          return true;

        default:
          return false;
      }
    }

    /// <summary>
    /// DbTypeが数値か
    /// </summary>
    /// <param name="type">DbType</param>
    /// <returns>数値か</returns>
    public static bool IsDbTypeNumeric( DbType type )
    {
      // Numeric columns get trailing-zero trimming in `GetValue`, and in `Regist` their empty text
      // is sent as DBNull.
      switch( type )
      {
        case DbType.Byte:
        case DbType.Currency:
        case DbType.Decimal:
        case DbType.Double:
        case DbType.Int16:
        case DbType.Int32:
        case DbType.Int64:
        case DbType.SByte:
        case DbType.Single:
        case DbType.UInt16:
        case DbType.UInt32:
        case DbType.UInt64:
        case DbType.VarNumeric:
          return true;

        default:
          return false;
      }
    }

    /// <summary>
    /// DbTypeが日付か
    /// </summary>
    /// <param name="type">DbType</param>
    /// <returns>日付か</returns>
    public static bool IsDbTypeDate( DbType type )
    {
      // Date columns are sent by `Regist` as a `DateTime` parsed from the value's text form, or as
      // DBNull when that text is empty.
      switch( type )
      {
        case DbType.Date:
        case DbType.DateTime:
        case DbType.DateTime2:
        case DbType.DateTimeOffset:
          return true;

        default:
          return false;
      }
    }

    #endregion

    #region (public) メソッド

    /// <summary>
    /// 値の設定
    /// </summary>
    /// <param name="columnIndex">カラムインデックス（ビュー準拠）</param>
    /// <param name="rowIndex">行インデックス（ビュー準拠）</param>
    /// <param name="value">値</param>
    public void SetValue( int columnIndex, int rowIndex, object value )
    {
      // 内部用に行インデックスを取得
      int internalRowIndex = this.ConvertToInternalRowIndex( rowIndex );

      // DbTypeがStringでnullの場合はDBNullではなく空文字に置換
      if( value == null )
      {
        // Example: `SetValue(2, 0, null)` on a String column stores "", and on an Int32 column
        // stores `DBNull.Value`, which `GetValue` later shows as "(Null)".
        if( IsDbTypeString( this.DbParameters[columnIndex].DbType ) )
        {
          value = string.Empty;
        }
        else
        {
          value = DBNull.Value;
        }
      }

      // ダミーを削除
      _cellValues.RemoveDummy( internalRowIndex );

      // セル内容存在チェック
      foreach( GridCellValue item in _cellValues )
      {
        // The first cell with the same row and column is overwritten. Clearing `IsReflected`
        // queues it for the next `Regist`, and an Added row stays Added so that it is still
        // inserted rather than updated.
        if( (item.RowIndex == internalRowIndex) && (item.ColumnIndex == columnIndex) )
        {
          item.Value = value;
          item.IsReflected = false;
          if( _rowStates[internalRowIndex].RowState != DataRowState.Added )
          {
            _rowStates[internalRowIndex].RowState = DataRowState.Modified;
          }
          return;
        }
      }

      // 行ステータスを設定
      if( ! _rowStates.ContainsRowIndex( internalRowIndex ) )
      {
        DataRowState state = DataRowState.Added;
        // Rows below `RowCount` exist in the cache and so already in the table. Example: with
        // `RowCount` 50, internal row 12 becomes Modified and internal row 50 becomes Added.
        if( internalRowIndex < this.RowCount )
        {
          state = DataRowState.Modified;
        }
        _rowStates.Add( new GridRowState( internalRowIndex, state ) );
      }
      // 初期値から変更されている場合は状態を変更
      else
      {
        if( _rowStates[internalRowIndex].RowState != DataRowState.Added )
        {
          _rowStates[internalRowIndex].RowState = DataRowState.Modified;
        }
      }

      // 存在しない場合は新規でセルを登録
      _cellValues.Add( new GridCellValue( internalRowIndex, columnIndex, value, null ) );
    }

    /// <summary>
    /// 値の取得
    /// </summary>
    /// <param name="columnIndex">カラムインデックス（ビュー準拠）</param>
    /// <param name="rowIndex">行インデックス（ビュー準拠）</param>
    /// <param name="value">値</param>
    /// <param name="byteItemState">アイテム状況（1 = 通常、2 = NULL、4 = 対応外のカラム）</param>
    public void GetValue( int columnIndex, int rowIndex, out object value, out byte byteItemState )
    {
      // Precedence: an edited cell wins, then the cache file (only for existing rows), then the
      // unsupported-type override, and numeric text is normalized last.
      bool isExistValue = false;
      value = null;
      byteItemState = ItemStateNormal;

      // 内部用に行インデックスを取得
      int internalRowIndex = this.ConvertToInternalRowIndex( rowIndex );

      // セル内容存在チェック
      foreach( GridCellValue item in _cellValues )
      {
        if( (item.RowIndex == internalRowIndex) && (item.ColumnIndex == columnIndex) )
        {
          value = item.Value;
          isExistValue = true;

          // DBNullではないがNULLで表示したい場合
          if( value == DBNull.Value )
          {
            byteItemState = ItemStateNull;
            value = ItemStateNullText;
          }

          break;
        }
      }

      // Rows at or beyond `RowCount` are new and have no cached data, so an unedited cell of a new
      // row returns null with state Normal.
      if( (! isExistValue) && (internalRowIndex < this.RowCount) )
      {
        GetValueFromDataCacheFile( internalRowIndex, columnIndex, out value, out byteItemState );
      }

      // 未対応のタイプの場合
      if( ! IsDbTypeSupported( this.OriginalDbParameters[columnIndex].DbType ) )
      {
        // This replaces any edited or cached value, because the column type in
        // `OriginalDbParameters` decides support.
        byteItemState = ItemStateNotSupported;
        value = ItemStateNotSupportedText;
      }

      // 数値の場合は末尾が0の小数を完全に整数化
      if( IsDbTypeNumeric( this.DbParameters[columnIndex].DbType ) )
      {
        if( value != null )
        {
          // Example: "12.500" is trimmed to "12.5" and returned as decimal 12.5. The '.' check
          // keeps "100" from becoming "1". Texts such as "(Null)" fail `TryParse` and stay as they
          // are.
          string stringValue = value.ToString();
          if( stringValue.IndexOf( '.' ) >= 0 )
          {
            stringValue = stringValue.TrimEnd( '0' );
          }

          decimal decimalValue = new decimal();
          if( decimal.TryParse( stringValue, out decimalValue ) )
          {
            value = decimalValue;
          }
        }
      }
    }

    /// <summary>
    /// 行の削除チェックフラグの設定
    /// </summary>
    /// <param name="rowIndex">行インデックス（ビュー準拠）</param>
    /// <param name="isNewRow">新規行か</param>
    public void RemoveRow( int rowIndex, bool isNewRow )
    {
      // 内部用に行インデックスを取得
      int internalRowIndex = this.ConvertToInternalRowIndex( rowIndex );

      // 行の状態を取得
      if( ( _rowStates[internalRowIndex] ) != null )
      {
        // Removing the state and the cell values of an unsaved new row discards it completely.
        if( _rowStates[internalRowIndex].RowState == DataRowState.Added )
        {
          _rowStates.RemoveAtRowIndex( internalRowIndex );
          _cellValues.RemoveAll( item => item.RowIndex == internalRowIndex );
        }
        else
        {
          // A row that exists in the table only gets a Deleted state; its cells stay, so
          // `RecoverRow` can still find and undo them and `Regist` can issue the DELETE.
          _rowStates[internalRowIndex].RowState = DataRowState.Deleted;
        }
      }
      else
      {
        // 新規行でセル情報がまだ無い場合
        if( isNewRow )
        {
          // A new row that never got a state has nothing recorded, so there is nothing to mark or
          // discard.
          return;
        }

        // 新しく行状態を追加
        _rowStates.Add( new GridRowState( internalRowIndex, DataRowState.Deleted ) );

        // セルダミーを登録
        _cellValues.AddDummy( internalRowIndex );
      }
    }

    /// <summary>
    /// 行の削除チェックフラグの解除
    /// </summary>
    /// <param name="rowIndex">行インデックス（ビュー準拠）</param>
    /// <returns>新規行か</returns>
    public bool RecoverRow( int rowIndex )
    {
      // Undoes the pending edits of a row and returns true when the row was a new (Added) row
      // whose state was discarded in the process.
      bool isNewRow = false;

      // 内部用に行インデックスを取得
      int internalRowIndex = this.ConvertToInternalRowIndex( rowIndex );

      // GridCellValueCollectionをGridCellValueCollectionの配列へ変換
      GridCellValueCollection[] collectionList = GetCellValueCollectionListByRow( _cellValues );

      // 対象の行を取得
      int collectionIndex = -1;
      for( int i = 0; i < collectionList.Length; i++ )
      {
        // Each group built by `GetCellValueCollectionListByRow` has at least one cell, so `[0]` is
        // safe. Only a group with a cell not yet reflected counts as having work to undo.
        if( internalRowIndex == collectionList[i][0].RowIndex )
        {
          // 取れたセルの変更回数を全て調べる
          bool isHaveWork = false;
          foreach( GridCellValue cell in collectionList[i] )
          {
            if( ! cell.IsReflected )
            {
              isHaveWork = true;
              break;
            }
          }

          if( isHaveWork )
          {
            collectionIndex = i;
            break;
          }
        }
      }

      // 行が見つからない場合＝変更を戻す予定が無い行の削除チェックフラグ解除なので何もする必要がない
      if( collectionIndex < 0 )
      {
        // No matching group means the row has no unsaved cell, so its values already equal what is
        // stored and false is returned.
        return isNewRow;
      }

      // 変更の戻し
      for( int i = (collectionList[collectionIndex].Count - 1); i >= 0; i-- )
      {
        // ダミーの場合
        if( collectionList[collectionIndex][i].ReflectedCount <= 0 )
        {
          // `ReflectedCount` is raised only after a successful save in `Regist`, so a cell at zero
          // or below has no saved value to go back to and is removed. The search removes the first
          // `_cellValues` entry with the same row and column.
          int checkRow    = collectionList[collectionIndex][i].RowIndex;
          int checkColumn = collectionList[collectionIndex][i].ColumnIndex;

          // 最初に見つかったデータを削除
          for( int j = 0; j < _cellValues.Count; j++ )
          {
            if( (_cellValues[j].RowIndex == checkRow) && (_cellValues[j].ColumnIndex == checkColumn) )
            {
              _cellValues.RemoveAt( j );
              break;
            }
          }

          // 行ステータスが飛んでいれば以後のフロー変更
          if( _rowStates.ContainsRowIndex( internalRowIndex ) )
          {
            // 新規行なら新規行フラグを立てておく
            if( _rowStates[internalRowIndex].RowState == DataRowState.Added )
            {
              isNewRow = true;
            }

            // Added状態、またはセルが残っていなければ削除する
            if( _rowStates[internalRowIndex].RowState == DataRowState.Added || ! _cellValues.Exists( item => item.RowIndex == internalRowIndex ) )
            {
              // An Added row loses its state once its cells are dropped, and any row loses its
              // state when no cell of it remains, so it reads from the cache again.
              _rowStates.RemoveAtRowIndex( internalRowIndex );
            }
          }
        }
        else
        {
          // A cell that was saved before goes back to its last saved value. Marking it reflected
          // keeps `Regist` from sending it, and the row returns to Modified, which also clears a
          // Deleted mark.
          collectionList[collectionIndex][i].Value = collectionList[collectionIndex][i].OriginalValue;
          collectionList[collectionIndex][i].IsReflected = true;

          // 行ステータスを変更
          _rowStates[internalRowIndex].RowState = DataRowState.Modified;
        }
      }

      return isNewRow;
    }

    /// <summary>
    /// クリア
    /// </summary>
    public void Clear()
    {
      // セル内容・行のステータスを空にする
      _rowStates.Clear();
      // Only edits and row states are dropped; `RowCount`, the column list, the cache streams and
      // the parameter lists stay as they are.
      _cellValues.Clear();
    }

    /// <summary>
    /// 変更の反映
    /// </summary>
    /// <param name="providerFactory">DB接続ファクトリ</param>
    /// <param name="connection">接続</param>
    /// <param name="transaction">トランザクション</param>
    /// <param name="tableName">テーブル名</param>
    /// <param name="parameterMaker">パラメータの作成方法</param>
    /// <param name="resultText">結果表示用</param>
    public void Regist( DbProviderFactory providerFactory, DbConnection connection, DbTransaction transaction, string tableName, ParameterMaker parameterMaker, out string resultText )
    {
      // `resultText` collects one formatted line per executed statement, holding the table name,
      // the action text and the affected record count.
      resultText = string.Empty;

      // インスタンスが無い＝変更がないのでクエリを実行せず返す
      if( _cellValues.Count <= 0 )
      {
        // Regist walks only rows that have entries in `_cellValues`, so with none there is no
        // statement to run.
        return;
      }

      // GridCellValueCollectionをGridCellValueCollectionの配列へ変換
      GridCellValueCollection[] collectionList = GetCellValueCollectionListByRow( _cellValues );

      // 処理中の行インデックス
      int checkRow = -1;

      // 処理内容（結果表示用）
      string resultType = string.Empty;

      // When any statement fails, the catch below turns a Deleted row back to Modified and
      // rethrows. Rows handled before the failure keep their reflected flags and states.
      try
      {
        // 各行のクエリを実行
        foreach( GridCellValueCollection collection in collectionList )
        {
          // Each group holds the cells of one internal row, and `checkRow` keeps that index for
          // the state checks and for the catch block.
          checkRow = collection[0].RowIndex;

          // 行状態が変更済みの場合は無視（発生しないはずだが）
          if( ( _rowStates[checkRow].RowState != DataRowState.Added )
           && ( _rowStates[checkRow].RowState != DataRowState.Modified )
           && ( _rowStates[checkRow].RowState != DataRowState.Deleted ) )
          {
            continue;
          }

          // 初期値から変更があるかチェック
          bool isModified = false;
          // A Deleted row is always sent, even when none of its cells has an unsaved value.
          if( _rowStates[checkRow].RowState == DataRowState.Deleted )
          {
            isModified = true;
          }
          else
          {
            foreach( GridCellValue item in collection )
            {
              if( ! item.IsReflected )
              {
                isModified = true;
                break;
              }
            }
          }

          // 初期値から変更がなければ無視
          if( ! isModified )
          {
            continue;
          }

          // DbParameterの一時リストを用意
          List<int> parameterIndexs = new List<int>();
          // `parameterIndexs` with `updateInsertParameters` and `parameterStrings` hold the SET or
          // VALUES items, and `whereParameterIndexs` with `updateDeleteParameters` and
          // `updateDeleteParameterStrings` hold the WHERE items. Entries with the same position in
          // each set belong together, and the index lists hold column indexes.
          List<DbParameter> updateInsertParameters = new List<DbParameter>();
          List<string> parameterStrings = new List<string>();
          List<int> whereParameterIndexs = new List<int>();
          List<DbParameter> updateDeleteParameters = new List<DbParameter>();
          List<string> updateDeleteParameterStrings = new List<string>();

          // 更新用最適WHERE条件数
          int parameterCount = 0;

          // 更新・削除用のパラメータの用意
          if( _rowStates[checkRow].RowState != DataRowState.Added )
          {
            // 初期値を取得
            object[] values = GetOriginalValues( collection );

            // SQL文（WHERE句）の作成
            for( int i = 0; i < values.Length; i++ )
            {
              // A null original marks an unsupported column, or a column of a saved new row that
              // never got a value, so it is left out of the condition.
              if( values[i] == null )
              {
                continue;
              }

              // パラメータのインデックス
              whereParameterIndexs.Add( i );

              // パラメータのタイプに応じて値の設定内容を切り替え
              if( IsDbTypeNumeric( this.OriginalDbParameters[i].DbType ) )
              {
                // 数値入力が無い場合は強制的にNULLにする
                if( values[i].ToString() != string.Empty )
                {
                  this.OriginalDbParameters[i].Value = values[i];
                }
                else
                {
                  this.OriginalDbParameters[i].Value = DBNull.Value;
                }
              }
              else if( IsDbTypeDate( this.OriginalDbParameters[i].DbType ) )
              {
                // 日付入力が無い場合は強制的にNULLにする
                if( values[i].ToString() != string.Empty )
                {
                  // The original value is known only as text here, so it is parsed back into a
                  // `DateTime` before it is compared.
                  DateTime dateTime = DateTime.Parse( values[i].ToString() );
                  this.OriginalDbParameters[i].Value = dateTime;
                }
                else
                {
                  this.OriginalDbParameters[i].Value = DBNull.Value;
                }
              }
              else
              {
                this.OriginalDbParameters[i].Value = values[i];
              }

              // パラメータのリストに追加
              updateDeleteParameters.Add( this.OriginalDbParameters[i] );

              // SQL文（WHERE句）に使用する文字列を作成
              string parameterString = GetParameterString( connection, this.OriginalDbParameters[i], parameterMaker );
              // These markers keep the order of `whereParameterIndexs`, which the WHERE builders
              // below and `CanGetSingleRecord` rely on.
              updateDeleteParameterStrings.Add( parameterString );
            }
          }

          // 新規登録・更新用のパラメータの用意
          if( _rowStates[checkRow].RowState != DataRowState.Deleted )
          {
            // SQL文（SET句）の作成
            foreach( GridCellValue cell in collection )
            {
              // Only cells changed since the last save are written, so an UPDATE sets just the
              // edited columns and an INSERT names only the columns given a value.
              if( cell.IsReflected )
              {
                continue;
              }

              // パラメータのインデックス
              parameterIndexs.Add( cell.ColumnIndex );

              // パラメータのタイプに応じて値の設定内容を切り替え
              if( cell.Value == null )
              {
                // Placeholder cells that `Regist` adds to saved new rows carry a null value and
                // are sent as DBNull.
                this.DbParameters[cell.ColumnIndex].Value = DBNull.Value;
              }
              else if( IsDbTypeNumeric( this.DbParameters[cell.ColumnIndex].DbType ) )
              {
                // 数値入力が無い場合は強制的にNULLにする
                if( cell.Value.ToString() != string.Empty )
                {
                  this.DbParameters[cell.ColumnIndex].Value = cell.Value;
                }
                else
                {
                  this.DbParameters[cell.ColumnIndex].Value = DBNull.Value;
                }
              }
              else if( IsDbTypeDate( this.DbParameters[cell.ColumnIndex].DbType ) )
              {
                // 日付入力が無い場合は強制的にNULLにする
                if( cell.Value.ToString() != string.Empty )
                {
                  DateTime dateTime = DateTime.Parse( cell.Value.ToString() );
                  this.DbParameters[cell.ColumnIndex].Value = dateTime;
                }
                else
                {
                  this.DbParameters[cell.ColumnIndex].Value = DBNull.Value;
                }
              }
              else
              {
                this.DbParameters[cell.ColumnIndex].Value = cell.Value;
              }

              // パラメータのリストに追加
              updateInsertParameters.Add( this.DbParameters[cell.ColumnIndex] );

              // SQL文（SET句）に使用する文字列を作成
              string parameterString = GetParameterString( connection, this.DbParameters[cell.ColumnIndex], parameterMaker );
              parameterStrings.Add( parameterString );
            }
          }

          // クエリを用意
          string query = string.Empty;
          if( _rowStates[checkRow].RowState == DataRowState.Added )
          {
            resultType = "新規登録";
            // Example: edited columns A and B with the "@" marker give "INSERT INTO T(A,B) VALUES
            // (@A,@B)", with names taken from `ParameterName`.
            query = "INSERT INTO " + tableName + "(";
            for( int i = 0; i < parameterStrings.Count; i++ )
            {
              if( i != 0 )
              {
                query += ",";
              }
              query += this.ColumnNames[parameterIndexs[i]];
            }
            query += ") VALUES (";
            for( int i = 0; i < parameterStrings.Count; i++ )
            {
              if( i != 0 )
              {
                query += ",";
              }
              query += parameterStrings[i];
            }
            query += ")";
          }
          else if( _rowStates[checkRow].RowState == DataRowState.Modified )
          {
            resultType = "更新";

            // 先に更新条件の確認クエリを実行し0か1以上なら例外
            // 一致する条件がNullならば条件をカラム名 IS NULLにする
            CanGetSingleRecord(
              providerFactory,
              connection,
              transaction,
              tableName,
              updateDeleteParameterStrings.ToArray(),
              updateDeleteParameters.ToArray(),
              whereParameterIndexs.ToArray(),
              out parameterCount
            );

            // Example: "UPDATE T SET B = @B WHERE A = @A AND C IS NULL", where the WHERE part is
            // limited to the first `parameterCount` conditions chosen by `CanGetSingleRecord`.
            query = "UPDATE " + tableName + " SET ";
            for( int i = 0; i < parameterStrings.Count; i++ )
            {
              if( i != 0 )
              {
                query += ",";
              }
              query += ( this.ColumnNames[parameterIndexs[i]] + " = " + parameterStrings[i] );
            }
            query += " WHERE ";
            // The UPDATE uses exactly the condition prefix that CanGetSingleRecord confirmed
            // matches one record.
            for( int i = 0; i < parameterCount; i++ )
            {
              if( i != 0 )
              {
                query += " AND ";
              }
              query += this.ColumnNames[whereParameterIndexs[i]];

              // A DBNull original must be matched with IS NULL; the parameter loop below skips the
              // same entries, so markers and parameters stay paired.
              if( updateDeleteParameters[i].Value == DBNull.Value )
              {
                query += " IS NULL";
              }
              else
              {
                query += ( " = " + updateDeleteParameterStrings[i] );
              }
            }
          }
          else if( _rowStates[checkRow].RowState == DataRowState.Deleted )
          {
            resultType = "削除";

            // 先に更新条件の確認クエリを実行し0か1以上なら例外
            // 一致する条件がNullならば条件をカラム名 IS NULLにする
            CanGetSingleRecord(
              providerFactory,
              connection,
              transaction,
              tableName,
              updateDeleteParameterStrings.ToArray(),
              updateDeleteParameters.ToArray(),
              whereParameterIndexs.ToArray(),
              out parameterCount
            );

            // DELETE reuses the same condition prefix that `CanGetSingleRecord` confirmed, so it
            // removes exactly the one record that was counted.
            query = "DELETE FROM " + tableName + " WHERE ";
            for( int i = 0; i < parameterCount; i++ )
            {
              if( i != 0 )
              {
                query += " AND ";
              }
              query += this.ColumnNames[whereParameterIndexs[i]];

              if( updateDeleteParameters[i].Value == DBNull.Value )
              {
                query += " IS NULL";
              }
              else
              {
                query += ( " = " + updateDeleteParameterStrings[i] );
              }
            }
          }

          // クエリの実行
          DbCommand command = providerFactory.CreateCommand();
          // Parameters are added in marker order, SET or VALUES first and then WHERE, which keeps
          // positional "?" markers matched to their values.
          try
          {
            command.Connection = connection;
            command.CommandText = query;

            // トランザクションが存在するなら設定する
            if( transaction != null )
            {
              command.Transaction = transaction;
            }

            // パラメータの設定
            foreach( DbParameter parameter in updateInsertParameters )
            {
              command.Parameters.Add( parameter );
            }

            // 更新に条件が必要ならば条件を設定する
            if( _rowStates[checkRow].RowState != DataRowState.Added )
            {
              for( int i = 0; i < parameterCount; i++ )
              {
                if( updateDeleteParameters[i].Value != DBNull.Value )
                {
                  command.Parameters.Add( updateDeleteParameters[i] );
                }
              }
            }

            // The affected record count is only reported; the single-match check has already
            // happened in `CanGetSingleRecord`.
            int effectRecords = command.ExecuteNonQuery();
            resultText += Messages.I000033Format( tableName, resultType, effectRecords ) + "\n";

            // パラメータの破棄
            try
            {
              // The same `DbParameter` objects are reused by later commands and rows, so they are
              // detached here and again in `finally` before disposal.
              command.Parameters.Clear();
            }
            catch { }
          }
          catch
          {
            throw;
          }
          finally
          {
            if( command != null )
            {
              // パラメータの破棄
              try
              {
                command.Parameters.Clear();
              }
              catch { }

              command.Dispose();
              command = null;
            }
          }

          // SQLが走った後に変更済みフラグ・変更回数を立てる
          if( _rowStates[checkRow].RowState != DataRowState.Deleted )
          {
            // After a successful statement each sent cell becomes reflected, its save count rises,
            // and its value becomes the original used to find the record next time.
            foreach( GridCellValue item in collection )
            {
              if( item.IsReflected )
              {
                continue;
              }

              item.IsReflected = true;
              ++item.ReflectedCount;
              item.OriginalValue = item.Value;
            }
          }

          // 行のステータスを変更
          if( _rowStates[checkRow].RowState == DataRowState.Added )
          {
            // After an INSERT, every column left unset gets a placeholder cell that counts as
            // saved with a null value. A later UPDATE of this row then skips that column in the
            // WHERE part instead of reading cache data the row does not have.
            for( int columnIndex = 0; columnIndex < this.ColumnNames.Count; columnIndex++ )
            {
              bool isExist = false;

              foreach( GridCellValue gridCellValue in collection )
              {
                if( gridCellValue.ColumnIndex == columnIndex )
                {
                  isExist = true;
                }
              }

              // 登録したセルがない場合はダミーを登録する
              if( ! isExist )
              {
                GridCellValue gridCellValue = new GridCellValue( checkRow, columnIndex, null, null );
                gridCellValue.IsReflected = true;
                ++gridCellValue.ReflectedCount;

                _cellValues.Add( gridCellValue );
              }
            }
          }
          // 行状態の変更
          if( _rowStates[checkRow].RowState == DataRowState.Added )
          {
            // An inserted row is now an existing row, and a deleted row becomes Detached, so later
            // `Regist` calls skip it and view indexes keep skipping it.
            _rowStates[checkRow].RowState = DataRowState.Modified;
          }
          if( _rowStates[checkRow].RowState == DataRowState.Deleted )
          {
            _rowStates[checkRow].RowState = DataRowState.Detached;
          }
        }
      }
      catch
      {
        // Reverting Deleted to Modified lets the user retry or undo the delete after the exception
        // reaches the caller.
        if( _rowStates[checkRow].RowState == DataRowState.Deleted )
        {
          _rowStates[checkRow].RowState = DataRowState.Modified;
        }

        throw;
      }
    }

    /// <summary>
    /// Counts the rows that match the row's original values and returns in `parameterCount` the
    /// number of leading conditions that matched exactly one record. When at least
    /// `SingleRecordParameterCount` conditions exist, only that many are tried first. If that count
    /// is not one, or the query fails, every condition is tried. Example: with 14 conditions, 10
    /// are tried and then all 14. If the full set still does not give one, the exception with
    /// `ErrorUpdateOverCount` or `ErrorUpdateMissing` as its message reaches `Regist`.
    /// </summary>
    private void CanGetSingleRecord(
      DbProviderFactory providerFactory,
      DbConnection      connection,
      DbTransaction     transaction,
      string            tableName,
      string[]          parameterStrings,
      DbParameter[]     parameterList,
      int[]             columnIndexs,
      out int           parameterCount
      )
    {
      parameterCount = 0;

      do
      {
        string query = "SELECT COUNT(*) FROM " + tableName + " WHERE ";

        // `parameterCount` is zero only on the first pass, so the short prefix is tried at most
        // once. The second pass always uses every condition, which ends the loop.
        if( parameterCount == 0 && parameterStrings.Length >= SingleRecordParameterCount )
        {
          parameterCount = SingleRecordParameterCount;
        }
        else
        {
          parameterCount = parameterStrings.Length;
        }

        for( int i = 0; i < parameterCount; i++ )
        {
          if( i != 0 )
          {
            query += " AND ";
          }
          query += this.ColumnNames[columnIndexs[i]];

          // A NULL original value has to be matched with IS NULL, because "= parameter" never
          // matches NULL in SQL. No parameter is added for that column, and the parameter loop
          // below skips the same entries so the markers and parameters stay paired.
          if( parameterList[i].Value == DBNull.Value )
          {
            query += " IS NULL";
          }
          else
          {
            query += ( " = " + parameterStrings[i] );
          }
        }

        // クエリの実行
        DbCommand command = providerFactory.CreateCommand();
        try
        {
          command.Connection = connection;
          command.CommandText = query;

          // トランザクションが存在するなら設定する
          if( transaction != null )
          {
            command.Transaction = transaction;
          }

          // パラメータの設定
          for( int i = 0; i < parameterCount; i++ )
          {
            if( parameterList[i].Value != DBNull.Value )
            {
              command.Parameters.Add( parameterList[i] );
            }
          }

          // Throwing here rather than returning sends both the "too many" and the "none" cases
          // through the same catch and retry path.
          int recordCount = Convert.ToInt32( command.ExecuteScalar() );

          if( recordCount > 1 )
          {
            throw new Exception( ErrorUpdateOverCount );
          }
          if( recordCount < 1 )
          {
            throw new Exception( ErrorUpdateMissing );
          }

          break;
        }
        catch
        {
          // Any failure with a shorter prefix, including a provider error, is swallowed and the
          // loop retries with all conditions; a failure with all conditions is rethrown.
          if( parameterCount == parameterStrings.Length )
          {
            throw;
          }
        }
        finally
        {
          if( command != null )
          {
            // パラメータの破棄
            try
            {
              command.Parameters.Clear();
            }
            catch { }

            command.Dispose();
            command = null;
          }
        }
      }
      while( parameterCount != parameterStrings.Length );
    }

    /// <summary>
    /// 行インデックスが存在するか
    /// </summary>
    /// <param name="rowIndex">行インデックス</param>
    /// <returns>存在するか</returns>
    public bool ContainsRowIndex( int rowIndex )
    {
      return _rowStates.ContainsRowIndex( rowIndex );
    }

    #endregion

    #region (private) メソッド

    /// <summary>
    /// ビュー準拠の行インデックスを内部用の行インデックスへ変換
    /// </summary>
    /// <param name="rowIndex">行インデックス（ビュー準拠）</param>
    /// <returns>内部用の行インデックス</returns>
    private int ConvertToInternalRowIndex( int rowIndex )
    {
      // Walks internal rows and counts only those not marked Deleted or Detached. Example: with
      // internal row 1 Deleted, view row 2 passes internal 0 (view 0), skips 1, then 2 (view 1)
      // and 3 (view 2), and returns 3.
      int internalRowIndex = -1;
      int viewRowIndex = -1;

      while( viewRowIndex < rowIndex )
      {
        // 削除・反映済みの行は読み飛ばす
        if( _rowStates.ContainsRowIndex( internalRowIndex + 1 ) )
        {
          if( ( _rowStates[internalRowIndex + 1].RowState == DataRowState.Deleted )
           || ( _rowStates[internalRowIndex + 1].RowState == DataRowState.Detached ) )
          {
            internalRowIndex++;
            continue;
          }
        }

        internalRowIndex++;
        viewRowIndex++;
      }

      return internalRowIndex;
    }

    /// <summary>
    /// セル内容を行ごとのコレクションの配列へ変換
    /// </summary>
    /// <param name="collection">セル内容</param>
    /// <returns>行ごとのコレクションの配列</returns>
    private GridCellValueCollection[] GetCellValueCollectionListByRow( GridCellValueCollection collection )
    {
      // Groups appear in the order each row is first met in the collection, and cells keep their
      // collection order within a group.
      List<int> rowIndexs = new List<int>();
      List<GridCellValueCollection> collectionList = new List<GridCellValueCollection>();

      foreach( GridCellValue item in collection )
      {
        int index = rowIndexs.IndexOf( item.RowIndex );
        if( index < 0 )
        {
          collectionList.Add( new GridCellValueCollection() );
          rowIndexs.Add( item.RowIndex );
          index = rowIndexs.Count - 1;
        }

        collectionList[index].Add( item );
      }

      return collectionList.ToArray();
    }

    /// <summary>
    /// セル内容ファイルキャッシュから値の取得
    /// </summary>
    /// <param name="rowIndex">行インデックス（内部用）</param>
    /// <param name="columnIndex">カラムインデックス</param>
    /// <param name="value">値</param>
    /// <param name="byteItemState">アイテム状況</param>
    private void GetValueFromDataCacheFile( int rowIndex, int columnIndex, out object value, out byte byteItemState )
    {
      // A cached cell starts with one state byte. For Normal cells the state byte is followed by
      // the cell text encoded as UTF-16, and the cell's length is the distance to the next cell's
      // start position.
      value = null;
      byteItemState = ItemStateNormal;

      // 対象セルの位置を取得
      long position = GetPositionFromDataCacheInfo( rowIndex, columnIndex );

      // 次のセルの位置を取得
      int nextRowIndex = rowIndex;
      int nextColumnIndex = columnIndex + 1;
      if( nextColumnIndex >= this.ColumnNames.Count )
      {
        nextColumnIndex = 0;
        nextRowIndex++;
      }
      // The next cell is the following column, or column 0 of the next row after the last column.
      long nextPosition = GetPositionFromDataCacheInfo( nextRowIndex, nextColumnIndex );

      // 読み込むバイト数
      int length = Convert.ToInt32( nextPosition - position );
      // When the next start is not after this one, for example because it lies in another cache
      // file, reading runs until the stream ends instead.
      if( length <= 0 )
      {
        length = int.MaxValue;
      }

      // 対象のキャッシュファイルを取得
      int fileIndex = 0;
      for( int i = 0; i < FileDataCacheList.Count; i++ )
      {
        // Takes the first file whose last valid cell, compared as row and then column, is at or
        // after the target; when none qualifies, file 0 is used.
        if( LastRowDataCacheList[i] > rowIndex )
        {
          fileIndex = i;
          break;
        }
        if( ( LastRowDataCacheList[i] == rowIndex ) && ( LastColumnDataCacheList[i] >= columnIndex ) )
        {
          fileIndex = i;
          break;
        }
      }

      // キャッシュファイルから読み込み
      List<byte> bytes = new List<byte>();
      FileDataCacheList[fileIndex].Position = position;
      long lastPosition = position;
      // `ReadByte` returns -1 at end of stream, which the cast turns into 255. That value matches
      // none of the state constants, so no value is returned.
      byteItemState = (byte)FileDataCacheList[fileIndex].ReadByte();
      if( byteItemState == ItemStateNormal )
      {
        for( long i = 1; i < length; i++ )
        {
          int readByte = FileDataCacheList[fileIndex].ReadByte();
          if( readByte < 0 )
          {
            break;
          }

          // Stops when the stream position did not advance, so a read that makes no progress
          // cannot add bytes forever.
          if( FileDataCacheList[fileIndex].Position == lastPosition )
          {
            break;
          }
          lastPosition = FileDataCacheList[fileIndex].Position;

          bytes.Add( (byte)readByte );
        }
      }

      // 値の設定
      if( bytes.Count > 0 )
      {
        // Text exists only for Normal cells. A Normal cell with no bytes returns null, which
        // `GetOriginalValues` turns into an empty string.
        value = Encoding.Unicode.GetString( bytes.ToArray() );
      }
      else if( byteItemState == ItemStateNotSupported )
      {
        value = ItemStateNotSupportedText;
      }
      else if( byteItemState == ItemStateNull )
      {
        value = ItemStateNullText;
      }
    }

    /// <summary>
    /// 行の初期値の取得
    /// </summary>
    /// <param name="collection">行のセル内容</param>
    /// <returns>初期値の配列</returns>
    private object[] GetOriginalValues( GridCellValueCollection collection )
    {
      // Returns one entry per column in column order, so an array index is a column index. A saved
      // cell's original value is used first, and the cache supplies the rest.
      List<object> values = new List<object>();
      int rowIndex = collection[0].RowIndex;

      for( int columnIndex = 0; columnIndex < this.ColumnNames.Count; columnIndex++ )
      {
        // 未対応のタイプの場合
        if( ! IsDbTypeSupported( this.OriginalDbParameters[columnIndex].DbType ) )
        {
          // Null means "leave out of the WHERE part" to `Regist`.
          values.Add( null );
          continue;
        }

        object value = null;
        int reflectedCount = 0;

        foreach( GridCellValue item in collection )
        {
          if( item.ColumnIndex == columnIndex )
          {
            value = item.OriginalValue;
            reflectedCount = item.ReflectedCount;
            break;
          }
        }

        // 反映されていない場合はキャッシュから取得
        if( ( value == null ) && ( reflectedCount <= 0 ) )
        {
          // Reached when the column has no cell, or has a cell whose original is null and that was
          // never saved. Cells created by `SetValue` start with a null original, so the first save
          // of a cached row compares against cache values.
          byte byteItemState = ItemStateNormal;
          GetValueFromDataCacheFile( rowIndex, columnIndex, out value, out byteItemState );

          // Cache states map to WHERE values: Normal gives the text, or "" when empty; Null gives
          // DBNull, which becomes IS NULL; NotSupported gives null, which is skipped.
          switch( byteItemState )
          {
            case ItemStateNormal:
              if( value == null )
              {
                value = string.Empty;
              }
              break;

            case ItemStateNull:
              value = DBNull.Value;
              break;

            case ItemStateNotSupported:
              value = null;
              break;
          }
        }

        values.Add( value );
      }

      return values.ToArray();
    }

    /// <summary>
    /// 位置情報キャッシュからセル内容の位置を取得
    /// </summary>
    /// <param name="rowIndex">行インデックス（内部用）</param>
    /// <param name="columnIndex">カラムインデックス</param>
    /// <returns>セル内容の位置</returns>
    private long GetPositionFromDataCacheInfo( int rowIndex, int columnIndex )
    {
      // The position files hold one fixed-width start offset per cell in row-major order, and each
      // file has its own entry width.
      long position = 0;

      // 対象のキャッシュファイルを取得
      int fileIndex = 0;
      for( int i = 0; i < FileDataCacheInfoList.Count; i++ )
      {
        if( LastRowDataCacheInfoList[i] > rowIndex )
        {
          fileIndex = i;
          break;
        }
        if( ( LastRowDataCacheInfoList[i] == rowIndex ) && ( LastColumnDataCacheInfoList[i] >= columnIndex ) )
        {
          fileIndex = i;
          break;
        }
      }

      int targetRowIndex = rowIndex;
      int targetColumnIndex = columnIndex;

      // 位置情報1件のバイト数
      int byteSize = 0;
      // A width of 16 or 32 bits gives 2 or 4 bytes; any other value is read as 64 bits.
      if( BitDataCacheInfoList[fileIndex] == 16 )
      {
        byteSize = Int16ByteSize;
      }
      else if( BitDataCacheInfoList[fileIndex] == 32 )
      {
        byteSize = Int32ByteSize;
      }
      else
      {
        byteSize = Int64ByteSize;
      }

      // 前のキャッシュファイルの分をずらす
      if( fileIndex != 0 )
      {
        // Turns the global cell index into one local to this file. Example: with 5 columns and the
        // previous file ending at row 9, column 2, cell (10, 1) becomes row 1, column -2; (1 × 5 −
        // 2) × 4 bytes gives offset 12, the fourth entry of the file.
        targetRowIndex -= LastRowDataCacheInfoList[fileIndex - 1];
        targetColumnIndex -= LastColumnDataCacheInfoList[fileIndex - 1] + 1;
      }

      long offset = 0;
      offset += targetRowIndex * this.ColumnNames.Count;
      offset += targetColumnIndex;
      offset *= byteSize;

      // 位置情報の読み込み
      FileDataCacheInfoList[fileIndex].Position = offset;
      byte[] buffer = new byte[byteSize];
      FileDataCacheInfoList[fileIndex].Read( buffer, 0, byteSize );

      // If the read reaches past the end of the file, the unfilled buffer bytes stay zero, so the
      // position comes out as 0.
      if( BitDataCacheInfoList[fileIndex] == 16 )
      {
        position = BitConverter.ToInt16( buffer, 0 );
      }
      else if( BitDataCacheInfoList[fileIndex] == 32 )
      {
        position = BitConverter.ToInt32( buffer, 0 );
      }
      else
      {
        position = BitConverter.ToInt64( buffer, 0 );
      }

      return position;
    }

    /// <summary>
    /// SQL文に使用するパラメータ文字列の取得
    /// </summary>
    /// <param name="connection">接続</param>
    /// <param name="parameter">パラメータ</param>
    /// <param name="parameterMaker">パラメータの作成方法</param>
    /// <returns>パラメータ文字列</returns>
    private string GetParameterString( DbConnection connection, DbParameter parameter, ParameterMaker parameterMaker )
    {
      string parameterString = string.Empty;

      // Builds the marker text for one parameter: a prefix plus the parameter name, or a bare "?"
      // for positional markers.
      switch( parameterMaker )
      {
        case ParameterMaker.Auto:
          parameterString = "@";
          // Uses the provider's reported `ParameterMarkerFormat` and drops "{0}" to get the
          // prefix. For example, ":{0}" gives ":", while an empty format or a bare "{0}" keeps
          // "@".
          string markerFormat = connection.GetSchema( "DataSourceInformation" ).Rows[0]["ParameterMarkerFormat"].ToString();
          if( ( markerFormat != string.Empty ) && ( markerFormat != "{0}" ) )
          {
            parameterString = markerFormat.Replace( "{0}", string.Empty );
          }
          break;

        case ParameterMaker.AtMarkAndColumnName:
          parameterString = "@";
          break;

        case ParameterMaker.ColonAndColumnName:
          parameterString = ":";
          break;

        case ParameterMaker.PlaceHolder:
          parameterString = "?";
          break;
      }

      // プレースホルダ以外はパラメータ名を付加
      if( parameterString != "?" )
      {
        // Named markers need the name so the provider can bind by name. A "?" marker is bound by
        // order, which is why `Regist` adds parameters in marker order.
        parameterString += parameter.ParameterName;
      }

      return parameterString;
    }

    #endregion

    #region プロパティ

    /// <summary>
    /// Rowの総数
    /// </summary>
    public int RowCount = 0;

    #endregion

    #region 変数

    /// <summary>
    /// 特定は一件に絞れると判断する条件の数
    /// </summary>
    private int SingleRecordParameterCount = 10;

    /// <summary>
    /// 値
    /// </summary>
    private GridCellValueCollection _cellValues = new GridCellValueCollection();

    /// <summary>
    /// 行の状態
    /// </summary>
    private GridRowStateCollection _rowStates = new GridRowStateCollection();

    #endregion

    #region データキャッシュのプロパティ

    /// <summary>
    /// カラム名のリスト
    /// </summary>
    public List<string> ColumnNames = new List<string>();

    /// <summary>
    /// セル内容ファイルキャッシュリスト
    /// </summary>
    public List<FileStream> FileDataCacheList = new List<FileStream>();

    /// <summary>
    /// キャッシュの有効な最後の行のリスト
    /// </summary>
    public List<int> LastRowDataCacheList = new List<int>();

    /// <summary>
    /// キャッシュの有効な最後の列のリスト
    /// ※LastRowDataCacheとセットで完成するので異なる行の同じ列数の適正チェックができてしまう場合がある
    /// </summary>
    public List<int> LastColumnDataCacheList = new List<int>();

    /// <summary>
    /// 位置情報のセル内容ファイルキャッシュリスト
    /// </summary>
    public List<FileStream> FileDataCacheInfoList = new List<FileStream>();

    /// <summary>
    /// 位置情報キャッシュの有効な最後の行のリスト
    /// </summary>
    public List<int> LastRowDataCacheInfoList = new List<int>();

    /// <summary>
    /// 位置情報キャッシュの有効な最後の列のリスト
    /// ※LastRowDataCacheとセットで完成するので異なる行の同じ列数の適正チェックができてしまう場合がある
    /// </summary>
    public List<int> LastColumnDataCacheInfoList = new List<int>();

    /// <summary>
    /// 位置情報キャッシュのビット数のリスト
    /// </summary>
    public List<int> BitDataCacheInfoList = new List<int>();

    /// <summary>
    /// 現在のセルのDbParameterのリスト
    /// </summary>
    public List<DbParameter> DbParameters = new List<DbParameter>();

    /// <summary>
    /// 初期値のDbParameterのリスト
    /// </summary>
    public List<DbParameter> OriginalDbParameters = new List<DbParameter>();

    #endregion
  }
}
