/*
 * A typed DataSet with one table, Query, holding one row per column for the condition grid. Each
 * row has the column name, whether to output it, a condition, a sort number and a sort order.
 * QueryDataTable gives the TypedDataTable base a name, type and default for each column. QueryRow
 * exposes the columns as cast properties. SetAutoQueryText in FormTabPageQuery turns these rows
 * into AutoQueryItem objects.
 */
using System;
using System.ComponentModel;
using System.Data;

using CalraBex.SQLBrowser.Base;

namespace CalraBex.SQLBrowser.TabPages
{
    /// <summary>
    /// 自動クエリーの項目
    /// </summary>
    [DesignerCategory("code")]
    public class DataSetAutoQuery : DataSet
    {
        public DataSetAutoQuery()
        {
            this.DataSetName = "DataSetAutoQuery";
            this.Tables.Add(new QueryDataTable());
        }

        public QueryDataTable Query
        {
            // The table is looked up by name, so that name must stay the "Query" passed to the
            // base constructor.
            get { return (QueryDataTable)this.Tables["Query"]; }
        }

        public class QueryDataTable : TypedDataTable<QueryRow>
        {
            /// <summary>
            /// Arguments come in threes: column name, type and default value. A new row starts with
            /// Output true and empty strings elsewhere.
            /// </summary>
            public QueryDataTable()
                : base("Query",
                "ColumnName", typeof(string), string.Empty,
                "Output", typeof(bool), true,
                "Condition", typeof(string), string.Empty,
                "SortNumber", typeof(string), string.Empty,
                "SortOrder", typeof(string), string.Empty)
            {
            }

            public QueryRow AddQueryRow(string columnName, bool output, string condition, string sortNumber, string sortOrder)
            {
                return this.AddRow(columnName, output, condition, sortNumber, sortOrder);
            }
        }

        public class QueryRow : DataRow
        {
            public QueryRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string ColumnName
            {
                get { return (string)this["ColumnName"]; }
                set { this["ColumnName"] = value; }
            }

            public bool Output
            {
                get { return (bool)this["Output"]; }
                set { this["Output"] = value; }
            }

            public string Condition
            {
                get { return (string)this["Condition"]; }
                set { this["Condition"] = value; }
            }

            public string SortNumber
            {
                // Stored as text. SetAutoQueryText parses it and uses -1 when it is not an
                // integer.
                get { return (string)this["SortNumber"]; }
                set { this["SortNumber"] = value; }
            }

            public string SortOrder
            {
                get { return (string)this["SortOrder"]; }
                set { this["SortOrder"] = value; }
            }
        }
    }
}
