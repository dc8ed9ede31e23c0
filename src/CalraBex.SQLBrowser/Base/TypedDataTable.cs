using System;
using System.Data;

namespace CalraBex.SQLBrowser.Base
{
    /// <summary>
    /// 型付きデータセットの表の共通部分です。
    /// </summary>
    /// <typeparam name="TRow">行の型</typeparam>
    public abstract class TypedDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        /// <summary>
        /// 表を作ります。
        /// </summary>
        /// <param name="tableName">表の名前</param>
        /// <param name="columns">列（名前、型、既定値の順に並べる）</param>
        protected TypedDataTable(string tableName, params object[] columns)
        {
            this.TableName = tableName;
            for (int i = 0; i < columns.Length; i += 3)
            {
                DataColumn column = this.Columns.Add((string)columns[i], (Type)columns[i + 1]);
                if (columns[i + 2] != null)
                {
                    column.DefaultValue = columns[i + 2];
                }
            }
        }

        /// <summary>行の数</summary>
        public int Count
        {
            get { return this.Rows.Count; }
        }

        /// <summary>行</summary>
        public TRow this[int index]
        {
            get { return (TRow)this.Rows[index]; }
        }

        /// <summary>値を並べた行を追加します。</summary>
        protected TRow AddRow(params object[] values)
        {
            TRow row = (TRow)this.NewRow();
            row.ItemArray = values;
            this.Rows.Add(row);
            return row;
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (TRow)Activator.CreateInstance(typeof(TRow), builder);
        }

        protected override DataTable CreateInstance()
        {
            return (DataTable)Activator.CreateInstance(this.GetType());
        }
    }
}
