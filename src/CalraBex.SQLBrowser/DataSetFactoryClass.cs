using System;
using System.ComponentModel;
using System.Data;

using CalraBex.SQLBrowser.Base;

namespace CalraBex.SQLBrowser
{
    /// <summary>
    /// データ プロバイダー（DbProviderFactory）の一覧
    /// </summary>
    [DesignerCategory("code")]
    public class DataSetFactoryClass : DataSet
    {
        public DataSetFactoryClass()
        {
            this.DataSetName = "DataSetFactoryClass";
            this.Tables.Add(new FactoryClassDataTable());
        }

        public FactoryClassDataTable FactoryClass
        {
            get { return (FactoryClassDataTable)this.Tables["FactoryClass"]; }
        }

        public class FactoryClassDataTable : TypedDataTable<FactoryClassRow>
        {
            public FactoryClassDataTable()
                : base("FactoryClass",
                "Name", typeof(string), null,
                "Invariant", typeof(string), null,
                "Description", typeof(string), null,
                "Type", typeof(string), null)
            {
            }

            /// <summary>Name 列</summary>
            public DataColumn NameColumn
            {
                get { return this.Columns["Name"]; }
            }

            /// <summary>Invariant 列</summary>
            public DataColumn InvariantColumn
            {
                get { return this.Columns["Invariant"]; }
            }

            public FactoryClassRow AddFactoryClassRow(string name, string invariant, string description, string type)
            {
                return this.AddRow(name, invariant, description, type);
            }
        }

        public class FactoryClassRow : DataRow
        {
            public FactoryClassRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Name
            {
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public string Invariant
            {
                get { return (string)this["Invariant"]; }
                set { this["Invariant"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public string Type
            {
                get { return (string)this["Type"]; }
                set { this["Type"] = value; }
            }
        }
    }
}
