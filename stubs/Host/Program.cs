// Stands in for the native host program, which loads the libraries through COM: it creates their
// classes directly, hands them the structures they read (built with Marshal) and prints what they
// return. What to do comes from the command line; args[0] names the command.
using System;

namespace ReportHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "rdl":
                case "rdl1":
                    if (args.Length >= 4)
                    {
                        return RdlCommand.Run(args);
                    }
                    break;
            }
            Console.WriteLine("usage: ReportHost rdl <folder> <file.rdl> <dataSet>:<col1;col2>:<type1;type2>[:<title>] [more data sets, --remove <dataSet>, --clear]...");
            Console.WriteLine("       ReportHost rdl1 <folder> <file.rdl> <dataSet>:<col1;col2>:<type1;type2>[:<title>]");
            Console.WriteLine("       (column types are System.Data.DbType numbers)");
            return 1;
        }
    }
}
