using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;

using RDL2010;

namespace ReportGenerator40
{
    [Guid("2E120846-1B9B-45C0-A05F-AA6F214B21E4")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PmRdlReportManager : IPmRdlReportManager, IObjectSafety
    {
        RdlGenerator rdlGenerator;
        // key string, name of data table
        // value, data table information
        Dictionary<string, DataTableInfo> dataSets;

        private string rdlFilePath = string.Empty;

        static int Index;
        public PmRdlReportManager()
        {
            dataSets = new Dictionary<string, DataTableInfo>();

            rdlFilePath = System.String.Empty;
        }

        private struct DataTableInfo
        {
            public byte Id;
            public byte DataSetType;
            public string DataSourceName;
            public string DataTableName;
            public string[] DataTableColumnsName;
            public string[] DataTableColumnsType;
            public string TableTitle;
        };

        //Add data set information to our manager class.
        public bool AddDataSet(System.IntPtr dataSetInfo)
        {
            if (dataSets == null)
            {
                dataSets = new Dictionary<string, DataTableInfo>();
            }

            InputDataSetInfo structDataSetInfo = (InputDataSetInfo)Marshal.PtrToStructure(dataSetInfo, typeof(InputDataSetInfo));

            string dataSetName = Marshal.PtrToStringAuto(structDataSetInfo.DataSetNamePtr, structDataSetInfo.DataSetNameLength);
            string dataSourceName = Marshal.PtrToStringAuto(structDataSetInfo.DataSourceNamePtr, structDataSetInfo.DataSourceNameLength);
            string dataSetColumnNames = Marshal.PtrToStringAuto(structDataSetInfo.DataSetColumnsNamePtr, structDataSetInfo.DataSetColumnsNameLength);
            string dataSetColumnTypes = Marshal.PtrToStringAuto(structDataSetInfo.DataSetColumnsTypePtr, structDataSetInfo.DataSetColumnsTypeLength);
            string tableTitle = Marshal.PtrToStringAuto(structDataSetInfo.TableTitlePtr, structDataSetInfo.TableTitleLength);

            DataTableInfo dataTableInfo = new DataTableInfo();
            {
                dataTableInfo.Id = structDataSetInfo.Id;
                dataTableInfo.DataSetType = structDataSetInfo.DataSetType;
                dataTableInfo.DataSourceName = dataSourceName;
                dataTableInfo.DataTableName = dataSetName;
                dataTableInfo.DataTableColumnsName = dataSetColumnNames.Split(';');
                dataTableInfo.DataTableColumnsType = dataSetColumnTypes.Split(';');
                dataTableInfo.TableTitle = tableTitle;
            }

            if (dataSets.ContainsKey(dataSetName))
            {
                return false;
            }

            dataSets.Add(dataSetName, dataTableInfo);
            return true;
        }

        public int CreateReport(System.IntPtr dataSetInfo, System.IntPtr fileName)
        {
            InputDataSetInfo structDataSetInfo = (InputDataSetInfo)Marshal.PtrToStructure(dataSetInfo, typeof(InputDataSetInfo));

            ReportDataSet reportDataSet = new ReportDataSet();
            {
                reportDataSet.DataSetName = Marshal.PtrToStringAuto(structDataSetInfo.DataSetNamePtr, structDataSetInfo.DataSetNameLength);
                reportDataSet.DataSourceName = Marshal.PtrToStringAuto(structDataSetInfo.DataSourceNamePtr, structDataSetInfo.DataSourceNameLength);
                reportDataSet.TableTitle = Marshal.PtrToStringAuto(structDataSetInfo.TableTitlePtr, structDataSetInfo.TableTitleLength);

                reportDataSet.TableColumnsInfo = new Dictionary<string, System.Data.DbType>();
            }

            string[] tableColumnName = Marshal.PtrToStringAuto(structDataSetInfo.DataSetColumnsNamePtr, structDataSetInfo.DataSetColumnsNameLength).Split(';');
            string[] tableColumnType = Marshal.PtrToStringAuto(structDataSetInfo.DataSetColumnsTypePtr, structDataSetInfo.DataSetColumnsTypeLength).Split(';');

            if (tableColumnName.Length != tableColumnType.Length)
            {
                return -4;
            }

            for (int i = 0; i < tableColumnName.Length; i++)
            {
                int value = -1;
                if (int.TryParse(tableColumnType[i], out value))
                {
                    reportDataSet.TableColumnsInfo.Add(tableColumnName[i], (DbType)value);
                }
            }

            string reportFileName = Marshal.PtrToStringAuto(fileName);
            // The file has to stay inside the folder set by SetRdlFilePath: a rooted name or a ".."
            // part would write elsewhere.
            if (string.IsNullOrEmpty(reportFileName) || Path.IsPathRooted(reportFileName) || reportFileName.Split('\\', '/').Contains(".."))
            {
                return -5;
            }
            if (string.IsNullOrEmpty(rdlFilePath) == true)
            {
                rdlFilePath = System.Environment.CurrentDirectory;
            }

            if (rdlFilePath.EndsWith(@"\") == true)
            {
                reportFileName = string.Format("{0}{1}", rdlFilePath, reportFileName);
            }
            else
            {
                reportFileName = string.Format(@"{0}\{1}", rdlFilePath, reportFileName);
            }
            List<ReportDataSet> reportDataSets = new List<ReportDataSet>() { reportDataSet };
            rdlGenerator = new RdlGenerator(reportDataSets);
            Stream reportStream = new FileStream(reportFileName, FileMode.Create);
            rdlGenerator.CreateReport();
            rdlGenerator.WriteXml(ref reportStream, rdlGenerator.CreateReport(),reportFileName);
            return 0;
        }

        public int CreateReportFile(System.IntPtr fileName)
        {
            List<ReportDataSet> reportDataSets = new List<ReportDataSet>();
            if (dataSets.Count <= 0)
            {
                return -2;
            }

            try
            {
                foreach (KeyValuePair<string, DataTableInfo> kvp in dataSets)
                {
                    {
                        ReportDataSet reportDataSet = new ReportDataSet();

                        reportDataSet.DataSetName = kvp.Value.DataTableName;
                        reportDataSet.DataSourceName = kvp.Value.DataSourceName;
                        reportDataSet.TableTitle = kvp.Value.TableTitle;
                        reportDataSet.TableColumnsInfo = new Dictionary<string, System.Data.DbType>();
                        string[] tableColumnName = kvp.Value.DataTableColumnsName;
                        string[] tableColumnType = kvp.Value.DataTableColumnsType;
                        if (tableColumnName.Length != tableColumnType.Length)
                        {
                            return -4;
                        }

                        for (int i = 0; i < tableColumnName.Length; i++)
                        {
                            int value = -1;
                            if (int.TryParse(tableColumnType[i], out value))
                            {
                                reportDataSet.TableColumnsInfo.Add(tableColumnName[i], (DbType)value);
                            }

                        }
                        reportDataSets.Add(reportDataSet);
                    }
                }

                string reportFileName = Marshal.PtrToStringAuto(fileName);
                // The file has to stay inside the folder set by SetRdlFilePath.
                if (string.IsNullOrEmpty(reportFileName) || Path.IsPathRooted(reportFileName) || reportFileName.Split('\\', '/').Contains(".."))
                {
                    return -5;
                }
                if (string.IsNullOrEmpty(rdlFilePath) == true)
                {
                    rdlFilePath = System.Environment.CurrentDirectory;
                }
                reportFileName = rdlFilePath.EndsWith(@"\") ? rdlFilePath + reportFileName : string.Format(@"{0}\{1}", rdlFilePath, reportFileName);
                rdlGenerator = new RdlGenerator(reportDataSets);
                Stream reportStream = new FileStream(reportFileName, FileMode.Create);
                rdlGenerator.CreateReport();
                rdlGenerator.WriteXml(ref reportStream, rdlGenerator.CreateReport(),reportFileName);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return -1;
            }

            return 0;
        }

        public bool Clear()
        {
            if (null == dataSets)
            {
                return false;
            }

            dataSets.Clear();

            return true;
        }

        public bool RemoveDataSet(System.IntPtr dataSetName)
        {
            string name = Marshal.PtrToStringAuto(dataSetName);
            if (null == dataSets)
            {
                return false;
            }

            if (!dataSets.Keys.Contains(name))
            {
                return false;
            }

            dataSets.Remove(name);

            return true;
        }

        public int SetRdlFilePath(System.IntPtr path)
        {
            if (path == IntPtr.Zero)
            {
                return -1;
            }
            string filepath = Marshal.PtrToStringAuto(path);
            if (string.IsNullOrEmpty(filepath))
            {
                return -2;
            }

            if (Directory.Exists(filepath) == false)
            {
                return -3;
            }

            if (filepath.EndsWith(@"\") == false)
            {
                filepath = string.Format(@"{0}\", filepath);
            }

            this.rdlFilePath = filepath;
            return 0;
        }


        // For both scripting or initializing...
        private bool _fSafeForScripting = true;
        private bool _fSafeForInitializing = true;
        // The object IID_IDispatch and IDispatchEx
        // determines if the object implements these
        // specified interfaces.
        public int GetInterfaceSafetyOptions(ref Guid riid,
            ref int pdwSupportedOptions,
            ref int pdwEnabledOptions)
        {
            int Rslt = E_FAIL;
           
            string strGUID = riid.ToString("B").ToUpperInvariant();
            pdwSupportedOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER |
                    INTERFACESAFE_FOR_UNTRUSTED_DATA;

            switch (strGUID)
            {
                case _IID_IDispatch:
                case _IID_IDispatchEx:
                    Rslt = S_OK;
                    pdwEnabledOptions = 0;
                    if (_fSafeForScripting == true)
                        pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER;
                    break;

                case _IID_IPersistStorage:
                case _IID_IPersistStream:
                case _IID_IPersistPropertyBag:
                    Rslt = S_OK;
                    pdwEnabledOptions = 0;
                    if (_fSafeForInitializing == true)
                        pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_DATA;
                    break;

                default:
                    Rslt = E_NOINTERFACE;
                    break;
            }
            return Rslt;
        }

        public int SetInterfaceSafetyOptions(ref Guid riid,
            int dwOptionSetMask,
            int dwEnabledOptions)
        {
            int Rslt = E_FAIL;

            string strGUID = riid.ToString("B").ToUpperInvariant();

            switch (strGUID)
            {
                case _IID_IDispatch:
                case _IID_IDispatchEx:
                    if ((dwEnabledOptions & dwOptionSetMask) ==
                     INTERFACESAFE_FOR_UNTRUSTED_CALLER && _fSafeForScripting == true)
                        Rslt = S_OK;
                    break;

                case _IID_IPersistStorage:
                case _IID_IPersistStream:
                case _IID_IPersistPropertyBag:
                    if ((dwEnabledOptions & dwOptionSetMask) ==
                     INTERFACESAFE_FOR_UNTRUSTED_DATA &&
                     _fSafeForInitializing == true)
                        Rslt = S_OK;
                    break;

                default:
                    Rslt = E_NOINTERFACE;
                    break;
            }
            return Rslt;
        }


        private const string _IID_IDispatch = "{00020400-0000-0000-C000-000000000046}";
        private const string _IID_IDispatchEx = "{A6EF9860-C720-11D0-9337-00A0C90DCAA9}";
        private const string _IID_IPersistStorage = "{0000010A-0000-0000-C000-000000000046}";
        private const string _IID_IPersistStream = "{00000109-0000-0000-C000-000000000046}";
        private const string _IID_IPersistPropertyBag = "{37D84F60-42CB-11CE-8135-00AA004BB851}";
        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
        private const int S_OK = 0;					//Success
        private const int E_FAIL = unchecked((int)0x80004005);		//Unspecified Failure
        private const int E_NOINTERFACE = unchecked((int)0x80004002);           //No such interface supported
    }
}
