using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Cyberen.CSV
{
    /// <summary>
    /// CSVFormula type. Consists of a string representing the Value of the cell.
    /// </summary>
    public class CSVFormula : ICSVValue
    {
        /// <summary>
        /// Declaration order sets operator rank: a pending operator is applied first when it
        /// compares greater than or equal to the new one's rank. Add and Subtract share a rank, as
        /// do Divide, Modulus and Multiply, whose lowest member each branch compares with, so
        /// operators of one rank apply left to right. Reordering these members changes precedence.
        /// </summary>
        private enum Operator
        {
            LessThan,
            GreaterThan,
            Equals,
            Add,   
            Subtract,
            Divide,
            Modulus,
            Multiply
        }

        /// <summary>
        /// String value inside a CSVFormula.
        /// </summary>
        public string Value { get; set; }

        object ICSVValue.Value 
        {
            get
            {
                return this.Value;
            }
            set
            {
                // ToString throws NullReferenceException when the assigned object is null.
                Value = value.ToString();
            }
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public CSVFormula(string value)
        {
            this.Value = value;
        }
        
        /// <summary>
        /// Gets the string value of the CSVFormula object
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }

        /// <summary>
        /// LessThanOrEquals and GreaterThanOrEquals have no case here, so they reach the default
        /// branch.
        /// </summary>
        private static ICSVValue ApplyOperator(ICSVValue a, ICSVValue b, Operator op)
        {
            switch(op)
            {
                case Operator.Add:              return a.Add(b);
                case Operator.Subtract:         return a.Subtract(b);
                case Operator.Multiply:         return a.Multiply(b);
                case Operator.Divide:           return a.Divide(b);
                case Operator.Equals:           return a.Equals(b);
                case Operator.Modulus:          return a.Modulus(b);
                case Operator.GreaterThan:      return a.GreaterThan(b);
                case Operator.LessThan:         return a.LessThan(b);
                default: throw new NotSupportedException();
            }
        }
        
        /// <summary>
        /// Pending operators of the given rank or higher are applied from the top of the stack
        /// down, so later operators bind first among those still pending; the default rank applies
        /// them all. A leading operator such as "-5" has fewer than two operands, so Pop throws
        /// InvalidOperationException.
        /// </summary>
        private static void ApplyPendingOperators(Stack<ICSVValue> stack, Stack<Operator> ops, Operator rank = Operator.LessThan)
        {
            while(ops.Count > 0 && ops.Peek() >= rank)
            {
                ICSVValue right = stack.Pop();
                ICSVValue left = stack.Pop();
                stack.Push(ApplyOperator(left,right,ops.Pop()));
            }
        }
        
        /// <summary>
        /// This is a shunting-yard pass over one expression with ';' separating arguments. It
        /// returns every value left on the stack, topmost first, and recurses for parenthesised
        /// text.
        /// </summary>
        private static IEnumerable<ICSVValue> Evaluate(string formula, CSVTable table)
        {
            StringBuilder op = new StringBuilder();
            bool quote = false;
            Stack<ICSVValue> stack = new Stack<ICSVValue>();
            Stack<Operator> ops = new Stack<Operator>();
            
            for(int i = 0; i < formula.Length; i++)
            {
                // Inside quotes every character is kept literally, including operators and ';'.
                if(quote) 
                {
                    if(formula[i] == '\"')
                    {
                        quote = false;
                        if(op.Length > 0)
                        {
                            stack.Push(Internals.ParseToken(op.ToString(),true,table));
                            op.Clear();
                        }
                    }
                    else
                    {
                        op.Append(formula[i]);
                    }
                }
                else if(formula[i] == '(')
                {
                    // function, probably
                    Func<IEnumerable<ICSVValue>,ICSVValue> func = null;
                    if(op.Length > 0)
                    {
                        string name = op.ToString();
                        // A function defined by the table is looked up before a builtin of the
                        // same name, so it overrides the builtin.
                        if(table.Functions.ContainsKey(name))
                        {
                            func = table.Functions[name];
                        }
                        else if(CSVFunctions.Builtins.ContainsKey(name))
                        {
                            func = CSVFunctions.Builtins[name];
                        }
                        else
                        {
                            return new ICSVValue[] { new CSVError(CSVError.ErrorType.Name) };
                        }
                        op.Clear();
                    }
                    // Scans forward to the matching ')' by counting depth. An unbalanced '(' runs
                    // past the end of the string and throws IndexOutOfRangeException.
                    int j = i+1, c = 1;
                    while(c > 0)
                    {
                        if(formula[j] == '(') c++;
                        else if(formula[j] == ')') c--;
                        j++;
                    }
                    // For example, in "SUM(1;2)" with '(' at i=3, j stops at 8 and Substring(4, 3)
                    // gives "1;2".
                    IEnumerable<ICSVValue> args = Evaluate(formula.Substring(i+1,j-i-2),table);
                    if(func != null)
                    {
                        // args lists the topmost value first, so it is reversed to hand the
                        // function its arguments in the order they are written.
                        stack.Push(func(args.Reverse()));
                    }
                    else
                    {
                        // Without a function name, parentheses only group, so the topmost value is
                        // kept.
                        stack.Push(args.First());
                    }
                    // skip the next |j-i-1| characters
                    i = j-1;                    
                }
                else if(formula[i] == ';') // argument separator
                {
                    if(op.Length > 0)
                    {
                        stack.Push(Internals.ParseToken(op.ToString(),true,table));
                        op.Clear();
                    }
                    // the argument ends here, so its pending operators are applied to it
                    ApplyPendingOperators(stack,ops);
                }
                else if(formula[i] == '+')
                {
                    if(op.Length > 0)
                    {
                        stack.Push(Internals.ParseToken(op.ToString(),true,table));
                        op.Clear();
                    }
                    // apply every pending operator of equal or higher rank first
                    ApplyPendingOperators(stack,ops,Operator.Add);
                    ops.Push(Operator.Add);
                }
                else if(formula[i] == '-')
                {
                    if(op.Length > 0)
                    {
                        stack.Push(Internals.ParseToken(op.ToString(),true,table));
                        op.Clear();
                    }
                    // apply every pending operator of equal or higher rank first
                    ApplyPendingOperators(stack,ops,Operator.Add);
                    ops.Push(Operator.Subtract);
                }
                else if(formula[i] == '*')
                {
                    if(op.Length > 0)
                    {
                        stack.Push(Internals.ParseToken(op.ToString(),true,table));
                        op.Clear();
                    }
                    // apply every pending operator of equal or higher rank first
                    ApplyPendingOperators(stack,ops,Operator.Divide);
                    ops.Push(Operator.Multiply);
                }
                else if(formula[i] == '/')
                {
                    if(op.Length > 0)
                    {
                        stack.Push(Internals.ParseToken(op.ToString(),true,table));
                        op.Clear();
                    }
                    // apply every pending operator of equal or higher rank first
                    ApplyPendingOperators(stack,ops,Operator.Divide);
                    ops.Push(Operator.Divide);
                }
                else if(formula[i] == '=')
                {
                    if(op.Length > 0)
                    {
                        stack.Push(Internals.ParseToken(op.ToString(),true,table));
                        op.Clear();
                    }
                    // apply every pending operator of equal or higher rank first
                    ApplyPendingOperators(stack,ops,Operator.Equals);
                    ops.Push(Operator.Equals);
                }
                else if(formula[i] == '%')
                {
                    if(op.Length > 0)
                    {
                        stack.Push(Internals.ParseToken(op.ToString(),true,table));
                        op.Clear();
                    }
                    // apply every pending operator of equal or higher rank first
                    ApplyPendingOperators(stack,ops,Operator.Divide);
                    ops.Push(Operator.Modulus);
                }
                else if(formula[i] == '<')
                {
                    if(op.Length > 0)
                    {
                        stack.Push(Internals.ParseToken(op.ToString(),true,table));
                        op.Clear();
                    }
                    // apply every pending operator of equal or higher rank first
                    ApplyPendingOperators(stack,ops,Operator.LessThan);
                    ops.Push(Operator.LessThan);
                }
                else if(formula[i] == '>')
                {
                    if(op.Length > 0)
                    {
                        stack.Push(Internals.ParseToken(op.ToString(),true,table));
                        op.Clear();
                    }
                    // apply every pending operator of equal or higher rank first
                    ApplyPendingOperators(stack,ops,Operator.GreaterThan);
                    ops.Push(Operator.GreaterThan);
                }
                else if(formula[i] == '\"')
                {
                    quote = true;
                }
                else
                {
                    op.Append(formula[i]);
                }
            }

            if(op.Length > 0)
            {
                stack.Push(Internals.ParseToken(op.ToString(),true,table));
            }
            
            ApplyPendingOperators(stack,ops);
            
            // Stack.ToArray lists items from top to bottom, so element 0 is the most recently
            // pushed value.
            return stack.ToArray();
        }
        
        public ICSVValue Evaluate(CSVTable table)
        {
            // A formula must start with '=' and have at least one character after it; anything
            // else is a value error, not an exception.
            if(this.Value == null || 
                this.Value.Length < 2 || 
                this.Value[0] != '=')
            {
                return new CSVError(CSVError.ErrorType.Value);
            }
            
            return Evaluate(this.Value.Substring(1),table).First();
        }
        
        public ICSVValue Add(ICSVValue other) { throw new NotSupportedException(); }
        public ICSVValue Subtract(ICSVValue other) { throw new NotSupportedException(); }
        public ICSVValue Multiply(ICSVValue other) { throw new NotSupportedException(); }
        public ICSVValue Divide(ICSVValue other) { throw new NotSupportedException(); }
        public ICSVValue Equals(ICSVValue other) { throw new NotSupportedException(); }
        public ICSVValue Modulus(ICSVValue other) { throw new NotSupportedException(); }
        public ICSVValue LessThan(ICSVValue other) { throw new NotSupportedException(); }
        public ICSVValue GreaterThan(ICSVValue other) { throw new NotSupportedException(); }
        public ICSVValue LessThanOrEquals(ICSVValue other)  { throw new NotSupportedException(); }
        public ICSVValue GreaterThanOrEquals(ICSVValue other) { throw new NotSupportedException(); }
    }
}
