/*
 * Declares the interop surface a native caller uses to drive report generation: a fixed-layout
 * struct of pointer and length pairs, a COM interface imported by its fixed IID, and a
 * report-manager interface whose methods take only raw IntPtr arguments. InternalsVisibleTo lets
 * the named test assembly reach internal members.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ReportGenerator40.Tests")]

namespace ReportGenerator40
{
    /// <summary>
    /// Sequential with Pack = 4 fixes offsets to match the native side: the two leading bytes are
    /// padded so the first IntPtr starts at offset 4, and each text value arrives as a pointer plus
    /// an int length, not as a marshalled string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    public struct InputDataSetInfo
    {
        public byte Id;

        public byte DataSetType;

        public IntPtr DataSourceNamePtr;

        public int DataSourceNameLength;

        public IntPtr DataSetNamePtr;

        public int DataSetNameLength;

        public IntPtr DataSetColumnsNamePtr;

        public int DataSetColumnsNameLength;

        public IntPtr DataSetColumnsTypePtr;

        public int DataSetColumnsTypeLength;

        public IntPtr TableTitlePtr;

        public int TableTitleLength;
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CB5BDC81-93C1-11CF-8F20-00805F2CD064")]
    public interface IObjectSafety
    {
        /// <summary>
        /// PreserveSig hands the HRESULT back as an int instead of turning failures into
        /// exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetInterfaceSafetyOptions(ref Guid riid, [MarshalAs(UnmanagedType.U4)] ref int pdwSupportedOptions, [MarshalAs(UnmanagedType.U4)] ref int pdwEnabledOptions);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int SetInterfaceSafetyOptions(ref Guid riid, [MarshalAs(UnmanagedType.U4)] int dwOptionSetMask, [MarshalAs(UnmanagedType.U4)] int dwEnabledOptions);
    }

    [Guid("6F25CA38-0DF7-4709-8BE1-B784826D6044")]
    public interface IPmRdlReportManager
    {
        /// <summary>
        /// DispId values fix the dispatch identifiers late-bound callers use, so renumbering them
        /// breaks existing callers.
        /// </summary>
        [DispId(1)]
        int CreateReport(IntPtr dataSetInfo, IntPtr fileName);

        [DispId(2)]
        bool AddDataSet(IntPtr dataSetInfo);

        [DispId(3)]
        bool RemoveDataSet(IntPtr dataSetName);

        [DispId(4)]
        bool Clear();

        [DispId(5)]
        int CreateReportFile(IntPtr fileName);

        [DispId(6)]
        int SetRdlFilePath(IntPtr path);
    }
}
