/*
 * Collects application-wide constants and static helpers for the SQL browser: removing files,
 * locating the per-user config folder, detecting a text file's encoding and a document's line
 * ending, shortening paths to a Shift_JIS byte budget, reading and writing ODBC UID/PWD in
 * connection strings, parsing tab-separated clipboard text, splitting SQL at semicolons while
 * collecting parameter names, and resolving the parameter marker for a connection. The only shared
 * state is the static main-form reference. GetPathRangeLength measures through LengthByte, and
 * each ODBC pair has a factory overload that builds a DbConnectionStringBuilder and delegates to
 * the builder overload.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Sgry.Azuki;
using Sgry;
using CalraBex.Utility;
using CalraBex.SQLBrowser.Common;
using CalraBex.Sql;
using static CalraBex.Sql.SqlFormatter;
using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Base
{
    /// <summary>
    /// アプリケーション情報クラス
    /// </summary>
    public static class AppBase
    {
        /// <summary>キャッシュファイルの最大バイトサイズ</summary>
        public const int DataCacheFileMaxByteLength = 104857600;

        /// <summary>キャッシュファイルの拡張子</summary>
        public const string DataCacheFileExtention = ".cache";

        /// <summary>キャッシュ情報ファイルの拡張子</summary>
        public const string DataCacheInfoFileExtention = ".info";

        /// <summary>クエリ履歴ファイルの拡張子</summary>
        public const string QueryHistoryFileExtention = ".log";

        /// <summary>リソースドッキングパネルコンフィグ</summary>
        public const string DefaultDockPanelConfigFileName = "CalraBex.SQLBrowser.Resources.default.user.dockpanel.config";

        /// <summary>ユーザ設定ファイルの名前</summary>
        public const string UserConfigFileName = "user.config";

        /// <summary>ドッキングパネルのコンフィグファイルの名前</summary>
        public const string DockPanelConfigFileName = "user.dockpanel.config";

        /// <summary>接続設定ファイルの名前</summary>
        public const string ConnectionConfigFileName = "user.connection.config";

        /// <summary>スキーマ・列名マッピングファイルの名前</summary>
        public const string SchemaColumnMappingFileName = "SchemaColumn.xml";

        /// <summary>SQLキーワードファイルの名前</summary>
        public const string SQLKeywordFileName = "SQLKeyword.xml";

        /// <summary>ファイル履歴数</summary>
        public const int FileHistoryMaxCount = 8;

        /// <summary>パスワードの暗号化キー</summary>
        public const string CryptoKey = "CRYPTO_KEY_PLACEHOLDER";

        /// <summary>フォームメイン</summary>
        private static FormMain _formMain;
        /// <summary>
        /// フォームメインを取得します。
        /// </summary>
        public static FormMain FormMain
        {
            get
            {
                // Returns the process-wide main form reference stored by the setter, or null if
                // none has been set.
                return _formMain;
            }
            set
            {
                // No checks are made, so assigning null clears the shared reference for every
                // caller.
                _formMain = value;
            }
        }

        /// <summary>
        /// すべてのDbPrividerFactoryの一覧を取得します。
        /// </summary>
        /// <returns></returns>
        public static DataSetFactoryClass.FactoryClassDataTable GetDbProviderFactoryClasses()
        {
            DataSetFactoryClass.FactoryClassDataTable dt = new DataSetFactoryClass.FactoryClassDataTable();
            DataTable factoryClasses = DbProviderFactories.GetFactoryClasses();
            foreach (DataRow dr in factoryClasses.Rows)
            {
                // GetFactoryClasses returns Name, Description, InvariantName and
                // AssemblyQualifiedName in columns 0 to 3, so this passes name, invariant name,
                // description, assembly-qualified name, in that order.
                dt.AddFactoryClassRow(dr[0].ToString(), dr[2].ToString(), dr[1].ToString(), dr[3].ToString());
            }
            return dt;
        }

        /// <summary>
        /// 指定したパスのファイルを削除します。
        /// </summary>
        /// <param name="filePath">削除するファイルのパスを指定します。</param>
        public static void DeleteFile(string filePath)
        {
            // Only the empty string returns early; a path to a missing file falls through and does
            // nothing because Exists is false.
            if (filePath == string.Empty)
            {
                return;
            }

            var delInfo = new FileInfo(filePath);
            if (delInfo.Exists)
            {
                // FileInfo.Delete refuses a read-only file, so that attribute is replaced with
                // Normal first.
                if ((delInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    delInfo.Attributes = FileAttributes.Normal;
                }
                delInfo.Delete();
            }
        }


        /// <summary>
        /// ユーザの構成ファイルのパスを取得します。
        /// </summary>
        /// <returns>ユーザの構成ファイルのパス</returns>
        public static string GetUserConfigPath()
        {
            string configPath = string.Empty;

            // PerUserRoamingAndLocal gives the local per-user config file; only its folder is
            // kept, and a trailing separator is ensured so callers can append names such as
            // UserConfigFileName directly.
            var conf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            configPath = Path.GetDirectoryName(conf.FilePath);

            if (!configPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                configPath += Path.DirectorySeparatorChar;
            }

            return configPath;
        }

        /// <summary>
        /// 文書の文字コードを解析します。
        /// </summary>
        /// <param name="fileName">ファイルのパス</param>
        /// <param name="encoding">エンコーディング</param>
        /// <param name="withBom">BOM付きか</param>
        public static void AnalyzeEncoding(string fileName, out Encoding encoding, out bool withBom)
        {
            Stream r = null;
            try
            {
                using (r = File.OpenRead(fileName))
                {
                    // reading first few bytes from the file
                    int dataLength;
                    // Detection looks at no more than the first 51200 bytes; a 200000-byte file is
                    // judged on its first 51200, a 300-byte file on all 300.
                    if (r.Length > 51200)
                    {
                        dataLength = 51200;
                    }
                    else
                    {
                        dataLength = (int)r.Length;
                    }
                    var data = new byte[dataLength];
                    r.Read(data, 0, dataLength);
                    // analyzing the data
                    encoding = EncodingAnalyzer.Analyze(data, out withBom);
                    // When the analyzer cannot decide, the system default encoding without BOM is
                    // reported.
                    if (encoding == null)
                    {
                        encoding = Encoding.Default;
                        withBom = false;
                    }
                }
            }
            catch (IOException)
            {
                // Only IOException, which includes a missing file, falls back to the default
                // encoding; other exceptions such as a denied access propagate to the caller.
                encoding = Encoding.Default;
                withBom = false;
            }
        }

        /// <summary>
        /// 文書の改行コードを解析します。
        /// </summary>
        /// <param name="doc">文書オブジェクト</param>
        /// <returns>改行コード</returns>
        public static string AnalyzeEolCode(Document doc)
        {
            // The first line break found decides the result: "a\r\nb\nc" gives "\r\n", "a\nb\r\n"
            // gives "\n", and a lone CR gives "\r".
            int length = doc.Length;

            // The last character is examined too; doc[i + 1] is read only when it exists.
            for (int i = 0; i < length; i++)
            {
                if (doc[i] == '\r' /* CR */ )
                {
                    if (i + 1 < length && doc[i + 1] == '\n' /* LF */ ) return "\r\n";
                    else return "\r";
                }
                else if (doc[i] == '\n')
                {
                    return "\n";
                }
            }

            return "\r\n"; // 判別不能なら CRLF を返す
        }

        /// <summary>
        /// 文字列のバイト数を取得します。
        /// </summary>
        /// <param name="value">バイト数を調べる文字列</param>
        /// <returns>バイト数</returns>
        public static int LengthByte(string value)
        {
            // Counts Shift_JIS bytes, so ASCII counts 1 per character and full-width Japanese 2:
            // "abc" is 3, "あい" is 4.
            return Encoding.GetEncoding("Shift_JIS").GetByteCount(value);
        }

        /// <summary>
        /// フルパスから指定バイト以下の範囲でパスを省略した文字列を取得します。
        /// </summary>
        /// <param name="fullPath">フルパス</param>
        /// <param name="length">バイト数</param>
        /// <returns>省略されたパス</returns>
        public static string GetPathRangeLength(string fullPath, int length)
        {
            var parsedPath = fullPath;

            // Example with a 16-byte limit: "C:\aa\bb\cc\file.txt" (20 bytes) starts as "C:\..\",
            // cc would make 17 bytes so the loop stops, giving "C:\..\file.txt"; with a limit of
            // 17 it gives "C:\..\cc\file.txt".
            if (AppBase.LengthByte(fullPath) > length)
            {
                var root = Path.GetPathRoot(fullPath);
                var file = Path.GetFileName(fullPath);
                var dir = string.Empty;
                parsedPath = root + ".." + Path.DirectorySeparatorChar;

                // Directory names relative to the root, ordered outermost first, so the loop below
                // walks them from the innermost.
                var dirs = Path.GetDirectoryName(fullPath).Substring(root.Length).Split(Path.DirectorySeparatorChar);

                // Directories are kept from the file outward and the loop stops at the first one
                // that does not fit, so no gaps appear; root, ".." and the file name are always
                // kept even when they alone exceed the limit.
                for (int i = dirs.Length - 1; i >= 0; i--)
                {
                    if (AppBase.LengthByte(parsedPath + dirs[i] + Path.DirectorySeparatorChar + dir + file) > length)
                    {
                        break;
                    }

                    dir = dirs[i] + Path.DirectorySeparatorChar + dir;
                }

                parsedPath += dir + file;
            }

            return parsedPath;
        }

        /// <summary>
        /// ODBC接続情報（ユーザーID・パスワード）を取得します。
        /// </summary>
        /// <param name="factory">プロバイダファクトリオブジェクト</param>
        /// <param name="connectionString">ODBC接続文字列</param>
        /// <param name="userName">ユーザーID</param>
        /// <param name="password">パスワード</param>
        public static void GetOdbcConnectionInformation(DbProviderFactory factory, string connectionString, out string userName, out string password)
        {
            // The out parameters are assigned here and then overwritten by the builder overload.
            userName = string.Empty;
            password = string.Empty;

            var builder = factory.CreateConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            GetOdbcConnectionInformation(builder, out userName, out password);
        }

        /// <summary>
        /// ODBC接続情報（ユーザーID・パスワード）を取得します。
        /// </summary>
        /// <param name="builder">接続文字列生成オブジェクト</param>
        /// <param name="userName">ユーザーID</param>
        /// <param name="password">パスワード</param>
        public static void GetOdbcConnectionInformation(DbConnectionStringBuilder builder, out string userName, out string password)
        {
            userName = string.Empty;
            password = string.Empty;

            // DbConnectionStringBuilder keys compare case-insensitively, so "uid" also matches; a
            // missing key leaves the value empty.
            if (builder.ContainsKey("UID"))
            {
                userName = builder["UID"].ToString();
            }

            if (builder.ContainsKey("PWD"))
            {
                password = builder["PWD"].ToString();
            }
        }

        /// <summary>
        /// ODBC接続情報（ユーザーID・パスワード）を設定します。
        /// </summary>
        /// <param name="factory">プロバイダファクトリオブジェクト</param>
        /// <param name="userName">ユーザーID</param>
        /// <param name="password">パスワード</param>
        /// <param name="connectionString">ODBC接続文字列</param>
        public static void SetOdbcConnectionInformation(DbProviderFactory factory, string userName, string password, ref string connectionString)
        {
            // The caller's string is parsed into a builder and replaced with the builder's rebuilt
            // string, so its formatting may change.
            var builder = factory.CreateConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            SetOdbcConnectionInformation(builder, userName, password, out connectionString);
        }

        /// <summary>
        /// ODBC接続情報（ユーザーID・パスワード）を設定します。
        /// </summary>
        /// <param name="builder">接続文字列生成オブジェクト</param>
        /// <param name="userName">ユーザーID</param>
        /// <param name="password">パスワード</param>
        /// <param name="connectionString">ODBC接続文字列</param>
        public static void SetOdbcConnectionInformation(DbConnectionStringBuilder builder, string userName, string password, out string connectionString)
        {
            // The indexer adds the key when absent and replaces it when present.
            builder["UID"] = userName;
            builder["PWD"] = password;
            connectionString = builder.ConnectionString;
        }

        /// <summary>
        /// クリップボードに保存されているテーブル形式の文字列配列を取得します。
        /// </summary>
        /// <returns></returns>
        public static List<string[]> GetClipboardValues()
        {
            var values = new List<string[]>();
            // Clipboard access needs an STA thread, so this must run on the UI thread.
            var val = Clipboard.GetText();

            if (string.IsNullOrEmpty(val)) return values;

            var sb = new StringBuilder();
            var valuesLine = new List<string>();
            // True while inside a double-quoted cell, where tabs and CR LF are cell text rather
            // than separators.
            bool isInTab = false;

            for (int i = 0; i < val.Length; i++)
            {
                var currentValue = val[i];
                var preValue = ' ';
                if (i > 0)
                {
                    preValue = val[i - 1];
                }
                var nextValue = ' ';
                if (i < val.Length - 1)
                {
                    nextValue = val[i + 1];
                }

                // NUL characters are dropped.
                if (currentValue == '\0')
                {
                }
                else if (currentValue == '\"' && nextValue == '\"')
                {
                }
                else if (currentValue == '\"' && nextValue != '\"' && preValue != '\"')
                {
                    // A doubled quote is handled in two steps: the first is skipped above, the
                    // second has a quote before it so it does not toggle and is appended as text.
                    // For example "a""b" yields the cell a"b.
                    isInTab = !isInTab;
                }
                else if (!isInTab)
                {
                    // Outside quotes a tab ends a cell and CR LF ends a row; a lone CR or LF is
                    // kept as cell text.
                    if (currentValue == '\t')
                    {
                        valuesLine.Add(sb.ToString());
                        sb = new StringBuilder();
                    }
                    else if (currentValue == '\r' && nextValue == '\n')
                    {
                        valuesLine.Add(sb.ToString());
                        sb = new StringBuilder();
                        values.Add(valuesLine.ToArray());
                        valuesLine.Clear();
                        // Skips the LF of the CR LF pair.
                        i++;
                    }
                    else
                    {
                        sb.Append(currentValue);
                    }

                    // On the last character the pending cell and row are flushed; this is reached
                    // only outside quotes. A row that has just ended with CR LF adds no empty row.
                    if (i == val.Length - 1 && (valuesLine.Count > 0 || sb.Length > 0))
                    {
                        valuesLine.Add(sb.ToString());
                        values.Add(valuesLine.ToArray());
                        valuesLine.Clear();
                    }
                }
                else
                {
                    sb.Append(currentValue);
                }
            }

            // Rows are returned as parsed, so they can have different numbers of cells.
            return values;
        }

        /// <summary>
        /// SQLを解析して分割します。
        /// </summary>
        /// <param name="text">対象となる文字列</param>
        /// <param name="parameterMaker">パラメータ記号</param>
        /// <param name="parameterNames">パラメータ名称</param>
        /// <returns></returns>
        public static string[] SplitSql(string text, string parameterMaker, out string[] parameterNames)
        {
            var result = new List<string>();
            var paramNames = new List<string>();
            var lastPosition = 0;
            var sql = string.Empty;
            // Assigned up front so the out value is an empty array when parsing fails.
            parameterNames = paramNames.ToArray();

            try
            {
                var parser = new SqlParser();
                var tokens = parser.Parse(text);

                for (int i = 0; i < tokens.Count; i++)
                {
                    var token = tokens[i];
                    SqlToken nextToken = null;
                    if (i < tokens.Count - 1)
                    {
                        nextToken = tokens[i + 1];
                    }

                    // A marker lexed as its own symbol takes the next token's text as the name;
                    // "?" and a marker at the end of the text add an empty name, so there is one
                    // entry per marker.
                    if (token.Type == SqlTokenType.Symbol && token.Text.StartsWith(parameterMaker))
                    {
                        if (parameterMaker != "?" && nextToken != null)
                        {
                            paramNames.Add(nextToken.Text);
                        }
                        else
                        {
                            paramNames.Add(string.Empty);
                        }
                    }
                    // '@' のように名前の一部として読まれる記号は、名前の記号より後ろをパラメータ名にする
                    else if (token.Type == SqlTokenType.Name && parameterMaker != string.Empty && token.Text.StartsWith(parameterMaker))
                    {
                        // For markers read as part of a name, the marker is cut off: with "@" the
                        // token "@id" gives "id".
                        paramNames.Add(token.Text.Substring(parameterMaker.Length));
                    }
                    // Only semicolons the parser types as Symbol split, so one it places inside
                    // another token stays in the statement.
                    if (token.Type == SqlTokenType.Symbol && token.Text == ";")
                    {
                        sql = text.Substring(lastPosition, token.Position - lastPosition).Trim();
                        // Trimmed empty pieces, as from ";;" or a trailing ";", are not added.
                        if (sql != string.Empty)
                        {
                            result.Add(sql);
                        }

                        // The next statement starts just after the semicolon.
                        lastPosition = token.Position + 1;
                    }
                }

                // 含まれる空白文字列の除外
                sql = text.Substring(lastPosition).Trim();
                // Adds the text after the last semicolon when it is not blank, so a final
                // statement needs no semicolon.
                if (sql != string.Empty)
                {
                    result.Add(text.Substring(lastPosition));
                }

                // Names from all statements go into one array in text order, not one per
                // statement.
                parameterNames = paramNames.ToArray();
            }
            catch
            {
                // Any failure while parsing returns the whole text as a single statement, with
                // parameter names left empty.
                result.Clear();
                result.Add(text);
            }

            return result.ToArray();
        }

        /// <summary>
        /// 接続先のパラメータ記号を取得します。
        /// </summary>
        /// <param name="connection">データベース接続情報</param>
        /// <param name="parameterMaker">パラメータ記号</param>
        /// <returns>パラメータ記号</returns>
        public static string GetParameterMakerString(DbConnection connection, ParameterMaker parameterMaker)
        {
            // Without a connection there is no marker and the empty string is returned.
            if (connection == null) return string.Empty;

            // "@" is kept for an unknown enum value or when Auto cannot find a symbol.
            var parameterMakerString = "@";

            switch (parameterMaker)
            {
                case ParameterMaker.Auto:
                    try
                    {
                        // ParameterMarkerFormat is a format string such as "@{0}", ":{0}" or "?";
                        // removing "{0}" leaves the symbol, so those give "@", ":" and "?".
                        var makerString = connection.GetSchema(DbMetaDataCollectionNames.DataSourceInformation).Rows[0]["ParameterMarkerFormat"].ToString();
                        // An empty format or a bare "{0}" carries no symbol, so "@" is kept.
                        if (makerString != string.Empty && makerString != "{0}")
                        {
                            if (makerString.Contains("{0}"))
                            {
                                parameterMakerString = makerString.Replace("{0}", string.Empty);
                            }
                            else
                            {
                                parameterMakerString = makerString;
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;
                case ParameterMaker.AtMarkAndColumnName:
                    // The explicit choices ignore the connection's metadata.
                    parameterMakerString = "@";
                    break;
                case ParameterMaker.ColonAndColumnName:
                    parameterMakerString = ":";
                    break;
                case ParameterMaker.PlaceHolder:
                    parameterMakerString = "?";
                    break;
            }

            return parameterMakerString;
        }
    }
}
