/*
 * Wraps one Excel range object reached by late binding and forwards property reads, writes and
 * method calls to it through InvokeMember. The creating wrapper hands it a parent COM object. The
 * string indexers then ask that parent for a range by address and re-point this same instance at
 * it, releasing the range it held before. Each read of EntireColumn replaces the child kept in
 * _entireColumn. Dispose releases the held range and that child. The Value, FormulaR1C1 and
 * NumberFormatLocal getters return null as an empty string.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CalraBex.Excel
{
    /// <summary>
    /// Excel オブジェクトのセルを扱うクラス。
    /// </summary>
    public class Range : IDisposable
    {
        #region メンバ

        /// <summary>
        /// The range currently wrapped. Both indexers and the internal ComObject setter replace it,
        /// and each releases the old object first.
        /// </summary>
        private object _comObject = null;

        /// <summary>
        /// Object whose Range property the string indexers call. It is only stored here and never
        /// released by this class.
        /// </summary>
        private object _parentComObject = null;

        /// <summary>
        /// The wrapper returned by the last read of EntireColumn. It is disposed on the next read
        /// of that property and by Dispose.
        /// </summary>
        private Range _entireColumn = null;

        #endregion

        #region Constructer Destructer

        public Range()
        {

        }

        /// <summary>
        /// Disposes a Range that was never disposed and swallows any exception, since a finalizer
        /// must not throw.
        /// </summary>
        ~Range()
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
        /// The held range is released before the column child is disposed. A second call finds
        /// _comObject null and only disposes the child again, and the child's own null check then
        /// skips its release.
        /// </summary>
        public void Dispose()
        {
            if (this._comObject != null)
            {
                Marshal.FinalReleaseComObject(this._comObject);

                this._comObject = null;
            }

            if (this._entireColumn != null)
            {
                this._entireColumn.Dispose();
            }
        }

        /// <summary>
        /// XlCells, XlColumns, XlRows and EntireColumn use this setter to install a range from
        /// their own COM call. The previous object is released first, so a swap leaves nothing
        /// extra held.
        /// </summary>
        internal object ComObject
        {
            set
            {
                if (this._comObject != null)
                {
                    Marshal.FinalReleaseComObject(this._comObject);

                    this._comObject = null;
                }

                this._comObject = value;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Must be set before either string indexer is read, because CreateComObject calls Range on
        /// this object.
        /// </summary>
        internal object ParentComObject
        {
            set
            {
                this._parentComObject = value;
            }
        }

        /// <summary>
        /// Workbookの名前が付いてるセルを参照する
        /// </summary>
        /// <param name="cell1"></param>
        /// <returns></returns>
        public Range this[string cell1]
        {
            // Returns this same instance, not a new one. If r1 = sheet.Range["A1"] and then r2 =
            // sheet.Range["B2"], r1 and r2 are one object pointing at B2, and the A1 range has
            // already been released.
            get
            {
                this.CreateComObject(cell1);

                return this;
            }
        }

        /// <summary>
        /// Workbookの名前が付いてるセルの範囲を参照する
        /// </summary>
        /// <param name="cell1"></param>
        /// <param name="cell2"></param>
        /// <returns></returns>
        public Range this[string cell1, string cell2]
        {
            // Both addresses go to Excel's Range(Cell1, Cell2), so ["A1", "C3"] covers the block
            // with those corners. The instance is re-pointed just as in the single-address
            // indexer.
            get
            {
                this.CreateComObject(cell1, cell2);

                return this;
            }
        }

        public object Value
        {
            set
            {
                // The value is sent as the only argument of a SetProperty call on Value.
                Object[] param = new Object[1];

                param[0] = value;

                this._comObject.GetType().InvokeMember("Value",
                                                BindingFlags.SetProperty,
                                                null,
                                                this._comObject,
                                                param);

            }

            get
            {
                object value = this._comObject.GetType().InvokeMember("Value",
                                                BindingFlags.GetProperty,
                                                null,
                                                this._comObject,
                                                null);

                // Excel returns an empty cell as null. Callers get string.Empty instead, so a
                // blank cell and a cell holding an empty string read the same.
                if (value == null)
                {
                    value = string.Empty;
                }

                return value;
            }
        }

        public int Count
        {
            get
            {
                // The boxed result is unboxed straight to int, so Excel's Count must come back as
                // an Int32.
                return (int)this._comObject.GetType().InvokeMember("Count",
                                                BindingFlags.GetProperty,
                                                null,
                                                this._comObject,
                                                null);
            }
        }

        public Range EntireColumn
        {
            get
            {
                // Each read disposes the column wrapper from the previous read, so only the latest
                // result is usable. A reference kept from an earlier read no longer has a COM
                // object.
                if (this._entireColumn != null)
                {
                    this._entireColumn.Dispose();
                }

                this._entireColumn = new Range();

                // The child takes this range as its parent for its own string indexers.
                this._entireColumn.ParentComObject = this._comObject;

                // Assigned through the ComObject setter, which releases anything the new child
                // already held.
                this._entireColumn.ComObject = this._comObject.GetType().InvokeMember("EntireColumn",
                                                                        BindingFlags.GetProperty,
                                                                        null,
                                                                        this._comObject,
                                                                        null);

                return this._entireColumn;
            }
        }

        /// <summary>
        /// セルに入力された式を返す(参照形式はR1C1参照形式)
        /// </summary>
        public object FormulaR1C1
        {
            set
            {
                // Excel reads the value in R1C1 notation, so a formula string such as "=R1C1+1" is
                // read that way and not as A1 notation.
                Object[] param = new Object[1];

                param[0] = value;

                this._comObject.GetType().InvokeMember("FormulaR1C1",
                                                BindingFlags.SetProperty,
                                                null,
                                                this._comObject,
                                                param);

            }

            get
            {
                object value = this._comObject.GetType().InvokeMember("FormulaR1C1",
                                                BindingFlags.GetProperty,
                                                null,
                                                this._comObject,
                                                null);

                // Null is returned as an empty string, the same as in the Value getter.
                if (value == null)
                {
                    value = string.Empty;
                }

                return value;
            }
        }

        /// <summary>
        /// セルの表示形式を返す(表示はローカル設定であること)
        /// </summary>
        public object NumberFormatLocal
        {
            set
            {
                // The format string is read by Excel in the user's local notation, not the
                // invariant one.
                Object[] param = new Object[1];

                param[0] = value;

                this._comObject.GetType().InvokeMember("NumberFormatLocal",
                                                BindingFlags.SetProperty,
                                                null,
                                                this._comObject,
                                                param);

            }

            get
            {
                object value = this._comObject.GetType().InvokeMember("NumberFormatLocal",
                                                BindingFlags.GetProperty,
                                                null,
                                                this._comObject,
                                                null);

                if (value == null)
                {
                    // Null is returned as an empty string, the same as in the other getters.
                    value = string.Empty;
                }

                return value;
            }
        }

        #endregion

        /// <summary>
        /// 自動列幅調整
        /// </summary>
        public void AutoFit()
        {
            // Excel accepts AutoFit only on whole rows or columns, so call it on a range such as
            // the one EntireColumn returns.
            this._comObject.GetType().InvokeMember("AutoFit",
                                                BindingFlags.InvokeMethod,
                                                null,
                                                this._comObject,
                                                null);

        }

        /// <summary>
        /// 選択する
        /// </summary>
        public void Select()
        {
            // The selection made here is where Worksheet.Paste puts clipboard contents.
            this._comObject.GetType().InvokeMember("Select",
                                                    BindingFlags.InvokeMethod,
                                                    null,
                                                    this._comObject,
                                                    null);
        }

        /// <summary>
        /// コピーする
        /// </summary>
        public void Copy()
        {
            // Copy with no destination puts the range on the clipboard, which PasteSpecial and
            // Worksheet.Paste read back.
            this._comObject.GetType().InvokeMember("Copy",
                                                    BindingFlags.InvokeMethod,
                                                    null,
                                                    this._comObject,
                                                    null);
        }

        #region スペシャルペースト

        /// <summary>
        /// With no arguments, Excel uses its defaults for every PasteSpecial parameter. The
        /// overloads below pass their arguments by position, filling Paste, Operation, SkipBlanks
        /// and Transpose in that order.
        /// </summary>
        public void PasteSpecial()
        {
            this._comObject.GetType().InvokeMember("PasteSpecial",
                                                    BindingFlags.InvokeMethod,
                                                    null,
                                                    this._comObject,
                                                    null);
        }

        public void PasteSpecial(XlPaste paste)
        {
            Object[] param = new Object[1];

            // The boxed enum carries one of the Excel paste-type constants listed in XlPaste
            // below.
            param[0] = paste;

            this._comObject.GetType().InvokeMember("PasteSpecial",
                                                    BindingFlags.InvokeMethod,
                                                    null,
                                                    this._comObject,
                                                    param);
        }

        public void PasteSpecial(XlPaste paste, XlPasteSpecial operation)
        {
            Object[] param = new Object[2];

            param[0] = paste;

            param[1] = operation;

            this._comObject.GetType().InvokeMember("PasteSpecial",
                                                    BindingFlags.InvokeMethod,
                                                    null,
                                                    this._comObject,
                                                    param);
        }

        /// <summary>
        /// When skipBlanks is true, blank cells in the copied data do not overwrite the target
        /// cells.
        /// </summary>
        public void PasteSpecial(XlPaste paste, XlPasteSpecial operation, bool skipBlanks)
        {
            Object[] param = new Object[3];

            param[0] = paste;

            param[1] = operation;

            param[2] = skipBlanks;

            this._comObject.GetType().InvokeMember("PasteSpecial",
                                                    BindingFlags.InvokeMethod,
                                                    null,
                                                    this._comObject,
                                                    param);
        }

        /// <summary>
        /// When transpose is true, rows and columns swap as they are pasted.
        /// </summary>
        public void PasteSpecial(XlPaste paste, XlPasteSpecial operation, bool skipBlanks, bool transpose)
        {
            Object[] param = new Object[4];

            param[0] = paste;

            param[1] = operation;

            param[2] = skipBlanks;

            param[3] = transpose;

            this._comObject.GetType().InvokeMember("PasteSpecial",
                                                    BindingFlags.InvokeMethod,
                                                    null,
                                                    this._comObject,
                                                    param);
        }

        #endregion

        /// <summary>
        /// 挿入
        /// </summary>
        public void Insert()
        {
            // With no shift argument, Excel picks the direction from the shape of the range.
            this._comObject.GetType().InvokeMember("Insert",
                                    BindingFlags.InvokeMethod,
                                    null,
                                    this._comObject,
                                    null);
        }

        /// <summary>
        /// 挿入
        /// </summary>
        public void Insert(XlShift shift)
        {
            // The direction comes from XlShift. For example, xlShiftDown moves the existing cells
            // down to make room.
            Object[] param = new Object[1];

            param[0] = shift;

            this._comObject.GetType().InvokeMember("Insert",
                                    BindingFlags.InvokeMethod,
                                    null,
                                    this._comObject,
                                    param);
        }

        /// <summary>
        /// 削除
        /// </summary>
        public void Delete()
        {
            // With no shift argument, Excel picks the direction from the shape of the range.
            this._comObject.GetType().InvokeMember("Delete",
                                    BindingFlags.InvokeMethod,
                                    null,
                                    this._comObject,
                                    null);
        }

        /// <summary>
        /// 削除
        /// </summary>
        public void Delete(XlShift shift)
        {
            // The direction comes from XlShift. For example, xlShiftUp moves the cells below into
            // the gap.
            Object[] param = new Object[1];

            param[0] = shift;

            this._comObject.GetType().InvokeMember("Delete",
                                    BindingFlags.InvokeMethod,
                                    null,
                                    this._comObject,
                                    param);
        }


        private void CreateComObject(string cell1)
        {
            // The old range is released before the new request. If the Range call then throws,
            // this instance holds no range at all.
            if (this._comObject != null)
            {
                Marshal.FinalReleaseComObject(this._comObject);

                this._comObject = null;
            }

            Object[] param = new Object[1];

            param[0] = cell1;

            // The text is passed to the parent's Range property. It may be an address such as "A1"
            // or a defined name.
            this._comObject = this._parentComObject.GetType().InvokeMember("Range",
                                                    BindingFlags.GetProperty,
                                                    null,
                                                    this._parentComObject,
                                                    param);
        }

        private void CreateComObject(string cell1, string cell2)
        {
            // Same release-first order as the single-address version.
            if (this._comObject != null)
            {
                Marshal.FinalReleaseComObject(this._comObject);

                this._comObject = null;
            }

            Object[] param = new Object[2];

            param[0] = cell1;

            param[1] = cell2;

            // Both strings become the two positional arguments of the parent's Range property.
            this._comObject = this._parentComObject.GetType().InvokeMember("Range",
                                                    BindingFlags.GetProperty,
                                                    null,
                                                    this._parentComObject,
                                                    param);
        }
    }

    /// <summary>
    /// 貼り付け対象の種類
    /// </summary>
    public enum XlPaste
    {
        /// <summary>xlPasteType 貼り付け操作
        /// (Excel オブジェクトの Excel.XlPasteType)
        /// Microsoft Office Excelでのすべてを貼り付け
        /// </summary>
        xlPasteAll = -4104,
        /// <summary>xlPasteType 貼り付け操作
        /// (Excel オブジェクトの Excel.XlPasteType)
        /// Microsoft Office Excelでの数式を貼り付け
        /// </summary>
        xlPasteFormulas = -4123,
        /// <summary>xlPasteType 貼り付け操作
        /// (Excel オブジェクトの Excel.XlPasteType)
        /// Microsoft Office Excelでの値を貼り付け
        /// </summary>
        xlPasteValues = -4163,
        /// <summary>xlPasteType 貼り付け操作
        /// (Excel オブジェクトの Excel.XlPasteType)
        /// xlPasteFormats　セルの書式
        /// </summary>
        xlPasteFormats = -4122,
        /// <summary>xlPasteType 貼り付け操作
        /// (Excel オブジェクトの Excel.XlPasteType)
        /// xlPasteComments　セルにアタッチされたコメント
        /// </summary>
        xlPasteComments = -4144,
    }

    /// <summary>
    /// 貼り付け時の演算操作
    /// </summary>
    public enum XlPasteSpecial
    {
        /// <summary>xlPasteSpecialOperation – 演算操作
        /// (Excel オブジェクトの Excel.XlPasteSpecialOperation)
        /// xlPasteSpecialOperationNone (-4142)
        /// 貼り付けデータと置き換え範囲との計算なし
        /// </summary>
        xlPasteSpecialOperationNone = -4142,

        /// <summary>xlPasteSpecialOperation – 演算操作
        /// (Excel オブジェクトの Excel.XlPasteSpecialOperation)
        /// xlPasteSpecialOperationAdd (2)
        /// コピーしたデータを置き換え範囲のデータに足し算で貼り付け
        /// </summary>
        xlPasteSpecialOperationAdd = 2,

        /// <summary>xlPasteSpecialOperation – 演算操作
        /// (Excel オブジェクトの Excel.XlPasteSpecialOperation)
        /// xlPasteSpecialOperationSubtract (3)
        /// コピーしたデータを置き換え範囲のデータに引き算で貼り付け
        /// </summary>
        xlPasteSpecialOperationSubtract = 3,

        /// <summary>xlPasteSpecialOperation – 演算操作
        /// (Excel オブジェクトの Excel.XlPasteSpecialOperation)
        /// xlPasteSpecialOperationMultiply (4)
        /// コピーしたデータを置き換え範囲のデータに掛け算で貼り付け
        /// </summary>
        xlPasteSpecialOperationMultiply = 4,

        /// <summary>xlPasteSpecialOperation – 演算操作
        /// (Excel オブジェクトの Excel.XlPasteSpecialOperation)
        /// xlPasteSpecialOperationDivide (5)
        /// コピーしたデータを置き換え範囲のデータで割り算で貼り付け
        /// </summary>
        xlPasteSpecialOperationDivide = 5,

    }

    /// <summary>
    /// 削除/挿入時のシフト方向
    /// </summary>
    public enum XlShift
    {
        /// <summary>xlShift – 削除/挿入位置
        /// (Excel オブジェクトの Excel.XlShift)
        /// 下にシフト
        /// </summary>
        xlShiftDown = -4121,
        
        /// <summary>xlShift – 削除/挿入位置
        /// (Excel オブジェクトの Excel.XlShift)
        /// 左にシフト
        /// </summary>
        xlShiftToLeft = -4159,

        /// <summary>xlShift – 削除/挿入位置
        /// (Excel オブジェクトの Excel.XlShift)
        /// 右にシフト
        /// </summary>
        xlShiftToRight = -4161,
        
        /// <summary>xlShift – 削除/挿入位置
        /// (Excel オブジェクトの Excel.XlShift)
        /// 上にシフト
        /// </summary>
        xlShiftUp = -4162,
    }
}
