/*
 * Wraps Excel's Workbooks collection, taken from the application object, and creates Workbook
 * wrappers either by opening a file or by adding a blank book. ParentComObject must be set before
 * CreateComObject, and CreateComObject must run before Open or Add, because each new workbook gets
 * this collection's COM object as its parent. Each workbook made here is recorded so that Dispose
 * can close it before the collection itself is released.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CalraBex.Excel
{
    /// <summary>
    /// Excel オブジェクトのWorkbookを扱うクラス。
    /// </summary>
    public class Workbooks : IDisposable
    {
        #region メンバ

        private object _comObject = null;

        private object _parentComObject = null;

        /// <summary>
        /// Entries are never removed, so Dispose also visits workbooks that the caller has already
        /// closed.
        /// </summary>
        private List<Workbook> _workbookList = new List<Workbook>();

        #endregion

        #region Constructer Destructer

        public Workbooks()
        {

        }

        ~Workbooks()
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
            // Every workbook opened or added through this collection is closed on dispose,
            // including any the caller still references.
            foreach(Workbook workbook in this._workbookList)
            {
                workbook.Dispose();
            }

            // The collection is released only after the workbooks that were obtained through it.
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

        internal void CreateComObject()
        {
            // The parent must be the Excel application object. This reads its Workbooks property.
            this._comObject = this._parentComObject.GetType().InvokeMember("Workbooks",
                                                    BindingFlags.GetProperty,
                                                    null,
                                                    this._parentComObject,
                                                    null);
        }

        /// <summary>
        /// The returned workbook is also kept in the list so this collection can close it later.
        /// </summary>
        public Workbook Open(string fileName)
        {
            Workbook workbook = new Workbook();

            workbook.ParentComObject = this._comObject;

            workbook.CreateComObject(fileName);

            // The workbook is listed only after the COM call returns. A failed Open throws and
            // leaves the list unchanged.
            this._workbookList.Add(workbook);

            return workbook;
        }

        public Workbook Add()
        {
            Workbook workbook = new Workbook();

            workbook.ParentComObject = this._comObject;

            workbook.CreateComObject();

            this._workbookList.Add(workbook);

            return workbook;
        }
    }
}
