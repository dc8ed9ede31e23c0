/*
 * Wraps one worksheet together with the Range, Cells, Columns and Rows wrappers taken from it. A
 * single instance is reused. Each read of the int indexer releases the current sheet and its child
 * wrappers, then fetches the indexed sheet from the parent collection. The child wrappers are
 * built on first read, and each takes this sheet's COM object as its parent. Dispose releases the
 * children first and the sheet last.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CalraBex.Excel
{
    /// <summary>
    /// Excel オブジェクトのシートを扱うクラス。
    /// </summary>
    public class Worksheet : IDisposable
    {
        #region メンバ

        /// <summary>
        /// The current sheet object. It is null until the indexer is first read.
        /// </summary>
        private object _comObject = null;

        /// <summary>
        /// The collection whose Item property the indexer calls.
        /// </summary>
        private object _parentComObject = null;

        /// <summary>
        /// The child wrappers below are each built lazily and reset to null whenever the sheet
        /// changes.
        /// </summary>
        private Range _range = null;

        private XlCells _cells = null;

        private XlColumns _columns = null;

        private XlRows _rows = null;

        #endregion

        #region Constructer Destructer

        public Worksheet()
        {

        }

        /// <summary>
        /// Disposes a sheet that was never disposed and swallows any exception, since a finalizer
        /// must not throw.
        /// </summary>
        ~Worksheet()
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

        /// <summary>
        /// Releases range, cells, columns and rows in that order, then the sheet. The child fields
        /// are left set, which is why CreateComObject clears them afterwards.
        /// </summary>
        public void Dispose()
        {
            if (this._range != null)
            {
                this._range.Dispose();
            }

            if (this._cells != null)
            {
                this._cells.Dispose();
            }

            if (this._columns != null)
            {
                this._columns.Dispose();
            }

            if (this._rows != null)
            {
                this._rows.Dispose();
            }

            if (this._comObject != null)
            {
                Marshal.FinalReleaseComObject(this._comObject);

                this._comObject = null;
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

        /// <summary>
        /// Workbookのindex番目のシートを参照する
        /// </summary>
        /// <param name="index">1始まり</param>
        /// <returns></returns>
        public Worksheet this[int index]
        {
            // Returns this same instance after switching it to the indexed sheet. The Range,
            // Cells, Columns and Rows wrappers are made again for the new sheet.
            get
            {
                this.CreateComObject(index);

                return this;
            }
        }

        #endregion


        #region メソッド

        private void CreateComObject(int index)
        {
            if (this._comObject != null)
            {
                // The previous sheet and the wrappers taken from it are released before switching,
                // so only one sheet object is held at a time.
                this.Dispose();

                // Without these resets, the lazy getters would keep returning disposed wrappers
                // whose parent is the old sheet.
                this._range = null;
                this._cells = null;
                this._columns = null;
                this._rows = null;
            }

            Object[] param = new Object[1];

            // The int is boxed as the Item argument, so the sheet is chosen by position. For
            // example, 1 gives the first sheet.
            param[0] = index;

            // An index outside the workbook's sheets makes Item throw, and this instance is then
            // left holding no sheet.
            this._comObject = this._parentComObject.GetType().InvokeMember("Item",
                                                    BindingFlags.GetProperty,
                                                    null,
                                                    this._parentComObject,
                                                    param);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Child wrappers capture the sheet's COM object when first created. Access them only after
        /// selecting a sheet with the indexer; selecting another sheet makes them again.
        /// </summary>
        public Range Range
        {
            get
            {
                if (this._range == null)
                {
                    this._range = new Range();
                    this._range.ParentComObject = this._comObject;
                }

                return this._range;
            }
        }

        /// <summary>
        /// The XlCells returned here resolves cells by row and column number against this sheet.
        /// </summary>
        public XlCells Cells
        {
            get
            {
                if (this._cells == null)
                {
                    this._cells = new XlCells();
                    this._cells.ParentComObject = this._comObject;
                }

                return this._cells;
            }
        }


        /// <summary>
        /// The XlColumns returned here resolves columns by name against this sheet.
        /// </summary>
        public XlColumns Columns
        {
            get
            {
                if (this._columns == null)
                {
                    this._columns = new XlColumns();
                    this._columns.ParentComObject = this._comObject;
                }

                return this._columns;
            }
        }

        /// <summary>
        /// The XlRows returned here resolves rows by text and counts rows against this sheet.
        /// </summary>
        public XlRows Rows
        {
            get
            {
                if (this._rows == null)
                {
                    this._rows = new XlRows();
                    this._rows.ParentComObject = this._comObject;
                }

                return this._rows;
            }
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        public void Paste()
        {
            // Without a destination argument, Excel pastes the clipboard at the sheet's current
            // selection, so the usual order is Range.Copy, then Range.Select on the target, then
            // Paste.
            this._comObject.GetType().InvokeMember("Paste",
                                            BindingFlags.InvokeMethod,
                                            null,
                                            this._comObject,
                                            null);

        }
 
        /// <summary>
        /// アクティブ化
        /// </summary>
        public void Activate()
        {
            // Makes this sheet the active one in its workbook.
            this._comObject.GetType().InvokeMember("Activate",
                                            BindingFlags.InvokeMethod,
                                            null,
                                            this._comObject,
                                            null);
        }

        #endregion
    }
}
