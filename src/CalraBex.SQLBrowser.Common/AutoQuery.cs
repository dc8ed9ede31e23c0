/*
 * Builds a SELECT statement as text from an object name, an optional owner prefix, a free-form
 * condition and a list of per-column settings. Query rebuilds the whole string from the current
 * fields each time it is read, so edits to Items or Condition show up on the next read. The nested
 * comparer is used only to order the copy that feeds ORDER BY.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Common
{
    public class AutoQuery
    {
        /// <summary>
        /// Empty means no owner prefix and no dot before ObjectName in the FROM clause.
        /// </summary>
        private string _userName = string.Empty;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        private string _objectName = string.Empty;
        public string ObjectName
        {
            get { return _objectName; }
            set { _objectName = value; }
        }

        /// <summary>
        /// Placed verbatim inside parentheses as the first WHERE term; per-column conditions are
        /// joined after it with AND.
        /// </summary>
        private string _condition = string.Empty;
        public string Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        private List<AutoQueryItem> _items = new List<AutoQueryItem>();
        public List<AutoQueryItem> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        public string Query
        {
            get
            {
                // Example: Items B (Output, SortNumber 1, SortOrder ASC), A (Output, SortNumber 2,
                // SortOrder DESC), C (ColumnCondition 5), UserName u, ObjectName t give "SELECT B,
                // A FROM u.t WHERE (C = 5)  ORDER BY B ASC , A DESC ".
                string resultQuery = string.Empty;
                string columnList = string.Empty;
                string columnCondition = string.Empty;
                string orderByList = string.Empty;

                //
                // WHERE句の項目を追加
                //
                if (_condition != string.Empty)
                {
                    columnCondition += " WHERE (" + _condition + ") ";
                }

                //
                // 出力対象の列名を抽出
                //
                for (int index = 0; index < Items.Count; index++)
                {
                    if (Items[index].Output)
                    {
                        if (columnList != string.Empty)
                        {
                            columnList += ", ";
                        }
                        columnList += Items[index].ColumnName;
                    }
                }
                // When no item is marked for output, the statement selects every column.
                if (columnList == string.Empty)
                {
                    columnList = "*";
                }

                //
                // キー項目を抽出
                //
                for (int index = 0; index < Items.Count; index++)
                {
                    // Each non-empty ColumnCondition becomes an equality test whose value is
                    // appended as it stands, so any quoting must already be part of the value.
                    if (Items[index].ColumnCondition != string.Empty)
                    {
                        // Opens the WHERE clause only when neither Condition nor an earlier column
                        // has started it.
                        if (columnCondition == string.Empty)
                        {
                            columnCondition += " WHERE (";
                        }
                        else
                        {
                            columnCondition += " AND (";
                        }

                        columnCondition += Items[index].ColumnName + " = " + Items[index].ColumnCondition + ") ";
                    }
                }

                //
                // 並び順フィールド変数をコピー、ソートして
                // ソート順を支配している項目（実体はコピー前のソート順フィールド変数）のみ抽出
                //
                List<AutoQueryItem> orderByItems = new List<AutoQueryItem>();
                // Sorting a separate list leaves the order of Items unchanged, and that order
                // decides the SELECT column order.
                orderByItems.AddRange(_items.ToArray());
                // List.Sort is not stable, so items that share a SortNumber may come out in either
                // order.
                orderByItems.Sort(new AutoQueryItemComparer());

                // 
                // 並び順の項目をORDER BY句に追加
                //
                for (int index = 0; index < orderByItems.Count; index++)
                {
                    // A SortNumber of zero or less keeps the column out of ORDER BY; higher
                    // numbers come later in the sort keys.
                    if (orderByItems[index].SortNumber >= 1)
                    {
                        if (orderByList != string.Empty)
                        {
                            orderByList += ", ";
                        }
                        // SortOrder is appended in its string form after the column name.
                        orderByList += orderByItems[index].ColumnName + " " + orderByItems[index].SortOrder + " ";
                    }
                }

                if (orderByList != string.Empty)
                {
                    orderByList = " ORDER BY " + orderByList;
                }

                //
                // ＳＱＬのクエリ文字列を生成
                //
                resultQuery = "SELECT " + columnList + " FROM ";
                if (_userName != string.Empty)
                {
                    resultQuery += _userName + ".";
                }
                resultQuery += _objectName + columnCondition + orderByList;

                return resultQuery;
            }
        }

        //
        // 独自クラスのソート用のIComparerインターフェイス
        //
        private class AutoQueryItemComparer : IComparer<AutoQueryItem>
        {
            #region IComparer メンバ

            /// <summary>
            /// Orders items ascending by SortNumber alone; items with equal numbers compare as
            /// equal.
            /// </summary>
            public int Compare(AutoQueryItem x, AutoQueryItem y)
            {
                if (x.SortNumber > y.SortNumber)
                {
                    return 1;
                }
                else if (x.SortNumber < y.SortNumber)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }

            #endregion
        }
    }
}
