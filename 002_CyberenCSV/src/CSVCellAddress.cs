using System;
using System.Text.RegularExpressions;

namespace Cyberen.CSV
{
    /// <summary>
    /// Represents an address of a (1-based) cell
    /// </summary>
    public class CSVCellAddress
    {
        /// <summary>
        /// The pattern accepts letters of either case; Parse upper-cases them before converting, so
        /// "bz12" and "BZ12" give the same column.
        /// </summary>
        private static Regex addressRegex = new Regex("^([A-Za-z]+)([0-9]+)$");
        
        /// <summary>
        /// Row number of the cell
        /// </summary>
        public int Row { get; set; }

        /// <summary>
        /// Column number of the cell
        /// </summary>
        public int Column { get; set; }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="row">Row number of the cell</param>
        /// <param name="column">Column number of the cell</param>
        public CSVCellAddress(int row, int column)
        {
            // Only zero is rejected here; negative row or column numbers pass this check.
            if (column == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(column));
            }
            if (row == 0) 
            {
                throw new ArgumentOutOfRangeException(nameof(row));
            }
            Row = row;
            Column = column;
        }

        /// <summary>
        /// Parses an address string <code>([A-Z]+[0-9]+)</code> like 
        /// <code>BZ1974</code>. Throws an exception if it cannot parse the
        /// string.
        /// </summary>
        public static CSVCellAddress Parse(string addr)
        {
            Match m = addressRegex.Match(addr);
            if (!m.Success)
            {
                throw new FormatException();
            }
            // int.Parse throws OverflowException for digit runs beyond int range, which TryParse
            // turns into false.
            int row = int.Parse(m.Groups[2].Value);
            int column = 0;
            string letters = m.Groups[1].Value.ToUpper();
            for (int i = 0, n = letters.Length; i < n; ++i)
            {
                char ch = letters[i];
                // Letters are read as a bijective base-26 number: "BZ" is 2*26 + 26 = 78, "AA" is
                // 27.
                column *= 26;
                // A long run of letters overflows int silently, since the arithmetic is unchecked
                // by default.
                column += ch - 64; // 0x41 is 65, so this is 'A' == 1, etc
            }
            // The regex requires at least one letter, so column is at least 1 here unless overflow
            // wrapped it to zero.
            if (column == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(addr)); 
            }
            // A row of "0" or "000" matches the pattern, so it has to be rejected here.
            if (row == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(addr));
            }
            return new CSVCellAddress(row, column);
        }

        /// <summary>
        /// Tries to parse an address string <code>([A-Z]+[0-9]+)</code> like
        /// <code>BZ1974</code>.
        /// </summary>
        public static bool TryParse(string addr, out CSVCellAddress caddr)
        {
            // Any exception from Parse, including a null argument, is reported as false with a
            // null address.
            try
            {
                caddr = CSVCellAddress.Parse(addr);
                return true;
            }
            catch
            {
                caddr = null;
                return false;
            }
        }

        public override bool Equals(object obj)
        {
            CSVCellAddress addr = obj as CSVCellAddress;
            if (addr == null)
            {
                return false;
            }
            return this.Row == addr.Row && this.Column == addr.Column;
        }

        /// <summary>
        /// XOR makes mirrored addresses collide, for example row 2 column 3 and row 3 column 2;
        /// Equals still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Column.GetHashCode() ^ this.Row.GetHashCode();
        }
    }
}
