/*
 * Collects cell strings in memory and writes them as a SYLK text file when the writer is closed.
 * Cells are set through either indexer: one takes a zero-based row and column, the other takes an
 * address that Utility.GetIndex converts to those indexes. The cells land in a DataTable of 256
 * string columns, which gains rows on demand while _columnCount tracks the widest column used.
 * Dispose, also reached through Close and the finalizer, builds the whole file in a StringBuilder
 * and writes it in Shift_JIS. It then marks the file hidden and clears the name, so later calls do
 * nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;


namespace CalraBex.Excel
{
    /// <summary>
    /// SYLK形式ファイルを作成する。
    /// </summary>
    public class SylkWriter : IDisposable
    {
        /// <summary>ファイル名</summary>
        private string _fileName = String.Empty;

        /// <summary>処理用DataTable</summary>
        private DataTable _dtSylk = new DataTable();

        /// <summary>列数</summary>
        private int _columnCount = 1;

        /// <summary>
        /// SylkWriterクラスのインスタンスを生成する。
        /// </summary>
        /// <param name="fileName"></param>
        public SylkWriter(string fileName)
        {
            // An empty file name makes Dispose return at once, so such a writer never writes a
            // file.
            _fileName = fileName;

            // The column names "0" to "255" are never read, because cells are reached by position.
            // A column index of 256 or more has no column, and the assignment throws.
            for (int i = 0; i < 256; i++)
            {
                // 256列作っておく
                this._dtSylk.Columns.Add(i.ToString(), typeof(string));
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SylkWriter()
        {
            // If Close was never called, the file is still written here, at whatever time the
            // garbage collector runs the finalizer. Exceptions are swallowed.
            try
            {
                this.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// SYLKファイルに書き出し、閉じる。
        /// </summary>
        public void Close()
        {
            this.Dispose();
        }

        /// <summary>
        /// セルに指定する文字列。
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        public string this[int rowIndex, int columnIndex]
        {
            set
            {
                // 足りない行数を追加する
                if (this._dtSylk.Rows.Count <= rowIndex)
                {
                    // Rows are appended until rowIndex exists. For example, with 0 rows and
                    // rowIndex 2, addRowCount is 2 and the loop runs three times, adding rows 0, 1
                    // and 2.
                    int addRowCount = rowIndex - this._dtSylk.Rows.Count;

                    for (int i = 0; i <= addRowCount; i++)
                    {
                        this._dtSylk.Rows.Add(this._dtSylk.NewRow());
                    }
                }

                // 使用する列数を更新する
                if (_columnCount <= columnIndex)
                {
                    // Holds the largest column index seen plus one. It starts at 1, so a writer
                    // with no cells still declares one column.
                    _columnCount = columnIndex + 1;
                }

                this._dtSylk.Rows[rowIndex][columnIndex] = value;
            }
        }

        /// <summary>
        /// セルに指定するセル番地。
        /// </summary>
        /// <param name="cell"></param>
        public string this[string cell]
        {
            set
            {
                int rowIndex = 0;
                int columnIndex = 0;

                // For example, "B3" gives row 2 and column 1, the same cell as this[2, 1].
                Utility.GetIndex(cell, out rowIndex, out columnIndex);

                this[rowIndex, columnIndex] = value;
            }
        }

        #region IDisposable メンバ

        /// <summary>
        /// SYLKファイルに書き出し、閉じる。
        /// </summary>
        public void Dispose()
        {
            // Returns when Dispose has already run or the writer was built with an empty name.
            if (_fileName == string.Empty) return;

            StringBuilder strBuilder = new StringBuilder();

            // The header records from here down are fixed text and are the same in every file.
            // Only the B record below depends on the data.
            strBuilder.AppendLine("ID;PWXL;N;E");
            strBuilder.AppendLine("P;PGeneral");
            strBuilder.AppendLine("P;P0");
            strBuilder.AppendLine("P;P0.00");
            strBuilder.AppendLine("P;P#,##0");
            strBuilder.AppendLine("P;P#,##0.00");
            strBuilder.AppendLine("P;P#,##0;;\\-#,##0");
            strBuilder.AppendLine("P;P#,##0;;[Red]\\-#,##0");
            strBuilder.AppendLine("P;P#,##0.00;;\\-#,##0.00");
            strBuilder.AppendLine("P;P#,##0.00;;[Red]\\-#,##0.00");
            strBuilder.AppendLine("P;P\"\\\"#,##0;;\"\\\"\\-#,##0");
            strBuilder.AppendLine("P;P\"\\\"#,##0;;[Red]\"\\\"\\-#,##0");
            strBuilder.AppendLine("P;P\"\\\"#,##0.00;;\"\\\"\\-#,##0.00");
            strBuilder.AppendLine("P;P\"\\\"#,##0.00;;[Red]\"\\\"\\-#,##0.00");
            strBuilder.AppendLine("P;P0%");
            strBuilder.AppendLine("P;P0.00%");
            strBuilder.AppendLine("P;P0.00E+00");
            strBuilder.AppendLine("P;P##0.0E+0");
            strBuilder.AppendLine("P;P#\\ ?/?");
            strBuilder.AppendLine("P;P#\\ ??/??");
            strBuilder.AppendLine("P;Pyyyy/m/d");
            strBuilder.AppendLine("P;Pd\\-mmm\\-yy");
            strBuilder.AppendLine("P;Pd\\-mmm");
            strBuilder.AppendLine("P;Pmmm\\-yy");
            strBuilder.AppendLine("P;Ph:mm\\ AM/PM");
            strBuilder.AppendLine("P;Ph:mm:ss\\ AM/PM");
            strBuilder.AppendLine("P;Ph:mm");
            strBuilder.AppendLine("P;Ph:mm:ss");
            strBuilder.AppendLine("P;Pyyyy/m/d\\ h:mm");
            strBuilder.AppendLine("P;Pmm:ss");
            strBuilder.AppendLine("P;Pmm:ss.0");
            strBuilder.AppendLine("P;P@");
            strBuilder.AppendLine("P;P[h]:mm:ss");
            strBuilder.AppendLine("P;P_ \"\\\"* #,##0_ ;;_ \"\\\"* \\-#,##0_ ;;_ \"\\\"* \"-\"_ ;;_ @_ ");
            strBuilder.AppendLine("P;P_ * #,##0_ ;;_ * \\-#,##0_ ;;_ * \"-\"_ ;;_ @_ ");
            strBuilder.AppendLine("P;P_ \"\\\"* #,##0.00_ ;;_ \"\\\"* \\-#,##0.00_ ;;_ \"\\\"* \"-\"??_ ;;_ @_ ");
            strBuilder.AppendLine("P;P_ * #,##0.00_ ;;_ * \\-#,##0.00_ ;;_ * \"-\"??_ ;;_ @_ ");
            strBuilder.AppendLine("P;P\\$#,##0_);;\\(\\$#,##0\\)");
            strBuilder.AppendLine("P;P\\$#,##0_);;[Red]\\(\\$#,##0\\)");
            strBuilder.AppendLine("P;P\\$#,##0.00_);;\\(\\$#,##0.00\\)");
            strBuilder.AppendLine("P;P\\$#,##0.00_);;[Red]\\(\\$#,##0.00\\)");
            strBuilder.AppendLine("P;Pm/d/yy");
            strBuilder.AppendLine("P;Pyyyy\"年\"m\"月\"d\"日\"");
            strBuilder.AppendLine("P;Ph\"時\"mm\"分\"");
            strBuilder.AppendLine("P;Ph\"時\"mm\"分\"ss\"秒\"");
            strBuilder.AppendLine("P;P[$-411]rr\\.m\\.d");
            strBuilder.AppendLine("P;P[$-411]rr\"年\"m\"月\"d\"日\"");
            strBuilder.AppendLine("P;Pyyyy\"年\"m\"月\"");
            strBuilder.AppendLine("P;Pm\"月\"d\"日\"");
            strBuilder.AppendLine("P;FＭＳ Ｐゴシック;M220");
            strBuilder.AppendLine("P;FＭＳ Ｐゴシック;M220");
            strBuilder.AppendLine("P;FＭＳ Ｐゴシック;M220");
            strBuilder.AppendLine("P;FＭＳ Ｐゴシック;M220");
            strBuilder.AppendLine("P;EＭＳ Ｐゴシック;M220");
            strBuilder.AppendLine("P;EＭＳ Ｐゴシック;M120");
            strBuilder.AppendLine("F;P0;DG0G8;M270");
            // The B record gives the sheet size: Y is the row count and X is _columnCount. For
            // example, 3 rows with a widest column index of 4 give "B;Y3;X5".
            strBuilder.AppendLine("B;Y" + this._dtSylk.Rows.Count + ";X" + _columnCount + ";D0 0 1 1");
            strBuilder.AppendLine("O;L;D;V0;K47;G100 0.001");

            // Every cell inside that rectangle is written, including cells never set, which come
            // out as empty quoted text.
            for (int i = 0; i < this._dtSylk.Rows.Count; i++)
            {
                for (int j = 0; j < this._columnCount; j++)
                {
                    strBuilder.Append("C;");

                    // Only the first cell of a row carries Y. The following C records leave it out
                    // and keep the last Y given, so row 0 starts with C;Y1;X1 and continues with
                    // C;X2.
                    if(j == 0)
                    {
                        strBuilder.Append("Y");
                        strBuilder.Append(i+1);
                        strBuilder.Append(";");
                    }

                    // SYLK numbers rows and columns from 1, hence j + 1 here and i + 1 above.
                    strBuilder.Append("X");
                    strBuilder.Append(j + 1);
                    strBuilder.Append(";K\"");
                    // Each value is written inside quotes, so it is stored as text. A cell never
                    // set holds DBNull, which appends as an empty string. Quotes and semicolons
                    // are doubled and line breaks become the SYLK line feed (ESC " :").
                    strBuilder.Append(Convert.ToString(this._dtSylk.Rows[i][j]).Replace("\"", "\"\"").Replace(";", ";;")
                        .Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", "\x1B :"));
                    strBuilder.AppendLine("\"");
                }
            }

            // The E record ends the SYLK file.
            strBuilder.AppendLine("E");

            // 前回作った隠しファイルは上書きできないので、属性を戻してから書き込む
            if (File.Exists(_fileName)) File.SetAttributes(_fileName, FileAttributes.Normal);

            // 普通に保存をすると日本語Windowsだと文字化けするのでShift_JISで保存する
            File.WriteAllText(_fileName, strBuilder.ToString(), Encoding.GetEncoding("Shift_JIS"));

            // Excelでうっかりいじれないように隠しファイルにしておく
            File.SetAttributes(_fileName, FileAttributes.Hidden);

            // With the name cleared, later Dispose, Close and finalizer calls stop at the guard
            // and do not rewrite the file.
            this._fileName = String.Empty;
            this._dtSylk.Dispose();
            // Setting a cell after this throws, because the table is gone.
            this._dtSylk = null;
        }

        #endregion
    }
}
