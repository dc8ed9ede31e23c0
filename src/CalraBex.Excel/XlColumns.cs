/*
 * Hands out a Range for a column chosen by name from the parent sheet's Columns property. As with
 * XlCells, only the latest Range stays alive: each read disposes the previous one, and Dispose
 * releases the last.
 */
using System;
using System.Reflection;

namespace CalraBex.Excel
{
    /// <summary>
    /// Excel オブジェクトの列を扱うクラス。
    /// </summary>
    public class XlColumns : IDisposable
    {
        #region メンバ

        /// <summary>
        /// The sheet whose Columns property is called.
        /// </summary>
        private object _parentComObject = null;

        private Range _range = null;

        #endregion

        #region Constructer Destructer

        public XlColumns()
        {

        }

        ~XlColumns()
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

        #region プロパティ

        internal object ParentComObject
        {
            set
            {
                this._parentComObject = value;
            }
        }


        public Range this[string columnName]
        {
            get
            {
                if (this._range != null)
                {
                    // Any Range returned by an earlier read stops working here.
                    this._range.Dispose();
                }

                this._range = new Range();
                this._range.ParentComObject = _parentComObject;

                Object[] param = new Object[1];

                // A letter such as "B" selects one column. Excel also accepts a span such as
                // "A:C".
                param[0] = columnName;

                this._range.ComObject = this._parentComObject.GetType().InvokeMember("Columns",
                                                    BindingFlags.GetProperty,
                                                    null,
                                                    this._parentComObject,
                                                    param);
                return this._range;
            }
        }
        #endregion
    }
}
