/*
 * Hands out a Range for one cell, chosen by row and column from the parent sheet's Cells property.
 * Only the most recent Range is kept: each read disposes the one before it, and Dispose releases
 * the last.
 */
using System;
using System.Reflection;

namespace CalraBex.Excel
{
    /// <summary>
    /// Excel オブジェクトのセルを扱うクラス。
    /// </summary>
    public class XlCells : IDisposable
    {
        #region メンバ

        /// <summary>
        /// The sheet whose Cells property is called. It is also passed on to each new Range.
        /// </summary>
        private object _parentComObject = null;

        private Range _range = null;

        #endregion

        #region Constructer Destructer

        public XlCells()
        {

        }

        ~XlCells()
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


        public Range this[int rowIndex, int columnIndex]
        {
            get
            {
                // A Range obtained earlier from this indexer loses its COM object as soon as
                // another cell is read.
                if (this._range != null)
                {
                    this._range.Dispose();
                }

                this._range = new Range();
                // The new Range also takes the sheet as its parent, so its string indexers work
                // against that sheet.
                this._range.ParentComObject = _parentComObject;

                Object[] param = new Object[2];

                // Excel numbers these from 1, so [1, 1] is cell A1. SylkWriter, by contrast, uses
                // zero-based indexes.
                param[0] = rowIndex;
                param[1] = columnIndex;

                this._range.ComObject = this._parentComObject.GetType().InvokeMember("Cells",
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
