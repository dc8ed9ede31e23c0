using System;
using System.ComponentModel;
using System.Data;

using CalraBex.SQLBrowser.Base;

namespace CalraBex.SQLBrowser.Dialog
{
    /// <summary>
    /// バージョン情報に表示するデータ プロバイダーの一覧
    /// </summary>
    [DesignerCategory("code")]
    public class DataSetInformation : DataSet
    {
        public DataSetInformation()
        {
            this.DataSetName = "DataSetInformation";
            this.Tables.Add(new InformationDataTable());
        }

        public InformationDataTable Information
        {
            get { return (InformationDataTable)this.Tables["Information"]; }
        }

        public class InformationDataTable : TypedDataTable<InformationRow>
        {
            public InformationDataTable()
                : base("Information",
                "Names", typeof(string), null,
                "Invariants", typeof(string), null,
                "Descriptions", typeof(string), null,
                "Types", typeof(string), null)
            {
            }

            public InformationRow AddInformationRow(string names, string invariants, string descriptions, string types)
            {
                return this.AddRow(names, invariants, descriptions, types);
            }
        }

        public class InformationRow : DataRow
        {
            public InformationRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Names
            {
                get { return (string)this["Names"]; }
                set { this["Names"] = value; }
            }

            public string Invariants
            {
                get { return (string)this["Invariants"]; }
                set { this["Invariants"] = value; }
            }

            public string Descriptions
            {
                get { return (string)this["Descriptions"]; }
                set { this["Descriptions"] = value; }
            }

            public string Types
            {
                get { return (string)this["Types"]; }
                set { this["Types"] = value; }
            }
        }
    }
}
