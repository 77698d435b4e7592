/*
 * Wraps a DateTime so it can be a spreadsheet value. The interface's untyped Value setter turns a
 * DateTime, a date string or a number of seconds since 1970-01-01 into that DateTime, and the
 * decimal constructor goes through the same setter. Every arithmetic and comparison member throws
 * NotSupportedException, so a formula that applies an operator to a date ends in an exception, not
 * in a CSVError value.
 */
using System;

namespace Cyberen.CSV
{
    /// <summary>
    /// CSVDate value. Consists of an internal <code>DateTime</code> structure.
    /// </summary>
    public class CSVDate : ICSVValue
    {
        /// <summary>
        /// Returns a unix timestamp of the date
        /// </summary>
        public double UnixEpoch
        {
            get
            {
                // DateTime subtraction ignores Kind, so Value is measured against a 1970 midnight
                // that has no time zone attached. For example, a Value of 1970-01-01 00:01:00
                // gives 60.
                return (this.Value - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            }
        }
      
        /// <summary>
        /// Returns the internal <code>DateTime</code> value
        /// </summary>
        public DateTime Value { get; set; }
        
        object ICSVValue.Value
        {
            get { return this.Value;  }
            
            set
            {
                // The type checks run in turn, and a later check cannot overwrite an earlier
                // match. Null, or any type not listed below, leaves Value unchanged.
                if(value is DateTime)
                {
                    this.Value = (DateTime)value;
                }
                else
                {
                    if(value is string)
                    {
                       // DateTime.Parse reads the string with the current culture and throws
                       // FormatException when it cannot.
                       this.Value = DateTime.Parse(value as string);
                    }
                    
                    if(value is byte ||
                        value is short ||
                        value is ushort ||
                        value is int   ||
                        value is uint  ||
                        value is long  ||
                        value is ulong ||
                        value is float ||
                        value is double||
                        value is decimal)
                    {
                        // The number counts seconds from the epoch, so 86400 gives 1970-01-02
                        // 00:00:00.
                        this.Value = new DateTime(1970, 1, 1, 0, 0, 0)
                                        .AddSeconds(Convert.ToDouble(value));
                    }
                }
            }
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public CSVDate()
        {
            // Defaults to the current local time, not to the epoch.
            this.Value = DateTime.Now;
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dt">
        /// cell's date value
        /// </param>
        public CSVDate(DateTime dt)
        {
            this.Value = dt;
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="timestamp">
        /// UNIX timestamp (seconds since 1/1/1970 not counting leap seconds)
        /// </param>
        public CSVDate(decimal timestamp)
        {
            ((ICSVValue)this).Value = timestamp;
        }
        
        public override string ToString()
        {
            return this.Value.ToString();
        }
        
        public ICSVValue Add(ICSVValue other) 
        {
            throw new NotSupportedException();
        }
        public ICSVValue Subtract(ICSVValue other) 
        {
            throw new NotSupportedException();
        }
        public ICSVValue Multiply(ICSVValue other) 
        {
            throw new NotSupportedException();
        }
        public ICSVValue Divide(ICSVValue other) 
        {
            throw new NotSupportedException();
        }
        public ICSVValue Equals(ICSVValue other) 
        {
            throw new NotSupportedException();
        }
        public ICSVValue Modulus(ICSVValue other) 
        {
            throw new NotSupportedException();
        }
        public ICSVValue LessThan(ICSVValue other) 
        {
            throw new NotSupportedException();
        }
        public ICSVValue GreaterThan(ICSVValue other) 
        {
            throw new NotSupportedException();
        }
        public ICSVValue LessThanOrEquals(ICSVValue other) 
        {
            throw new NotSupportedException();
        }
        public ICSVValue GreaterThanOrEquals(ICSVValue other) 
        {
            throw new NotSupportedException();
        }
        
        public static explicit operator CSVDate(CSVNumber val)
        {
            // The number is read as Unix seconds through the decimal constructor.
            return new CSVDate((decimal)val);
        }
    }
}
