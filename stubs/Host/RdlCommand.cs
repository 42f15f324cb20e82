// Stands in for the native host program: its part in writing RDL files with PmRdlReportManager
// (ReportGenerator40), called as the host calls it through COM.
using System;
using System.Runtime.InteropServices;
using ReportGenerator40;

namespace ReportHost
{
    static class RdlCommand
    {
        // rdl:  SetRdlFilePath, then in the given order AddDataSet for each data set, RemoveDataSet
        //       for --remove <name> and Clear for --clear, then CreateReportFile.
        // rdl1: SetRdlFilePath, then CreateReport with the one data set.
        public static int Run(string[] args)
        {
            PmRdlReportManager manager = new PmRdlReportManager();
            Console.WriteLine("SetRdlFilePath({0}) = {1}", args[1], manager.SetRdlFilePath(Str(args[1])));
            if (args[0] == "rdl1")
            {
                Console.WriteLine("CreateReport({0}, {1}) = {2}", args[3], args[2], manager.CreateReport(DataSetInfo(args[3], 0), Str(args[2])));
                return 0;
            }
            for (int i = 3; i < args.Length; i++)
            {
                if (args[i] == "--clear")
                {
                    Console.WriteLine("Clear() = {0}", manager.Clear());
                }
                else if (args[i] == "--remove" && i + 1 < args.Length)
                {
                    i++;
                    Console.WriteLine("RemoveDataSet({0}) = {1}", args[i], manager.RemoveDataSet(Str(args[i])));
                }
                else
                {
                    Console.WriteLine("AddDataSet({0}) = {1}", args[i], manager.AddDataSet(DataSetInfo(args[i], (byte)(i - 3))));
                }
            }
            Console.WriteLine("CreateReportFile({0}) = {1}", args[2], manager.CreateReportFile(Str(args[2])));
            return 0;
        }

        // spec: <dataSet>:<col1;col2>:<type1;type2>[:<title>]; the data source is named after the data set.
        static IntPtr DataSetInfo(string spec, byte id)
        {
            string[] part = spec.Split(new char[] { ':' }, 4);
            string title = part.Length > 3 ? part[3] : string.Empty;
            InputDataSetInfo info = new InputDataSetInfo();
            info.Id = id;
            info.DataSourceNamePtr = Str(part[0] + "Source");
            info.DataSourceNameLength = part[0].Length + 6;
            info.DataSetNamePtr = Str(part[0]);
            info.DataSetNameLength = part[0].Length;
            info.DataSetColumnsNamePtr = Str(part[1]);
            info.DataSetColumnsNameLength = part[1].Length;
            info.DataSetColumnsTypePtr = Str(part[2]);
            info.DataSetColumnsTypeLength = part[2].Length;
            info.TableTitlePtr = Str(title);
            info.TableTitleLength = title.Length;
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(InputDataSetInfo)));
            Marshal.StructureToPtr(info, ptr, false);
            return ptr;
        }

        static IntPtr Str(string s)
        {
            return Marshal.StringToHGlobalAuto(s);
        }
    }
}
