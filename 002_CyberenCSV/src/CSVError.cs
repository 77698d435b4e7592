using System;

namespace Cyberen.CSV
{
    /// <summary>
    /// CSVError value type.
    /// </summary>
    public class CSVError : ICSVValue
    {
        /// <summary>
        /// Error types for spreadsheet CSVError
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// Value error - incorrect cast or value used in evaluator
            /// </summary>
            Value,
            
            /// <summary>
            /// Reference error - incorrect CSVReference and CSV file mapping or resolution
            /// </summary>
            Reference,
            
            /// <summary>
            /// Name error - non-existent or incorrectly mapped function or variable calls in evaluator
            /// </summary>
            Name
        }
        
        /// <summary>
        /// The <code>ErrorType</code> of the <code>CSVError</code>
        /// </summary>
        public ErrorType Type { get; private set; }
        
        /// <summary>
        /// Returns the ErrorType, but will normally not be used
        /// </summary>
        public object Value
        {
            // The getter returns the ErrorType itself, not its text form.
            get
            {
                return Type;
            }
            set
            {
                // An error's type is fixed once it is constructed, so assigning through Value
                // always throws.
                throw new NotSupportedException();
            }
        }
        
        /// <summary>
        /// Constructs a new CSVError from the specified ErrorType.
        /// </summary>
        public CSVError(ErrorType type)
        {
            // Type has a private setter, so this constructor is the only place it is set.
            this.Type = type;
        }
        
        /// <summary>
        /// Gives your error info in a short format
        /// </summary>
        public override string ToString()
        {
            // For example, ErrorType.Reference prints as "#REFERENCE".
            return "#"+this.Type.ToString().ToUpper();
        }
        
        /// <summary>
        /// Errors should not be operated on
        /// </summary>
        public ICSVValue Add(ICSVValue other) { throw new NotSupportedException(); }
        /// <summary>
        /// Errors should not be operated on
        /// </summary>
        public ICSVValue Subtract(ICSVValue other) { throw new NotSupportedException(); }
        /// <summary>
        /// Errors should not be operated on
        /// </summary>
        public ICSVValue Multiply(ICSVValue other) { throw new NotSupportedException(); }
        /// <summary>
        /// Errors should not be operated on
        /// </summary>
        public ICSVValue Divide(ICSVValue other) { throw new NotSupportedException(); }
        /// <summary>
        /// Errors should not be operated on
        /// </summary>
        public ICSVValue Equals(ICSVValue other) { throw new NotSupportedException(); }
        /// <summary>
        /// Errors should not be operated on
        /// </summary>
        public ICSVValue Modulus(ICSVValue other) { throw new NotSupportedException(); }
        /// <summary>
        /// Errors should not be operated on
        /// </summary>
        public ICSVValue LessThan(ICSVValue other) { throw new NotSupportedException(); }
        /// <summary>
        /// Errors should not be operated on
        /// </summary>
        public ICSVValue GreaterThan(ICSVValue other) { throw new NotSupportedException(); }
        /// <summary>
        /// Errors should not be operated on
        /// </summary>
        public ICSVValue LessThanOrEquals(ICSVValue other) { throw new NotSupportedException(); }
        /// <summary>
        /// Errors should not be operated on
        /// </summary>
        public ICSVValue GreaterThanOrEquals(ICSVValue other) { throw new NotSupportedException(); }
    }
}
