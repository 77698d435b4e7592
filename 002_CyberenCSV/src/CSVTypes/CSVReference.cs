using System;

namespace Cyberen.CSV.CSVTypes
{
    /// <summary>
    /// CSV value that references another CSV value in the same CSV table.
    /// </summary>
    class CSVReference : ICSVValue
    {
        /// <summary>
        /// The CSV table containing the target cell.
        /// </summary>
        public CSVTable Table { get; set; }

        /// <summary>
        /// The CSV address of the target cell.
        /// </summary>
        public CSVCellAddress CellAddress { get; set; }

        /// <summary>
        /// Creates a new CSV reference for the CSV table and CSV cell.
        /// </summary>
        public CSVReference(CSVTable table, CSVCellAddress cellAddress)
        {
            Table = table;
            CellAddress = cellAddress;
        }

        /// <summary>
        /// CSV value referenced by this CSV reference.
        /// </summary>
        public object Value 
        { 
            // Reading this looks up the target on every access, so later changes to that cell show
            // through. An unset target yields null, and the operators below then throw
            // NullReferenceException.
            get => Table[CellAddress]; 
            // A reference is read-only; to change the value, set the target cell instead.
            set => throw new NotSupportedException(); 
        }

        /// <summary>
        /// Adds the other value to this value.
        /// </summary>
        /// <param name="other">The CSV value to add.</param>
        public ICSVValue Add(ICSVValue other) =>
            ((ICSVValue)Value).Add(other);

        public ICSVValue Divide(ICSVValue other) =>
            ((ICSVValue)Value).Divide(other);

        public ICSVValue Equals(ICSVValue other) =>
            ((ICSVValue)Value).Equals(other);

        public ICSVValue GreaterThan(ICSVValue other) =>
            ((ICSVValue)Value).GreaterThan(other);

        public ICSVValue GreaterThanOrEquals(ICSVValue other) =>
            ((ICSVValue)Value).GreaterThanOrEquals(other);

        public ICSVValue LessThan(ICSVValue other) =>
            ((ICSVValue)Value).LessThan(other);

        public ICSVValue LessThanOrEquals(ICSVValue other) =>
            ((ICSVValue)Value).LessThanOrEquals(other);

        public ICSVValue Modulus(ICSVValue other) =>
            ((ICSVValue)Value).Modulus(other);

        public ICSVValue Multiply(ICSVValue other) =>
            ((ICSVValue)Value).Multiply(other);

        public ICSVValue Subtract(ICSVValue other) =>
            ((ICSVValue)Value).Subtract(other);
    }
}
