/*
 * Formats a SQL string by splitting it into typed tokens, rewriting that token list in place, and
 * joining the token texts back together. Format(string) passes the text to SqlParser.Parse. The
 * parser drops spaces next to symbols and comments. It also merges consecutive keywords that form
 * an entry of the MultiWords resource into one keyword token. The private Format pass then changes
 * keyword case, writes line breaks and indentation into Space tokens through
 * InsertReturnAndIndent, joins spaced-out (+) groups, and puts single spaces back between adjacent
 * non-space tokens. Indent depth, the open-parenthesis stack and the function-bracket stack are
 * fields of the formatter, so one instance formats one string at a time.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;
using System.Xml;
using System.IO;
using System.Reflection;

namespace CalraBex.Sql
{
    //--------------------------------------
    //  概　　要 プログラムのエントリクラス
    //--------------------------------------
    public class SqlFormatter
    {
        #region メンバ変数(プライベート)

        //________________________________
        // SQLパーサー
        private SqlParser _parser = new SqlParser();
        // フォーマットルール
        SqlRule _rule = null;
        //________________________________
        // 関数の括弧(開き)リスト格納用
        private Stack _functionBracket = new Stack();
        //________________________________
        // 字下げ数
        private int _indent = 0;
        //________________________________
        // パース結果格納用
        private SqlTokenCollection _parsedCollection = new SqlTokenCollection();

        #endregion

        //--------------------------------------
        //  概　　要 コンストラクタ
        //--------------------------------------
        public SqlFormatter(SqlRule rule)
        {
            // The rule is stored without a null check. It is first read inside the try block of
            // Format, so a null rule surfaces there as a SqlFormatterException.
            this._rule = rule;
        }

        #region プロパティ

        //--------------------------------------
        //  概　　要 字下げ数
        //--------------------------------------
        private int Indent
        {
            get
            {
                // This is the number of IndentString copies that InsertReturnAndIndent appends
                // after each line break.
                return this._indent;
            }
            set
            {
                // Negative values are clamped to 0. Keywords such as FROM, JOIN, UNION and END
                // subtract one before they break, so at the start of a statement they would
                // otherwise drive the depth below zero. For example, Indent 0 followed by FROM
                // gives -1, which is stored as 0, and the later += 1 gives 1.
                this._indent = value;

                // Because of this clamp, Indent is never negative when it is pushed onto the
                // parenthesis stack or passed to InsertReturnAndIndent.
                if (this._indent < 0)
                {
                    this._indent = 0;
                }
            }
        }

        //--------------------------------------
        //  概　　要 パース結果格納用
        //--------------------------------------
        public SqlTokenCollection ParsedCollection
        {
            get
            {
                // After Format runs, this is the same list the formatter mutated. It holds the
                // inserted Space tokens, which keep Position -1, alongside the parsed ones.
                return this._parsedCollection;
            }
        }

        #endregion

        #region パブリック メソッド

        //--------------------------------------
        //  概　　要 SQLフォーマット
        //--------------------------------------
        public string Format(string sql)
        {
            // SQLが空なら空白を返す
            if (sql.Trim().Equals(string.Empty)) return string.Empty;

            // InsertReturnAndIndent suppresses every break while any true entry sits on this
            // stack. Entries left by an earlier call that threw before its closing parentheses
            // would otherwise block all breaks in this call.
            this._functionBracket.Clear();

            try
            {
                bool isEndOfLineCode = false;

                // SQLの最終改行チェック
                if (sql.EndsWith(this._rule.EndOfLineCodeString))
                {
                    isEndOfLineCode = true;
                }

                // パース
                this._parsedCollection = this._parser.Parse(sql);

                // フォーマット整形
                this.Format(this._parsedCollection);

                // 整形済みの文字を取得
                string formatedString = string.Empty;

                // The result is every token's Text in list order. All layout is carried by the
                // text of Space tokens, so nothing is added between tokens here.
                for (int i = 0; i < this._parsedCollection.Count; i++)
                {
                    SqlToken token = this._parsedCollection[i];

                    formatedString += token.Text;
                }

                // SQLの末尾に改行が追加されているなら改行を入れる
                if (isEndOfLineCode) formatedString += this._rule.EndOfLineCodeString;

                return formatedString;
            }
            catch (Exception e)
            {
                // Every exception from parsing or formatting is rethrown as SqlFormatterException
                // carrying the full ToString() text of the original. Examples are an unmatched ")"
                // popping an empty stack, or an index past the end of the input in the parser. A
                // null sql throws at the Trim call above the try block, so it is not wrapped.
                throw new SqlFormatterException(e.ToString());
            }
        }

        #endregion

        #region プライベート メソッド

        //--------------------------------------
        //  概　　要 フォーマットを行う
        //--------------------------------------
        private void Format(SqlTokenCollection collection)
        {
            // 調査
            SqlToken token = collection[0];
            // A Space token is used where no real neighbour exists. The type and text checks made
            // on prevtoken and nexttoken therefore match no symbol, keyword or comment case. The
            // collection is non-empty here because Format(string) returns early on blank input.
            SqlToken prevtoken = new SqlToken(SqlTokenType.Space, " ");
            SqlToken nexttoken = new SqlToken(SqlTokenType.Space, " ");

            //------------------------
            // 以下の変換はここで行う。
            // ・キーワードの変換

            //________________________
            // キーワードの変換
            for (int i = 0; i < collection.Count; i++)
            {
                // First pass: only keyword tokens have their case changed. Multi-word keywords
                // such as "order by" are changed as a whole, including the single spaces Parse put
                // between their words.
                token = collection[i];

                // キーワードの変換
                if (token.Type == SqlTokenType.Keyword)
                {
                    // KeywordNone leaves the source spelling unchanged. The layout pass below
                    // compares keywords through ToUpper, so the chosen case does not affect
                    // layout.
                    switch (this._rule.KeywordConversion)
                    {
                        case KeywordConversion.KeywordNone:
                            break;
                        case KeywordConversion.KeywordUpperCase:
                            token.Text = token.Text.ToUpper();
                            break;
                        case KeywordConversion.KeywordLowerCase:
                            token.Text = token.Text.ToLower();
                            break;
                    }
                }
            }

            //------------------------
            // 改行せず字下げもしないため
            // 現在の字下げを起点にする
            Indent = 0;

            // This holds the Indent value at each "(" so that the matching ")" restores exactly
            // that depth. Depth changes made inside the parentheses, such as SELECT or CASE, are
            // discarded at the ")". It is a non-generic Stack, so values are boxed and read back
            // through Convert.ToInt32.
            Stack stack = new Stack();

            prevtoken = new SqlToken(SqlTokenType.Space, " ");

            // These flags carry context across tokens within one statement. isBetween keeps the
            // AND of BETWEEN x AND y on its line. isInsert makes a following SELECT start on a new
            // line. The two table flags shift the next "(" back one level. A ";" clears them all.
            bool isBetween = false;
            bool isInsert = false;
            bool isCreateTable = false;
            bool isAlterTable = false;

            // Inside this loop each InsertReturnAndIndent result is added to i. A token inserted
            // at index i returns 1 and moves the current token right, so i follows it. A token
            // inserted at i+1 also returns 1, so i steps over the new Space and the loop resumes
            // after it. When an existing Space is rewritten instead, the result is 0 and i stays
            // put.
            for (int i = 0; i < collection.Count; i++)
            {
                token = collection[i];

                // 一つ先のトークンを保持
                if (i < collection.Count - 1)
                {
                    // nexttoken is read before any insertion for the current token. It is only
                    // used by the comma rule, where it decides whether a comment follows the comma
                    // directly.
                    nexttoken = collection[i + 1];
                }
                else
                {
                    nexttoken = new SqlToken(SqlTokenType.Space, " ");
                }

                // Only Symbol, Keyword and Comment tokens affect layout. Names, values, functions
                // and Space tokens pass through and only become prevtoken for the next step.
                switch (token.Type)
                {
                    //------------------------
                    // シンボルの場合
                    //
                    case SqlTokenType.Symbol:

                        // 開き括弧
                        if (token.Text.Equals("("))
                        {
                            //________________
                            // CREATE TABLE/ALTER TABLE直後の括弧？
                            if (isCreateTable || isAlterTable)
                            {
                                // 字下げしたものを
                                // 一つ戻す
                                Indent -= 1;
                                // When "(" directly follows CREATE TABLE or ALTER TABLE, the depth
                                // added by that keyword is taken back. The parenthesis then sits
                                // at the keyword's level, and its contents go one level deeper.
                                // Both flags are cleared, so only the first "(" after the keyword
                                // gets this shift.
                                isCreateTable = false;
                                isAlterTable = false;
                            }

                            //________________
                            // この開き括弧は関数用？
                            bool isFunction = this._parser.IsFunction(prevtoken.Text);
                            // The parser has already removed spaces before symbols, so prevtoken
                            // is the word directly before "(", for example COUNT in COUNT(*). This
                            // entry is pushed before the two break calls below, so a function's
                            // own "(" gets no breaks. For a ")", the stack is popped only after
                            // its two break calls, so a function's closing ")" gets none either.
                            // In both cases the Indent and paren-stack bookkeeping still runs.
                            this._functionBracket.Push(isFunction);

                            //________________
                            // 尾括弧で揃えるように
                            // インデント数を保持
                            stack.Push(Indent);

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i, Indent);

                            // The first break puts "(" on its own line at the outer depth. After
                            // this increment, the second break, at i+1, starts the contents one
                            // level deeper. The matching ")" pops the saved depth and breaks on
                            // both sides of itself at that outer depth.
                            Indent += 1;

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);

                            // 関数じゃないのなら
                            if (!isFunction)
                            {
                                // DELETE,SELECT,INSERTの先頭キーワードの字下げもしないといけないが
                                // 面倒なので、Aliasで先頭の列を揃えることで誤魔化す。
                                if (this._rule.CommaEndOfLineType == CommaEndOfLineType.Before)
                                    collection.Insert(i + 1, new SqlToken(SqlTokenType.Space, "  "));
                            }
                        }

                       // 尾括弧
                        else if (token.Text.Equals(")"))
                        {
                            //________________
                            // 戻す
                            Indent = Convert.ToInt32(stack.Pop());

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i, Indent);

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);

                            //________________
                            // 閉じた
                            this._functionBracket.Pop();
                        }

                        //________________
                        // コンマ
                        else if (token.Text.Equals(","))
                        {
                            // In After mode the comma ends a line. In Before mode the comma starts
                            // the next line. For example, with rule Before the select list "a,b"
                            // becomes "a" followed by a line break, then ", b" after the spacing
                            // pass adds the blank after the comma.
                            switch (this._rule.CommaEndOfLineType)
                            {
                                //________
                                // 末尾の場合
                                case CommaEndOfLineType.After:
                                    // 前がコメントの場合、
                                    // この場合は、この前にもう一つ改行が必要。
                                    // これが無いと ? /* コメント */ と言う形になり、
                                    // 実行時に消えるのでエラーになる。
                                    //
                                    // select ?, --コメント
                                    if (nexttoken.Type == SqlTokenType.Comment)
                                    {
                                        // Parse removes the Space between a symbol and a comment,
                                        // so the comment sits directly at i+1. Index i+2 places
                                        // the break after it, keeping the comment on the comma's
                                        // line. For a "--" comment, InsertReturnAndIndent sees the
                                        // comment as the previous token and writes only
                                        // indentation, because the comment text already ends with
                                        // its own line break.
                                        i += this.InsertReturnAndIndent(collection, i + 2, Indent);
                                    }
                                    else
                                    {
                                        // When no comment follows, the break goes right after the
                                        // comma at the current depth. This is why select-list
                                        // items line up one per line.
                                        i += this.InsertReturnAndIndent(collection, i + 1, Indent);
                                    }
                                    break;

                                //________
                                // 先頭の場合
                                case CommaEndOfLineType.Before:
                                    // Here the break goes before the comma, so the comma leads the
                                    // next item's line. The SELECT branch adds a two-space pad
                                    // before the first column so that it aligns with the text
                                    // after ", ".
                                    i += this.InsertReturnAndIndent(collection, i, Indent);
                                    break;

                            }
                        }

                        // セミコロン
                        else if (token.Text.Equals(";"))
                        {
                            //________________
                            // 一文の終わりなので字下げは0に戻す
                            Indent = 0;

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i, Indent);
                            // The statement ends at depth 0, and breaks are placed on both sides
                            // of the ";". The next statement therefore starts at column zero,
                            // whatever depth the previous one reached.
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);

                            //________________
                            // リセット
                            isBetween = false;
                            // A statement end also clears the INSERT and table context, so neither
                            // leaks into the next statement.
                            isInsert = false;
                            isCreateTable = false;
                            isAlterTable = false;
                        }

                        // Other symbols, such as operators and ".", get no breaks. Their spacing
                        // comes only from the final spacing pass.
                        break;

                    //------------------------
                    // キーワードの場合
                    //
                    case SqlTokenType.Keyword:

                        // Every comparison below uses this uppercase copy, so keyword case and the
                        // KeywordConversion setting do not change layout. The ifs are independent,
                        // not else-if, so a keyword matching two lists gets both treatments. For
                        // example, DELETE is matched once as itself, and DELETE FROM would need
                        // its own entry.
                        string upperCaseKeyword = token.Text.ToUpper();

                        // SELECT
                        //________________
                        if (upperCaseKeyword.Equals("SELECT"))
                        {
                            // Inside INSERT INTO ... SELECT the SELECT gets its own line before
                            // the column list, and the flag is cleared so this happens once.
                            if (isInsert)
                            {
                                isInsert = false;
                                i += this.InsertReturnAndIndent(collection, i, Indent);
                            }

                            // SELECT opens one more level. The following FROM, WHERE or similar
                            // keyword steps back one level for itself, so clause keywords line up
                            // with SELECT and their contents sit one level in.
                            Indent += 1;

                            // returnCount is 1 when a new Space token was inserted after SELECT,
                            // and 0 when the existing Space after it was rewritten in place. The
                            // Before-mode adjustment below depends on which of the two happened.
                            int returnCount = this.InsertReturnAndIndent(collection, i + 1, Indent);
                            i += returnCount;

                            // SELECT - 個別にカラムを取ってくるのでColumn_Endの書式も合わせる必要がある。
                            if (this._rule.CommaEndOfLineType == CommaEndOfLineType.Before)
                            {
                                // This passes the SELECT and the break after it (an inserted break
                                // is already passed), so the two-space pad lands before the first
                                // column.
                                i += 2 - returnCount;
                                // This pad goes before the first column only. Later columns are
                                // preceded by ", " in Before mode, and the pad keeps the first
                                // column in line with them.
                                collection.Insert(i, new SqlToken(SqlTokenType.Space, "  "));
                            }
                        }

                        // 改行して字下げ(全文＋括弧の考慮)
                        if (upperCaseKeyword.Equals("DELETE")
                            || upperCaseKeyword.Equals("DELETE FROM")
                            || upperCaseKeyword.Equals("UPDATE")
                            || upperCaseKeyword.Equals("CREATE")
                            || upperCaseKeyword.Equals("DROP")
                            || upperCaseKeyword.Equals("TABLE")
                            )
                        {
                            // These statement heads open one level and break after themselves, so
                            // the target or object name starts on its own indented line.
                            Indent += 1;

                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);
                        }

                        // CASE
                        //________________
                        if (upperCaseKeyword.Equals("CASE"))
                        {
                            //________________
                            // 改行して字下げ(直前まで)
                            i += this.InsertReturnAndIndent(collection, i, Indent);

                            // CASE breaks before itself, opens one level, and breaks after itself.
                            // WHEN lines follow at the deeper level, THEN and ELSE break before
                            // themselves at that level, and END dedents and breaks before itself.
                            // For example, at depth 1 CASE sits at 1, its branches at 2, and END
                            // back at 1.
                            Indent += 1;

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);
                        }

                        // CREATE TABLE
                        //________________
                        if (upperCaseKeyword.Equals("CREATE TABLE"))
                        {
                            // The depth added here is taken back by the next "(", so the table
                            // name is indented one level while the parenthesised column list
                            // starts back at the keyword's level.
                            isCreateTable = true;

                            // 本当は以下の状態にしたいのだが
                            // 実装が面倒なのでaliasで誤魔化す
                            //
                            //　CREATE TABLE TableName
                            //　    (
                            //          Field1  type
                            //　        ,Field2 type
                            //　        ,Field3 type
                            //　    )

                            Indent += 1;

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);
                        }

                        // ALTER TABLE
                        //________________
                        if (upperCaseKeyword.Equals("ALTER TABLE"))
                        {
                            // This works like CREATE TABLE: the name is indented, and the next "("
                            // returns one level.
                            isAlterTable = true;

                            // 本当は以下の状態にしたいのだが
                            // 実装が面倒なのでaliasで誤魔化す
                            //
                            //　ALTER TABLE TableName
                            //　    (
                            //          ADD LastName NVARCHAR(30)
                            //　        , Email NVARCHAR (80)
                            //　        , HomePhone NVARCHAR(15)
                            //　    ) ;

                            Indent += 1;

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);
                        }

                        // INSERT INTO
                        //________________
                        if (upperCaseKeyword.Equals("INSERT INTO"))
                        {
                            // The table name is indented one level below INSERT INTO. The depth is
                            // restored right away, so a column-list "(" or VALUES that follows
                            // lines up with INSERT INTO.
                            isInsert = true;

                            // INSERT INTO xxx
                            // (
                            //
                            Indent += 1;

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);

                            // isInsert stays set until VALUES, FROM, another clause keyword,
                            // SELECT or ";" clears it.
                            Indent -= 1;
                        }

                        // FROM,WHEREなどでの改行
                        //________________
                        if (upperCaseKeyword.Equals("FROM")
                            || upperCaseKeyword.Equals("WHERE")
                            || upperCaseKeyword.Equals("ON")
                            || upperCaseKeyword.Equals("SET")
                            || upperCaseKeyword.Equals("ORDER BY")
                            || upperCaseKeyword.Equals("GROUP BY")
                            || upperCaseKeyword.Equals("HAVING")
                            || upperCaseKeyword.Equals("VALUES")
                            )
                        {
                            // Any of these clause keywords ends INSERT context. Each one breaks
                            // before itself at one level less than the current depth and breaks
                            // after itself at the current depth. For example, after SELECT at
                            // depth 1, FROM is written at depth 0 and the table list at depth 1.
                            isInsert = false;
                            Indent -= 1;

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i, Indent);

                            // The net change in depth for a clause keyword is zero, as long as the
                            // decrement above was not clamped at 0.
                            Indent += 1;

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);
                        }

                        // END
                        //________________
                        if (upperCaseKeyword.Equals("END"))
                        {
                            //________________
                            // 一つ戻してから改行
                            Indent -= 1;

                            //________________
                            // 改行して字下げ(直前まで)
                            i += this.InsertReturnAndIndent(collection, i, Indent);
                        }

                        // 改行して字下げ(直前まで)
                        if (upperCaseKeyword.Equals("OR")
                            || upperCaseKeyword.Equals("THEN")
                            || upperCaseKeyword.Equals("ELSE")
                            )
                        {
                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i, Indent);
                        }

                        // JOIN
                        //
                        if (upperCaseKeyword.Equals("LEFT OUTER JOIN")
                            || upperCaseKeyword.Equals("LEFT JOIN")
                            || upperCaseKeyword.Equals("RIGHT OUTER JOIN")
                            || upperCaseKeyword.Equals("RIGHT JOIN")
                            || upperCaseKeyword.Equals("INNER JOIN")
                            || upperCaseKeyword.Equals("FULL OUTER JOIN")
                            || upperCaseKeyword.Equals("CROSS JOIN")
                            || upperCaseKeyword.Equals("JOIN")
                            )
                        {
                            // Joins are laid out like FROM: the join keyword sits one level left
                            // on its own line, and the joined table starts on the next line at the
                            // current depth. The merged forms work here because Parse joins LEFT
                            // OUTER JOIN and similar entries with single spaces.
                            Indent -= 1;

                            //________________
                            // 改行して字下げ(直前まで)
                            i += this.InsertReturnAndIndent(collection, i, Indent);

                            // ON after a join is handled by the FROM/WHERE rule above, so the join
                            // condition also gets its own line.
                            Indent += 1;

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);
                        }

                        // JOIN ON条件
                        if (upperCaseKeyword.Equals("USING"))
                        {
                            //________________
                            // 一つずらして
                            Indent += 1;

                            //________________
                            // 改行して字下げ(直前まで)
                            i += this.InsertReturnAndIndent(collection, i, Indent);

                            //________________
                            // 元に戻す
                            Indent -= 1;
                        }

                        // UNION
                        //
                        if (upperCaseKeyword.Equals("UNION")
                            || upperCaseKeyword.Equals("UNION ALL")
                            || upperCaseKeyword.Equals("INTERSECT")
                            || upperCaseKeyword.Equals("EXCEPT"))
                        {
                            //________________
                            // 一つずらして
                            Indent -= 1;

                            //________________
                            // 改行して字下げ(直前まで)
                            i += this.InsertReturnAndIndent(collection, i, Indent);

                            //________________
                            // 改行して字下げ
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);
                        }

                        // AND限定
                        //
                        if (upperCaseKeyword.Equals("BETWEEN"))
                        {
                            // This marks that the next AND belongs to BETWEEN ... AND ..., so that
                            // AND stays on the same line.
                            isBetween = true;
                        }
                        // Any other AND starts a new line at the current depth. OR does too,
                        // through the rule above. Either way, the flag is cleared so only one AND
                        // is exempt per BETWEEN.
                        if (upperCaseKeyword.Equals("AND"))
                        {
                            if (!isBetween)
                            {
                                //________________
                                // 改行して字下げ(直前まで)
                                i += this.InsertReturnAndIndent(collection, i, Indent);
                            }

                            // The flag is cleared even when the AND did break. A BETWEEN inside a
                            // later condition sets it again.
                            isBetween = false;
                        }

                        break;

                    //------------------------
                    // コメントの場合
                    //
                    case SqlTokenType.Comment:

                        // A block comment gets a break after it, so following code starts on a
                        // fresh line. A "--" comment already contains its trailing line break from
                        // the parser.
                        if (token.Text.StartsWith("/*"))
                        {
                            i += this.InsertReturnAndIndent(collection, i + 1, Indent);
                        }

                        break;
                }

                // This is the original token at this step, not an inserted Space. The IsFunction
                // test on the next "(" therefore sees the word that preceded it in the source.
                prevtoken = token;
            }

            //------------------------
            // パース後のフォーマットを行う
            // ・("+")と(+)は同じ(+)を意味しているので書換する

            //________________________
            // (+)の形が無かったら対応
            // 下から()をチェック
            for (int i = collection.Count - 1; 4 <= i; i--)
            {
                // Four tokens are removed on each match, so i can point past the shortened list.
                // This guard skips those positions until the scan walks back inside the list.
                if (i < collection.Count)
                {
                    SqlToken joinSql1 = collection[i];
                    SqlToken joinSql1Space = collection[i - 1];
                    SqlToken joinSql2 = collection[i - 2];
                    SqlToken joinSql2Space = collection[i - 3];
                    SqlToken joinSql3 = collection[i - 4];

                    // The pattern is "(", whitespace-only text, "+", whitespace-only text, ")".
                    // Whitespace-only includes Space tokens that now hold line breaks and
                    // indentation.
                    if (joinSql3.Text.Equals("(") && joinSql2.Text.Equals("+") && joinSql2Space.Text.Trim().Equals(string.Empty)
                        && joinSql1Space.Text.Trim().Equals(string.Empty) && joinSql1.Text.Equals(")")
                        )
                    {
                        // The "(" token absorbs "+" and ")" and becomes "(+)". The spacing pass
                        // below does not put a space before a "(+)" token.
                        joinSql3.Text += joinSql2.Text + joinSql1.Text;

                        // Removing from the highest index down keeps the lower indices valid. i,
                        // i-1, i-2 and i-3 drop ")", the second space, "+" and the first space in
                        // that order.
                        collection.RemoveAt(i);
                        collection.RemoveAt(i - 1);
                        collection.RemoveAt(i - 2);
                        collection.RemoveAt(i - 3);
                    }
                }
            }

            //________________________
            // スペースを加える
            for (int i = 1; i < collection.Count; i++)
            {
                // This is the last pass. A single " " is inserted between two adjacent non-space
                // tokens, unless one of the exceptions below applies. The inserted Space becomes
                // prevtoken on the next step, so each gap is filled once. For example, the tokens
                // a, =, 1 come out as "a = 1".
                prevtoken = collection[i - 1];
                token = collection[i];

                if (prevtoken.Type != SqlTokenType.Space
                    && token.Type != SqlTokenType.Space)
                {
                    // カンマや括弧などの前後にスペースがないのは容認
                    if (token.Text.Equals(",")) continue;
                    // No space goes after ":" or "@", so a bind marker stays attached to its name,
                    // as in ":id". No space goes around "(" or before ")" and ",", so COUNT(*) and
                    // "a, b" keep their tight form.
                    if (prevtoken.Text.Equals(":")) continue;
                    if (prevtoken.Text.Equals("@")) continue;
                    if (token.Text.Equals(")")) continue;
                    if (token.Text.Equals("(")) continue;
                    if (prevtoken.Text.Equals("(")) continue;
                    if (token.Text.Equals("(+)")) continue;

                    // スペースを追加
                    collection.Insert(i, new SqlToken(SqlTokenType.Space, " "));
                }
            }
        }

        //--------------------------------------
        //  概　　要 改行して字下げする
        //--------------------------------------
        private int InsertReturnAndIndent(SqlTokenCollection collection, int index, int indent)
        {
            // 関数の括弧の中はスキップ
            if (this._functionBracket.Contains(true))
                return 0;

            // The try block covers index - 1 and index falling outside the list. For the first
            // token, index 0 reads collection[-1], and for an index past the last token
            // collection[index] fails. In both cases nothing changes and 0 is returned, so no
            // break is added before the first token or after the last one.
            try
            {
                // 改行コードを基準にして、改行、字下げの文字を生成する
                string returncode = this._rule.EndOfLineCodeString;
                // The token before the insertion point decides whether a line break is needed at
                // all.
                SqlToken prevToken = collection[index - 1];

                // A "--" comment token ends with the line break it was read with. Adding another
                // would leave an empty line, so only indentation is written after it.
                if ((prevToken.Type == SqlTokenType.Comment) && prevToken.Text.StartsWith("--"))
                {
                    returncode = string.Empty;
                }

                // 字下げ数のインデント文字生成
                for (int i = 0; i < indent; i++)
                {
                    // Indentation is indent copies of IndentString. For example, with indent 2 and
                    // a four-space IndentString, the break is followed by eight spaces.
                    returncode += this._rule.IndentString;
                }

                // 現トークンがスペースだったら、改行と字下げだけをする
                SqlToken token = collection[index];

                // An existing Space at the insertion point is reused by rewriting its text. The
                // list size does not change, so 0 is returned.
                if (token.Type == SqlTokenType.Space)
                {
                    token.Text = returncode;
                    return 0;
                }

                // 前トークンがスペースだったら、改行と字下げだけをする
                token = collection[index - 1];

                // The Space just before the insertion point is reused in the same way. For
                // example, a break requested at a FROM that has a space before it replaces that
                // space rather than adding a second token.
                if (token.Type == SqlTokenType.Space)
                {
                    token.Text = returncode;
                    return 0;
                }

                // そうじゃなかったら先頭に挿入
                collection.Insert(index, new SqlToken(SqlTokenType.Space, returncode));
                // 1 means one token was inserted at index. Callers add this to their loop index to
                // keep pointing at the same source token.
                return 1;
            }
            catch
            {
                // Only out-of-range access is expected here. Any exception is turned into "no
                // change".
                return 0;
            }
        }

        #endregion

        //--------------- ソートするとバグるから分けておく
        #region 構造体/列挙体


        //--------------------------------------
        //  概　　要 SQLトークンのコレクション
        //--------------------------------------
        public class SqlTokenCollection : List<SqlToken> { }

        //--------------------------------------
        //  概　　要 SQL予約関数名
        //--------------------------------------
        private class Functions
        {
            #region 定数

            //________________________________
            // データファイル
            private const string DATAFILE = "CalraBex.Sql.Resources.Functions.xml";

            // エレメント
            private const string ELEMENT_FUNCTIONS = "Functions";
            /// <summary>
            /// The XPath built from these two names selects every Function element directly under a
            /// root Functions element. Elements elsewhere in the document are ignored.
            /// </summary>
            private const string ELEMENT_FUNCTION = "Function";

            #endregion

            #region 格納用

            //________________________________
            // 関数格納用
            private List<string> _functions = new List<string>();

            #endregion

            #region インデクサ

            //--------------------------------------
            //  概　　要 予約関数名のインデクサ
            //--------------------------------------
            internal string this[int index]
            {
                get
                {
                    // This is indexed in load order from the resource file. IsFunction scans it
                    // linearly from index 0.
                    return this._functions[index];
                }
            }

            #endregion

            #region プロパティ

            //--------------------------------------
            //  概　　要 要素の数を取得する
            //--------------------------------------
            internal int Count
            {
                get
                {
                    // This is 0 when the resource is missing or has no usable entries. IsFunction
                    // then returns false for every word.
                    return this._functions.Count;
                }
            }

            #endregion

            #region インスタンス

            //--------------------------------------
            //  概　　要 コンストラクタ
            //--------------------------------------
            internal Functions()
            {
                // アセンブリ
                Assembly asm = Assembly.GetExecutingAssembly();

                // ストリーム取得
                using (Stream stream = asm.GetManifestResourceStream(DATAFILE))
                {
                    // A missing resource gives a null stream. The list then stays empty instead of
                    // throwing.
                    if (stream != null)
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        // With no resolver set, external DTDs or entities referenced by the
                        // document are not fetched while loading.
                        xmldoc.XmlResolver = null;

                        // 頑張って読み込む
                        xmldoc.Load(stream);

                        // キーワード取得
                        XmlNodeList nodeList = xmldoc.SelectNodes("/" + ELEMENT_FUNCTIONS + "/" + ELEMENT_FUNCTION);

                        if (nodeList != null)
                        {
                            foreach (XmlNode node in nodeList)
                            {
                                // 文字取得
                                string function = string.Empty;

                                if (node.ChildNodes.Count > 0)
                                {
                                    // Only the first child node's Value is taken. For an element
                                    // holding plain text, that is its text content.
                                    function = node.ChildNodes[0].Value;
                                }

                                // Elements with no children give string.Empty and are skipped, so
                                // empty elements add nothing.
                                if (function != string.Empty)
                                {
                                    // Names are stored as written. IsFunction compares them to an
                                    // uppercased word, so only uppercase entries can match.
                                    this._functions.Add(function);
                                }
                            }
                        }

                        // ストリーム解放
                        stream.Close();
                    }
                }
            }

            #endregion
        }

        //--------------------------------------
        //  概　　要 SQLトークンの構造体
        //--------------------------------------
        public class SqlToken
        {
            #region メンバ変数(プライベート)

            //________________________________
            // SQLトークンの種類
            private SqlTokenType _type;
            // トークンの文字列
            private string _text = string.Empty;
            // 位置
            private int _position = -1;

            #endregion

            #region インスタンス

            //--------------------------------------
            //  概　　要 コンストラクタ
            //--------------------------------------
            public SqlToken(SqlTokenType type, string text)
            {
                // Tokens built with this constructor keep Position -1. These are the Space tokens
                // the formatter inserts.
                this._type = type;
                this._text = text;
            }

            //--------------------------------------
            //  概　　要 コンストラクタ
            //--------------------------------------
            public SqlToken(SqlTokenType type, string text, int position)
            {
                // The parser passes the offset in the source string where the token starts. Merged
                // multi-word and "(+)" tokens keep the first token's offset.
                this._type = type;
                this._text = text;
                this._position = position;
            }

            #endregion

            #region プロパティ

            //--------------------------------------
            //  概　　要 SQLトークンの種類
            //--------------------------------------
            public SqlTokenType Type
            {
                get
                {
                    return _type;
                }
                set
                {
                    _type = value;
                }
            }

            //--------------------------------------
            //  概　　要 トークンの文字列
            //--------------------------------------
            public string Text
            {
                get
                {
                    return _text;
                }
                set
                {
                    // Text is mutable because the formatter works in place. It rewrites keyword
                    // case, replaces Space text with breaks, and appends merged words to existing
                    // tokens.
                    _text = value;
                }
            }

            //--------------------------------------
            //  概　　要 位置
            //--------------------------------------
            public int Position
            {
                get
                {
                    // Position is not read by the formatting code. It only records where the token
                    // began in the parsed string.
                    return _position;
                }
                set
                {
                    _position = value;
                }
            }

            #endregion
        }

        //--------------------------------------
        //  概　　要 SQL複数語キーワード
        //--------------------------------------
        private class MultiWords
        {
            #region 定数

            //________________________________
            // データファイル
            private const string DATAFILE = "CalraBex.Sql.Resources.MultiWords.xml";

            // エレメント
            private const string ELEMENT_MULTIWORDS = "MultiWords";
            /// <summary>
            /// Each MultiWord element holds one keyword phrase, with its words separated by single
            /// spaces.
            /// </summary>
            private const string ELEMENT_MULTIWORD = "MultiWord";
            #endregion

            #region 格納用

            //________________________________
            // 複数単語を格納
            private List<StringCollection> _multiWords = new List<StringCollection>();

            // 最大トークン数格納
            private int _maxWordsCount = 0;

            #endregion

            #region インデクサ

            //--------------------------------------
            //  概　　要 複数語キーワードのインデクサ
            //--------------------------------------
            internal StringCollection this[int index]
            {
                get
                {
                    // Each entry is the list of words of one phrase, uppercase as Parse expects,
                    // because Parse compares each word against a token's ToUpper text.
                    return (StringCollection)this._multiWords[index];
                }
            }

            #endregion

            #region プロパティ

            //--------------------------------------
            //  概　　要 要素の数を取得する
            //--------------------------------------
            internal int Count
            {
                get
                {
                    return this._multiWords.Count;
                }
            }

            //--------------------------------------
            //  概　　要 最大トークン数を取得する
            //--------------------------------------
            internal int MaxWordsCount
            {
                get
                {
                    // This is the largest word count over all phrases. Parse uses it to size its
                    // look-ahead window: n words need n + (n - 1) tokens, counting the spaces
                    // between them.
                    return _maxWordsCount;
                }
            }

            #endregion

            #region インスタンス

            //--------------------------------------
            //  概　　要 コンストラクタ
            //--------------------------------------
            internal MultiWords()
            {
                // アセンブリ
                Assembly asm = Assembly.GetExecutingAssembly();

                // ストリーム取得
                using (Stream stream = asm.GetManifestResourceStream(DATAFILE))
                {
                    // A missing resource leaves no phrases and a MaxWordsCount of 0, so Parse
                    // merges no keywords.
                    if (stream != null)
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;

                        // 頑張って読み込む
                        xmldoc.Load(stream);

                        // キーワード取得
                        XmlNodeList nodeList = xmldoc.SelectNodes("/" + ELEMENT_MULTIWORDS + "/" + ELEMENT_MULTIWORD);

                        if (nodeList != null)
                        {
                            foreach (XmlNode node in nodeList)
                            {
                                // 文字取得
                                string multiWords = string.Empty;

                                if (node.ChildNodes.Count > 0)
                                {
                                    // The phrase text is the first child's Value, as in the other
                                    // resource loaders.
                                    multiWords = node.ChildNodes[0].Value;
                                }

                                // The phrase is split on single spaces. A doubled space would
                                // produce an empty word that no keyword token can match.
                                if (multiWords != string.Empty)
                                {
                                    // 格納用の領域
                                    StringCollection strCollection = new StringCollection();

                                    // スペース区切りで穿り出した文字を複数語キーワードとして格納する
                                    strCollection.AddRange(multiWords.Split(' '));

                                    // 最大トークン数を保持しているか
                                    if (this._maxWordsCount < strCollection.Count)
                                    {
                                        // Example: with "ORDER BY" and "LEFT OUTER JOIN" loaded,
                                        // this ends at 3, and Parse looks at up to 5 tokens at
                                        // each position.
                                        this._maxWordsCount = strCollection.Count;
                                    }

                                    // 格納
                                    this._multiWords.Add(strCollection);
                                }
                            }
                        }

                        // ストリーム解放
                        stream.Close();
                    }
                }
            }

            #endregion
        }

        //--------------------------------------
        //  概　　要 SQL予約キーワード
        //--------------------------------------
        private class ReservedWords
        {
            #region 定数

            //________________________________
            // データファイル
            private const string DATAFILE = "CalraBex.Sql.Resources.ReservedWords.xml";

            // エレメント
            private const string ELEMENT_RESERVEDWORDS = "ReservedWords";
            /// <summary>
            /// The XPath built from these names selects every ReservedWord element under the
            /// ReservedWords root. Every word listed there is lexed as Keyword.
            /// </summary>
            private const string ELEMENT_RESERVEDWORD = "ReservedWord";
            #endregion

            #region 格納用

            //________________________________
            // SQLキーワード格納用
            private List<string> _reservedWords = new List<string>();

            #endregion

            #region インデクサ

            //--------------------------------------
            //  概　　要 予約キーワードのインデクサ
            //--------------------------------------
            internal string this[int index]
            {
                get
                {
                    return this._reservedWords[index];
                }
            }

            #endregion

            #region プロパティ

            //--------------------------------------
            //  概　　要 要素の数を取得する
            //--------------------------------------
            internal int Count
            {
                get
                {
                    return this._reservedWords.Count;
                }
            }

            #endregion

            #region インスタンス

            //--------------------------------------
            //  概　　要 コンストラクタ
            //--------------------------------------
            internal ReservedWords()
            {
                // アセンブリ
                Assembly asm = Assembly.GetExecutingAssembly();

                // ストリーム取得
                using (Stream stream = asm.GetManifestResourceStream(DATAFILE))
                {
                    // A missing resource leaves the list empty. No word then becomes a Keyword, so
                    // multi-word merging and keyword layout never trigger.
                    if (stream != null)
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;

                        // 頑張って読み込む
                        xmldoc.Load(stream);

                        // キーワード取得
                        XmlNodeList nodeList = xmldoc.SelectNodes("/" + ELEMENT_RESERVEDWORDS + "/" + ELEMENT_RESERVEDWORD);

                        if (nodeList != null)
                        {
                            foreach (XmlNode node in nodeList)
                            {
                                // 文字取得
                                string reservedWord = string.Empty;

                                if (node.ChildNodes.Count > 0)
                                {
                                    // As in the other loaders, the first child's Value is the
                                    // word.
                                    reservedWord = node.ChildNodes[0].Value;
                                }

                                if (reservedWord != string.Empty)
                                {
                                    // IsReservedWord compares entries to an uppercased word, so
                                    // only uppercase entries can match.
                                    this._reservedWords.Add(reservedWord);
                                }
                            }
                        }

                        // ストリーム解放
                        stream.Close();
                    }
                }
            }

            #endregion
        }

        //--------------------------------------
        //  概　　要 SQLの解析を行うクラス
        //--------------------------------------
        public class SqlParser
        {
            #region SQLを解析する為のもの

            //________________________________
            // 2文字以上で表せれる記号
            private readonly string[] MultiCharacterSymbol = new string[] 
                {
                  "!="
                , "<>"
                , "<="
                , ">="
                , "||"
                , "&lt;&gt;"
                , "&gt;="
                , "&gt;"
                , "&lt;="
                , "&lt;"
                };

            /// <summary>
            /// The three resource lists are loaded when the parser is constructed. The formatter
            /// creates one parser, so they are read once per SqlFormatter.
            /// </summary>
            private ReservedWords _reservedWords = new ReservedWords();

            /// <summary>
            /// This list is used only by Parse step 3 to merge keyword sequences into one token.
            /// </summary>
            private MultiWords _multiWords = new MultiWords();

            /// <summary>
            /// This list is used both to classify Name-like words as Function and, through
            /// IsFunction, by the formatter to recognise function brackets.
            /// </summary>
            private Functions _functions = new Functions();

            #endregion

            #region メンバ変数(プライベート)

            //________________________________
            // 変更前のSQL文
            private string _before;
            // 現位置の文字
            private char _character;
            // 現位置
            private int _position;

            #endregion

            #region インスタンス

            //--------------------------------------
            //  概　　要 コンストラクタ
            //--------------------------------------
            public SqlParser()
            {
            }

            #endregion

            #region プライベート メソッド

            //--------------------------------------
            //  概　　要 文字判定
            //--------------------------------------
            private static bool IsLetter(char c)
            {
                // Anything that is not whitespace, a digit or one of the listed symbols counts as
                // a letter. This includes "_", "@", "[", "]", "#" and non-ASCII characters, so
                // these become part of names.
                if (IsSpace(c)) return false;
                if (IsDigit(c)) return false;
                if (IsSymbol(c)) return false;

                return true;
            }

            //--------------------------------------
            //  概　　要 文字判定
            //--------------------------------------
            private static bool IsSpace(char c)
            {
                // Tab, newline and carriage return are treated like a space. Runs of them become
                // one Space token, whose text Parse later normalises to " ".
                switch (c)
                {
                    case ' ':
                    case '\t':	// タブ
                    case '\n':	// 改行
                    case '\r':	// 改行
                        return true;
                }

                return (c == (char)65535);
            }

            //--------------------------------------
            //  概　　要 文字判定
            //--------------------------------------
            private static bool IsDigit(char c)
            {
                // Only ASCII 0 to 9 count. Other Unicode digits are handled as letters.
                return ('0' <= c && '9' >= c);
            }

            //--------------------------------------
            //  概　　要 記号判定
            //--------------------------------------
            private static bool IsSymbol(char c)
            {
                // Each character listed here ends a name or number. "-", "/", "'", '"' and ";" are
                // matched by their own branches in NextToken before the generic symbol branch is
                // reached.
                switch (c)
                {
                    case '%':	// %
                    case '&':	// &
                    case '\'':	// '
                    case '!':	// !
                    case '"':	// "
                    case '(':	// (
                    case ')':	// )
                    case '*':	// *
                    case '+':	// +
                    case ',':	// ,
                    case '-':	// -
                    case '.':	// .
                    case '/':	// /
                    case ':':	// :
                    case ';':	// ;
                    case '<':	// <
                    case '=':	// =
                    case '>':	// >
                    case '?':	// ?
                    case '|':	// |
                        return true;
                }
                return false;
            }

            //--------------------------------------
            //  概　　要 関数判定
            //--------------------------------------
            internal bool IsFunction(string value)
            {
                for (int i = 0; i < this._functions.Count; i++)
                {
                    // The word is uppercased and each entry is compared exactly, so the match is
                    // case-insensitive on the input side only. An empty list returns false.
                    if (this._functions[i].Equals(value.ToUpper()))
                    {
                        return true;
                    }
                }

                return false;
            }

            //--------------------------------------
            //  概　　要 キーワード判定
            //--------------------------------------
            internal bool IsReservedWord(string value)
            {
                for (int i = 0; i < this._reservedWords.Count; i++)
                {
                    // This uses the same linear, uppercased comparison as IsFunction. Keyword
                    // lookups take precedence because NextToken checks reserved words first.
                    if (this._reservedWords[i].Equals(value.ToUpper()))
                    {
                        return true;
                    }
                }

                return false;
            }

            //--------------------------------------
            //  概　　要 次のトークンを得る
            //--------------------------------------
            private SqlToken NextToken()
            {
                // 現位置
                int position = this._position;

                // Once the read position passes the end, an End token is returned. Parse stops on
                // it and never stores it.
                if (this._position >= this._before.Length)
                {
                    this._position++;

                    // 終端トークンを返す
                    return new SqlToken(SqlTokenType.End, string.Empty, position);
                }

                // 現位置の文字
                this._character = this._before[this._position];

                // 空白文字
                if (IsSpace(this._character))
                {
                    // This collects a run of whitespace. Its exact text does not matter
                    // downstream, because Parse drops Space tokens at both ends and beside symbols
                    // and comments, and sets every other one to " ".
                    string tok = string.Empty;

                    while (true)
                    {
                        // 取得
                        tok += this._character;

                        // 終了準備
                        this._character = this._before[this._position];

                        // 非空白文字
                        if (!IsSpace(this._character))
                        {
                            // 空白トークンを返す
                            return new SqlToken(SqlTokenType.Space, tok, position);
                        }

                        // 空白文字
                        this._position++;

                        if (this._position >= this._before.Length)
                        {
                            // 空白トークンを返す
                            return new SqlToken(SqlTokenType.Space, tok, position);
                        }
                    }
                }

                // セミコロン
                else if (this._character == ';')
                {
                    // ";" is returned on its own and never combined with a following character.
                    this._position++;

                    // 記号 ";" トークンを返す
                    return new SqlToken(SqlTokenType.Symbol, ";", position);
                }
                // 数値
                else if (IsDigit(this._character))
                {
                    // A number starts with a digit and continues over digits and ".", so "1.5" and
                    // "2." are one Value token. A leading "." is lexed as a symbol, not as a
                    // number.
                    string tok = string.Empty;

                    while (true)
                    {
                        // 現在位置の文字取得
                        tok += this._character;
                        this._position++;

                        if (this._position >= this._before.Length)
                        {
                            break;
                        }

                        // 現在位置を動かす
                        this._character = this._before[this._position];

                        // 文字は数値ではないので終了
                        if (!IsDigit(this._character) && this._character != '.')
                        {
                            break;
                        }
                    }

                    // 数値トークンを返す
                    return new SqlToken(SqlTokenType.Value, tok, position);
                }
                // 名前
                else if (IsLetter(this._character))
                {
                    // A name continues over letters, digits, "." and "*". "t.col", "schema.table"
                    // and "t.*" each become one token, and a "." inside such a token is not spaced
                    // by the formatter.
                    string sWord = string.Empty;

                    while (true)
                    {
                        // 現在位置の文字取得
                        sWord += this._character;
                        this._position++;

                        // ポジションが文字を超えたか
                        if (this._position >= this._before.Length)
                        {
                            break;
                        }

                        // 次の文字
                        this._character = this._before[this._position];

                        // 文字でも、数値でも、"."でも、"*"でもない場合終了
                        if (!(IsLetter(this._character) || IsDigit(this._character) || this._character == '.' || this._character == '*'))
                        {
                            break;
                        }
                    }

                    // 予約キーワードか
                    if (this.IsReservedWord(sWord))
                    {
                        // キーワードトークンを返す
                        return new SqlToken(SqlTokenType.Keyword, sWord, position);
                    }
                    // 関数名か
                    else if (this.IsFunction(sWord))
                    {
                        // 関数名トークンを返す
                        return new SqlToken(SqlTokenType.Function, sWord, position);
                    }
                    // 名称トークンを返す
                    else
                    {
                        // A word that is neither a reserved word nor a function, such as a table
                        // or column name or an alias, becomes a Name. Reserved words are checked
                        // first, so a word in both lists is a Keyword.
                        return new SqlToken(SqlTokenType.Name, sWord, position);
                    }
                    
                }
                // マイナス記号、もしくは、コメント
                else if (this._character == '-')
                {
                    // One character of look-ahead decides between a minus sign and a "--" comment.
                    // A single "-" is returned with the position already past it.
                    this._position++;
                    char c = this._before[this._position];

                    // マイナス記号
                    if (c != '-')
                    {
                        return new SqlToken(SqlTokenType.Symbol, "-", position);
                    }

                    // コメント
                    this._position++;
                    // The comment text runs through the first "\n" inclusive, or to the end of
                    // input. That trailing break is why InsertReturnAndIndent adds no line break
                    // after a "--" comment.
                    string comment = "--";

                    while (true)
                    {
                        this._character = this._before[this._position];
                        comment += this._character;
                        this._position++;

                        if (this._character == '\n' || this._position >= this._before.Length)
                        {
                            break;
                        }
                    }

                    // コメントトークンを返す
                    return new SqlToken(SqlTokenType.Comment, comment, position);
                }
                // スラッシュ記号、もしくは、コメント
                else if (this._character == '/')
                {
                    // This uses the same look-ahead as "-". A "/" not followed by "*" is the
                    // division symbol.
                    this._position++;
                    char c = this._before[this._position];

                    // スラッシュ記号
                    if (c != '*')
                    {
                        return new SqlToken(SqlTokenType.Symbol, "/", position);
                    }

                    // コメント
                    string comment = "/*";
                    this._position++;
                    int pc = -1;

                    while (true)
                    {
                        pc = this._character;
                        this._character = this._before[this._position];
                        comment += this._character;
                        this._position++;

                        // An unclosed block comment runs to the end of the input and becomes one
                        // Comment token.
                        if ((pc == '*' && this._character == '/') || this._position >= this._before.Length)
                        {
                            break;
                        }
                    }

                    // コメントトークンを返す
                    return new SqlToken(SqlTokenType.Comment, comment, position);
                }
                // 文字列リテラル
                else if (this._character == '\'')
                {
                    // The literal includes both quote characters and is returned as a Value. Its
                    // content is never split, case-changed or spaced by the formatter.
                    this._position++;

                    string str = "'";
                    int quoteCount = 1;

                    // A literal ends at a quote that is not doubled; a doubled quote such as
                    // 'it''s' stays inside the one Value token.
                    do
                    {
                        this._character = this._before[this._position];
                        str += this._character;
                        this._position++;
                        // quoteCount counts every quote including the opening one. For example, in
                        // 'a' the opening quote counts 1 and the closing quote counts 2. The count
                        // is then even and the next character is not a quote, so the loop stops
                        // with str equal to 'a'.
                        if (this._character == '\'') quoteCount++;
                    } while ((this._character != '\'' || quoteCount % 2 == 1
                              || (this._position < this._before.Length && this._before[this._position] == '\''))
                             && this._position < this._before.Length);

                    // SQLリテラルトークンを返す
                    return new SqlToken(SqlTokenType.Value, str, position);
                }
                // 引用符付き文字列
                else if (this._character == '"')
                {
                    // A double-quoted identifier runs to the next '"', with no doubling rule. It
                    // is returned as a Name, so its content is kept as is.
                    this._position++;

                    string str = "\"";

                    do
                    {
                        this._character = this._before[this._position];
                        str += this._character;
                        this._position++;
                    } while (this._character != '"' && this._position < this._before.Length);

                    // 名称トークンを返す
                    return new SqlToken(SqlTokenType.Name, str, position);
                }
                // 記号
                else if (IsSymbol(this._character))
                {
                    // The token starts as the single symbol character. If a multi-character symbol
                    // from MultiCharacterSymbol begins here, the loop below extends it.
                    string tok = string.Empty + this._character;

                    // 次の位置になったら終了
                    this._position++;

                    if (this._position >= this._before.Length)
                    {
                        // 記号トークンを返す
                        return new SqlToken(SqlTokenType.Symbol, tok, position);
                    }

                    // 複数文字の記号もある
                    for (int i = 0; i < this.MultiCharacterSymbol.Length; i++)
                    {
                        bool flag = false;

                        // The candidate is only tried when it fits entirely within the remaining
                        // input. The index _position - 1 is where the symbol's first character
                        // sits.
                        if (this._position - 1 + this.MultiCharacterSymbol[i].Length <= this._before.Length)
                        {
                            // The first match in list order wins; longer entities such as "&gt;="
                            // are listed before "&gt;" so they are not cut short.
                            if (this._character == this.MultiCharacterSymbol[i][0])
                            {
                                // The first character matches. Each remaining character of the
                                // candidate is then compared with the input that follows. For
                                // example, "<" followed by "=" fails at "<>" and succeeds at "<=".
                                flag = true;

                                for (int j = 1; j < this.MultiCharacterSymbol[i].Length; j++)
                                {
                                    if (this.MultiCharacterSymbol[i][j] != this._before[this._position - 1 + j])
                                    {
                                        flag = false;
                                        break;
                                    }
                                }
                            }
                        }

                        // フラグが立っていたら
                        if (flag)
                        {
                            // トークンに格納
                            for (int j = 1; j < this.MultiCharacterSymbol[i].Length; j++)
                            {
                                tok = tok + this.MultiCharacterSymbol[i][j];
                            }

                            // _position already stands one past the first character. Adding length
                            // - 1 moves it past the whole symbol, for example by 3 more for
                            // "&gt;=".
                            this._position += this.MultiCharacterSymbol[i].Length - 1;

                            break;
                        }
                    }

                    // 記号トークンを返す
                    return new SqlToken(SqlTokenType.Symbol, tok, position);
                }

                // 一致しない文字はそのまま消化する
                this._position++;

                // 未知の文字トークンを返す
                return new SqlToken(SqlTokenType.Unknown, string.Empty + this._character, position);
            }

            #endregion

            #region パブリック メソッド

            //--------------------------------------
            //  概　　要 SQLのパースを行う
            //--------------------------------------
            public SqlTokenCollection Parse(string sql)
            {
                // The source text and read position are fields, so each call starts over from
                // offset 0 and replaces the previous input.
                this._position = 0;
                this._before = sql;

                SqlToken tok = null;
                SqlToken tokB = null;
                SqlTokenCollection parsingTokens = new SqlTokenCollection();

                // Blank input returns an empty collection. Format(string) never reaches this case,
                // because it returns string.Empty before calling Parse.
                if (sql.Trim() == string.Empty)
                {
                    return parsingTokens;
                }

                // 1.単語でパースする
                while (true)
                {
                    // トークン取得
                    tok = this.NextToken();
                    // Every token except End is stored in source order. The text of all stored
                    // tokens together reproduces the input.
                    if (tok.Type == SqlTokenType.End) break;

                    // 格納
                    parsingTokens.Add(tok);
                }

                // 2.トークンの余計な空白を削除
                if (parsingTokens[0].Type == SqlTokenType.Space) parsingTokens.RemoveAt(0);
                // The first non-blank character guarantees at least one non-space token, so after
                // these removals the list is still non-empty. The formatter relies on this when it
                // reads collection[0].
                if (parsingTokens[parsingTokens.Count - 1].Type == SqlTokenType.Space) parsingTokens.RemoveAt(parsingTokens.Count - 1);

                // SELECT from SELECTを違ったトークンに分ける
                for (int i = parsingTokens.Count - 1; 0 < i; i--)
                {
                    // The scan runs from the end towards index 1. Removing index i or i - 1 then
                    // only shifts tokens that were already visited.
                    tok = parsingTokens[i];
                    tokB = parsingTokens[i - 1];

                    // 空白の除去
                    if (tok.Type == SqlTokenType.Space &&
                        (tokB.Type == SqlTokenType.Symbol || tokB.Type == SqlTokenType.Comment))
                    {
                        // Spaces after a symbol or comment are dropped. The formatter decides all
                        // spacing around symbols later, and the IsFunction check needs the
                        // function name directly before "(".
                        parsingTokens.RemoveAt(i);
                    }
                    else if ((tok.Type == SqlTokenType.Symbol || tok.Type == SqlTokenType.Comment) &&
                        tokB.Type == SqlTokenType.Space)
                    {
                        // A space before a symbol or comment is dropped for the same reason. For
                        // example, "COUNT (" becomes COUNT followed directly by "(".
                        parsingTokens.RemoveAt(i - 1);
                    }
                    else if (tok.Type == SqlTokenType.Space)
                    {
                        // Spaces between words are reduced to one " ". The multi-word match below
                        // expects exactly one Space token between keywords.
                        tok.Text = " ";
                    }
                }

                // 3.複数単語キーワードの連結(改行しない対応)
                List<SqlToken> tokens = new List<SqlToken>();

                // _maxWordsCount - 1 -> スペース分の数を足さないとダメ
                int tokensMaxCount = this._multiWords.MaxWordsCount + (this._multiWords.MaxWordsCount - 1);

                // At each position, up to tokensMaxCount tokens are copied into a window and
                // tested for the "(+)" pattern and then for a multi-word keyword. The window is
                // shortened near the end of the list. Count - i only falls as i grows, because
                // merges remove tokens after i, so a shortened size stays correct.
                for (int i = 0; i < parsingTokens.Count; i++)
                {
                    tokens.Clear();

                    // コレクションの残り数を調査 トークンの限界数を超えているか
                    if (parsingTokens.Count - i <= tokensMaxCount) tokensMaxCount = parsingTokens.Count - i;

                    for (int j = 0; j < tokensMaxCount; j++)
                    {
                        tokens.Add(parsingTokens[i + j]);
                    }

                    // 特殊記号の(+)対応
                    if (tokens.Count >= 3)
                    {
                        // Spaces around symbols were removed above, so "( + )" in the source also
                        // reaches here as three adjacent tokens. They are merged into one "(+)"
                        // token. "continue" skips multi-word matching for this position.
                        if (tokens[0].Text.Equals("(") && tokens[1].Text.Equals("+") && tokens[2].Text.Equals(")"))
                        {
                            parsingTokens[i].Text = "(+)";
                            parsingTokens.RemoveAt(i + 1);
                            parsingTokens.RemoveAt(i + 1);

                            continue;
                        }
                    }

                    // This ends true only if some phrase matched all the window tokens it
                    // examined. It also ends true when the window ran out after matching only the
                    // phrase's leading words, in which case the merge loop below has nothing
                    // beyond tokens[0] to join.
                    bool isContinue = true;

                    for (int j = 0; j < this._multiWords.Count; j++)
                    {
                        // matchCount is the number of phrase words matched so far. Space tokens at
                        // odd window positions are checked for type and then skipped, without
                        // advancing it.
                        int matchCount = 0;
                        isContinue = true;

                        for (int k = 0; k < tokens.Count; k++)
                        {
                            // 複数語に満たない場合
                            if (this._multiWords[j].Count <= matchCount)
                            {
                                // Once every word of the phrase has matched, the window is cut to
                                // exactly 2n - 1 tokens, where n is the number of words. Tokens
                                // after the phrase are then not merged. For example, a 5-token
                                // window over ORDER BY x is cut to 3: ORDER, space, BY.
                                for (int l = tokens.Count - 1; l >= this._multiWords[j].Count + (this._multiWords[j].Count - 1); l--)
                                    tokens.RemoveAt(l);

                                break;
                            }

                            // 偶数はキーワードの文字
                            if (k % 2 == 0)
                            {
                                // Each word must itself be a Keyword token. A phrase can only
                                // merge if every one of its words is also in the reserved-word
                                // list.
                                if (tokens[k].Type != SqlTokenType.Keyword)
                                {
                                    isContinue = false;
                                    break;
                                }
                            }
                            // 奇数は空白
                            else
                            {
                                if (tokens[k].Type != SqlTokenType.Space)
                                {
                                    isContinue = false;
                                    break;
                                }
                            }

                            // 空白は飛ばす
                            if (tokens[k].Type == SqlTokenType.Space)
                            {
                                continue;
                            }

                            // キーワードが一致しない場合
                            if (tokens[k].Text.ToUpper() != this._multiWords[j][matchCount])
                            {
                                // The first phrase in resource order whose words all match wins.
                                // An entry placed earlier that is a prefix of a longer phrase
                                // would take precedence over it.
                                isContinue = false;
                                break;
                            }

                            // 一致したキーワードをカウント
                            matchCount += 1;
                        }

                        // 一致したなら
                        if (isContinue)
                        {
                            // The phrase loop stops at the first full match, and the cut window
                            // drives the merge below.
                            break;
                        }
                    }

                    // 一致したなら、マルチワードをくっつける
                    if (isContinue)
                    {
                        // The first token keeps its type and Position and gets each following word
                        // appended after a single space, in the source spelling. For example,
                        // LEFT, " ", OUTER, " ", JOIN becomes one Keyword "LEFT OUTER JOIN".
                        for (int k = 1; k < tokens.Count; k++)
                        {
                            if (tokens[k].Type != SqlTokenType.Space)
                            {
                                parsingTokens[i].Text += " " + tokens[k].Text;
                            }
                        }

                        // 頭をいれて、残りをスペースも含めて消す
                        for (int k = 1; k < tokens.Count; k++)
                        {
                            // tokens.Count - 1 tokens are removed at i + 1, covering both the
                            // merged words and the spaces between them. The loop then continues
                            // with whatever token followed the phrase.
                            parsingTokens.RemoveAt(i + 1);
                        }
                    }
                }

                // The returned list has no End token. Runs of whitespace are one " ", spaces next
                // to symbols and comments are gone, and multi-word keywords and "(+)" are single
                // tokens.
                return parsingTokens;
            }
            #endregion
        }

        //--------------------------------------
        //  概　　要 SQLトークンの種類
        //--------------------------------------
        public enum SqlTokenType
        {
            /// <summary>
            /// Space tokens carry all line breaks and indentation in the formatted output. The
            /// formatter rewrites their text freely.
            /// </summary>
            Space,      // 空白
            Symbol,     // 記号
            Keyword,    // キーワード
            Function,   // 関数
            Name,       // 名称
            Value,      // リテラル
            Comment,    // コメント
            /// <summary>
            /// End only signals the end of input to Parse and is never stored in a token
            /// collection.
            /// </summary>
            End,        // 終端
            Unknown     // 未知の文字
        }

        #endregion
    }
}
