/*
 * A typed DataSet with one table, Parameters, listing the query's parameters. Each row has whether
 * it is enabled, its name, a data type label and its value as text. GetQueryList in
 * FormTabPageQuery adds rows through AddParametersRow for names found in the SQL.
 */
using System;
using System.ComponentModel;
using System.Data;

using CalraBex.SQLBrowser.Base;

namespace CalraBex.SQLBrowser.TabPages
{
    /// <summary>
    /// クエリーのパラメータ
    /// </summary>
    [DesignerCategory("code")]
    public class DataSetParameters : DataSet
    {
        public DataSetParameters()
        {
            this.DataSetName = "DataSetParameters";
            this.Tables.Add(new ParametersDataTable());
        }

        public ParametersDataTable Parameters
        {
            // The table is looked up by the name "Parameters" passed to the base constructor.
            get { return (ParametersDataTable)this.Tables["Parameters"]; }
        }

        public class ParametersDataTable : TypedDataTable<ParametersRow>
        {
            /// <summary>
            /// Arguments come in threes: name, type and default. A new row is enabled, carries the
            /// same Unicode string label GetQueryList passes, and is otherwise empty.
            /// </summary>
            public ParametersDataTable()
                : base("Parameters",
                "Enabled", typeof(bool), true,
                "Name", typeof(string), string.Empty,
                "DataType", typeof(string), "Unicode可変文字列[String]",
                "Value", typeof(string), string.Empty)
            {
            }

            public ParametersRow AddParametersRow(bool enabled, string name, string dataType, string value)
            {
                return this.AddRow(enabled, name, dataType, value);
            }
        }

        public class ParametersRow : DataRow
        {
            public ParametersRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public bool Enabled
            {
                get { return (bool)this["Enabled"]; }
                set { this["Enabled"] = value; }
            }

            public string Name
            {
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public string DataType
            {
                get { return (string)this["DataType"]; }
                set { this["DataType"] = value; }
            }

            public string Value
            {
                // The value stays a string whatever DataType says.
                get { return (string)this["Value"]; }
                set { this["Value"] = value; }
            }
        }
    }
}
