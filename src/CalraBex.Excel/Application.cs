/*
 * Starts Excel through COM late binding and exposes its workbook collection and its alert setting,
 * making every call by reflection on an untyped COM object. The constructor launches the instance.
 * The Workbooks property builds its wrapper on first read and hands it the application object as
 * its parent. Dispose, called directly or through the finalizer, tears that wrapper down before
 * quitting Excel and releasing the application object.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CalraBex.Excel
{
    /// <summary>
    /// Excel オブジェクトのアプリケーションを扱うクラス。
    /// </summary>
    public class Application : IDisposable
    {
        #region メンバ

        /// <summary>
        /// Late-bound application object created from the "Excel.Application" ProgID. It is null
        /// once Dispose has run, and after that every property here throws.
        /// </summary>
        private object _comObject = null;

        /// <summary>
        /// Created on the first read of Workbooks and reused for the life of this instance.
        /// </summary>
        private Workbooks _workbooks = null;
        #endregion

        #region Constructer Destructer

        public Application()
        {
            // Type.GetTypeFromProgID returns null when the ProgID is not registered, and
            // Activator.CreateInstance then throws, so construction fails on a machine without
            // Excel.
            this._comObject = Activator.CreateInstance(
                                Type.GetTypeFromProgID("Excel.Application"));
        }

        /// <summary>
        /// Runs Dispose for an instance that was never disposed and swallows any exception, since a
        /// finalizer must not throw.
        /// </summary>
        ~Application()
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
            // Workbooks are closed before the application object is released. Quit ends the
            // Excel process that the constructor started.
            if (this._workbooks != null)
            {
                this._workbooks.Dispose();
            }

            if (this._comObject != null)
            {
                // Quit is invoked by name with no arguments. A second Dispose finds _comObject
                // null and does not call it again.
                this._comObject.GetType().InvokeMember("Quit",
                                                BindingFlags.InvokeMethod,
                                                null,
                                                this._comObject,
                                                null);

                Marshal.FinalReleaseComObject(this._comObject);

                this._comObject = null;
            }
        }

        #endregion

        #region プロパティ

        public Workbooks Workbooks
        {
            get
            {
                // ParentComObject has to be set before CreateComObject runs, because
                // CreateComObject reads it.
                if (this._workbooks == null)
                {
                    this._workbooks = new Workbooks();
                    this._workbooks.ParentComObject = this._comObject;
                    this._workbooks.CreateComObject();
                }

                return this._workbooks;
            }
        }

        public bool DisplayAlerts
        {
            set
            {
                Object[] param = new Object[1];

                param[0] = value;

                // DisplayAlerts is written through SetProperty with the bool as its only argument.
                this._comObject.GetType().InvokeMember("DisplayAlerts",
                    BindingFlags.SetProperty,
                    null, 
                    this._comObject,
                    param);
            }

            get
            {
                // The getter unboxes the returned object as bool.
                return (bool)this._comObject.GetType().InvokeMember("DisplayAlerts",
                                                            BindingFlags.GetProperty,
                                                            null,
                                                            this._comObject,
                                                            null);
            }
        }
        #endregion
    }
}
