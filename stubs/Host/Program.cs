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
                case "create":
                case "save":
                case "list":
                case "open":
                case "edit":
                case "remove":
                case "language":
                case "columns":
                    return ManagerCommand.Run(args);
                case "template":
                case "export":
                    if (args.Length >= 2)
                    {
                        return ManagerCommand.Run(args);
                    }
                    break;
                case "viewer":
                    if (args.Length >= 2)
                    {
                        return ViewerCommand.Run(args);
                    }
                    break;
            }
            Console.WriteLine("usage: ReportHost rdl <folder> <file.rdl> <dataSet>:<col1;col2>:<type1;type2>[:<title>] [more data sets, --remove <dataSet>, --clear]...");
            Console.WriteLine("       ReportHost rdl1 <folder> <file.rdl> <dataSet>:<col1;col2>:<type1;type2>[:<title>]");
            Console.WriteLine("       (column types are System.Data.DbType numbers)");
            Console.WriteLine("       ReportHost create | save | list              (PmReportManager, no window)");
            Console.WriteLine("       ReportHost template <file.xml> | export <folder>");
            Console.WriteLine("       ReportHost open | edit | remove | language | columns [seconds]   (designer in the host's window)");
            Console.WriteLine("       ReportHost viewer all | one <id> | pages <id> | print <id> | export <id> <folder>");
            return 1;
        }
    }
}
