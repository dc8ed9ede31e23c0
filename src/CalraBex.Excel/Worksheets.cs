/*
 * Wraps a workbook's Worksheets collection. The parent is set first, then CreateComObject fetches
 * the collection. Item hands out a single Worksheet wrapper whose parent is that collection. A
 * sheet is chosen afterwards through that wrapper's indexer, as in Item[1]. Dispose releases the
 * wrapper before the collection.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CalraBex.Excel
{
    /// <summary>
    /// Excel オブジェクトのWorksheetsを扱うクラス。
    /// </summary>
    public class Worksheets : IDisposable
    {
        #region メンバ

        /// <summary>
        /// The collection object fetched by CreateComObject.
        /// </summary>
        private object _comObject = null;

        private object _parentComObject = null;

        /// <summary>
        /// The only Worksheet wrapper this collection hands out.
        /// </summary>
        private Worksheet _worksheet = null;

        #endregion

        #region Constructer Destructer

        public Worksheets()
        {

        }

        ~Worksheets()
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
            if (this._worksheet != null)
            {
                this._worksheet.Dispose();
            }

            if (this._comObject != null)
            {
                Marshal.FinalReleaseComObject(this._comObject);

                this._comObject = null;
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

        /// <summary>
        /// ParentComObject must be set before this runs, because the Worksheets property is read
        /// from it.
        /// </summary>
        internal void CreateComObject()
        {
            this._comObject = this._parentComObject.GetType().InvokeMember("Worksheets",
                                                    BindingFlags.GetProperty,
                                                    null,
                                                    this._parentComObject,
                                                    null);
        }

        #region プロパティ

        /// <summary>
        /// Returns the same wrapper on every read. Indexing it to another sheet therefore changes
        /// what every earlier reference sees.
        /// </summary>
        public Worksheet Item
        {
            get
            {
                if (this._worksheet == null)
                {
                    this._worksheet = new Worksheet();
                    this._worksheet.ParentComObject = this._comObject;
                }

                return this._worksheet;
            }
        }

        #endregion
    }
}
