/*
 * Checks the exact text that three formatting and export pieces produce, and the message texts.
 * SqlFormatter formats a two-statement script under a rule. SylkWriter writes cells to a temporary
 * file that is read back and then deleted. AutoQuery turns item settings into a SELECT, and
 * Messages fills values into its format texts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CalraBex.Excel;
using CalraBex.Sql;
using CalraBex.SQLBrowser.Common;
using Xunit;

namespace CalraBex.SQLBrowser.Tests
{
    public class FormatAndExportTests
    {
        [Fact]
        public void SqlFormatterLaysOutStatementsByRule()
        {
            var rule = new SqlRule();
            rule.KeywordConversion = KeywordConversion.KeywordUpperCase;
            rule.CommaEndOfLineType = CommaEndOfLineType.Before;
            // The two statements are split by a semicolon and CRLF, so the output must also start
            // UPDATE on a line of its own.
            string sql = "select a, b from t1 right outer join t2 on t1.id = t2.id where a = 1;\r\nupdate t1 set a = 2";

            string formatted = new SqlFormatter(rule).Format(sql);
            string[] lines = formatted.Split(new[] { "\r\n" }, System.StringSplitOptions.None);

            Assert.Contains("SELECT", lines[0]);
            // With CommaEndOfLineType.Before the comma opens the line of the next item; either
            // spacing after the comma is accepted.
            Assert.Contains(lines, l => l.Trim().StartsWith(", b") || l.Trim().StartsWith(",b"));
            Assert.Contains(lines, l => l.Trim().StartsWith("RIGHT OUTER JOIN"));
            Assert.Contains(lines, l => l.Trim().StartsWith("WHERE"));
            Assert.Contains(lines, l => l.Trim().StartsWith("UPDATE"));
            Assert.DoesNotContain("select", formatted);

            // SELECT followed directly by a bracket, and a literal holding a doubled quote
            string bracket = new SqlFormatter(rule).Format("select(a), 'it''s' from t");
            // A bracket straight after SELECT still puts its content a on a line of its own, and
            // the doubled quote is read as part of the literal, not as its end.
            Assert.Contains(bracket.Split(new[] { "\r\n" }, System.StringSplitOptions.None), l => l.Trim() == "a");
            Assert.Contains("'it''s'", bracket);
        }

        [Fact]
        public void SylkWriterWritesCellRecords()
        {
            string file = Path.Combine(Path.GetTempPath(), "sylk_" + System.Guid.NewGuid() + ".slk");
            using (var writer = new SylkWriter(file))
            {
                writer[0, 0] = "ID";
                writer["B1"] = "名前";
                writer[1, 0] = "1";
                writer[1, 1] = "a;b\"c\r\nd";
            }
            string[] lines = File.ReadAllLines(file, Encoding.GetEncoding("Shift_JIS"));
            File.SetAttributes(file, FileAttributes.Normal);
            File.Delete(file);

            // Zero-based indexes become one-based, so [1, 1] is written as Y2;X2, and the B record
            // gives the extent as two rows by two columns.
            Assert.Equal("ID;PWXL;N;E", lines[0]);
            Assert.Contains("B;Y2;X2;D0 0 1 1", lines);
            var cells = lines.Where(l => l.StartsWith("C;")).ToArray();
            // "B1" is the same cell as [0, 1]. A cell in the same row as the record before omits
            // its Y part, and inside the quoted value semicolons and double quotes are doubled
            // while the line break becomes an escape sequence.
            Assert.Equal(new[] { "C;Y1;X1;K\"ID\"", "C;X2;K\"名前\"", "C;Y2;X1;K\"1\"", "C;X2;K\"a;;b\"\"c\x1B :d\"" }, cells);
            Assert.Equal("E", lines.Last());
        }

        [Fact]
        public void AutoQueryBuildsSelectFromItems()
        {
            var query = new AutoQuery { UserName = "main", ObjectName = "ITEMS", Condition = "PRICE > 0" };
            query.Items = new List<AutoQueryItem>
            {
                new AutoQueryItem("ID", true, string.Empty, 2, "DESC"),
                new AutoQueryItem("NAME", true, "'A'", 1, "ASC"),
                new AutoQueryItem("PRICE", false, string.Empty, 0, string.Empty),
            };

            // PRICE has Output false, so it is left out of the list. Item conditions are ANDed
            // after the query's own Condition, each in brackets, and ORDER BY follows the sort
            // numbers: NAME with 1 precedes ID with 2, and PRICE with 0 is not sorted.
            Assert.Equal("SELECT ID, NAME FROM main.ITEMS WHERE (PRICE > 0)  AND (NAME = 'A')  ORDER BY NAME ASC , ID DESC ", query.Query);
            query.Items.ForEach(i => i.Output = false);
            // With no item marked for output, the select list falls back to *.
            Assert.StartsWith("SELECT * FROM", query.Query);
        }

        [Fact]
        public void MessagesFormatPutsValuesInPlace()
        {
            string text = Messages.I000002Format("SQLite", "Mono.Data.Sqlite", "Factory");
            Assert.Contains("SQLite", text);
            Assert.Contains("Mono.Data.Sqlite", text);
            Assert.Contains("Factory", text);
            Assert.Equal("12件抽出しました", Messages.I000003Format(12));
        }
    }
}
