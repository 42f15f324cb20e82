/*
 * Defines the report-manager contract exposed to native callers and the structs that fix field
 * order, packing and inline string sizes for data crossing that boundary. Report IDs, indexes and
 * the count are bytes, so they can only express values 0 to 255.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ReportManager40
{
    [Guid("0d9289b8-f67b-4c18-ab42-975c02f7bf4b")]
    public interface IPmReportManager
    {
        /// <summary>
        /// As in the generator interface, these DispId numbers are what late-bound callers bind to
        /// and must not be reused or shifted.
        /// </summary>
        [DispId(1)]
        bool Read(byte[] stream);

        [DispId(2)]
        byte[] Write();

        [DispId(3)]
        byte NewReportId();

        [DispId(4)]
        int CheckName(byte skipID, string name);

        [DispId(5)]
        int CreateReport(IntPtr inputAttr, IntPtr columnsAttr);

        [DispId(6)]
        bool CreateReportFromTemplate(IntPtr inputAttr, string templateFile, IntPtr columnsAttr);

        [DispId(7)]
        bool Remove(byte ID);

        [DispId(8)]
        byte GetCount();

        [DispId(9)]
        string GetNameAt(byte nIndex);

        [DispId(10)]
        byte GetIdAt(byte nIndex);

        [DispId(11)]
        bool Open(byte rptID, IntPtr parentHandle, IntPtr mainHandle);

        [DispId(12)]
        bool ChangeLanguage(ushort languageID);

        [DispId(13)]
        bool GetReportAttr(byte rptID, IntPtr outAttr);

        [DispId(14)]
        bool SortReportByName();

        [DispId(15)]
        bool ImportReport(string path, IntPtr outAttr);

        [DispId(16)]
        bool ExportReport(byte rptID, string path);

        [DispId(17)]
        void Close(byte wID);

        [DispId(18)]
        void Clear();

        [DispId(19)]
        byte ModifyColumnsAttr(byte dataSource, byte oldDataSourceId, byte newDataSourceId, string dataSourceIdStr, IntPtr columnsAttr);

        [DispId(20)]
        void SetSize(byte rptID, int width, int height);

        [DispId(21)]
        byte Find(byte dataSource, byte dataSourceId);

        [DispId(22)]
        byte FindNext(byte rptId, byte dataSource, byte dataSourceId);
    }

    internal struct RptProp
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Description;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string name;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public Type dataType;

        [MarshalAs(UnmanagedType.Bool)]
        public bool visible;
    }

    /// <summary>
    /// name has no MarshalAs, so under CharSet.Unicode it travels as a pointer to a UTF-16 string.
    /// Pack = 4 pads after the six single-byte fields so gain starts on a 4-byte boundary.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    internal struct ColumnAttr
    {
        public string name;

        public byte dataType;

        public byte strLen;

        public byte displayType;

        public byte nDigit;

        public byte nFracDigit;

        public byte scaling;

        public float gain;

        public float offset;

        public byte rangeCheck;

        public byte iTextTable;

        public ushort firstStrNo;

        public ushort lastStrNo;
    }

    /// <summary>
    /// Each ByValTStr field is an inline buffer of 256 UTF-16 characters (512 bytes), and longer
    /// strings are cut to 255 characters plus a terminator. Example: version uses bytes 0 to 1,
    /// rptType and rptId bytes 2 and 3, so name starts at offset 4 and filePath at 516.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    internal struct ReportInputAttr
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

    /// <summary>
    /// The three bytes sit at offsets 0 to 2, and one padding byte puts surchText, another
    /// 256-character inline buffer, at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    internal struct ReportRefreshMessage
    {
        public byte rptId;

        public byte dataSource;

        public byte dataSourceId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string surchText;
    }

    /// <summary>
    /// Members take implicit values 0 to 5 in declaration order, so inserting or reordering them
    /// changes their numbers.
    /// </summary>
    internal enum SectionType
    {
        Header,
        Title,
        Table,
        Chart,
        Tail,
        Footer
    }
}
