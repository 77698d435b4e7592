namespace Cyberen.CSV
{
    /// <summary>
    /// This class has rough-around-the cuffs methods meant for internal use by CSV-Tables.
    /// </summary>
    internal static class Internals
    {
        /// <summary>
        /// Parses a token loaded from the table into an internal type that
        /// represents its contents. If parseValues is false, all tokens are
        /// parsed as CSVText instances.
        /// </summary>
        public static ICSVValue ParseToken(string token, bool parseValues = true, CSVTable table = null)
        {
            // Null and empty tokens both become empty text, even when parseValues is false.
            if (token == null || token.Length == 0)
                return new CSVText("");
            CSVCellAddress address;
            // The number check comes before the formula check. Numbers are read with the
            // invariant culture, as CSVNumber.ToString writes them, so a file reads the same on
            // every machine.
            if (decimal.TryParse(token, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal num) && parseValues)
                return new CSVNumber(num);
            if (token[0] == '=' && parseValues)
                return new CSVFormula(token);
            // References are tried only when a table is passed, and Load never passes one, so
            // loading never makes references.
            if (table != null && CSVCellAddress.TryParse(token, out address))
                return new CSVTypes.CSVReference(table, address);
            return new CSVText(token);
        }
    }
}
