using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

namespace Cyberen.CSV
{
    /// <summary>
    /// A class representing the contents of a .csv table, loaded into memory.
    /// Cells with no values have the value null.
    /// </summary>
    public class CSVTable
    {
        /// <summary>
        /// Keys are addresses, so only cells that were set take memory; an absent key reads back as
        /// null.
        /// </summary>
        private Dictionary<CSVCellAddress, ICSVValue> Cells;
        /// <summary>
        /// The field separator character, normally a comma.
        /// </summary>
        public char FieldSeparator { get; set; }

        /// <summary>
        /// A dictionary of functions that can be used inside a formula.
        /// </summary>
        public Dictionary<string, Func<IEnumerable<ICSVValue>, ICSVValue>> Functions { get; private set; }

        /// <summary>
        /// The number of columns in the table.
        /// </summary>
        public int ColumnCount => Cells.Select(a => a.Key.Column).Max();

        /// <summary>
        /// The number of rows in the table.
        /// </summary>
        public int RowCount => Cells.Select(a => a.Key.Row).Max();

        /// <summary>
        /// Creates a new, empty, CSV table. 
        /// </summary>
        public CSVTable()
        {
            // The dictionary starts empty, so ColumnCount and RowCount throw until at least one
            // cell is set, because Max has no elements to work on.
            Cells = new Dictionary<CSVCellAddress, ICSVValue>();
            FieldSeparator = ',';
            // Function names match without regard to case, so "sum" and "SUM" find the same entry.
            Functions = new Dictionary<string, Func<IEnumerable<ICSVValue>, ICSVValue>>(StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Gets or sets the value of the cell at the specified row and column.
        /// </summary>
        /// <param name="row">The row of the cell to get or set. Rows counting starts at 1.</param>
        /// <param name="column">The column of the cell to get or set. Columns counting starts at 1.</param>
        public ICSVValue this[int row, int column] { get => GetCell(row, column); set => SetCell(row, column, value); }


        /// <summary>
        /// Gets or sets the value of the cell at the specified CSVCellAddress.
        /// </summary>
        /// <param name="address">The CSVCellAddress of the cell to get or set.</param>
        /// <returns></returns>
        public ICSVValue this[CSVCellAddress address] { get => GetCell(address); set => SetCell(address, value); }

        /// <summary>
        /// Gets the value of the cell in the specified row and column. The row and column numbers start at 1.
        /// If the row and column numbers are out of bounds, returns null.
        /// </summary>
        /// <param name="row">The row of the cell to get.</param>
        /// <param name="column">The column of the cell to get.</param>
        /// <returns></returns>
        public ICSVValue GetCell(int row, int column)
        {
            return GetCell(new CSVCellAddress(row, column));
        }

        /// <summary>
        /// Gets the value of the cell at the specified address.
        /// </summary>
        /// <param name="address">The CSVCellAddress of the cell to get.</param>
        public ICSVValue GetCell(CSVCellAddress address)
        {
            // A missing key gives null rather than an exception; this is how out-of-range or
            // never-set cells read.
            if (!Cells.ContainsKey(address))
                return null;
            return Cells[address];
        }

        /// <summary>
        /// Sets the value in the cell for the specified row and column. Cell addresses and the row and column start at 1.
        /// </summary>
        /// <param name="row">The row for the cell to set.</param>
        /// <param name="column">The column for the cell to set.</param>
        /// <param name="value">The value to set the cell with.</param>
        public void SetCell(int row, int column, ICSVValue value)
        {
            SetCell(new CSVCellAddress(row, column), value);
        }

        /// <summary>
        /// Sets the value in the cell at the specified CSVCellAddress.
        /// </summary>
        /// <param name="address">The CSVCellAddress of the cell to set.</param>
        /// <param name="value">The value to set the cell with.</param>
        public void SetCell(CSVCellAddress address, ICSVValue value)
        {
            // This sets or replaces the entry. A null value is stored as a key, so that cell still
            // counts toward the row and column sizes.
            Cells[address] = value;
        }

        /// <summary>
        /// Loads a .csv table from disk into memory.
        /// </summary>
        /// <param name="filename">The file name of the .csv table to load.</param>
        /// <param name="fieldSeparator">The field separator character. The default is ','.</param>
        /// <param name="parseValues">Specifies whether to convert values into appropriate types, such as number and date, or keep them as string.</param>
        /// <returns></returns>
        public static CSVTable Load(string filename, char fieldSeparator = ',', bool parseValues = true) =>
            Load(new FileInfo(filename), fieldSeparator, parseValues);

        /// <summary>
        /// Loads a .csv table from disk into memory.
        /// </summary>
        /// <param name="file">The file of the .csv table to load.</param>
        /// <param name="fieldSeparator">The field separator character. The default is ','.</param>
        /// <param name="parseValues">Specifies whether to convert values into appropriate types, such as number and date, or keep them as string.</param>
        /// <returns></returns>
        public static CSVTable Load(FileInfo file, char fieldSeparator = ',', bool parseValues = true)
        {
            // The reader is disposed when loading ends, which closes the file.
            using (TextReader input = file.OpenText())
                return Load(input, fieldSeparator, parseValues);
        }

        /// <summary>
        /// Loads a .csv table from a Stream.
        /// </summary>
        /// <param name="stream">The Stream to load.</param>
        /// <param name="fieldSeparator">The field separator character. The default is ','.</param>
        /// <param name="parseValues">Specifies whether to convert values into appropriate types, such as number and date, or keep them as string.</param>
        /// <returns></returns>
        public static CSVTable Load(Stream stream, char fieldSeparator = ',', bool parseValues = true)
        {
            // The caller's stream stays open because of leaveOpen. The input is always read as
            // UTF-8 with byte order marks not detected.
            using (TextReader input = new StreamReader(stream, encoding: Encoding.UTF8, detectEncodingFromByteOrderMarks: false, bufferSize: 65535, leaveOpen: true))
                return Load(input, fieldSeparator, parseValues);
        }

        /// <summary>
        /// Loads a CSV table from a string.
        /// </summary>
        /// <param name="str">The string that holds the table.</param>
        /// <param name="fieldSeparator">The field separator character. The default is ','.</param>
        /// <param name="parseValues">Specifies whether to convert values into appropriate types, such as number and date, or keep them as string.</param>
        /// <returns></returns>
        public static CSVTable LoadString(string str, char fieldSeparator = ',', bool parseValues = true)
        {
            using (TextReader input = new StringReader(str))
                return Load(input, fieldSeparator, parseValues);
        }

        /// <summary>
        /// Method used by Load() and LoadString() to parse lines.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="fieldSeparator"></param>
        /// <param name="parseValues"></param>
        /// <returns></returns>
        public static CSVTable Load(TextReader reader, char fieldSeparator = ',', bool parseValues = true)
        {
            // This is a single pass that follows quote and parenthesis state across lines. A
            // quoted field may hold line breaks, and it is put back together before its row is
            // written.
            string line;
            CSVTable t = new CSVTable() { FieldSeparator = fieldSeparator };
            // Rows are numbered from 1. The counter goes up only when a physical line ends outside
            // quotes, so a multi-line field still makes a single row.
            int curLine = 1;
            List<ICSVValue> csvTokens = new List<ICSVValue>();
            StringBuilder sb = new StringBuilder();
            bool quote = false;
            // This is the parenthesis depth outside quotes. With ';' as the separator, a ';'
            // inside a formula's parentheses stays in the field as an argument separator.
            int innerFunctions = 0;
            while ((line = reader.ReadLine()) != null)
            {
                for (int i = 0; i < line.Length; i++)
                {
                    if (line[i] == '"')
                    {
                        // Inside quotes, a doubled quote writes one literal quote and leaves the
                        // quote state unchanged. In "a""b" the two quotes in the middle become a
                        // single " while the field stays quoted; an empty quoted field "" stays empty.
                        if (quote && i + 1 < line.Length && line[i + 1] == '"')
                        {
                            i++;
                            sb.Append('"');
                        }
                        else
                        {
                            // The opening and closing quotes themselves are never written to the
                            // field.
                            quote = !quote;
                        }
                    }
                    else if (line[i] == '(')
                    {
                        sb.Append('(');
                        if (!quote)
                            innerFunctions++;
                    }
                    else if (line[i] == ')')
                    {
                        sb.Append(')');
                        if (!quote)
                            innerFunctions--;
                    }
                    else if (line[i] == fieldSeparator)
                    {
                        // Depth counts only with ';'. With ',' every unquoted comma splits the
                        // field, even inside parentheses.
                        if (quote || (fieldSeparator == ';' && innerFunctions > 0))
                            sb.Append(line[i]);
                        else
                        {
                            csvTokens.Add(Internals.ParseToken(sb.ToString(), parseValues));
                            sb.Clear();
                        }
                    }
                    else
                        sb.Append(line[i]);
                }
                // If the line ended inside quotes, the row stays open and the next line continues
                // the same field.
                if (!quote)
                {
                    // An empty trailing field gives no token, so "a,b," yields two cells and the
                    // empty third cell is left unset.
                    if (sb.Length > 0)
                    {
                        csvTokens.Add(Internals.ParseToken(sb.ToString(), parseValues));
                        sb.Clear();
                    }
                    // The tokens go into columns 1 through n of this row. Rows with fewer fields
                    // leave their later columns unset.
                    for (int i = 0; i < csvTokens.Count; i++)
                        t[curLine, i + 1] = csvTokens[i];
                    csvTokens.Clear();
                    curLine++;
                }
                else
                    sb.Append(Environment.NewLine);
            }
            return t;
        }

        /// <summary>
        /// Creates a string representation of the table using the default field separator.
        /// </summary>
        public override string ToString() => ToString(false);

        /// <summary>
        /// Creates a string representation of the table using the default field separator,
        /// optionally evaluating the formulas inside the table.
        /// </summary>
        public string ToString(bool evaluateFormulas)
        {
            // The size is found from the keys and not from ColumnCount or RowCount, so an empty
            // table returns "" here instead of throwing.
            int columns = 0, rows = 0;
            foreach (CSVCellAddress address in Cells.Keys)
            {
                columns = Math.Max(columns, address.Column);
                rows = Math.Max(rows, address.Row);
            }
            List<string> cells = new List<string>();
            List<string> lines = new List<string>();
            for (int curRow = 1; curRow <= rows; curRow++)
            {
                cells.Clear();
                for (int curCol = 1; curCol <= columns; curCol++)
                {
                    // Unset and null cells come out as empty fields, which pads every row to the
                    // full column count.
                    var cell = GetCell(curRow, curCol);
                    if (cell == null)
                        cells.Add("");
                    else if (cell is CSVNumber csvNum)
                        cells.Add(csvNum.ToString());
                    else if (cell is CSVText csvText)
                        cells.Add(csvText.ToCSVField(FieldSeparator));
                    else if (cell is CSVFormula csvFormula)
                        cells.Add(evaluateFormulas ? csvFormula.Evaluate(this).ToString() : csvFormula.Value);
                }
                // Each row is joined with the table's own separator, matching the one used to
                // quote text in ToCSVField.
                lines.Add(string.Join(FieldSeparator.ToString(), cells));
            }
            // Lines are joined with no trailing newline after the last row.
            return string.Join(Environment.NewLine, lines);
        }

    }
}
