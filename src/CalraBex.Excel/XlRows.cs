/*
 * Hands out Range objects built from the parent sheet's Rows property, either for rows named by
 * text or for all of them when counting. The indexer and Count share one _range slot, so each read
 * of either disposes the Range from the previous read. Dispose releases whichever Range was made
 * last.
 */
using System;
using System.Reflection;

namespace CalraBex.Excel
{
    /// <summary>
    /// Excel オブジェクトの行を扱うクラス。
    /// </summary>
    public class XlRows : IDisposable
    {
        #region メンバ

        /// <summary>
        /// The sheet whose Rows property is called.
        /// </summary>
        private object _parentComObject = null;

        private Range _range = null;

        #endregion

        #region Constructer Destructer

        public XlRows()
        {

        }

        ~XlRows()
        {
            try
            {
                Dispose();
            }
            catch
            {
            }
        }

        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {
            if (this._range != null)
            {
                this._range.Dispose();
            }
        }

        #endregion

        internal object ParentComObject
        {
            set
            {
                this._parentComObject = value;
            }
        }

        public Range this[string rowName]
        {
            get
            {
                if (this._range != null)
                {
                    // A Range from an earlier indexer or Count read loses its COM object here.
                    this._range.Dispose();
                }

                this._range = new Range();
                this._range.ParentComObject = _parentComObject;

                Object[] param = new Object[1];

                // Text such as "3" selects one row, and "2:5" selects a block of rows.
                param[0] = rowName;

                this._range.ComObject = this._parentComObject.GetType().InvokeMember("Rows",
                                                    BindingFlags.GetProperty,
                                                    null,
                                                    this._parentComObject,
                                                    param);

                return this._range;
            }
        }

        /// <summary>
        /// 行数
        /// </summary>
        public int Count
        {
            get
            {
                if (this._range != null)
                {
                    // Reading Count also disposes any Range that the indexer returned earlier.
                    this._range.Dispose();
                }

                this._range = new Range();
                this._range.ParentComObject = _parentComObject;
                // Rows with no argument is the sheet's whole row collection. The count is
                // therefore the total number of rows in the sheet, not just the rows in use.
                this._range.ComObject = this._parentComObject.GetType().InvokeMember("Rows",
                                            BindingFlags.GetProperty,
                                            null,
                                            this._parentComObject,
                                            null);

                return _range.Count;
            }
        }
    }
}
