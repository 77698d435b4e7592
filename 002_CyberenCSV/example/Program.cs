using System;
using Cyberen.CSV;

namespace Cyberen.CSV.Example
{
    /// <summary>
    /// Loads the CSV file named by the first argument, with the field separator given as the
    /// optional second argument (',' when absent), and prints it with its formulas evaluated.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: CSVExample.exe FILE [SEPARATOR]");
                return 1;
            }

            char separator = args.Length > 1 && args[1].Length > 0 ? args[1][0] : ',';
            CSVTable table = CSVTable.Load(args[0], separator);
            Console.WriteLine(table.ToString(true));
            return 0;
        }
    }
}
