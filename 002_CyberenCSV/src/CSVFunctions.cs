/*
 * Builds the table of built-in formula functions once, in the static constructor. CSVFormula uses
 * this table when a name is not found in the table's own Functions, and it passes the arguments in
 * the order they are written. Most functions accept either a CSVNumber or a CSVReference whose
 * Value is a CSVNumber, unwrapping one level. For a wrong argument count or type they return a
 * Value CSVError instead of throwing. MIN and MAX are the exception: they hand the raw values to
 * LINQ.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cyberen.CSV.CSVTypes;

namespace Cyberen.CSV
{
    /// <summary>
    /// This class contains the builtin functions
    /// </summary>
    public static class CSVFunctions
    {
        /// <summary>
        /// Dictionary of the builtin Functions for CSV files.
        /// </summary>
        public static Dictionary<string, Func<IEnumerable<ICSVValue>, ICSVValue>> Builtins { get; private set; }
        
        // Builtin functions
        // Each one takes a sequence of values as arguments and returns one value
        static CSVFunctions()
        {
            // The comparer is case-insensitive in the invariant culture, so "sum", "Sum" and "SUM"
            // all find the same entry.
            Builtins = new Dictionary<string, Func<IEnumerable<ICSVValue>, ICSVValue>>(StringComparer.InvariantCultureIgnoreCase);
            
            // Starts from zero, so an empty argument list yields 0. The first argument that is
            // neither a number nor a reference to a number returns a Value error, and the partial
            // sum is discarded. For example, SUM(1;A1) with 2 in A1 gives 3.
            Builtins["SUM"] = (args) =>
            {
                CSVNumber d = new CSVNumber(0);
                foreach(ICSVValue vi in args)
                {
                    CSVNumber i = vi as CSVNumber;
                    if(!(i is null)) 
                    {
                        d += i;
                        continue;
                    }
                    
                    CSVReference r = vi as CSVReference;
                    if(r!=null)
                    {
                        CSVNumber num = r.Value as CSVNumber;
                        if(!(num is null))
                        {
                            d += num;
                            continue;
                        }
                    }
                    
                    return new CSVError(CSVError.ErrorType.Value);
                }
                return d;
            };
            // Enumerable.Min compares with Comparer<ICSVValue>.Default, so the result depends on
            // how the values compare themselves, and references are not unwrapped as they are in
            // SUM. An empty list gives null.
            Builtins["MIN"] = (args) =>
            {
                return args.Min();
            };
            Builtins["MAX"] = (args) =>
            {
                return args.Max();
            };
            // Requires exactly one argument. Passing a CSVNumber to Math.Sqrt relies on its
            // conversion to double, and the double result is cast back to CSVNumber.
            Builtins["SQRT"] = (args) =>
            {
                if(args.Count() != 1) 
                {
                    return new CSVError(CSVError.ErrorType.Value);
                }
                
                CSVNumber d = args.First() as CSVNumber;
                if(!(d is null))
                {
                    return (CSVNumber)Math.Sqrt(d);
                }
                
                CSVReference v = args.First() as CSVReference;
                if(v != null)
                {
                    CSVNumber num = v.Value as CSVNumber;
                    if(!(num is null))
                    {
                        return (CSVNumber)Math.Sqrt(num);
                    }
                }
                
                return new CSVError(CSVError.ErrorType.Value);
            };
            // Takes a base and then an exponent, each resolved the same way SQRT resolves its one
            // argument. For example, POW(2;10) gives 1024.
            Builtins["POW"] = (args) =>
            {
                if(args.Count() != 2) 
                {
                    return new CSVError(CSVError.ErrorType.Value);
                }
                CSVNumber b = null;
                CSVNumber p = null;
                
                CSVNumber d = args.First() as CSVNumber; 
                if(!(d is null))
                {
                    b = d;
                }
                else
                {
                    CSVReference v = args.First() as CSVReference; 
                    if(v != null)
                    {
                        CSVNumber num = v.Value as CSVNumber; 
                        if(!(num is null))
                        {
                            b = num;
                        }
                        else
                        {
                            return new CSVError(CSVError.ErrorType.Value);
                        }
                    }
                    else
                    {
                        return new CSVError(CSVError.ErrorType.Value);
                    }
                }
                
                // args is enumerated again here, after Count and First, to reach the second
                // argument.
                CSVNumber e = args.Skip(1).First() as CSVNumber;
                if(!(e is null))
                {
                    p = e;
                }
                else
                {
                    CSVReference v = args.Skip(1).First() as CSVReference; 
                    if(v != null)
                    {
                        CSVNumber num = v.Value as CSVNumber; 
                        if(!(num is null))
                        {
                            p = num;
                        }
                        else
                        {
                            return new CSVError(CSVError.ErrorType.Value);
                        }
                    }
                    else
                    {
                        return new CSVError(CSVError.ErrorType.Value);
                    }
                }
                
                return (CSVNumber)Math.Pow(b, p);
            };
            Builtins["NROOT"] = (args) =>
            {
                if(args.Count() != 2) 
                {
                    return new CSVError(CSVError.ErrorType.Value);
                }
                CSVNumber b = null;
                CSVNumber p = null;
                
                CSVNumber d = args.First() as CSVNumber; 
                if(!(d is null))
                {
                    b = d;
                }
                else
                {
                    CSVReference v = args.First() as CSVReference; 
                    if(v != null)
                    {
                        CSVNumber num = v.Value as CSVNumber; 
                        if(!(num is null))
                        {
                            b = num;
                        }
                        else
                        {
                            return new CSVError(CSVError.ErrorType.Value);
                        }
                    }
                    else
                    {
                        return new CSVError(CSVError.ErrorType.Value);
                    }
                }
                
                CSVNumber e = args.Skip(1).First() as CSVNumber;
                if(!(e is null))
                {
                    p = e;
                }
                else
                {
                    CSVReference v = args.Skip(1).First() as CSVReference; 
                    if(v != null)
                    {
                        CSVNumber num = v.Value as CSVNumber; 
                        if(!(num is null))
                        {
                            p = num;
                        }
                        else
                        {
                            return new CSVError(CSVError.ErrorType.Value);
                        }
                    }
                    else
                    {
                        return new CSVError(CSVError.ErrorType.Value);
                    }
                }
                // The degree is truncated to an int before taking its reciprocal. NROOT(27;3)
                // raises 27 to 1/3 and gives 3, and NROOT(16;2.9) uses degree 2 and gives 4. A
                // degree of 0 makes the exponent positive infinity.
                p = 1.0 / (int)p;
                
                return (CSVNumber)Math.Pow(b, p);
            };
            // The number is narrowed to ushort and used as a UTF-16 code unit. For example,
            // CHR(65) gives the one-character text "A".
            Builtins["CHR"] = (args) =>
            {
                if(args.Count() != 1) 
                {
                    return new CSVError(CSVError.ErrorType.Value);
                }
                
                CSVNumber d = args.First() as CSVNumber;
                if(!(d is null))
                {
                    return new CSVText("" + (char)( (ushort)d));
                }
                
                CSVReference v = args.First() as CSVReference;
                if(v != null)
                {
                    CSVNumber num = v.Value as CSVNumber;
                    if(!(num is null))
                    {
                        return new CSVText("" + (char)( (ushort)num));
                    }
                }
                
                return new CSVError(CSVError.ErrorType.Value);
            };
            // This is the inverse of CHR: it returns the UTF-16 code of the text's first
            // character, so ASC("AB") gives 65. Empty text yields a Value error.
            Builtins["ASC"] = (args) =>
            {
                if(args.Count() != 1) 
                {
                    return new CSVError(CSVError.ErrorType.Value);
                }
                
                CSVText d = args.First() as CSVText;
                if(d != null)
                {
                    return d.Value.Length >= 1 
                            ? (ICSVValue)(CSVNumber)((ushort)d.Value[0])
                            : (ICSVValue)(new CSVError(CSVError.ErrorType.Value));
                }
                
                CSVReference v = args.First() as CSVReference;
                if(v != null)
                {
                    CSVText s = v.Value as CSVText;
                    if(s != null)
                    {
                        return s.Value.Length >= 1 
                            ? (ICSVValue)(CSVNumber)((ushort)s.Value[0])
                            : (ICSVValue)(new CSVError(CSVError.ErrorType.Value));
                    }
                }
                
                return new CSVError(CSVError.ErrorType.Value);
            };
        }
    }
}
