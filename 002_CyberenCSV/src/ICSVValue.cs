namespace Cyberen.CSV
{
    /// <summary>
    /// Represents all data allowed in a CSV field.
    /// There are derived types of the CSVValue interface that represent additional
    /// semantics: For example, the CSVNumber type contains decimal numbers;
    /// the CSVFormula type contains formulas, that are evaluated against the CSVTable
    /// containing them.
    /// </summary>
    public interface ICSVValue
    {
        /// <summary>
        /// Implementations decide what Value holds: a string for text, or the target cell for a
        /// reference.
        /// </summary>
        object Value { get; set; }
        ICSVValue Add(ICSVValue other);
        ICSVValue Subtract(ICSVValue other);
        ICSVValue Multiply(ICSVValue other);
        ICSVValue Divide(ICSVValue other);
        /// <summary>
        /// This returns a CSV value and not a bool, so it does not override object.Equals.
        /// </summary>
        ICSVValue Equals(ICSVValue other);
        ICSVValue Modulus(ICSVValue other);
        ICSVValue LessThan(ICSVValue other);
        ICSVValue GreaterThan(ICSVValue other);
        ICSVValue LessThanOrEquals(ICSVValue other);
        ICSVValue GreaterThanOrEquals(ICSVValue other);
    }
}
