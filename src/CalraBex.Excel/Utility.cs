/*
 * Converts between Excel column letters and zero-based indexes. GetColumnName builds the letters
 * for an index. GetIndex splits an address into zero-based row and column indexes, which
 * SylkWriter's address indexer relies on.
 */
using System;
using System.Linq;
using System.Text;

namespace CalraBex.Excel
{
    /// <summary>
    /// 汎用処理クラス
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Excelの列名を列Indexから取得する
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public static string GetColumnName(int columnIndex)
        {
            StringBuilder colNameBuilder = new StringBuilder();

            // Works from a zero-based index. For example, 0 gives "A" and 25 gives "Z", while 27
            // gives tens 1 and ones 1, which is "AB". The result has at most two characters.
            int TensDigitIndex = Convert.ToInt32(Math.Floor(Convert.ToDouble(columnIndex) / 26));
            int onesDigitIndex = columnIndex % 26;

            char TensDigitChar = ' ';

            if (TensDigitIndex > 0)
            {
                TensDigitChar = Convert.ToChar(Convert.ToInt16('A') + (TensDigitIndex - 1));
            }

            char onesDigitChar = Convert.ToChar(Convert.ToInt16('A') + onesDigitIndex);

            if (TensDigitChar != ' ')
            {
                colNameBuilder.Append(TensDigitChar);
            }

            colNameBuilder.Append(onesDigitChar);

            return colNameBuilder.ToString();
        }

        public static void GetIndex(string cell, out int rowIndex, out int columnIndex)
        {
            rowIndex = 0;
            columnIndex = 0;

            string rowIndexStr = string.Empty;
            char[] chars = cell.ToCharArray();

            // Digits are collected into the row text wherever they appear. Letters, expected as
            // capitals measured from 'A', build the column.
            for (int i = 0; i < chars.Length; i++)
            {
                char chr = chars[i];

                short ordOfChar = Convert.ToInt16(chr);

                if (ordOfChar >= '0' && ordOfChar <= '9')
                {
                    rowIndexStr = rowIndexStr + chr.ToString();

                    continue;
                }

                if (i != 0)
                {
                    // Each letter after the first shifts the total by base 26, with A counted as
                    // 1. For "AB", A gives 0, then B gives (0 + 1) * 26 + 1 = 27.
                    columnIndex = (columnIndex + 1) * 26;
                }

                columnIndex = columnIndex + (ordOfChar - 'A');
            }

            // The row in the address is 1-based, so "B3" returns rowIndex 2.
            rowIndex = Convert.ToInt32(rowIndexStr) - 1;
        }
    }
}
