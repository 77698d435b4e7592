/*
 * xUnit tests of the CSV library: loading from a file, a stream and a reader, cell access by
 * position or address, writing back to CSV text, formula evaluation with operators, references,
 * built-in and table functions and error values, and the value types' arithmetic and conversions.
 * Evaluate runs a formula against the given table or an empty one.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Cyberen.CSV;
using Xunit;

namespace Tests
{
    public class CSVTests
    {
        private static ICSVValue Evaluate(string formula, CSVTable table = null)
        {
            return new CSVFormula(formula).Evaluate(table ?? new CSVTable());
        }

        [Fact]
        public void Load_ReadsQuotesLineBreaksAndFormulaArgumentsFromFileStreamAndReader()
        {
            // Row 1 holds a, then b;"c" with its quotes doubled, then a formula whose ';' inside
            // the parentheses does not split the cell; row 2 holds a quoted line break, an empty
            // quoted field and a number, and the closing \n adds no third row.
            string csv = "a;\"b;\"\"c\"\"\";=SUM(1;2)\n\"x\ny\";\"\";1.5\n";
            string file = Path.GetTempFileName();
            File.WriteAllText(file, csv);
            CSVTable fromFile = CSVTable.Load(file, ';');
            CSVTable fromStream = CSVTable.Load(new MemoryStream(Encoding.UTF8.GetBytes(csv)), ';');
            CSVTable fromReader = CSVTable.Load(new StringReader(csv), ';');
            File.Delete(file);

            foreach (CSVTable table in new[] { fromFile, fromStream, fromReader })
            {
                Assert.Equal("a", table[1, 1].ToString());
                Assert.Equal("b;\"c\"", table[1, 2].ToString());
                Assert.IsType<CSVFormula>(table[1, 3]);
                Assert.Equal("=SUM(1;2)", table[1, 3].ToString());
                // The line break inside quotes comes back as Environment.NewLine, not as the \n
                // that was written.
                Assert.Equal("x" + Environment.NewLine + "y", table[2, 1].ToString());
                Assert.Equal("", table[2, 2].ToString());
                Assert.IsType<CSVNumber>(table[2, 3]);
                Assert.Equal("1.5", table[2, 3].ToString());
                Assert.Equal(2, table.RowCount);
                Assert.Equal(3, table.ColumnCount);
            }
        }

        [Fact]
        public void Load_WithoutParseValuesKeepsEverythingAsText_AndCommaSplitsInsideParentheses()
        {
            // With parseValues false, a number and a formula both stay text.
            CSVTable text = CSVTable.LoadString("1;=A1;x", ';', false);
            Assert.All(new[] { text[1, 1], text[1, 2], text[1, 3] }, v => Assert.IsType<CSVText>(v));

            // With the default ',' the cell is cut at the comma even inside parentheses, unlike
            // the ';' in the first test.
            CSVTable comma = CSVTable.LoadString("=SUM(1,2)");
            Assert.Equal("=SUM(1", comma[1, 1].ToString());
            Assert.Equal("2)", comma[1, 2].ToString());
        }

        [Fact]
        public void Cells_ByRowColumnAndAddress()
        {
            CSVTable table = new CSVTable();
            // BZ is B=2 and Z=26, so 2*26+26 gives column 78, and the row is 12.
            table[CSVCellAddress.Parse("BZ12")] = new CSVText("x");
            table.SetCell(2, 3, new CSVNumber(5));

            Assert.Equal("x", table.GetCell(12, 78).ToString());
            Assert.Equal("5", table[CSVCellAddress.Parse("c2")].ToString());
            // Empty and out-of-range cells read as null rather than throwing; the counts grow to
            // the highest cell set, 12 rows and 78 columns.
            Assert.Null(table[1, 1]);
            Assert.Null(table[100, 100]);
            Assert.Equal(12, table.RowCount);
            Assert.Equal(78, table.ColumnCount);
        }

        [Fact]
        public void CellAddress_ParseRules()
        {
            CSVCellAddress upper = CSVCellAddress.Parse("BZ12");
            Assert.Equal(12, upper.Row);
            Assert.Equal(78, upper.Column);
            Assert.Equal(upper, CSVCellAddress.Parse("bz12"));
            // AA is 1*26+1 = 27.
            Assert.Equal(27, CSVCellAddress.Parse("AA1").Column);

            // Rows count from 1, so A0 is out of range, and "12" has no column letters; TryParse
            // reports the same case as false and null.
            Assert.Throws<ArgumentOutOfRangeException>(() => CSVCellAddress.Parse("A0"));
            Assert.Throws<FormatException>(() => CSVCellAddress.Parse("12"));
            Assert.False(CSVCellAddress.TryParse("A0", out CSVCellAddress none));
            Assert.Null(none);
            Assert.Throws<ArgumentOutOfRangeException>(() => new CSVCellAddress(0, 1));
        }

        [Fact]
        public void ToString_WritesCSVWithQuotingAndOptionallyEvaluatedFormulas()
        {
            CSVTable table = CSVTable.LoadString("1;\"a;b\";=A1+1\n\"say \"\"hi\"\"\"", ';');

            // Short rows are padded to the widest row with ';;', fields holding the separator or
            // quotes are quoted with quotes doubled, and rows are joined by Environment.NewLine
            // with none at the end; ToString(true) writes A1+1 as 2.
            Assert.Equal("1;\"a;b\";=A1+1" + Environment.NewLine + "\"say \"\"hi\"\"\";;", table.ToString());
            Assert.Equal("1;\"a;b\";2" + Environment.NewLine + "\"say \"\"hi\"\"\";;", table.ToString(true));
            Assert.Equal("", new CSVTable().ToString());
        }

        [Fact]
        public void Formula_OperatorsReferencesAndBuiltins()
        {
            CSVTable table = CSVTable.LoadString("4,6");

            Assert.Equal("7", Evaluate("=1+2*3").ToString());
            Assert.Equal("10", Evaluate("=A1+B1", table).ToString());
            Assert.Equal("10", Evaluate("=SUM(A1;B1)", table).ToString());
            // Comparisons yield the numbers 1 and 0; 7%3 is the remainder 1.
            Assert.Equal("1", Evaluate("=2<3").ToString());
            Assert.Equal("0", Evaluate("=2>3").ToString());
            Assert.Equal("1", Evaluate("=3=3").ToString());
            Assert.Equal("1", Evaluate("=7%3").ToString());
            Assert.Equal("9", Evaluate("=(1+2)*3").ToString());
            Assert.Equal("a;b", Evaluate("=\"a;b\"").ToString());
            Assert.Equal("4", Evaluate("=SQRT(16)").ToString());
            Assert.Equal("A", Evaluate("=CHR(65)").ToString());
            Assert.Equal("65", Evaluate("=ASC(\"A\")").ToString());
        }

        [Fact]
        public void Formula_OperatorsOfOneRankApplyLeftToRight()
        {
            // 8/2*2 is (8/2)*2 = 8, not 8/(2*2) = 2; 10-2*3+1 is 10-6+1 = 5, not 10-(6+1) = 3.
            Assert.Equal("8", Evaluate("=8/2*2").ToString());
            Assert.Equal("5", Evaluate("=10-2*3+1").ToString());
        }

        [Fact]
        public void Formula_MinMaxCompareNumbersByValue()
        {
            Assert.Equal("1", Evaluate("=MIN(3;1;2)").ToString());
            Assert.Equal("3", Evaluate("=MAX(3;1;2)").ToString());
            // By value 2 is below 10, though "10" sorts before "2" as text; a number and a text
            // cannot be compared.
            Assert.True(new CSVNumber(2).CompareTo(new CSVNumber(10)) < 0);
            Assert.Throws<ArgumentException>(() => new CSVNumber(2).CompareTo(new CSVText("2")));
        }

        [Fact]
        public void Formula_FunctionsReceiveTheirArgumentsInTheOrderWritten()
        {
            // POW(2;3) is 2^3 = 8, not 3^2 = 9, and NROOT(27;3) is the cube root of 27.
            Assert.Equal("8", Evaluate("=POW(2;3)").ToString());
            Assert.Equal("3", Evaluate("=NROOT(27;3)").ToString());
            Assert.Equal("8", Evaluate("=POW(1+1;3)").ToString());

            CSVTable table = new CSVTable();
            table.Functions["FIRST"] = args => args.First();
            Assert.Equal("1", Evaluate("=FIRST(1;2;3)", table).ToString());
        }

        [Fact]
        public void Formula_TableFunctionTakesPrecedenceOverBuiltin()
        {
            CSVTable table = new CSVTable();
            // Registered as lower-case "sum" yet called as SUM, so function names match regardless
            // of case.
            table.Functions["sum"] = args => new CSVNumber(42);
            Assert.Equal("42", Evaluate("=SUM(1;2)", table).ToString());
        }

        [Fact]
        public void Formula_Errors()
        {
            // An unknown function gives #NAME; text passed to SUM, too few arguments, a missing
            // leading '=' and an empty formula all give #VALUE.
            Assert.Equal("#NAME", Evaluate("=NOPE(1)").ToString());
            Assert.Equal("#VALUE", Evaluate("=SUM(\"x\")").ToString());
            Assert.Equal("#VALUE", Evaluate("=POW(1)").ToString());
            Assert.Equal("#VALUE", Evaluate("1+2").ToString());
            Assert.Equal("#VALUE", Evaluate("=").ToString());
        }

        [Fact]
        public void Values_NumberDateTextAndError()
        {
            // Numbers convert implicitly from int; 7/2 yields 3.5, and GreaterThan and Equals
            // return the numbers 1 and 0 rather than a bool.
            CSVNumber a = 7, b = 2;
            Assert.Equal(9m, (decimal)(a + b));
            Assert.Equal(5m, (decimal)(a - b));
            Assert.Equal(14m, (decimal)(a * b));
            Assert.Equal(3.5m, (decimal)(a / b));
            Assert.Equal(1m, (decimal)(a % b));
            Assert.True(a > b);
            Assert.Equal("1", a.GreaterThan(b).ToString());
            Assert.Equal("0", a.Equals((ICSVValue)b).ToString());
            Assert.Equal(7, (int)a);
            Assert.Equal("7x", a.Add(new CSVText("x")).ToString());
            Assert.Equal("1.5", new CSVNumber(1.5).ToString());
            CSVNumber c = a;
            c++;
            // c++ leaves a at 7.
            Assert.Equal(new[] { 7m, 8m }, new[] { (decimal)a, (decimal)c });

            // A date counts seconds since the Unix epoch: 86400 seconds is one day, giving
            // 1970-01-02; the number 0 is the epoch itself, and a date added to a number adds its
            // seconds, 7 + 2 = 9.
            CSVDate date = new CSVDate(86400m);
            Assert.Equal(new DateTime(1970, 1, 2), date.Value);
            Assert.Equal(86400d, date.UnixEpoch);
            Assert.Equal(new DateTime(1970, 1, 1), ((CSVDate)new CSVNumber(0)).Value);
            Assert.Equal("9", a.Add(new CSVDate(2m)).ToString());

            Assert.Equal(3, new CSVText("abc").Length);
            // Text plus a number throws, although a number plus text joins them.
            Assert.Throws<NotSupportedException>(() => new CSVText("a").Add(a));
            Assert.Equal("#REFERENCE", new CSVError(CSVError.ErrorType.Reference).ToString());
        }
    }
}
