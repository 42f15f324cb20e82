// Stands in for the native host program: its own copies of the structures it hands PmReportManager
// (ReportManager40), laid out as the native host defines them. The library's ReportInputAttr is
// internal, so the host declares the same 1544-byte structure and copies it with StructureToPtr;
// the column blocks are packed bytes, as FmPmReportManager.GetDataSets reads them. Blocks live
// until the process ends, as the library reads them only during the call.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ReportHost
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    public struct ReportInputAttr
    {
        public ushort version;
        public byte rptType;
        public byte rptId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string filePath;
        public byte dataSource;
        public byte dataSourceId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string dataSourceIdStr;
        public byte layout;
    }

    // One column of a data logger (source 2) or recipe (source 3).
    public class Column
    {
        public string Name;
        public byte DataType = 3;       // signed 32-bit
        public byte StrLen;
        public byte DisplayType = 2;    // signed decimal, sample "-99999"
        public byte Digit = 5;
        public byte FracDigit;
        public byte Scaling;
        public float Gain = 1;
        public float Offset;
        public byte RangeCheck;
        public byte TextTable;
        public short FirstStrNo;
        public short LastStrNo;

        public Column(string name)
        {
            Name = name;
        }
    }

    public static class NativeBlocks
    {
        public const int AttrSize = 1544;

        public static IntPtr Attr(byte rptId, string name, byte dataSource, byte dataSourceId, byte layout)
        {
            ReportInputAttr attr = new ReportInputAttr
            {
                rptId = rptId, name = name, filePath = "", dataSource = dataSource,
                dataSourceId = dataSourceId, dataSourceIdStr = "Source " + dataSourceId, layout = layout
            };
            IntPtr ptr = Marshal.AllocHGlobal(AttrSize);
            Marshal.StructureToPtr(attr, ptr, false);
            return ptr;
        }

        public static ReportInputAttr ReadAttr(IntPtr ptr)
        {
            return (ReportInputAttr)Marshal.PtrToStructure(ptr, typeof(ReportInputAttr));
        }

        // Sources 0 (6 names) and 1 (2 names): each an Int32 length in characters, then the
        // UTF-16 characters, no count and no terminator. A length 0 follows the last name, so a
        // block with too few names reads as short rather than running into other memory.
        public static IntPtr Names(params string[] names)
        {
            MemoryStream block = new MemoryStream();
            BinaryWriter w = new BinaryWriter(block);
            foreach (string name in names)
            {
                w.Write(name.Length);
                w.Write(Encoding.Unicode.GetBytes(name));
            }
            w.Write(0);
            return Copy(block.ToArray());
        }

        // Sources 2 and 3: an Int32 count, then per column a packed record of 24 + 2n bytes.
        public static IntPtr Columns(params Column[] columns)
        {
            MemoryStream block = new MemoryStream();
            BinaryWriter w = new BinaryWriter(block);
            w.Write(columns.Length);
            foreach (Column c in columns)
            {
                w.Write(c.Name.Length);
                w.Write(Encoding.Unicode.GetBytes(c.Name));
                w.Write(new byte[] { c.DataType, c.StrLen, c.DisplayType, c.Digit, c.FracDigit, c.Scaling });
                w.Write(c.Gain);
                w.Write(c.Offset);
                w.Write(new byte[] { c.RangeCheck, c.TextTable });
                w.Write(c.FirstStrNo);
                w.Write(c.LastStrNo);
            }
            return Copy(block.ToArray());
        }

        static IntPtr Copy(byte[] bytes)
        {
            IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, ptr, bytes.Length);
            return ptr;
        }
    }
}
