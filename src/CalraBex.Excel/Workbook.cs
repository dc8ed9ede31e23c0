/*
 * Wraps one workbook reached by late binding. The parent is set first. Then one CreateComObject
 * overload either adds a new workbook or opens a file through that parent. Save and SaveAs act on
 * the result. Worksheets builds its wrapper once and hands it this workbook's object. Dispose,
 * also reached through Close and the finalizer, disposes that wrapper, closes the workbook in
 * Excel and releases it.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CalraBex.Excel
{
    /// <summary>
    /// Excel オブジェクトのブックを扱うクラス。
    /// </summary>
    public class Workbook : IDisposable
    {
        #region メンバ

        /// <summary>
        /// The workbook returned by Add or Open. It is null before CreateComObject runs and after
        /// Dispose.
        /// </summary>
        private object _comObject = null;

        /// <summary>
        /// The object that Add and Open are invoked on. It must be set before either
        /// CreateComObject overload runs.
        /// </summary>
        private object _parentComObject = null;

        /// <summary>
        /// Built on the first read of Worksheets and reused afterwards.
        /// </summary>
        private Worksheets _worksheets = null;

        #endregion

        #region Constructer Destructer

        public Workbook()
        {

        }

        ~Workbook()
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
            // The sheets are released before the workbook they belong to is closed.
            if (this._worksheets != null)
            {
                this._worksheets.Dispose();
            }

            if (this._comObject != null)
            {
                try
                {
                    // Close is called with no arguments. If the workbook has unsaved changes,
                    // Excel may ask whether to save unless its alerts are turned off.
                    this._comObject.GetType().InvokeMember("Close",
                                                    BindingFlags.InvokeMethod,
                                                    null,
                                                    this._comObject,
                                                    null);
                }
                finally
                {
                    // FinalReleaseComObject drops every runtime-callable reference, so any other
                    // holder of this workbook object loses it too. It runs even when Close fails.
                    Marshal.FinalReleaseComObject(this._comObject);

                    this._comObject = null;
                }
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
            // Add with no arguments creates a new empty workbook in the parent collection and
            // returns it.
            this._comObject = this._parentComObject.GetType().InvokeMember("Add",
                                                    BindingFlags.InvokeMethod,
                                                    null,
                                                    this._parentComObject,
                                                    null);
        }

        /// <summary>
        /// Excelファイルを読み込む
        /// </summary>
        /// <param name="fileName"></param>
        internal void CreateComObject(string fileName)
        {
            Object[] param = new Object[1];

            param[0] = fileName;

            // Only the file name is passed, so every other Open option keeps Excel's default. A
            // missing or unreadable file makes the call throw.
            this._comObject = this._parentComObject.GetType().InvokeMember(
                                                                "Open",
                                                                BindingFlags.InvokeMethod,
                                                                null,
                                                                this._parentComObject,
                                                                param);

        }

        /// <summary>
        /// Excelを閉じる
        /// </summary>
        public void Close()
        {
            // Unlike Dispose, Close swallows every exception, so a failed close or release is not
            // reported to the caller.
            try
            {
                this.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Excelを保存する
        /// </summary>
        public void Save()
        {
            // A failed Save throws to the caller.
            this._comObject.GetType().InvokeMember("Save",
                            BindingFlags.InvokeMethod,
                            null,
                            this._comObject,
                            null);
        }

        /// <summary>
        /// 名前を付けてExcelを保存する。
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveAs(string fileName)
        {
            // A failed SaveAs throws to the caller, for example when the path is invalid or the
            // user cancels an overwrite prompt.
            Object[] param = new Object[1];

            param[0] = fileName;

            this._comObject.GetType().InvokeMember("SaveAs",
                            BindingFlags.InvokeMethod,
                            null,
                            this._comObject,
                            param);
        }

        #region プロパティ

        public Worksheets Worksheets
        {
            get
            {
                // Read this only after a CreateComObject overload has run, because the wrapper
                // captures _comObject when it is first built.
                if (this._worksheets == null)
                {
                    this._worksheets = new Worksheets();
                    this._worksheets.ParentComObject = this._comObject;
                    this._worksheets.CreateComObject();
                }

                return this._worksheets;
            }
        }

        #endregion
    }
}
