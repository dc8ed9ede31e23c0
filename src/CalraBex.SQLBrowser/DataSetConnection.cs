using System;
using System.ComponentModel;
using System.Data;

using CalraBex.SQLBrowser.Base;

namespace CalraBex.SQLBrowser
{
    /// <summary>
    /// 保存した接続の一覧（user.connection.config）
    /// </summary>
    [DesignerCategory("code")]
    public class DataSetConnection : DataSet
    {
        public DataSetConnection()
        {
            this.DataSetName = "DataSetConnection";
            this.Tables.Add(new ConnectionDataTable());
        }

        public ConnectionDataTable Connection
        {
            get { return (ConnectionDataTable)this.Tables["Connection"]; }
        }

        public class ConnectionDataTable : TypedDataTable<ConnectionRow>
        {
            public ConnectionDataTable()
                : base("Connection",
                "ConnectionName", typeof(string), null,
                "ProviderName", typeof(string), null,
                "ConnectionString", typeof(string), null,
                "ParameterMaker", typeof(string), null)
            {
            }

            public ConnectionRow AddConnectionRow(string connectionName, string providerName, string connectionString, string parameterMaker)
            {
                return this.AddRow(connectionName, providerName, connectionString, parameterMaker);
            }
        }

        public class ConnectionRow : DataRow
        {
            public ConnectionRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string ConnectionName
            {
                get { return (string)this["ConnectionName"]; }
                set { this["ConnectionName"] = value; }
            }

            public string ProviderName
            {
                get { return (string)this["ProviderName"]; }
                set { this["ProviderName"] = value; }
            }

            public string ConnectionString
            {
                get { return (string)this["ConnectionString"]; }
                set { this["ConnectionString"] = value; }
            }

            public string ParameterMaker
            {
                get { return (string)this["ParameterMaker"]; }
                set { this["ParameterMaker"] = value; }
            }
        }
    }
}
