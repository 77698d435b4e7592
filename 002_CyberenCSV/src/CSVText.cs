using System;
using System.Linq;

namespace Cyberen.CSV
{
    /// <summary>
    /// A CSV value that stores text. This is the default type of value for CSV values read from a table.
    /// </summary>
    public class CSVText : ICSVValue
    {
        /// <summary>
        /// The text value for the field.
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Setting through the interface stores the argument's ToString(), so a null argument
        /// throws here.
        /// </summary>
        object ICSVValue.Value { 
            get => Value;
            set => Value = value.ToString();
        }

        /// <summary>
        /// The length of the text stored in this value.
        /// </summary>
        public int Length => Value.Length;

        /// <summary>
        /// Creates a new CSVText instance, where the value is an empty string.
        /// </summary>
        public CSVText()
        {
            Value = "";
        }

        /// <summary>
        /// Creates a new CSVText instance with the specified text value.
        /// </summary>
        /// <param name="value"></param>
        public CSVText(string value)
        {
            Value = value;
        }

        /// <summary>
        /// Converts the text value into a string.
        /// </summary>
        public override string ToString() => Value;

        internal string ToCSVField(char fieldSeparator)
        {
            // Quotes are added for the separator, a quote or a line break; a quote inside is
            // doubled, as Load reads it back.
            bool mustEncloseWithQuotes = 
                Value.Contains(fieldSeparator) || 
                Value.Contains('"') || 
                Value.Contains('\r') || 
                Value.Contains('\n');
            return (mustEncloseWithQuotes ? "\"" : "") + Value.Replace("\"", "\"\"") + (mustEncloseWithQuotes ? "\"" : "");
        }

        /// <summary>
        /// Text supports no arithmetic or comparison. Every operator below throws, including
        /// through a reference that points at text.
        /// </summary>
        public ICSVValue Add(ICSVValue other) =>
            throw new NotSupportedException();

        public ICSVValue Subtract(ICSVValue other) =>
            throw new NotSupportedException();

        public ICSVValue Multiply(ICSVValue other) =>
            throw new NotSupportedException();

        public ICSVValue Divide(ICSVValue other) =>
            throw new NotSupportedException();

        public ICSVValue Equals(ICSVValue other) =>
            throw new NotSupportedException();

        public ICSVValue Modulus(ICSVValue other) =>
            throw new NotSupportedException();

        public ICSVValue LessThan(ICSVValue other) => 
            throw new NotSupportedException();

        public ICSVValue GreaterThan(ICSVValue other) =>
            throw new NotSupportedException();

        public ICSVValue LessThanOrEquals(ICSVValue other) =>
            throw new NotSupportedException();

        public ICSVValue GreaterThanOrEquals(ICSVValue other) =>
            throw new NotSupportedException();
    }
}
