/*
 * Wraps an ADO.NET DbConnection and reads its GetSchema collections so that users, tables, views,
 * procedures, packages and package bodies can be browsed across providers whose result columns are
 * named differently. The constructor does most of the work. It loads each collection once. For
 * every role, such as object name or owner, it finds the provider's own column by removing
 * underscores, upper-casing the column name and matching it against candidate lists. It also works
 * out the current user and stores all results in fields that the read-only properties expose. The
 * column and parameter methods query on demand, and the filter builders combine the discovered
 * column names with caller values into "column='value'" conditions joined by AND. Schema query
 * failures are swallowed, leaving a null table or an empty name rather than an exception.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

namespace CalraBex.SQLBrowser.Common
{
    /// <summary>
    /// Database Schema Object(Common)
    /// </summary>
    public class DatabaseSchema
    {
        //========== const ==========
        /// <summary>
        /// Database Node Name
        /// </summary>
        public const string NodeNameDataBase = "データベース";

        /// <summary>
        /// User Node Name
        /// </summary>
        public const string NodeNameUser = "ユーザー";

        /// <summary>
        /// Table Node Name
        /// </summary>
        public const string NodeNameTable = "テーブル";

        /// <summary>
        /// View Node Name
        /// </summary>
        public const string NodeNameView = "ビュー";

        /// <summary>
        /// Procedure Node Name
        /// </summary>
        public const string NodeNameProcedure = "プロシージャ";

        /// <summary>
        /// Package Node Name
        /// </summary>
        public const string NodeNamePackage = "パッケージ";

        /// <summary>
        /// PackageBody Node Name
        /// </summary>
        public const string NodeNamePackageBody = "パッケージ・ボディ";

        /// <summary>
        /// Column Node Name
        /// </summary>
        public const string NodeNameColumn = "列";

        //========== Schema Name ==========
        private const string SchemaNameUsers = "Users";
        /// <summary>
        /// Collection names passed to DbConnection.GetSchema; a provider that lacks one throws, and
        /// every use of these names sits inside a try/catch that absorbs the failure.
        /// </summary>
        private const string SchemaNameSchemas = "Schemas";
        private const string SchemaNameTables = "Tables";
        private const string SchemaNameViews = "Views";
        private const string SchemaNameProcedures = "Procedures";
        private const string SchemaNameFunctions = "Functions";
        private const string SchemaNamePackages = "Packages";
        private const string SchemaNamePackageBodies = "PackageBodies";
        private const string SchemaNameColumns = "Columns";
        private const string SchemaNameProcedureParameters = "ProcedureParameters";

        //========== values ==========
        private DbConnection _connection = null;

        /// <summary>
        /// Taken in the constructor from the connection string's "USER ID" key, or "UID" if that is
        /// absent; stays empty when neither key exists.
        /// </summary>
        private string _connectionUserId = string.Empty;
        /// <summary>
        /// Resolved at the end of the constructor from _userNameList and _connectionUserId; it can
        /// end up empty when both are empty.
        /// </summary>
        private string _currentUserName = string.Empty;

        /// <summary>
        /// Values of the discovered user-name column from the Users collection, or from Schemas
        /// when the Users query throws; stays empty when no candidate column is found.
        /// </summary>
        private List<string> _userNameList = new List<string>();

        /// <summary>
        /// Table Schema
        /// </summary>
        public DataTable _dtSchemaTables = null;

        /// <summary>
        /// View Schema
        /// </summary>
        public DataTable _dtSchemaViews = null;

        /// <summary>
        /// Procedure Schema
        /// </summary>
        public DataTable _dtSchemaProcedures = null;

        /// <summary>
        /// Package Schema
        /// </summary>
        public DataTable _dtSchemaPackages = null;

        /// <summary>
        /// PackageBody Schema
        /// </summary>
        public DataTable _dtSchemaPackageBodies = null;

        //========== user ==========
        private string _userObjectName = string.Empty;

        //========== table ==========
        private string _tableObjectName = string.Empty;         // table name
        /// <summary>
        /// Like _tableObjectName above, these hold the provider's actual column name found in the
        /// Tables collection (for example "TABLE_SCHEMA" for the owner role), or stay empty when no
        /// candidate matched.
        /// </summary>
        private string _tableCatalogObjectName = string.Empty;  // column name
        private string _tableUserObjectName = string.Empty;     // column name
        private string _tableTypeObjectName = string.Empty;     // column name
        /// <summary>
        /// Not set by the constructor: GetSchemaTableColumns fills it from the first non-null
        /// Columns result it receives.
        /// </summary>
        private string _tableColumnObjectName = string.Empty;   // column name

        //========== view ==========
        private string _viewObjectName = string.Empty;          // view name
        /// <summary>
        /// Provider column names found in the Views collection for each role, empty when no
        /// candidate matched.
        /// </summary>
        private string _viewCatalogObjectName = string.Empty;   // column name
        private string _viewUserObjectName = string.Empty;      // column name
        /// <summary>
        /// Filled lazily by GetSchemaViewColumns, not by the constructor.
        /// </summary>
        private string _viewColumnObjectName = string.Empty;    // column name

        //========== procedure ==========
        private string _procedureObjectName = string.Empty;     // procedure name
        /// <summary>
        /// Provider column names found in the merged Procedures/Functions table, empty when no
        /// candidate matched.
        /// </summary>
        private string _procedureCatalogObjectName = string.Empty;  // column name
        private string _procedureUserObjectName = string.Empty;     // column name
        /// <summary>
        /// Filled lazily by GetSchemaProcedureParameters from the Procedure Parameters result.
        /// </summary>
        private string _procedureParameterObjectName = string.Empty;// column name(procedure parameter)

        //========== package ==========
        private string _packageObjectName = string.Empty;       // package name
        /// <summary>
        /// The constructor's package catalog candidate list has no entries, so
        /// _packageCatalogObjectName is never assigned and stays empty.
        /// </summary>
        private string _packageCatalogObjectName = string.Empty;// column name
        private string _packageUserObjectName = string.Empty;   // column name

        //========== package body ==========
        private string _packageBodyObjectName = string.Empty;       // package body name
        /// <summary>
        /// Stays empty for the same reason: the package-body catalog candidate list is empty.
        /// </summary>
        private string _packageBodyCatalogObjectName = string.Empty;// column name
        private string _packageBodyUserObjectName = string.Empty;   // column name

        //========== properties ==========
        public string ConnectionUserId
        {
            get { return _connectionUserId; }
        }

        public string CurrentUserName
        {
            get { return _currentUserName; }
        }

        /// <summary>
        /// Table Object Name
        /// </summary>
        public string TableObjectName
        {
            // Empty until the constructor matches a table-name column; while it is empty,
            // GetTableFilterExpression leaves out the table-name clause.
            get { return _tableObjectName; }
        }

        /// <summary>
        /// Table Catalog Object Name
        /// </summary>
        public string TableCatalogObjectName
        {
            get { return _tableCatalogObjectName; }
        }

        /// <summary>
        /// Table User Object Name
        /// </summary>
        public string TableUserObjectName
        {
            // Used by GetTableFilterExpression to build the owner clause; if no owner column was
            // found, that clause is skipped.
            get { return _tableUserObjectName; }
        }

        /// <summary>
        /// Table Type Name
        /// </summary>
        public string TableTypeObjectName
        {
            get { return _tableTypeObjectName; }
        }

        /// <summary>
        /// Table Column Object Name
        /// </summary>
        public string TableColumnObjectName
        {
            // Empty until GetSchemaTableColumns first gets a non-null table back.
            get { return _tableColumnObjectName; }
        }


        /// <summary>
        /// View Object Name
        /// </summary>
        public string ViewObjectName
        {
            get { return _viewObjectName; }
        }

        /// <summary>
        /// View Catalog Object Name
        /// </summary>
        public string ViewCatalogObjectName
        {
            get { return _viewCatalogObjectName; }
        }

        /// <summary>
        /// View User Object Name
        /// </summary>
        public string ViewUserObjectName
        {
            get { return _viewUserObjectName; }
        }

        /// <summary>
        /// View Column Object Name
        /// </summary>
        public string ViewColumnObjectName
        {
            // Empty until GetSchemaViewColumns first gets a non-null table back.
            get { return _viewColumnObjectName; }
        }


        /// <summary>
        /// Procedure Object Name
        /// </summary>
        public string ProcedureObjectName
        {
            get { return _procedureObjectName; }
        }

        /// <summary>
        /// Procedure Catalog Object Name
        /// </summary>
        public string ProcedureCatalogObjectName
        {
            get { return _procedureCatalogObjectName; }
        }

        /// <summary>
        /// Procedure User Object Name
        /// </summary>
        public string ProcedureUserObjectName
        {
            get { return _procedureUserObjectName; }
        }

        /// <summary>
        /// Procedure Parameter Object Name
        /// </summary>
        public string ProcedureParameterObjectName
        {
            // Empty until GetSchemaProcedureParameters first gets a non-null table back.
            get { return _procedureParameterObjectName; }
        }


        /// <summary>
        /// Package Object Name
        /// </summary>
        public string PackageObjectName
        {
            get { return _packageObjectName; }
        }

        /// <summary>
        /// Package Catalog Object Name
        /// </summary>
        public string PackageCatalogObjectName
        {
            // Always empty, since no package catalog candidate names exist for the constructor to
            // match.
            get { return _packageCatalogObjectName; }
        }

        /// <summary>
        /// Package User Object Name
        /// </summary>
        public string PackageUserObjectName
        {
            get { return _packageUserObjectName; }
        }


        /// <summary>
        /// PackageBody Object Name
        /// </summary>
        public string PackageBodyObjectName
        {
            get { return _packageBodyObjectName; }
        }

        /// <summary>
        /// PackageBody Catalog Object Name
        /// </summary>
        public string PackageBodyCatalogObjectName
        {
            // Always empty, since the package-body catalog candidate list is empty.
            get { return _packageBodyCatalogObjectName; }
        }

        /// <summary>
        /// PackageBody User Object Name
        /// </summary>
        public string PackageBodyUserObjectName
        {
            get { return _packageBodyUserObjectName; }
        }

        /// <summary>
        /// Get Table Schema
        /// </summary>
        /// <returns>Table Schema</returns>
        public DataTable GetSchemaTables()
        {
            // Returns the table loaded once in the constructor, or null if that query failed; this
            // getter does not query again.
            return _dtSchemaTables;
        }

        /// <summary>
        /// Get View Schema
        /// </summary>
        /// <returns>View Schema</returns>
        public DataTable GetSchemaViews()
        {
            return _dtSchemaViews;
        }

        /// <summary>
        /// Get Procedure Schema
        /// </summary>
        /// <returns>Procedure Schema</returns>
        public DataTable GetSchemaProcedures()
        {
            // The returned table also contains the rows the constructor appended from the
            // Functions collection, as far as those rows fit.
            return _dtSchemaProcedures;
        }

        /// <summary>
        /// Get Package Schema
        /// </summary>
        /// <returns>Package Schema</returns>
        public DataTable GetSchemaPackages()
        {
            return _dtSchemaPackages;
        }

        /// <summary>
        /// Get PackageBody Schema
        /// </summary>
        /// <returns>PackageBody Schema</returns>
        public DataTable GetSchemaPackageBodies()
        {
            return _dtSchemaPackageBodies;
        }

        public string[] UserNames
        {
            // List.ToArray builds a new array on every call, so callers cannot change the internal
            // list through the result.
            get { return _userNameList.ToArray(); }
        }

        /// <summary>
        /// Get Table Column Schema
        /// </summary>
        /// <param name="catalogName">catalog name</param>
        /// <param name="schemaName">schema name</param>
        /// <param name="tableName">table name</param>
        /// <returns>Table Column Schema</returns>
        public DataTable GetSchemaTableColumns(string catalogName, string schemaName, string tableName)
        {
            // Stays null and is returned as null when every GetSchema attempt throws, because the
            // outer catch swallows the exception.
            DataTable dt = null;

            try
            {
                // Only an exact empty string takes the no-catalog paths; a null catalogName goes
                // to the last branch and is passed on as a null restriction.
                if (catalogName == string.Empty)
                {
                    if (schemaName == string.Empty)
                    {
                        // Restriction positions are catalog, schema and name; a null entry leaves
                        // that position unrestricted, so this matches the table name in any
                        // catalog or schema.
                        dt = _connection.GetSchema(SchemaNameColumns, new string[] { null, null, tableName });
                    }
                    else
                    {
                        try
                        {
                            // The two-element form puts the schema first. If the provider rejects
                            // this shape it throws, and the retry uses the three-element form with
                            // the schema upper-cased, so "scott" becomes "SCOTT".
                            dt = _connection.GetSchema(SchemaNameColumns, new string[] { schemaName, tableName });
                        }
                        catch
                        {
                            dt = _connection.GetSchema(SchemaNameColumns, new string[] { null, schemaName.ToUpper(), tableName });
                        }
                    }
                }
                else
                {
                    dt = _connection.GetSchema(SchemaNameColumns, new string[] { catalogName, schemaName, tableName });
                }

                // The name-column search runs only until _tableColumnObjectName is set once. The
                // loop has no break, so if several columns normalize to "COLUMNNAME" (for example
                // "COLUMN_NAME" and "ColumnName"), the last one in column order wins.
                if ((dt != null) && (_tableColumnObjectName == string.Empty))
                {
                    List<string> columnList = new List<string>();
                    columnList.Add("COLUMNNAME");

                    foreach (DataColumn col in dt.Columns)
                    {
                        if (columnList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _tableColumnObjectName = col.ColumnName;
                        }
                    }
                }
            }
            catch
            {
            }

            return dt;
        }

        /// <summary>
        /// Get View Column Schema
        /// </summary>
        /// <param name="catalogName">catalog name</param>
        /// <param name="schemaName">schema name</param>
        /// <param name="viewName">view name</param>
        /// <returns>View Column Schema</returns>
        public DataTable GetSchemaViewColumns(string catalogName, string schemaName, string viewName)
        {
            DataTable dt = null;

            try
            {
                // Uses the same restriction rules as GetSchemaTableColumns, with the view name in
                // the object position of the Columns collection.
                if (catalogName == string.Empty)
                {
                    if (schemaName == string.Empty)
                    {
                        dt = _connection.GetSchema(SchemaNameColumns, new string[] { null, null, viewName });
                    }
                    else
                    {
                        try
                        {
                            dt = _connection.GetSchema(SchemaNameColumns, new string[] { schemaName, viewName });
                        }
                        catch
                        {
                            dt = _connection.GetSchema(SchemaNameColumns, new string[] { null, schemaName.ToUpper(), viewName });
                        }
                    }
                }
                else
                {
                    dt = _connection.GetSchema(SchemaNameColumns, new string[] { catalogName, schemaName, viewName });
                }

                // Records the view's column-name column only on the first successful call; later
                // calls leave it unchanged.
                if ((dt != null) && (_viewColumnObjectName == string.Empty))
                {
                    List<string> columnList = new List<string>();
                    columnList.Add("COLUMNNAME");

                    foreach (DataColumn col in dt.Columns)
                    {
                        if (columnList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _viewColumnObjectName = col.ColumnName;
                        }
                    }
                }
            }
            catch
            {
            }

            return dt;
        }

        /// <summary>
        /// Get Procedure Parameter Schema
        /// </summary>
        /// <param name="catalogName">catalog name</param>
        /// <param name="schemaName">schema name</param>
        /// <param name="procedureName">procedure name</param>
        /// <returns>Procedure Parameter Schema</returns>
        public DataTable GetSchemaProcedureParameters(string catalogName, string schemaName, string procedureName)
        {
            DataTable dt = null;

            try
            {
                if (catalogName == string.Empty)
                {
                    if (schemaName == string.Empty)
                    {
                        // Queries the ProcedureParameters collection with the same catalog/schema
                        // fallback rules as the column methods.
                        dt = _connection.GetSchema(SchemaNameProcedureParameters, new string[] { null, null, procedureName });
                    }
                    else
                    {
                        try
                        {
                            dt = _connection.GetSchema(SchemaNameProcedureParameters, new string[] { schemaName, procedureName });
                        }
                        catch
                        {
                            dt = _connection.GetSchema(SchemaNameProcedureParameters, new string[] { null, schemaName.ToUpper(), procedureName });
                        }
                    }
                }
                else
                {
                    dt = _connection.GetSchema(SchemaNameProcedureParameters, new string[] { catalogName, schemaName, procedureName });
                }

                // Three candidates cover the different names providers give the parameter-name
                // column. Because the loop checks every column without a break, the last matching
                // column wins. For columns "ARGUMENT_NAME" then "COLUMN_NAME", the result is
                // "COLUMN_NAME".
                if ((dt != null) && (_procedureParameterObjectName == string.Empty))
                {
                    List<string> columnList = new List<string>();
                    columnList.Add("ARGUMENTNAME");
                    columnList.Add("PARAMETERNAME");
                    columnList.Add("COLUMNNAME");

                    foreach (DataColumn col in dt.Columns)
                    {
                        if (columnList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _procedureParameterObjectName = col.ColumnName;
                        }
                    }
                }
            }
            catch
            {
            }

            return dt;
        }

        //========== functions ==========

        /// <summary>
        /// Structure Initialize
        /// </summary>
        /// <param name="factory">Provider Factory</param>
        /// <param name="connection">Connection Object</param>
        public DatabaseSchema(DbProviderFactory factory, DbConnection connection)
        {
            // This connection is used by every later GetSchema call, including the on-demand
            // column and parameter methods.
            _connection = connection;

            // A builder from the same provider factory parses the connection string, so the
            // user-id keys are looked up using the provider's own syntax.
            // DbConnectionStringBuilder keys are case-insensitive, so "User Id" also matches.
            DbConnectionStringBuilder builder = factory.CreateConnectionStringBuilder();
            builder.ConnectionString = _connection.ConnectionString;

            object id;

            // "USER ID" is checked first, so "UID" counts only when "USER ID" is absent.
            if (builder.TryGetValue("USER ID", out id))
            {
                _connectionUserId = id.ToString();
            }
            else if (builder.TryGetValue("UID", out id))
            {
                _connectionUserId = id.ToString();
            }

            // Candidate lists hold normalized names. Each schema column name has its underscores
            // removed and is upper-cased before it is compared, so "USER_NAME" and "UserName" both
            // match "USERNAME".
            List<string> userColumnNameList = new List<string>();
            userColumnNameList.Add("USERNAME");

            //拡張対象
            userColumnNameList.Add("NAME");
            userColumnNameList.Add("SCHEMANAME");

            // Each role gets its own list. The same normalized name may appear in several lists,
            // such as "OBJECTNAME" for procedures and packages, because each list is only checked
            // against its own collection.
            List<string> tableObjectNameList = new List<string>();
            tableObjectNameList.Add("TABLENAME");

            List<string> tableCatalogNameList = new List<string>();
            tableCatalogNameList.Add("TABLECATALOG");

            List<string> tableUserNameList = new List<string>();
            tableUserNameList.Add("TABLESCHEMA");

            //拡張対象
            tableUserNameList.Add("OWNER");
            tableUserNameList.Add("TABLEOWNER");
            tableUserNameList.Add("SCHEMANAME");

            List<string> tableTypeNameList = new List<string>();
            tableTypeNameList.Add("TABLETYPE");

            List<string> viewObjectNameList = new List<string>();
            viewObjectNameList.Add("VIEWNAME");

            //拡張対象
            viewObjectNameList.Add("TABLENAME");

            List<string> viewCatalogNameList = new List<string>();
            viewCatalogNameList.Add("TABLECATALOG");

            List<string> viewUserNameList = new List<string>();
            viewUserNameList.Add("TABLESCHEMA");

            //拡張対象
            viewUserNameList.Add("OWNER");
            viewUserNameList.Add("TABLEOWNER");
            viewUserNameList.Add("VIEWSCHEMA");

            List<string> procedureObjectNameList = new List<string>();
            procedureObjectNameList.Add("ROUTINENAME");

            //拡張対象
            procedureObjectNameList.Add("OBJECTNAME");
            procedureObjectNameList.Add("PROCEDURENAME");

            List<string> procedureCatalogNameList = new List<string>();
            procedureCatalogNameList.Add("ROUTINECATALOG");

            //拡張対象
            procedureCatalogNameList.Add("CATALOGNAME");
            procedureCatalogNameList.Add("PROCEDURECAT");

            List<string> procedureUserNameList = new List<string>();
            procedureUserNameList.Add("ROUTINESCHEMA");

            //拡張対象
            procedureUserNameList.Add("OWNER");
            procedureUserNameList.Add("PROCEDUREOWNER");
            procedureUserNameList.Add("ROUTINESCHEMA");

            List<string> packageObjectNameList = new List<string>();
            packageObjectNameList.Add("OBJECTNAME");

            // Deliberately holds no entries, so the Contains check for the package catalog never
            // succeeds.
            List<string> packageCatalogNameList = new List<string>();

            List<string> packageUserNameList = new List<string>();
            packageUserNameList.Add("OWNER");

            List<string> packageBodyObjectNameList = new List<string>();
            packageBodyObjectNameList.Add("OBJECTNAME");

            List<string> packageBodyCatalogNameList = new List<string>();

            List<string> packageBodyUserNameList = new List<string>();
            packageBodyUserNameList.Add("OWNER");

            //========== Tables ==========
            try
            {
                // Each column is checked against every role that is still empty. Because a role is
                // filled only while its field is empty, the first matching column in column order
                // wins. For example, if "OWNER" comes before "TABLE_SCHEMA", the owner role gets
                // "OWNER".
                _dtSchemaTables = _connection.GetSchema(SchemaNameTables);

                foreach (DataColumn col in _dtSchemaTables.Columns)
                {
                    if (_tableObjectName == string.Empty)
                    {
                        if (tableObjectNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _tableObjectName = col.ColumnName;
                        }
                    }

                    if (_tableCatalogObjectName == string.Empty)
                    {
                        if (tableCatalogNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _tableCatalogObjectName = col.ColumnName;
                        }
                    }

                    if (_tableUserObjectName == string.Empty)
                    {
                        if (tableUserNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _tableUserObjectName = col.ColumnName;
                        }
                    }

                    if (_tableTypeObjectName == string.Empty)
                    {
                        if (tableTypeNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _tableTypeObjectName = col.ColumnName;
                        }
                    }
                }
            }
            catch
            {
                // A failed load leaves GetSchemaTables returning null. Role fields already set
                // during the column scan keep their values.
                _dtSchemaTables = null;
            }

            //========== Views ==========
            try
            {
                // Same discovery pattern as for tables; here "TABLENAME" is also a view-name
                // candidate, for providers that list views with table-style columns.
                _dtSchemaViews = _connection.GetSchema(SchemaNameViews);

                foreach (DataColumn col in _dtSchemaViews.Columns)
                {
                    if (_viewObjectName == string.Empty)
                    {
                        if (viewObjectNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _viewObjectName = col.ColumnName;
                        }
                    }

                    if (_viewUserObjectName == string.Empty)
                    {
                        if (viewUserNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _viewUserObjectName = col.ColumnName;
                        }
                    }

                    if (_viewCatalogObjectName == string.Empty)
                    {
                        if (viewCatalogNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _viewCatalogObjectName = col.ColumnName;
                        }
                    }
                }
            }
            catch
            {
                _dtSchemaViews = null;
            }

            //========== Procedures ==========
            try
            {
                // Function rows are appended into the procedures table so that both appear in a
                // single list, using the procedure column roles found below.
                _dtSchemaProcedures = _connection.GetSchema(SchemaNameProcedures);

                try
                {
                    // Rows.Add with ItemArray assigns values by position, so this depends on
                    // Functions and Procedures having compatible column layouts. A mismatch
                    // throws, and the inner catch keeps the procedures table and any rows already
                    // appended. If the third function row fails, the first two stay in the table.
                    DataTable dtSchemaTemp = _connection.GetSchema(SchemaNameFunctions);

                    for (int loop = 0; loop < dtSchemaTemp.Rows.Count; loop++)
                    {
                        _dtSchemaProcedures.Rows.Add(dtSchemaTemp.Rows[loop].ItemArray);
                    }
                }
                catch
                {
                }

                // Column discovery runs on the Procedures table's own columns, after the merge, so
                // the Functions layout has no effect on which role columns are chosen.
                foreach (DataColumn col in _dtSchemaProcedures.Columns)
                {
                    if (_procedureObjectName == string.Empty)
                    {
                        if (procedureObjectNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _procedureObjectName = col.ColumnName;
                        }
                    }

                    if (_procedureUserObjectName == string.Empty)
                    {
                        if (procedureUserNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _procedureUserObjectName = col.ColumnName;
                        }
                    }

                    if (_procedureCatalogObjectName == string.Empty)
                    {
                        if (procedureCatalogNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _procedureCatalogObjectName = col.ColumnName;
                        }
                    }
                }
            }
            catch
            {
                // Only a failure loading Procedures itself, or during its column scan, nulls the
                // table; a failing Functions query does not.
                _dtSchemaProcedures = null;
            }

            //========== Packages ==========
            try
            {
                // Package and package-body discovery only find names such as "OBJECT_NAME" and
                // "OWNER"; providers that lack these collections throw here, and the table becomes
                // null.
                _dtSchemaPackages = _connection.GetSchema(SchemaNamePackages);

                foreach (DataColumn col in _dtSchemaPackages.Columns)
                {
                    if (_packageObjectName == string.Empty)
                    {
                        if (packageObjectNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _packageObjectName = col.ColumnName;
                        }
                    }

                    if (_packageUserObjectName == string.Empty)
                    {
                        if (packageUserNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _packageUserObjectName = col.ColumnName;
                        }
                    }

                    if (_packageCatalogObjectName == string.Empty)
                    {
                        if (packageCatalogNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _packageCatalogObjectName = col.ColumnName;
                        }
                    }
                }
            }
            catch
            {
                _dtSchemaPackages = null;
            }

            //========== PackageBodies ==========
            try
            {
                _dtSchemaPackageBodies = _connection.GetSchema(SchemaNamePackageBodies);

                foreach (DataColumn col in _dtSchemaPackageBodies.Columns)
                {
                    if (_packageBodyObjectName == string.Empty)
                    {
                        if (packageBodyObjectNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _packageBodyObjectName = col.ColumnName;
                        }
                    }

                    if (_packageBodyUserObjectName == string.Empty)
                    {
                        if (packageBodyUserNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _packageBodyUserObjectName = col.ColumnName;
                        }
                    }

                    if (_packageBodyCatalogObjectName == string.Empty)
                    {
                        if (packageBodyCatalogNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                        {
                            _packageBodyCatalogObjectName = col.ColumnName;
                        }
                    }
                }
            }
            catch
            {
                _dtSchemaPackageBodies = null;
            }

            //========== User ==========
            try
            {
                // The using block disposes the temporary Users table once the names are copied
                // out. Any exception inside it switches to the Schemas collection in the catch.
                using (DataTable dtSchemaTemp = _connection.GetSchema(SchemaNameUsers))
                {
                    foreach (DataColumn col in dtSchemaTemp.Columns)
                    {
                        if (_userObjectName == string.Empty)
                        {
                            if (userColumnNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                            {
                                _userObjectName = col.ColumnName;
                            }
                        }
                    }

                    // If Users loads but no candidate column matches, no exception occurs, so the
                    // list stays empty and Schemas is not tried.
                    if (_userObjectName != string.Empty)
                    {
                        foreach (DataRow row in dtSchemaTemp.Rows)
                        {
                            _userNameList.Add(row[_userObjectName].ToString());
                        }
                    }
                }
            }
            catch
            {
                // _userObjectName keeps any value set during the Users attempt, and the Schemas
                // column scan only fills it while it is still empty.
                try
                {
                    using (DataTable dtSchemaTemp = _connection.GetSchema(SchemaNameSchemas))
                    {
                        foreach (DataColumn col in dtSchemaTemp.Columns)
                        {
                            if (_userObjectName == string.Empty)
                            {
                                if (userColumnNameList.Contains(col.ColumnName.Replace("_", string.Empty).ToUpper()))
                                {
                                    _userObjectName = col.ColumnName;
                                }
                            }
                        }

                        if (_userObjectName != string.Empty)
                        {
                            foreach (DataRow row in dtSchemaTemp.Rows)
                            {
                                _userNameList.Add(row[_userObjectName].ToString());
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            // Resolves the current user. With exactly one name, such as "scott", the result is
            // "SCOTT". With names {"SYS", "Scott"} and connection id "scott", the case-insensitive
            // match gives "Scott" in the list's own casing. With no match, the result falls back
            // to the connection id.
            if (_userNameList.Count == 1)
            {
                _currentUserName = _userNameList[0].ToUpper();
            }
            else
            {
                // An empty list also takes this branch; the loop runs zero times and the fallback
                // below applies.
                for (int loop = 0; loop < _userNameList.Count; loop++)
                {
                    if (_userNameList[loop].ToUpper() == _connectionUserId.ToUpper())
                    {
                        _currentUserName = _userNameList[loop];
                        break;
                    }
                }
            }

            if (_currentUserName == string.Empty)
            {
                // Can still be empty when the connection string had neither "USER ID" nor "UID"
                // and no single user was listed.
                _currentUserName = _connectionUserId;
            }
        }

        /// <summary>
        /// Escape a value for use inside a quoted filter literal
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Escaped Value</returns>
        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so the value cannot end the quoted literal early, for example
            // O'Neil becomes O''Neil. A null value is returned as null, and String.Format renders
            // it as an empty string.
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Get Table Database Filter Expression
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <returns>Filter Expression String</returns>
        public string GetTableFilterExpression(string userName)
        {
            // Passing an empty table name means only the owner clause, if any, is produced.
            return GetTableFilterExpression(userName, string.Empty);
        }

        /// <summary>
        /// Get Table Database Filter Expression
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <param name="tableName">Table Name</param>
        /// <returns>Filter Expression String</returns>
        public string GetTableFilterExpression(string userName, string tableName)
        {
            // Trace: userName "SCOTT" and tableName "EMP", with discovered columns TABLE_SCHEMA
            // and TABLE_NAME, give "TABLE_SCHEMA='SCOTT' AND TABLE_NAME='EMP'".
            string filterExpression = string.Empty;

            // Only the empty string skips this clause; a null userName passes the check and
            // produces "TABLE_SCHEMA=''". The column name is inserted as found, without brackets.
            if ((userName != string.Empty) && (TableUserObjectName != string.Empty))
            {
                filterExpression += String.Format("{0}='{1}'", TableUserObjectName, EscapeFilterValue(userName));
            }

            if ((tableName != string.Empty) && (TableObjectName != string.Empty))
            {
                // " AND " is added only when an owner clause already exists, so a table-only
                // request gives just "TABLE_NAME='EMP'".
                if (filterExpression != string.Empty)
                {
                    filterExpression += " AND ";
                }
                filterExpression += String.Format("{0}='{1}'", TableObjectName, EscapeFilterValue(tableName));
            }

            // Returns an empty string when neither clause applies, for example when the
            // constructor found neither column.
            return filterExpression;
        }

        /// <summary>
        /// Get View Database Filter Expression
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <returns>Filter Expression String</returns>
        public string GetViewFilterExpression(string userName)
        {
            // Passing an empty view name means only the owner clause, if any, is produced.
            return GetViewFilterExpression(userName, string.Empty);
        }

        /// <summary>
        /// Get View Database Filter Expression
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <param name="viewName">View Name</param>
        /// <returns>Filter Expression String</returns>
        public string GetViewFilterExpression(string userName, string viewName)
        {
            string filterExpression = string.Empty;

            // Same construction as the table filter, using the owner and name columns discovered
            // in the Views collection.
            if ((userName != string.Empty) && (ViewUserObjectName != string.Empty))
            {
                filterExpression += String.Format("{0}='{1}'", ViewUserObjectName, EscapeFilterValue(userName));
            }

            if ((viewName != string.Empty) && (ViewObjectName != string.Empty))
            {
                if (filterExpression != string.Empty)
                {
                    filterExpression += " AND ";
                }
                filterExpression += String.Format("{0}='{1}'", ViewObjectName, EscapeFilterValue(viewName));
            }

            // Returns an empty string when neither the owner nor the view-name clause applies.
            return filterExpression;
        }

        /// <summary>
        /// Get Procedure Database Filter Expression
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <returns>Filter Expression String</returns>
        public string GetProcedureFilterExpression(string userName)
        {
            // Procedures can only be filtered by owner; the result is empty when
            // ProcedureUserObjectName was not discovered, for example because the Procedures query
            // failed.
            string filterExpression = string.Empty;

            if ((userName != string.Empty) && (ProcedureUserObjectName != string.Empty))
            {
                filterExpression += String.Format("{0}='{1}'", ProcedureUserObjectName, EscapeFilterValue(userName));
            }

            return filterExpression;
        }

        /// <summary>
        /// Get Package Database Filter Expression
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <returns>Filter Expression String</returns>
        public string GetPackageFilterExpression(string userName)
        {
            // Package filtering only has an owner clause, built from the "OWNER" column when the
            // constructor found it.
            string filterExpression = string.Empty;

            if ((userName != string.Empty) && (PackageUserObjectName != string.Empty))
            {
                filterExpression += String.Format("{0}='{1}'", PackageUserObjectName, EscapeFilterValue(userName));
            }

            return filterExpression;
        }

        /// <summary>
        /// Get PackageBody Database Filter Expression
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <returns>Filter Expression String</returns>
        public string GetPackageBodyFilterExpression(string userName)
        {
            // Package-body filtering follows the package rule, using the owner column found in the
            // PackageBodies collection.
            string filterExpression = string.Empty;

            if ((userName != string.Empty) && (PackageBodyUserObjectName != string.Empty))
            {
                filterExpression += String.Format("{0}='{1}'", PackageBodyUserObjectName, EscapeFilterValue(userName));
            }

            return filterExpression;
        }
    }
}
