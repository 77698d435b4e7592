/*
 * Holds one numeric cell value for the CSV code, storing every number as a single decimal so that
 * values from any .NET numeric type, parsed text and arithmetic results share one exact
 * representation. Values come in through constructors, typed property setters and implicit
 * conversions, and go out through typed getters and implicit conversions; the integral outputs
 * truncate fractions and throw on overflow. The methods that take an ICSVValue branch on the other
 * operand's runtime type, turn a date into a number, unwrap a reference by recursion, and then
 * defer to the C# operators further down. Those methods return comparison results as a CSVNumber
 * of 1 or 0 rather than a bool. Every operation builds a new instance, and only the property
 * setters change an existing one.
 */
using System;

namespace Cyberen.CSV
{
    public class CSVNumber : ICSVValue, IComparable
    {
        /// <summary>
        /// This is the only store for the number. Every property, constructor and operator reads or
        /// writes this decimal, so precision and range are those of System.Decimal, whatever type
        /// the value came from.
        /// </summary>
        private decimal _Value;

        /// <summary>
        /// Exposes the number boxed as a decimal, so a reader always gets a decimal back, even
        /// after an int or a double was assigned.
        /// </summary>
        public object Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // Integral and floating types go through Convert.ToDecimal, and a double that is
                // NaN, infinite or outside the decimal range throws OverflowException here. Types
                // not listed, such as char, sbyte, a string or null, fall through to the
                // InvalidCastException below.
                if(value is byte || value is short || value is ushort || value is int || value is uint || value is long || value is ulong || value is float || value is double)
                {
                    _Value = Convert.ToDecimal(value);
                }
                else if(value is decimal)
                {
                    _Value = (decimal) value;
                }
                else
                {
                    // The value is rejected before _Value is written, so a failed set leaves the
                    // previous number in place.
                    throw new InvalidCastException();
                }
            }
        }

        /// <summary>
        /// Reading an integral property converts the decimal explicitly. That drops the fraction
        /// toward zero and throws OverflowException when the whole part is out of range: 3.7 reads
        /// as 3, -3.7 reads as -3, and 300 throws for ByteValue.
        /// </summary>
        public byte ByteValue
        {
            get
            {
                return (byte) _Value;
            }
            set
            {
                _Value = value;
            }
        }
        /// <summary>
        /// This is the same truncating, range-checked read as ByteValue. The value 40000 throws
        /// here, but it fits UInt16Value.
        /// </summary>
        public short Int16Value
        {
            get
            {
                return (short) _Value;
            }
            set
            {
                _Value = value;
            }
        }
        /// <summary>
        /// In the unsigned properties a value of -1 or below throws OverflowException, while -0.5
        /// truncates to 0 and reads as 0.
        /// </summary>
        public ushort UInt16Value
        {
            get
            {
                return (ushort) _Value;
            }

            set
            {
                _Value = value;
            }
        }
        /// <summary>
        /// The implicit int conversion reads this property, so int n = number truncates the same
        /// way: 9.99 becomes 9.
        /// </summary>
        public int Int32Value
        {
            get
            {
                return (int) _Value;
            }
            set
            {
                _Value = value;
            }
        }
        public uint UInt32Value
        {
            get
            {
                return (uint) _Value;
            }
            set
            {
                _Value = value;
            }
        }
        public long Int64Value
        {
            get
            {
                return (long) _Value;
            }
            set
            {
                _Value = value;
            }
        }
        public ulong UInt64Value
        {
            get
            {
                return (ulong) _Value;
            }
            set
            {
                _Value = value;
            }
        }
        /// <summary>
        /// Reading a float or a double never throws, but it can round, because a decimal carries up
        /// to 28 or 29 significant digits. Setting goes through an explicit decimal cast, so NaN,
        /// the infinities and values beyond the decimal range throw OverflowException.
        /// </summary>
        public float FloatValue
        {
            get
            {
                return (float) _Value;
            }
            set
            {
                _Value = (decimal) value;
            }
        }
        public double DoubleValue
        {
            get
            {
                return (double) _Value;
            }
            set
            {
                _Value = (decimal) value;
            }
        }
        public decimal DecimalValue
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        /// <summary>
        /// The parameterless constructor starts at zero, the same value a default decimal holds.
        /// </summary>
        public CSVNumber()
        {
            _Value = 0;
        }

        /// <summary>
        /// There is one constructor per numeric type, so callers can pass any of them without a
        /// cast. Integral arguments widen to decimal exactly.
        /// </summary>
        public CSVNumber(byte value)
        {
            _Value = value;
        }
        public CSVNumber(short value)
        {
            _Value = value;
        }
        public CSVNumber(ushort value)
        {
            _Value = value;
        }
        public CSVNumber(int value)
        {
            _Value = value;
        }
        public CSVNumber(uint value)
        {
            _Value = value;
        }
        public CSVNumber(long value)
        {
            _Value = value;
        }
        public CSVNumber(ulong value)
        {
            _Value = value;
        }
        /// <summary>
        /// The explicit cast from float or double throws OverflowException for NaN, the infinities
        /// and magnitudes beyond decimal. So these two constructors, and the implicit conversions
        /// that call them, can fail where the integral ones cannot.
        /// </summary>
        public CSVNumber(float value)
        {
            _Value = (decimal) value;
        }
        public CSVNumber(double value)
        {
            _Value = (decimal) value;
        }
        public CSVNumber(decimal value)
        {
            _Value = value;
        }

        /// <summary>
        /// The text is read with decimal.TryParse in the current culture, unlike ToString, which
        /// writes invariant text. Null, empty or non-numeric input all end in the FormatException
        /// below.
        /// </summary>
        public static CSVNumber Parse(string str)
        {
            if(decimal.TryParse(str, out decimal dec))
            {
                return new CSVNumber(dec);
            }
            else
            {
                throw new FormatException();
            }
        }
        /// <summary>
        /// This follows the same parsing rule as Parse, but reports failure by returning false with
        /// result set to null. A caller must check the return value before using result.
        /// </summary>
        public static bool TryParse(string str, out CSVNumber result)
        {
            if(decimal.TryParse(str, out decimal dec))
            {
                result = new CSVNumber(dec);
                return true;
            }
            else
            {
                result = null;
                return false;
            }
        }

        /// <summary>
        /// Writes with the invariant culture, so the decimal separator is always a point. Trailing
        /// zeros from the decimal's scale are kept, so 1.50 is written as "1.50".
        /// </summary>
        public override string ToString()
        {
            return _Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns true when the other object is a CSVNumber with the same decimal value; scale is
        /// ignored, so 1.0 equals 1.00. Null or any other type gives false. A call whose argument
        /// is statically typed as CSVNumber or ICSVValue binds to the Equals(ICSVValue) overload
        /// below instead, which returns a CSVNumber rather than this bool.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(!(obj is CSVNumber casted))
            {
                return false;
            }
            // casted.Value is the boxed decimal, and decimal.Equals(object) matches it by value.
            return _Value.Equals(casted.Value);
        }
        /// <summary>
        /// Uses the decimal's own hash, which is the same for equal values of different scale. This
        /// keeps it consistent with Equals when numbers are used as dictionary or set keys.
        /// </summary>
        public override int GetHashCode()
        {
            return _Value.GetHashCode();
        }
        /// <summary>
        /// Numbers order by their value, which lets MIN and MAX compare them. Anything that is not
        /// a CSVNumber cannot be ordered against a number and throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if(!(obj is CSVNumber casted))
            {
                throw new ArgumentException("Object is not a CSVNumber.", nameof(obj));
            }
            return _Value.CompareTo(casted._Value);
        }

        #region Arithmetic

        /// <summary>
        /// This returns a new instance and leaves this one unchanged, as every operator does, so
        /// a postfix ++ yields the old value and other holders of this reference keep it.
        /// </summary>
        private CSVNumber Increment()
        {
            return new CSVNumber(_Value + 1);
        }
        /// <summary>
        /// Mirrors Increment, returning a new number one lower and leaving this one unchanged.
        /// </summary>
        private CSVNumber Decrement()
        {
            return new CSVNumber(_Value - 1);

        }

        /// <summary>
        /// Dispatches on the runtime type of the other operand. A number adds numerically, text
        /// concatenates into a CSVText, a date first becomes a number through the explicit CSVDate
        /// conversion, and a reference is unwrapped and added again. Null or any other type throws
        /// NotSupportedException.
        /// </summary>
        public ICSVValue Add(ICSVValue other)
        {
            if (other is CSVNumber numOther)
            {
                return this + numOther;
            }
            else if (other is CSVText txtOther)
            {
                // The result is text, not a number: 5 added to the text "px" gives "5px", with the
                // number written in the current culture's format.
                return this + txtOther;
            }
            else if (other is CSVDate datOther)
            {
                return this + (CSVNumber) datOther;
            }
            else if (other is Cyberen.CSV.CSVTypes.CSVReference refOther)
            {
                // Recurses with the referenced value, so a reference that points to another
                // reference is unwrapped again. The cast throws InvalidCastException if the
                // referenced value is not an ICSVValue.
                return this.Add((ICSVValue) refOther.Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Unlike Add, this method has no text branch, so subtracting a CSVText throws
        /// NotSupportedException. The same holds for Multiply, Divide, Modulus and the ordering
        /// methods.
        /// </summary>
        public ICSVValue Subtract(ICSVValue other)
        {
            if (other is CSVNumber numOther)
            {
                return this - numOther;
            }
            else if (other is CSVDate datOther)
            {
                return this - (CSVNumber) datOther;
            }
            else if (other is Cyberen.CSV.CSVTypes.CSVReference refOther)
            {
                return this.Subtract((ICSVValue) refOther.Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Multiplies in decimal, so a product beyond the decimal range throws OverflowException
        /// instead of wrapping.
        /// </summary>
        public ICSVValue Multiply(ICSVValue other)
        {
            if (other is CSVNumber numOther)
            {
                return this * numOther;
            }
            else if (other is CSVDate datOther)
            {
                return this * (CSVNumber) datOther;
            }
            else if (other is Cyberen.CSV.CSVTypes.CSVReference refOther)
            {
                return this.Multiply((ICSVValue) refOther.Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Decimal division keeps the fraction, so 7 divided by 2 gives 3.5. A zero divisor throws
        /// DivideByZeroException.
        /// </summary>
        public ICSVValue Divide(ICSVValue other)
        {
            if (other is CSVNumber numOther)
            {
                return this / numOther;
            }
            else if (other is CSVDate datOther)
            {
                return this / (CSVNumber) datOther;
            }
            else if (other is Cyberen.CSV.CSVTypes.CSVReference refOther)
            {
                return this.Divide((ICSVValue) refOther.Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns a number, 1 for equal and 0 for not equal, the same convention the ordering
        /// methods below use, so the result can take part in further arithmetic. Text is compared
        /// exactly against the number's current-culture string: 2 equals the text "2", but 1.50
        /// does not equal "1.5".
        /// </summary>
        public ICSVValue Equals(ICSVValue other)
        {
            if (other is CSVNumber numOther)
            {
                return new CSVNumber(this == numOther ? 1 : 0);
            }
            else if (other is CSVText txtOther)
            {
                return new CSVNumber(this == txtOther ? 1 : 0);
            }
            else if (other is CSVDate datOther)
            {
                return new CSVNumber(this == (CSVNumber) datOther ? 1 : 0);
            }
            else if (other is Cyberen.CSV.CSVTypes.CSVReference refOther)
            {
                return this.Equals((ICSVValue) refOther.Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The decimal remainder allows fractions and keeps the sign of the left operand: 7.5
        /// modulo 2 is 1.5, and -7 modulo 2 is -1. A zero right operand throws
        /// DivideByZeroException.
        /// </summary>
        public ICSVValue Modulus(ICSVValue other)
        {
            if (other is CSVNumber numOther)
            {
                return this % numOther;
            }
            else if (other is CSVDate datOther)
            {
                return this % (CSVNumber) datOther;
            }
            else if (other is Cyberen.CSV.CSVTypes.CSVReference refOther)
            {
                return this.Modulus((ICSVValue) refOther.Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Compares as decimals and returns 1 when this number is smaller, otherwise 0. A date on
        /// the right is compared through its number.
        /// </summary>
        public ICSVValue LessThan(ICSVValue other)
        {
            if (other is CSVNumber numOther)
            {
                return new CSVNumber(this < numOther ? 1 : 0);
            }
            else if (other is CSVDate datOther)
            {
                return new CSVNumber(this < (CSVNumber) datOther ? 1 : 0);
            }
            else if (other is Cyberen.CSV.CSVTypes.CSVReference refOther)
            {
                return this.LessThan((ICSVValue) refOther.Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// GreaterThan and the two OrEquals methods follow the same pattern. Comparing 3 with 3
        /// gives 0 here, but 1 from both LessThanOrEquals and GreaterThanOrEquals.
        /// </summary>
        public ICSVValue GreaterThan(ICSVValue other)
        {
            if (other is CSVNumber numOther)
            {
                return new CSVNumber(this > numOther ? 1 : 0);
            }
            else if (other is CSVDate datOther)
            {
                return new CSVNumber(this > (CSVNumber) datOther ? 1 : 0);
            }
            else if (other is Cyberen.CSV.CSVTypes.CSVReference refOther)
            {
                return this.GreaterThan((ICSVValue) refOther.Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        public ICSVValue LessThanOrEquals(ICSVValue other)
        {
            if (other is CSVNumber numOther)
            {
                return new CSVNumber(this <= numOther ? 1 : 0);
            }
            else if (other is CSVDate datOther)
            {
                return new CSVNumber(this <= (CSVNumber) datOther ? 1 : 0);
            }
            else if (other is Cyberen.CSV.CSVTypes.CSVReference refOther)
            {
                return this.LessThanOrEquals((ICSVValue) refOther.Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        public ICSVValue GreaterThanOrEquals(ICSVValue other)
        {
            if (other is CSVNumber numOther)
            {
                return new CSVNumber(this >= numOther ? 1 : 0);
            }
            else if (other is CSVDate datOther)
            {
                return new CSVNumber(this >= (CSVNumber) datOther ? 1 : 0);
            }
            else if (other is Cyberen.CSV.CSVTypes.CSVReference refOther)
            {
                return this.GreaterThanOrEquals((ICSVValue) refOther.Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }
        #endregion

        /// <summary>
        /// Each implicit conversion out reads the matching property, so it truncates fractions and
        /// throws OverflowException when the value does not fit. A null CSVNumber throws
        /// NullReferenceException because the property is read on it.
        /// </summary>
        public static implicit operator byte(CSVNumber cnum)
        {
            return cnum.ByteValue;
        }

        public static implicit operator short(CSVNumber cnum)
        {
            return cnum.Int16Value;
        }

        public static implicit operator ushort(CSVNumber cnum)
        {
            return cnum.UInt16Value;
        }

        public static implicit operator int(CSVNumber cnum)
        {
            return cnum.Int32Value;
        }

        public static implicit operator uint(CSVNumber cnum)
        {
            return cnum.UInt32Value;
        }

        public static implicit operator long(CSVNumber cnum)
        {
            return cnum.Int64Value;
        }

        public static implicit operator ulong(CSVNumber cnum)
        {
            return cnum.UInt64Value;
        }

        /// <summary>
        /// The float and double conversions out never throw, but they may round, since they go
        /// through FloatValue and DoubleValue.
        /// </summary>
        public static implicit operator float(CSVNumber cnum)
        {
            return cnum.FloatValue;
        }

        public static implicit operator double(CSVNumber cnum)
        {
            return cnum.DoubleValue;
        }

        public static implicit operator decimal(CSVNumber cnum)
        {
            return cnum.DecimalValue;
        }

        /// <summary>
        /// These conversions let plain numbers stand wherever a CSVNumber is expected, each
        /// building a new instance through the matching constructor.
        /// </summary>
        public static implicit operator CSVNumber(byte val)
        {
            return new CSVNumber(val);
        }

        public static implicit operator CSVNumber(short val)
        {
            return new CSVNumber(val);
        }

        public static implicit operator CSVNumber(ushort val)
        {
            return new CSVNumber(val);
        }

        public static implicit operator CSVNumber(int val)
        {
            return new CSVNumber(val);
        }

        public static implicit operator CSVNumber(uint val)
        {
            return new CSVNumber(val);
        }

        public static implicit operator CSVNumber(long val)
        {
            return new CSVNumber(val);
        }

        public static implicit operator CSVNumber(ulong val)
        {
            return new CSVNumber(val);
        }

        /// <summary>
        /// These two inherit the constructor's explicit cast, so assigning double.NaN or an
        /// infinity to a CSVNumber throws OverflowException.
        /// </summary>
        public static implicit operator CSVNumber(float val)
        {
            return new CSVNumber(val);
        }

        public static implicit operator CSVNumber(double val)
        {
            return new CSVNumber(val);
        }

        public static implicit operator CSVNumber(decimal val)
        {
            return new CSVNumber(val);
        }

        /// <summary>
        /// A date becomes whatever number its UnixEpoch gives. The ICSVValue methods above use this
        /// conversion whenever a date is the other operand.
        /// </summary>
        public static explicit operator CSVNumber(CSVDate val)
        {
            return new CSVNumber(val.UnixEpoch);
        }

        /// <summary>
        /// A new CSVNumber is returned and the operand is left unchanged, so x++ does not change
        /// other variables that refer to the same CSVNumber.
        /// </summary>
        public static CSVNumber operator ++(CSVNumber a)
        {
            return a.Increment();
        }

        /// <summary>
        /// Like ++, this builds a new number and leaves the operand unchanged.
        /// </summary>
        public static CSVNumber operator --(CSVNumber a)
        {
            return a.Decrement();
        }

        /// <summary>
        /// Only number-then-text is defined here. The decimal's ToString is called without a
        /// culture, so it uses the current culture, unlike CSVNumber.ToString: in a culture with a
        /// comma separator, 1.5 plus the text "x" gives "1,5x".
        /// </summary>
        public static CSVText operator +(CSVNumber a, CSVText b)
        {
            return new CSVText(a._Value.ToString() + b.Value);
        }
        /// <summary>
        /// Every arithmetic operator returns a new CSVNumber and leaves both operands unchanged.
        /// Decimal addition, subtraction and multiplication throw OverflowException beyond the
        /// decimal range rather than wrapping.
        /// </summary>
        public static CSVNumber operator +(CSVNumber a, CSVNumber b)
        {
            return new CSVNumber(a._Value + b._Value);
        }

        public static CSVNumber operator -(CSVNumber a, CSVNumber b)
        {
            return new CSVNumber(a._Value - b._Value);
        }

        /// <summary>
        /// Dividing by a CSVNumber that holds zero throws DivideByZeroException, and so does % with
        /// a zero right operand.
        /// </summary>
        public static CSVNumber operator /(CSVNumber a, CSVNumber b)
        {
            return new CSVNumber(a._Value / b._Value);
        }

        public static CSVNumber operator *(CSVNumber a, CSVNumber b)
        {
            return new CSVNumber(a._Value * b._Value);
        }

        public static CSVNumber operator %(CSVNumber a, CSVNumber b)
        {
            return new CSVNumber(a._Value % b._Value);
        }
        /// <summary>
        /// These comparisons return a bool, while the methods in the Arithmetic region wrap the
        /// same results as 1 or 0.
        /// </summary>
        public static bool operator >(CSVNumber a, CSVNumber b)
        {
            return a._Value > b._Value;
        }

        public static bool operator <(CSVNumber a, CSVNumber b)
        {
            return a._Value < b._Value;
        }

        public static bool operator >=(CSVNumber a, CSVNumber b)
        {
            return a._Value >= b._Value;
        }

        public static bool operator <=(CSVNumber a, CSVNumber b)
        {
            return a._Value <= b._Value;
        }

        /// <summary>
        /// Both operands are read directly, so a null on either side throws NullReferenceException
        /// instead of comparing. Equals(object) is the form that handles null.
        /// </summary>
        public static bool operator ==(CSVNumber a, CSVNumber b)
        {
            return a._Value == b._Value;
        }

        /// <summary>
        /// Compares the number's current-culture string with the text exactly, so 2.0 equals "2.0"
        /// but not "2".
        /// </summary>
        public static bool operator ==(CSVNumber a, CSVText b)
        {
            return a._Value.ToString() == b.Value;
        }

        public static bool operator !=(CSVNumber a, CSVNumber b)
        {
            return a._Value != b._Value;
        }

        /// <summary>
        /// Always gives the opposite of the matching == against text.
        /// </summary>
        public static bool operator !=(CSVNumber a, CSVText b)
        {
            return a._Value.ToString() != b.Value;
        }

        /// <summary>
        /// Each primitive type gets its own full set of operators, so an expression such as number
        /// + 1 binds to an exact overload. Integral operands widen to decimal without loss, so 7
        /// divided by the byte 2 gives 3.5, not integer division.
        /// </summary>
        public static CSVNumber operator +(CSVNumber a, byte b)
        {
            return new CSVNumber(a._Value + b);
        }

        public static CSVNumber operator -(CSVNumber a, byte b)
        {
            return new CSVNumber(a._Value - b);
        }

        public static CSVNumber operator /(CSVNumber a, byte b)
        {
            return new CSVNumber(a._Value / b);
        }

        public static CSVNumber operator *(CSVNumber a, byte b)
        {
            return new CSVNumber(a._Value * b);
        }

        public static CSVNumber operator %(CSVNumber a, byte b)
        {
            return new CSVNumber(a._Value % b);
        }
        public static bool operator >(CSVNumber a, byte b)
        {
            return a._Value > b;
        }

        public static bool operator <(CSVNumber a, byte b)
        {
            return a._Value < b;
        }

        public static bool operator >=(CSVNumber a, byte b)
        {
            return a._Value >= b;
        }

        public static bool operator <=(CSVNumber a, byte b)
        {
            return a._Value <= b;
        }

        /// <summary>
        /// The byte widens to decimal and equality is by value, so a number holding 5.0 equals 5
        /// whatever its scale.
        /// </summary>
        public static bool operator ==(CSVNumber a, byte b)
        {
            return a._Value == b;
        }

        public static bool operator !=(CSVNumber a, byte b)
        {
            return a._Value != b;
        }

        public static CSVNumber operator +(CSVNumber a, short b)
        {
            return new CSVNumber(a._Value + b);
        }

        public static CSVNumber operator -(CSVNumber a, short b)
        {
            return new CSVNumber(a._Value - b);
        }

        public static CSVNumber operator /(CSVNumber a, short b)
        {
            return new CSVNumber(a._Value / b);
        }

        public static CSVNumber operator *(CSVNumber a, short b)
        {
            return new CSVNumber(a._Value * b);
        }

        public static CSVNumber operator %(CSVNumber a, short b)
        {
            return new CSVNumber(a._Value % b);
        }
        public static bool operator >(CSVNumber a, short b)
        {
            return a._Value > b;
        }

        public static bool operator <(CSVNumber a, short b)
        {
            return a._Value < b;
        }

        public static bool operator >=(CSVNumber a, short b)
        {
            return a._Value >= b;
        }

        public static bool operator <=(CSVNumber a, short b)
        {
            return a._Value <= b;
        }

        public static bool operator ==(CSVNumber a, short b)
        {
            return a._Value == b;
        }

        public static bool operator !=(CSVNumber a, short b)
        {
            return a._Value != b;
        }

        /// <summary>
        /// The unsigned types widen to decimal the same way. Even ulong.MaxValue fits inside the
        /// decimal range, so only the arithmetic result can overflow, never the conversion.
        /// </summary>
        public static CSVNumber operator +(CSVNumber a, ushort b)
        {
            return new CSVNumber(a._Value + b);
        }

        public static CSVNumber operator -(CSVNumber a, ushort b)
        {
            return new CSVNumber(a._Value - b);
        }

        public static CSVNumber operator /(CSVNumber a, ushort b)
        {
            return new CSVNumber(a._Value / b);
        }

        public static CSVNumber operator *(CSVNumber a, ushort b)
        {
            return new CSVNumber(a._Value * b);
        }

        public static CSVNumber operator %(CSVNumber a, ushort b)
        {
            return new CSVNumber(a._Value % b);
        }
        public static bool operator >(CSVNumber a, ushort b)
        {
            return a._Value > b;
        }

        public static bool operator <(CSVNumber a, ushort b)
        {
            return a._Value < b;
        }

        public static bool operator >=(CSVNumber a, ushort b)
        {
            return a._Value >= b;
        }

        public static bool operator <=(CSVNumber a, ushort b)
        {
            return a._Value <= b;
        }

        public static bool operator ==(CSVNumber a, ushort b)
        {
            return a._Value == b;
        }

        public static bool operator !=(CSVNumber a, ushort b)
        {
            return a._Value != b;
        }


        /// <summary>
        /// The int operations follow the byte set, and dividing by the int 0 throws
        /// DivideByZeroException.
        /// </summary>
        public static CSVNumber operator +(CSVNumber a, int b)
        {
            return new CSVNumber(a._Value + b);
        }

        public static CSVNumber operator -(CSVNumber a, int b)
        {
            return new CSVNumber(a._Value - b);
        }

        public static CSVNumber operator /(CSVNumber a, int b)
        {
            return new CSVNumber(a._Value / b);
        }

        public static CSVNumber operator *(CSVNumber a, int b)
        {
            return new CSVNumber(a._Value * b);
        }

        public static CSVNumber operator %(CSVNumber a, int b)
        {
            return new CSVNumber(a._Value % b);
        }
        public static bool operator >(CSVNumber a, int b)
        {
            return a._Value > b;
        }

        public static bool operator <(CSVNumber a, int b)
        {
            return a._Value < b;
        }

        public static bool operator >=(CSVNumber a, int b)
        {
            return a._Value >= b;
        }

        public static bool operator <=(CSVNumber a, int b)
        {
            return a._Value <= b;
        }

        public static bool operator ==(CSVNumber a, int b)
        {
            return a._Value == b;
        }

        public static bool operator !=(CSVNumber a, int b)
        {
            return a._Value != b;
        }

        public static CSVNumber operator +(CSVNumber a, uint b)
        {
            return new CSVNumber(a._Value + b);
        }

        public static CSVNumber operator -(CSVNumber a, uint b)
        {
            return new CSVNumber(a._Value - b);
        }

        public static CSVNumber operator /(CSVNumber a, uint b)
        {
            return new CSVNumber(a._Value / b);
        }

        public static CSVNumber operator *(CSVNumber a, uint b)
        {
            return new CSVNumber(a._Value * b);
        }

        public static CSVNumber operator %(CSVNumber a, uint b)
        {
            return new CSVNumber(a._Value % b);
        }
        public static bool operator >(CSVNumber a, uint b)
        {
            return a._Value > b;
        }

        public static bool operator <(CSVNumber a, uint b)
        {
            return a._Value < b;
        }

        public static bool operator >=(CSVNumber a, uint b)
        {
            return a._Value >= b;
        }

        public static bool operator <=(CSVNumber a, uint b)
        {
            return a._Value <= b;
        }

        public static bool operator ==(CSVNumber a, uint b)
        {
            return a._Value == b;
        }

        public static bool operator !=(CSVNumber a, uint b)
        {
            return a._Value != b;
        }


        /// <summary>
        /// long operands widen exactly. A product that passes the decimal limit of about 7.9e28
        /// throws OverflowException.
        /// </summary>
        public static CSVNumber operator +(CSVNumber a, long b)
        {
            return new CSVNumber(a._Value + b);
        }

        public static CSVNumber operator -(CSVNumber a, long b)
        {
            return new CSVNumber(a._Value - b);
        }

        public static CSVNumber operator /(CSVNumber a, long b)
        {
            return new CSVNumber(a._Value / b);
        }

        public static CSVNumber operator *(CSVNumber a, long b)
        {
            return new CSVNumber(a._Value * b);
        }

        public static CSVNumber operator %(CSVNumber a, long b)
        {
            return new CSVNumber(a._Value % b);
        }
        public static bool operator >(CSVNumber a, long b)
        {
            return a._Value > b;
        }

        public static bool operator <(CSVNumber a, long b)
        {
            return a._Value < b;
        }

        public static bool operator >=(CSVNumber a, long b)
        {
            return a._Value >= b;
        }

        public static bool operator <=(CSVNumber a, long b)
        {
            return a._Value <= b;
        }

        public static bool operator ==(CSVNumber a, long b)
        {
            return a._Value == b;
        }

        public static bool operator !=(CSVNumber a, long b)
        {
            return a._Value != b;
        }

        public static CSVNumber operator +(CSVNumber a, ulong b)
        {
            return new CSVNumber(a._Value + b);
        }

        public static CSVNumber operator -(CSVNumber a, ulong b)
        {
            return new CSVNumber(a._Value - b);
        }

        public static CSVNumber operator /(CSVNumber a, ulong b)
        {
            return new CSVNumber(a._Value / b);
        }

        public static CSVNumber operator *(CSVNumber a, ulong b)
        {
            return new CSVNumber(a._Value * b);
        }

        public static CSVNumber operator %(CSVNumber a, ulong b)
        {
            return new CSVNumber(a._Value % b);
        }
        public static bool operator >(CSVNumber a, ulong b)
        {
            return a._Value > b;
        }

        public static bool operator <(CSVNumber a, ulong b)
        {
            return a._Value < b;
        }

        public static bool operator >=(CSVNumber a, ulong b)
        {
            return a._Value >= b;
        }

        public static bool operator <=(CSVNumber a, ulong b)
        {
            return a._Value <= b;
        }

        public static bool operator ==(CSVNumber a, ulong b)
        {
            return a._Value == b;
        }

        public static bool operator !=(CSVNumber a, ulong b)
        {
            return a._Value != b;
        }


        /// <summary>
        /// A float operand goes through an explicit decimal cast first, so NaN or an infinity
        /// throws OverflowException before any arithmetic runs, and the float's binary value may be
        /// rounded as it becomes a decimal.
        /// </summary>
        public static CSVNumber operator +(CSVNumber a, float b)
        {
            return new CSVNumber(a._Value + (decimal) b);
        }

        public static CSVNumber operator -(CSVNumber a, float b)
        {
            return new CSVNumber(a._Value - (decimal) b);
        }

        public static CSVNumber operator /(CSVNumber a, float b)
        {
            return new CSVNumber(a._Value / (decimal) b);
        }

        public static CSVNumber operator *(CSVNumber a, float b)
        {
            return new CSVNumber(a._Value * (decimal) b);
        }

        public static CSVNumber operator %(CSVNumber a, float b)
        {
            return new CSVNumber(a._Value % (decimal) b);
        }
        /// <summary>
        /// Because of that cast, comparing with float.NaN throws rather than returning false as a
        /// plain float comparison would.
        /// </summary>
        public static bool operator >(CSVNumber a, float b)
        {
            return a._Value > (decimal) b;
        }

        public static bool operator <(CSVNumber a, float b)
        {
            return a._Value < (decimal) b;
        }

        public static bool operator >=(CSVNumber a, float b)
        {
            return a._Value >= (decimal) b;
        }

        public static bool operator <=(CSVNumber a, float b)
        {
            return a._Value <= (decimal) b;
        }

        public static bool operator ==(CSVNumber a, float b)
        {
            return a._Value == (decimal) b;
        }

        public static bool operator !=(CSVNumber a, float b)
        {
            return a._Value != (decimal) b;
        }

        /// <summary>
        /// Double operands follow the float rules. The cast to decimal throws OverflowException for
        /// NaN, the infinities and magnitudes beyond decimal, so number + 1e30 throws.
        /// </summary>
        public static CSVNumber operator +(CSVNumber a, double b)
        {
            return new CSVNumber(a._Value + (decimal) b);
        }

        public static CSVNumber operator -(CSVNumber a, double b)
        {
            return new CSVNumber(a._Value - (decimal) b);
        }

        public static CSVNumber operator /(CSVNumber a, double b)
        {
            return new CSVNumber(a._Value / (decimal) b);
        }

        public static CSVNumber operator *(CSVNumber a, double b)
        {
            return new CSVNumber(a._Value * (decimal) b);
        }

        public static CSVNumber operator %(CSVNumber a, double b)
        {
            return new CSVNumber(a._Value % (decimal) b);
        }
        /// <summary>
        /// Comparing with double.NaN throws as well. So does comparing with a double as large as
        /// 1e30, instead of returning a result.
        /// </summary>
        public static bool operator >(CSVNumber a, double b)
        {
            return a._Value > (decimal) b;
        }

        public static bool operator <(CSVNumber a, double b)
        {
            return a._Value < (decimal) b;
        }

        public static bool operator >=(CSVNumber a, double b)
        {
            return a._Value >= (decimal) b;
        }

        public static bool operator <=(CSVNumber a, double b)
        {
            return a._Value <= (decimal) b;
        }

        public static bool operator ==(CSVNumber a, double b)
        {
            return a._Value == (decimal) b;
        }

        public static bool operator !=(CSVNumber a, double b)
        {
            return a._Value != (decimal) b;
        }

        /// <summary>
        /// Decimal operands need no conversion. These are the forms that the other numeric sets
        /// reduce to once their operand has widened or been cast.
        /// </summary>
        public static CSVNumber operator +(CSVNumber a, decimal b)
        {
            return new CSVNumber(a._Value + b);
        }

        public static CSVNumber operator -(CSVNumber a, decimal b)
        {
            return new CSVNumber(a._Value - b);
        }

        public static CSVNumber operator /(CSVNumber a, decimal b)
        {
            return new CSVNumber(a._Value / b);
        }

        public static CSVNumber operator *(CSVNumber a, decimal b)
        {
            return new CSVNumber(a._Value * b);
        }

        public static CSVNumber operator %(CSVNumber a, decimal b)
        {
            return new CSVNumber(a._Value % b);
        }
        public static bool operator >(CSVNumber a, decimal b)
        {
            return a._Value > b;
        }

        public static bool operator <(CSVNumber a, decimal b)
        {
            return a._Value < b;
        }

        public static bool operator >=(CSVNumber a, decimal b)
        {
            return a._Value >= b;
        }

        public static bool operator <=(CSVNumber a, decimal b)
        {
            return a._Value <= b;
        }

        /// <summary>
        /// Equality is by value, so a number holding 1.50 equals 1.5m even though their scales
        /// differ.
        /// </summary>
        public static bool operator ==(CSVNumber a, decimal b)
        {
            return a._Value == b;
        }

        public static bool operator !=(CSVNumber a, decimal b)
        {
            return a._Value != b;
        }
    }
}
