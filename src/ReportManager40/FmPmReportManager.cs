/*
 * Hosts the editor for one report, with a preview viewer and a property editor embedded side by
 * side when the form loads. A report gets its model and column list either from NewReport, which
 * reads a template file or a layout-flag byte plus an unmanaged block of column descriptions, or
 * from LoadReport, which uses a model the caller has already put in propertiesData. Both paths
 * generate placeholder rows, so the preview never shows real values. ReportRefresh reads the
 * edited properties back, places the sections with CalculateLocation, builds sample chart data and
 * passes the model to the viewer. Custom window messages from the main window start refreshes and
 * renames, and the form answers each one with a message sent to mainFormHandle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Xml;
using System.Data;
using System.Runtime.InteropServices;
using Microsoft.Reporting.WinForms;
using System.Globalization;
using ReportManager40.Properties;
using System.Threading;


namespace ReportManager40
{
    internal partial class FmPmReportManager : Form, IComparable<FmPmReportManager>
    {
        # region Global variables
        public DataTable currentData = new DataTable();
        private System.Resources.ResourceManager _Resource;
        private System.Globalization.CultureInfo _cultureInfo;
        /// <summary>
        /// Window that receives UM_NEED_SAVE, UM_MODIFY_RPT_NAME and UM_RPT_SHOWED. The owner must
        /// set it before any custom message is handled.
        /// </summary>
        public IntPtr mainFormHandle;
        /// <summary>
        /// The report model being edited. It is public so the owner can assign it before calling
        /// LoadReport, and ReportRefresh replaces it with each copy read from the property panel.
        /// </summary>
        public Report propertiesData;
        private Report lastPropertiesData = new Report();
        public bool isActive = false;
        /// <summary>
        /// Input attributes of the report (name, id, data source). They build the window title, and
        /// ReportRefresh writes them back into every model it reads from the panel.
        /// </summary>
        private ReportInputAttr outAttr;
        /// <summary>
        /// Preview form. It is embedded in the left panel at load and is disabled while a refresh
        /// is being shown.
        /// </summary>
        private FmReportViewer rptViewer = new FmReportViewer();
        /// <summary>
        /// Sample data passed to the viewer. It holds table placeholders from NewReport/LoadReport
        /// until a visible chart replaces it with chart samples, or with null for data sources
        /// other than 2.
        /// </summary>
        private DataTable virtualTable = new DataTable();
        /// <summary>
        /// Property editor form, embedded in the right panel. GetData, SetData, SetColumn and the
        /// static haveError flag link it to this form.
        /// </summary>
        private FmReportProperties properties = new FmReportProperties();
        private System.ComponentModel.BackgroundWorker propertiesDataWorker = new BackgroundWorker();
        /// <summary>
        /// Owning manager. Report names are checked for uniqueness against it.
        /// </summary>
        private PmReportManager _parentObject;
        # endregion

        # region Private Methods

        //Constructor
        public FmPmReportManager(object parent)
        {
            InitializeComponent();
            // Any parent that is not a PmReportManager makes this cast throw, so construction
            // fails.
            this._parentObject = (PmReportManager)parent;
            this.Icon = Resources.report;
            this.ShowInTaskbar = false;
            // User painting with double buffering, applied through UpdateStyles, keeps the two
            // embedded forms from flickering when the form repaints.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            // The worker runs DoWork, which produces a laid-out model, and then the completion
            // handler, which shows it.
            this.propertiesDataWorker.DoWork += this.propertiesDataWorker_DoWork;
            this.propertiesDataWorker.RunWorkerCompleted += this.propertiesDataWorker_RunWorkerCompleted;
            // When the form is resized, the property panel keeps its width and the preview panel
            // takes up the difference.
            this._splitContainerManager.FixedPanel = FixedPanel.Panel2;
        }

        private void FmPmReportManager_Load(object sender, EventArgs e)
        {
            // Resources are looked up by this form's type. The culture current at load time is
            // stored.
            this._Resource = new System.Resources.ResourceManager(this.GetType());
            _cultureInfo = CultureInfo.CurrentUICulture;
            // A Form can only be added to another control's Controls collection when TopLevel is
            // false. Without a border and with Dock Fill, the viewer fills the left panel.
            this.rptViewer.TopLevel = false;
            this.rptViewer.FormBorderStyle = FormBorderStyle.None;
            this.rptViewer.Dock = DockStyle.Fill;
            _splitContainerManager.Panel1.Controls.Add(this.rptViewer);
            // The property editor is embedded the same way in the right panel.
            this.properties.TopLevel = false;
            this.properties.FormBorderStyle = FormBorderStyle.None;
            this.properties.Dock = DockStyle.Fill;
            _splitContainerManager.Panel2.Controls.Add(this.properties);
        }
        public void SetLanguage(string cultureInfo)
        {
            // Only the UI culture of the calling thread changes. An unknown culture name makes
            // GetCultureInfo throw before anything else is changed.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(cultureInfo);
            this.properties.ChangeLanguage();
            // Needs outAttr and propertiesData from NewReport or LoadReport, otherwise this
            // throws. For name "Flow" and id 3 the title becomes "Flow (#3)".
            this.Text = this.outAttr.name + " (#" + this.outAttr.rptId.ToString() + ")";
            this.propertiesData.language = cultureInfo;
        }
        public void SetFormSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }
        /// <summary>
        /// Custom messages are handled in DefWndProc, which means they get here only when WndProc
        /// passes them to default processing. Every other message goes to the base implementation.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // The main window asks for the latest properties. The refresh runs first, then the
                // main window is told through UM_NEED_SAVE.
                case PmReportManager.UM_GET_DATA:
                    this.ReportRefresh();
                    PmReportManager.SendMessage(this.mainFormHandle, PmReportManager.UM_NEED_SAVE, 0, 0);
                    break;
                case PmReportManager.UM_REFRESH_DATA:
                    {
                        // The new name is read from the property panel. The length limit and the
                        // uniqueness check must both pass before the form's state changes.
                        int nameCheck = 0;
                        string rptNewName = this.properties.GetRptName();
                        if (rptNewName.Length > PmReportManager.RPT_NAME_MAX_LENGTH)
                        {
                            // On rejection the panel is reset to the current name, so the panel
                            // and outAttr never disagree.
                            properties.ChangeRptName(this.outAttr.name);
                            MessageBox.Show("Report name length shall not be greater than 256!");
                            break;
                        }
                        // CheckName gets this report's id along with the name, and a result of -1
                        // rejects the name.
                        nameCheck = this._parentObject.CheckName(this.outAttr.rptId, rptNewName);
                        if (nameCheck == -1)
                        {
                            properties.ChangeRptName(this.outAttr.name);
                            MessageBox.Show("Report name must be unique!");
                            break;
                        }
                        // The accepted name goes into outAttr and also into the model, because
                        // ReportRefresh later copies outAttr over whatever the panel returns.
                        this.outAttr.name = rptNewName;
                        this.propertiesData.Attr.inputAttr = this.outAttr;
                        this.Text = this.outAttr.name + " (#" + this.outAttr.rptId.ToString() + ")";
                        //string 类作为参数发送必须Marshal.StringToHGlobalUni类,否则发送的是一个地址
                        IntPtr ptrStr = Marshal.StringToHGlobalUni(rptNewName);
                        // The name goes as a pointer to unmanaged UTF-16 memory with the report
                        // id. The memory is freed as soon as the call returns, so the receiver can
                        // read the string only while it handles the message.
                        PmReportManager.SendMessage(this.mainFormHandle, PmReportManager.UM_MODIFY_RPT_NAME, this.outAttr.rptId, (long)ptrStr);
                        Marshal.FreeHGlobal(ptrStr);
                        break;
                    }
                case PmReportManager.UM_RPT_READY:
                    // Undoes the SetCtrlDisEnable done by ReportRefresh before showing, and then
                    // confirms to the main window with UM_RPT_SHOWED.
                    this.SetCtrlEnable();
                    PmReportManager.SendMessage(this.mainFormHandle, PmReportManager.UM_RPT_SHOWED, 0, 0);
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        private void FmReportManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled and the form is only hidden, so the instance, its model and its
            // embedded forms survive and can be shown again.
            e.Cancel = true;
            this.Visible = false;
        }
        private void SetCtrlDisEnable()
        {
            // Wait cursors and disabled panels block edits while the viewer renders. SetCtrlEnable
            // reverses them on UM_RPT_READY.
            this.Cursor = Cursors.WaitCursor;
            this.properties.Cursor = Cursors.WaitCursor;
            this.rptViewer.Cursor = Cursors.WaitCursor;
            if (this.properties != null)
            {
                this.properties.Enabled = false;
            }
            if (this.rptViewer != null)
            {
                this.rptViewer.Enabled = false;
            }
        }
        private void SetCtrlEnable()
        {
            if (this.properties != null)
            {
                this.properties.Enabled = true;
            }
            if (this.rptViewer != null)
            {
                this.rptViewer.Enabled = true;
            }
            this.Cursor = Cursors.Default;
            this.properties.Cursor = Cursors.Default;
            this.rptViewer.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Template-file variant: returns false when the file is missing, no column was read or
        /// errorCode is not 0. XML errors from loading the file propagate to the caller.
        /// </summary>
        public bool NewReport(ReportInputAttr inputAttr, string tmpFilePath, IntPtr columnsAttr)
        {
            // The model is assigned before the columns are checked, so propertiesData holds the
            // template even when this method returns false.
            this.propertiesData = this.ReadRDFromTmpFile(tmpFilePath);
            if (this.propertiesData == null)
                return false;
            int errorCode = 0;
            // The template's chart flag decides whether GetDataSets adds the two axis columns
            // ahead of the columns read from memory.
            Dictionary<object, int> dataColumns = GetDataSets(inputAttr.dataSource, columnsAttr, this.propertiesData.Chart.visible, ref errorCode);

            if ((this.propertiesData != null) && (dataColumns.Count > 0) && (errorCode == 0))
            {
                this.propertiesData.Attr.columnsAttr = dataColumns;
                this.propertiesData.Attr.inputAttr = inputAttr;

                this.outAttr = inputAttr;
                this.Text = this.outAttr.name + " (#" + this.outAttr.rptId.ToString() + ")";
                // Placeholder rows are built only for a visible table. CreateVirtualDataForTable
                // with create true appends a column style per column to the template's existing
                // columnsStyle list.
                if ((this.propertiesData.Table.showTable))
                {
                    this.virtualTable = this.CreateVirtualDataForTable(true, inputAttr.dataSource, dataColumns, this.propertiesData.Table.columnsStyle);
                }
                // The panel gets the columns first, so that SetData can refer to them, and its
                // grid is redrawn last.
                this.properties.SetColumn(this.propertiesData.Attr);
                this.properties.SetData(this.propertiesData);
                this.properties.RefreshPropertyGrid();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Layout-flag variant: needs at least one column and errorCode 0. Otherwise a report that
        /// is rebuilt keeps its data.
        /// </summary>
        public bool NewReport(ReportInputAttr inputAttr, IntPtr columnsAttr)
        {
            // The layout byte selects the sections. The template is built before the columns are
            // read because the chart flag affects GetDataSets.
            Report template = GetDefaultTemplate(inputAttr.layout);
            int errorCode = 0;
            Dictionary<object, int> dataColumns = GetDataSets(inputAttr.dataSource, columnsAttr, template.Chart.visible, ref errorCode);

            // The model, outAttr and title are only replaced once the columns are valid. On
            // failure the previous report is left as it was.
            if ((dataColumns.Count > 0) && (errorCode == 0))
            {
                this.propertiesData = template;
                this.propertiesData.Attr.columnsAttr = dataColumns;
                this.propertiesData.Attr.inputAttr = inputAttr;

                this.outAttr = inputAttr;
                this.Text = this.outAttr.name + " (#" + this.outAttr.rptId.ToString() + ")";                
                // Without a visible table, virtualTable keeps its previous content until a chart
                // refresh replaces it.
                if ((this.propertiesData.Table.showTable))
                {
                    this.virtualTable = this.CreateVirtualDataForTable(true, inputAttr.dataSource, dataColumns, this.propertiesData.Table.columnsStyle);
                }
                this.properties.SetColumn(this.propertiesData.Attr);
                this.properties.SetData(this.propertiesData);
                this.properties.RefreshPropertyGrid();
                return true;
            }
            return false;
        }
        public void LoadReport()
        {
            // Precondition: the caller has already put a full model in propertiesData, including
            // inputAttr and columnsAttr.
            this.outAttr = this.propertiesData.Attr.inputAttr;
            this.Text = this.outAttr.name + " (#" + this.outAttr.rptId.ToString() + ")";
            
            if (this.propertiesData.Table.showTable)
            {
                // create false rebuilds only the placeholder rows and keeps the column styles
                // saved with the report.
                this.virtualTable = this.CreateVirtualDataForTable(false, this.propertiesData.Attr.inputAttr.dataSource, this.propertiesData.Attr.columnsAttr, this.propertiesData.Table.columnsStyle);
            }
            this.properties.SetColumn(this.propertiesData.Attr);
            this.properties.SetData(this.propertiesData);
            this.properties.RefreshPropertyGrid();
        }
        public void ShowReport()
        {
            // Reading Handle creates the window handle if there is none yet. The viewer gets it as
            // its parent reference before it is shown and the first refresh runs.
            this.rptViewer.parentHandle = this.Handle;
            this.rptViewer.Show();
            this.properties.Show();
            this.ReportRefresh();
        }
        public void ChangeReportName(string newName)
        {
            // Unlike UM_REFRESH_DATA, this path checks neither length nor uniqueness and sends
            // nothing to the main window. It only updates outAttr, the model, the title and the
            // panel.
            this.outAttr.name = newName;
            this.propertiesData.Attr.inputAttr = this.outAttr;
            this.Text = this.outAttr.name + " (#" + this.outAttr.rptId.ToString() + ")";
            this.properties.ChangeRptName(newName);
        }
        /// <summary>
        /// Orders reports by name, for PmReportManager.SortReportByName.
        /// </summary>
        public int CompareTo(FmPmReportManager other)
        {
            return string.Compare(this.propertiesData.Attr.inputAttr.name, other.propertiesData.Attr.inputAttr.name, StringComparison.CurrentCulture);
        }
        private void propertiesDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A null result means DoWork found a property error or caught an exception, and
                // nothing is shown.
                if (e.Result == null)
                    return;
                this.propertiesData = (Report)e.Result;
                // A chart needs freshly generated sample rows. For data sources other than 2 this
                // returns null and the viewer is skipped.
                if (this.propertiesData.Chart.visible)
                {
                    this.virtualTable = this.CreateVirtualDataForChart(this.propertiesData.Attr.inputAttr.dataSource,
                        this.propertiesData.Attr.columnsAttr);
                }
                if (this.virtualTable != null)
                {
                    this.propertiesData.appType = 1;
                    this.rptViewer.ShowReport(this.propertiesData, this.virtualTable);
                }
                // outAttr is written back so the model sent to the panel keeps the name and id
                // held by this form.
                this.propertiesData.Attr.inputAttr = outAttr;
                this.properties.SetData(this.propertiesData);
            }
            catch (Exception ex)
            {
                MessageBox.Show("propertiesDataWorker_DoWork catch error:" + ex.Message);
            }
        }
        private void propertiesDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The property panel is passed as the worker argument, and its GetData runs on the
                // worker thread.
                Report rd = ((FmReportProperties)e.Argument).GetData();
                // haveError is static, shared by every property panel. It is cleared here so the
                // next read starts clean.
                if (FmReportProperties.haveError)
                {
                    FmReportProperties.haveError = false;
                    e.Result = null;
                    return;
                }
                // Section positions are computed here, away from the UI thread, before the
                // completion handler shows the model.
                this.CalculateLocation(rd);
                e.Result = rd;
            }
            catch (Exception ex)
            {
                MessageBox.Show("propertiesDataWorker_DoWork catch error:" + ex.Message);
            }
        }
        private void ReportRefresh() //Refresh本地报表参数
        {
            try
            {
                // Each refresh starts from a new model read from the panel, so positions computed
                // earlier are recomputed.
                this.propertiesData = this.properties.GetData();
                // With no section visible there is nothing to lay out or preview. The refresh
                // stops before haveError is checked or the viewer is touched.
                if (!this.propertiesData.Header.visible && !this.propertiesData.Footer.visible 
                    && !this.propertiesData.Title.visible && !this.propertiesData.Tail.visible
                    && !this.propertiesData.Table.showTable && !this.propertiesData.Chart.visible)
                    return;
                // The panel found invalid properties. The flag is cleared and the previous preview
                // stays as it is.
                if (FmReportProperties.haveError)//Report Properties is wrong
                {
                    FmReportProperties.haveError = false;
                    return;
                }
                // The panel's copy of the input attributes is overwritten with outAttr, which
                // holds the name accepted through UM_REFRESH_DATA or ChangeReportName.
                this.propertiesData.Attr.inputAttr = this.outAttr;
                // Layout runs before the viewer call because the viewer takes the positions from
                // the model.
                this.CalculateLocation(this.propertiesData);
                if (this.propertiesData.Chart.visible) //Chart需要模拟X轴坐标和数据
                {
                    // This also appends a yAxis data set to the model when there is none. When the
                    // source is not 2 it returns null, which suppresses the preview below.
                    this.virtualTable = this.CreateVirtualDataForChart(this.propertiesData.Attr.inputAttr.dataSource,
                        this.propertiesData.Attr.columnsAttr);
                }

                // If there is no chart, the table placeholders from NewReport/LoadReport are shown
                // again.
                if (this.virtualTable != null)
                {
                    // Controls stay disabled until UM_RPT_READY arrives.
                    this.SetCtrlDisEnable();
                    this.propertiesData.appType = 1;
                    this.rptViewer.ShowReport(this.propertiesData, this.virtualTable);
                }
                // The model with the computed positions goes back to the panel, so the positions
                // it shows match the preview.
                this.properties.SetData(this.propertiesData);
            }
            catch (Exception ex) //Other exceptions occured
            {
                MessageBox.Show("FmReportManager.ReportRefresh Error:" + ex.Message);
            }
        }
        private Report GetDefaultTemplate(byte layout)
        {
            // Bits 0x08 tail, 0x10 title, 0x20 header and footer, 0x40 chart and 0x80 table. The
            // lower three bits select nothing here. For example, 0xC0 gives a chart plus a table.
            // Each section gets both the report-level show flag and its own visible flag.
            Report rd = new Report();
            if ((layout & 0x08) == 0x08)//tail
            {
                rd.showTail = true;
                rd.Tail.visible = true;
                rd.Tail.primary.caption = "Tail";
            }
            if ((layout & 0x10) == 0x10)//title
            {
                rd.showTitle = true;
                rd.Title.visible = true;
                rd.Title.primary.caption = "Title";
            }
            if ((layout & 0x20) == 0x20)//hearder and footer
            {
                rd.showHeader = true;
                rd.showFooter = true;
                rd.Header.visible = true;
                rd.Footer.visible = true;
                rd.Header.primary.caption = "Header";
                rd.Footer.primary.caption = "Footer";
            }
            // A chart gets a 400 x 300 box at (2, 2) and a y-axis maximum of 100.
            // CalculateLocation later replaces the location.
            if ((layout & 0x40) == 0x40)//Chart
            {
                rd.showChart = true;
                rd.Chart.visible = true;
                rd.Chart.general.location = new Point(2, 2);
                rd.Chart.general.chartWidth = 400;
                rd.Chart.general.chartHeight = 300;
                rd.Chart.yAxis.maxMark = 100;
            }
            // The table starts at the origin, and CalculateLocation later centres it and places it
            // under the title.
            if ((layout & 0x80) == 0x80)//Table
            {
                rd.showTable = true;
                rd.Table.showTable = true;
                rd.Table.location = new Point(0, 0);
            }
            return rd;
        }
        /// <summary>
        /// Parses a block laid out as an Int32 column count, then per column an Int32 name length
        /// in characters and the UTF-16 name (2 bytes per character). The attribute bytes, two
        /// 4-byte floats and two 16-bit numbers follow. Returns -1 when the count is zero or less
        /// and -2 when fewer columns were added than announced, also after a caught exception
        /// (entries already in DataItems, such as a chart's own two, are not counted). Otherwise
        /// it returns 0. Each column is stored with its position as the value.
        /// </summary>
        private int ReadColumnsData(IntPtr basePtr, Dictionary<object, int> DataItems)
        {
            // The count before reading lets the final check ignore entries the caller added
            // beforehand.
            int nOld = DataItems.Count;
            try
            {
                IntPtr ptr = basePtr;
                int xDataIndex = 0;
                #region ColumnsAttr
                // xDataIndex is the running byte offset into the block, and each field read moves
                // it forward by that field's size.
                int nCols = Marshal.ReadInt32(ptr, xDataIndex);//ColumnsCount
                if (nCols > 0)
                {
                    xDataIndex += Marshal.SizeOf(nCols);
                }
                else
                {
                    return -1;
                }

                for (int i = 0; i < nCols; i++)
                {
                    // A length of zero or less moves the offset nowhere, so the next iteration
                    // reads the same Int32 again. No column is added and the count check then
                    // returns -2.
                    int strLength = Marshal.ReadInt32(ptr, xDataIndex);//Name
                    if (strLength > 0)
                    {
                        xDataIndex += Marshal.SizeOf(strLength);//内存块中此数据字节数        
                        ColumnAttr column = new ColumnAttr();
                        // PtrToStringUni reads strLength UTF-16 characters starting at the current
                        // offset. Spaces become underscores, so "Flow rate" is stored as
                        // "Flow_rate".
                        column.name = Marshal.PtrToStringUni(new IntPtr(ptr.ToInt64() + xDataIndex), strLength);
                        column.name = column.name.Replace(' ', '_');
                        // Each character takes two bytes, so a 4-character name moves the offset
                        // by 8.
                        xDataIndex += strLength * 2;

                        column.dataType = Marshal.ReadByte(ptr, xDataIndex);//DataType
                        xDataIndex += 1;

                        column.strLen = Marshal.ReadByte(ptr, xDataIndex);//Length
                        xDataIndex += Marshal.SizeOf(column.strLen);

                        column.displayType = Marshal.ReadByte(ptr, xDataIndex);//displayType
                        xDataIndex += Marshal.SizeOf(column.displayType);

                        column.nDigit = Marshal.ReadByte(ptr, xDataIndex);
                        xDataIndex += Marshal.SizeOf(column.nDigit);

                        column.nFracDigit = Marshal.ReadByte(ptr, xDataIndex);
                        xDataIndex += Marshal.SizeOf(column.nFracDigit);

                        column.scaling = Marshal.ReadByte(ptr, xDataIndex);
                        xDataIndex += Marshal.SizeOf(column.scaling);

                        byte[] bGain = new byte[4];
                        bGain[0] = Marshal.ReadByte(ptr, xDataIndex++);
                        bGain[1] = Marshal.ReadByte(ptr, xDataIndex++);
                        bGain[2] = Marshal.ReadByte(ptr, xDataIndex++);
                        bGain[3] = Marshal.ReadByte(ptr, xDataIndex++);
                        column.gain = BitConverter.ToSingle(bGain, 0);

                        bGain[0] = Marshal.ReadByte(ptr, xDataIndex++);
                        bGain[1] = Marshal.ReadByte(ptr, xDataIndex++);
                        bGain[2] = Marshal.ReadByte(ptr, xDataIndex++);
                        bGain[3] = Marshal.ReadByte(ptr, xDataIndex++);
                        column.offset = BitConverter.ToSingle(bGain, 0);

                        column.rangeCheck = Marshal.ReadByte(ptr, xDataIndex);
                        xDataIndex += Marshal.SizeOf(column.rangeCheck);

                        column.iTextTable = Marshal.ReadByte(ptr, xDataIndex);
                        xDataIndex += Marshal.SizeOf(column.iTextTable);

                        // The 16 bits are taken as unsigned, so numbers from 32768 up are kept.
                        column.firstStrNo = (ushort)Marshal.ReadInt16(ptr, xDataIndex);
                        xDataIndex += Marshal.SizeOf(column.firstStrNo);

                        column.lastStrNo = (ushort)Marshal.ReadInt16(ptr, xDataIndex);
                        xDataIndex += Marshal.SizeOf(column.lastStrNo);
                        // The key is the ColumnAttr and the value is its position in the block, 0
                        // for the first column. The table builder writes it into each style's ID.
                        DataItems.Add(column, i);
                    }
                }
                // Fewer added entries than announced means at least one name had a non-positive
                // length.
                if (DataItems.Count - nOld != nCols)
                    return -2;
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show("ReadColumnsData Error:" + ex.Message);
                return -2;
            }
            return 0;
        }

        /// <summary>
        /// dataType 0 expects six length-prefixed names and 1 expects two; any other count sets
        /// errorCode to -1. Types 2 and 3 read full column records; errorCode takes the result of
        /// ReadColumnsData. Keys are strings for 0 and 1
        /// and ColumnAttr for 2 and 3, which the table and chart builders rely on when casting. An
        /// unknown type returns an empty dictionary.
        /// </summary>
        private Dictionary<Object, int> GetDataSets(int dataType, IntPtr basePtr, bool chart, ref int errorCode)
        {
            // A new dictionary each call. For types 0 and 1 a duplicate name makes Add throw.
            Dictionary<Object, int> columns = new Dictionary<object, int>();
            int xDataIndex = 0;
            switch (dataType)
            {
                case 0://Trend
                    for (int i = 0; i < 6; i++)//TimeStamp	Value	Alarm	Unit	State	Description
                    {
                        // The block is a plain list of length-prefixed UTF-16 names with no count
                        // in front.
                        int strLength = Marshal.ReadInt32(basePtr, xDataIndex);
                        if (strLength > 0)
                        {
                            xDataIndex += Marshal.SizeOf(strLength);
                            string colName = Marshal.PtrToStringUni(new IntPtr(basePtr.ToInt64() + xDataIndex), strLength);
                            // Trend names lose their spaces entirely, while event names and
                            // ColumnAttr names get underscores instead.
                            colName = colName.Replace(" ", "");
                            xDataIndex += strLength * 2;
                            columns.Add(colName, i);
                        }
                    }
                    // errorCode is only written on failure, so the caller's initial 0 stays when
                    // all six names were read.
                    if (columns.Count != 6)
                        errorCode = -1;
                    break;
                case 1://Event
                    for (int i = 0; i < 2; i++)//TimeStamp	Event
                    {
                        int strLength = Marshal.ReadInt32(basePtr, xDataIndex);
                        if (strLength > 0)
                        {
                            xDataIndex += Marshal.SizeOf(strLength);
                            string colName = Marshal.PtrToStringUni(new IntPtr(basePtr.ToInt64() + xDataIndex), strLength);
                            colName = colName.Replace(' ', '_');
                            xDataIndex += strLength * 2;
                            columns.Add(colName, i);
                        }
                    }
                    if (columns.Count != 2)
                        errorCode = -1;
                    break;
                case 2:
                case 3:
                    // Chart-only columns for the x and y axes use the Report.xAxis and
                    // Report.yAxis names. Value -1 separates them from the data columns read
                    // below.
                    if (chart)
                    {
                        ColumnAttr date = new ColumnAttr();
                        date.name = Report.xAxis;
                        date.dataType = 0;
                        date.displayType = 0;
                        ColumnAttr collectNo = new ColumnAttr();
                        collectNo.name = Report.yAxis;
                        collectNo.dataType = 0;
                        collectNo.displayType = 0;
                        columns.Add(date, -1);
                        columns.Add(collectNo, -1);
                    }
                    // Any result other than 0 makes NewReport reject the report.
                    errorCode = this.ReadColumnsData(basePtr, columns);
                    break;
            }
            return columns;
        }
        /// <summary>
        /// With create true, a TableColumnStyle is added to columnsStyle for each table column (new
        /// reports). With false, the saved styles are kept (loaded reports). Every type gets 16
        /// placeholder rows, and the table name is always requested in "en".
        /// </summary>
        private DataTable CreateVirtualDataForTable(bool create, byte dataType, Dictionary<object, int> columns, ArrayList columnsStyle)
        {
            // Every case uses string columns, and an unknown dataType returns an empty table
            // without a name.
            DataTable table = new DataTable();
            switch (dataType)
            {
                case 0://Trend
                    table.TableName = Report.GetDataSetName(dataType, "en");
                    int i = 0;
                    foreach (string colName in columns.Keys)
                    {
                        table.Columns.Add(colName, typeof(string));
                        if (create)
                        {
                            // Only the first column, which the name list lists as the timestamp,
                            // gets explicit date and time format 0 and width 100. The others take
                            // the TableColumnStyle defaults.
                            if (i == 0)
                            {
                                TableColumnStyle col = new TableColumnStyle();
                                col.dateFormat = 0;
                                col.timeFormat = 0;
                                col.width = 100;
                                col.ID = columns[colName];
                                col.headerText = colName;
                                columnsStyle.Add(col);
                            }
                            else
                            {
                                TableColumnStyle col = new TableColumnStyle();
                                col.ID = columns[colName];
                                col.headerText = colName;
                                columnsStyle.Add(col);
                            }
                        }
                        i++;
                    }
                    i = 0;
                    // Sixteen identical rows give the preview a full sample page.
                    for (; i < 16; i++)
                    {
                        table.NewRow();
                        // Rows.Add takes one value per column in order, so this row needs the six
                        // columns GetDataSets requires for trend data.
                        table.Rows.Add(new Object[] { "2010/12/31 23:59:59", "99", "1", "AAAAAA", "AAA", "A...", });
                    }

                    break;
                case 1://Event
                    table.TableName = Report.GetDataSetName(dataType, "en");
                    i = 0;
                    foreach (string colName in columns.Keys)
                    {
                        table.Columns.Add(colName, typeof(string));
                        if (create)
                        {
                            if (i == 0)
                            {
                                TableColumnStyle col = new TableColumnStyle();
                                col.dateFormat = 0;
                                col.timeFormat = 0;
                                col.width = 100;
                                col.ID = columns[colName];
                                col.headerText = colName;
                                columnsStyle.Add(col);
                            }
                            else
                            {
                                TableColumnStyle col = new TableColumnStyle();
                                col.ID = columns[colName];
                                col.headerText = colName;
                                columnsStyle.Add(col);
                            }
                        }
                        i++;
                    }

                    i = 0;
                    for (; i < 16; i++)
                    {
                        table.NewRow();
                        table.Rows.Add(new Object[] { "2010/12/31 23:59:59", "A...", });
                    }

                    break;
                case 2://current
                case 3://periodic
                    table.TableName = Report.GetDataSetName(dataType, "en");
                    // Every key is cast to ColumnAttr, which holds because GetDataSets uses
                    // ColumnAttr keys for types 2 and 3.
                    foreach (Object col in columns.Keys)
                    {
                        ColumnAttr column = (ColumnAttr)col;
                        table.Columns.Add(column.name, typeof(string));
                        // The chart's own columns (value -1) get no table column.
                        if (create && columns[col] != -1)
                        {
                            TableColumnStyle colStyle = new TableColumnStyle();
                            colStyle.ID = columns[col];
                            colStyle.headerText = column.name;
                            columnsStyle.Add(colStyle);
                        }
                    }
                    i = 0;
                    for (; i < 16; i++)
                    {
                        // The cells are filled by position in the same key order used to add the
                        // columns above, so each sample matches its column's format.
                        DataRow row = table.NewRow();
                        int colIndex = 0;
                        foreach (ColumnAttr col in columns.Keys)
                        {
                            // The sample depends on the column's type, digit counts and display
                            // type. For example, display type 3 with 6 digits and 2 fraction
                            // digits gives "-9999.99".
                            row[colIndex] = CreateRowData(col.dataType, col.nDigit, col.nFracDigit, col.displayType);
                            colIndex++;
                        }
                        table.Rows.Add(row);
                    }
                    break;
            }
            return table;
        }

        private DataTable CreateVirtualDataForChart(byte dataType, Dictionary<object, int> columns)
        {
            // Only data source 2 gets chart samples. Any other source returns null, which the
            // callers use to skip the preview.
            if (dataType != 2)
                return null;
            DataTable table = new DataTable();
            table.TableName = Report.GetDataSetName(dataType, "en");
            // A y-axis data set is added only when none exists yet, so repeated refreshes do not
            // stack duplicates. It uses line style 3 and ID -1.
            bool addCollectNo = true;
            for (int i = 0; i < propertiesData.Chart.yDataSets.Count; i++)
            {
                if (((ChartValue)(propertiesData.Chart.yDataSets[i])).dataItem.Equals(Report.yAxis))
                {
                    addCollectNo = false;
                    break;
                }
            }
            if (addCollectNo)
            {
                ChartValue item = new ChartValue();
                item.connectedLine.borderStyle = 3;
                item.dataItem = Report.yAxis;
                item.ID = -1;
                propertiesData.Chart.yDataSets.Add(item);
            }

            // Keys can be strings (types 0 and 1) or ColumnAttr (types 2 and 3), so both are
            // handled. Every column is typed Object so it can hold numbers and text.
            foreach (Object col in columns.Keys)
            {
                string strName = "";
                if (col is string)
                {
                    strName = (string)col;

                }
                else
                {
                    strName = ((ColumnAttr)col).name;
                }
                table.Columns.Add(strName, typeof(Object));
            }

            // The sample values change each time a refresh builds this table.
            Random rnd = new Random();//产生随机数
            int nX = 0;
            int nY = 0;
            // nX and nY are the values per major grid step. For example, maxMark 100 and interval
            // 5 give 20, and an interval of 0 or less leaves them at 0.
            if (propertiesData.Chart.xAxis.majorGridInterval > 0)
            {
                nX = propertiesData.Chart.xAxis.maxMark / propertiesData.Chart.xAxis.majorGridInterval;
            }
            if (propertiesData.Chart.yAxis.majorGridInterval > 0)
            {
                nY = propertiesData.Chart.yAxis.maxMark / propertiesData.Chart.yAxis.majorGridInterval;
            }
            // The x column selected in the chart decides how the x values are generated: dates,
            // times, or grid numbers.
            if (propertiesData.Chart.xDataSet.dataItem == "Date")
            {
                DateTime startDate = new DateTime();
                startDate = DateTime.Now;
                // One row per major grid interval: an interval of 5 gives rows i = 1 to 5, and an
                // interval of 0 or less gives an empty table.
                for (int i = 1; i < propertiesData.Chart.xAxis.majorGridInterval + 1; i++)
                {
                    DataRow row = table.NewRow();
                    startDate = startDate.AddDays(1);
                    for (int j = 0; j < columns.Count; j++)
                    {
                        // Every column first gets a random integer from minMark up to but not
                        // including maxMark. The axis columns are then overwritten by name.
                        row[j] = rnd.Next(propertiesData.Chart.yAxis.minMark, propertiesData.Chart.yAxis.maxMark);
                    }
                    if (nX > 0)
                    {
                        // Starting from now, each row's date moves one day forward and is written
                        // as long date plus long time text.
                        row[Report.xAxis] = startDate.ToLongDateString() + " " + startDate.ToLongTimeString();
                    }
                    else
                    {
                        row[Report.xAxis] = startDate.ToLongDateString() + " " + startDate.ToLongTimeString();
                    }
                    if (nY > 0)
                    {
                        // With nY 20 the y-axis column reads 20, 40, 60 and so on. With nY 0 it is
                        // just the row number.
                        row[Report.yAxis] = i * nY;
                    }
                    else
                    {
                        row[Report.yAxis] = i;
                    }
                    table.Rows.Add(row);
                }
            }
            else if ((propertiesData.Chart.xDataSet.dataItem == "Time"))
            {
                DateTime startDate = new DateTime();
                startDate = DateTime.Now;
                for (int i = 1; i < propertiesData.Chart.xAxis.majorGridInterval + 1; i++)
                {
                    DataRow row = table.NewRow();
                    startDate = startDate.AddMinutes(1);
                    startDate = startDate.AddSeconds(2);
                    for (int j = 0; j < columns.Count; j++)
                    {
                        row[j] = rnd.Next(propertiesData.Chart.yAxis.minMark, propertiesData.Chart.yAxis.maxMark);
                    }
                    if (nX > 0) 
                    {
                        row[Report.xAxis] = startDate.ToLongDateString() + " " + startDate.ToLongTimeString();
                    }
                    else
                    {
                        row[Report.xAxis] = startDate.ToLongDateString() + " " + startDate.ToLongTimeString();
                    }
                    if (nY > 0)
                    {
                        row[Report.yAxis] = i * nY;
                    }
                    else
                    {
                        row[Report.yAxis] = i;
                    }
                    table.Rows.Add(row);
                }
            }
            else
            {
                // The rows use the same count and random fill as the date and time cases, but here
                // the x axis is numeric.
                for (int i = 1; i < propertiesData.Chart.xAxis.majorGridInterval + 1; i++)
                {
                    DataRow row = table.NewRow();
                    for (int j = 0; j < columns.Count; j++)
                    {
                        row[j] = rnd.Next(propertiesData.Chart.yAxis.minMark, propertiesData.Chart.yAxis.maxMark);
                    }
                    if (nX > 0)
                    {
                        // x values follow the grid: interval 5 over maxMark 100 gives 20, 40, 60,
                        // 80, 100.
                        row[Report.xAxis] = i * nX;
                    }
                    else
                    {
                        row[Report.xAxis] = i;
                    }
                    if (nY > 0)
                    {
                        row[Report.yAxis] = i * nY;
                    }
                    else
                    {
                        row[Report.yAxis] = i;
                    }
                    table.Rows.Add(row);
                }
            }
            return table;
        }
        private string CreateRowData(byte dataType, byte Digit, byte FracDigit, byte displayType)
        {
            string strValue = "";
            try
            {
                // The first switch chooses a sample from dataType. The second one, on displayType,
                // replaces it for each listed display type, so dataType's sample survives only for
                // display types not listed there, such as 4, 5 or 6.
                switch (dataType)
                {
                    case 4: //signed Integer
                        strValue = "9999";
                        break;
                    case 5://unsigned Integer
                        strValue = "99999999";
                        break;
                    case 6://Float
                        strValue = "-9999999999";
                        break;
                }
                // Each sample is longer than needed and is cut to the column's digit count below.
                switch (displayType)
                {
                    case 0://unsigned Integer
                        strValue = "99999";
                        break;
                    case 1:
                        strValue = "9999999999";
                        break;
                    case 2:
                        strValue = "-99999";
                        break;
                    case 3:
                        strValue = "-9999999999";
                        break;
                    case 8:
                        strValue = "FFFF";
                        break;
                    case 9:
                        strValue = "FFFFFFFF";
                        break;
                    case 10:
                        strValue = "777777";
                        break;
                    case 11:
                        strValue = "77777777777";
                        break;
                    case 12:
                        strValue = "******";
                        break;

                    // Text display types return "ABCD" at once, skipping digit truncation and
                    // decimal insertion.
                    case 7:
                    case 13:
                    case 14:
                    case 15:
                    case 23:
                    case 24:
                        strValue = "ABCD";
                        return strValue;
                    case 16:
                        strValue = "999";
                        break;
                    case 17:
                        strValue = "-999";
                        break;
                    case 18://Hex
                        strValue = "FF";
                        break;
                    case 19://Exponent
                        strValue = "-9e+99";
                        break;
                    case 20://Bin8
                        strValue = "11111111";
                        break;
                    case 21://Bin16
                        strValue = "1111111111111111";
                        break;
                    case 22://Bin32
                        strValue = "11111111111111111111111111111111";
                        break;

                    // These two return a fixed four-character sample before truncation.
                    case 25://GB2312
                        strValue = "汉汉汉汉";
                        return strValue;
                    case 26://BIG5
                        strValue = "漢漢漢漢";
                        return strValue;
                }
                // An empty sample (no matching case) is returned as it is.
                if (strValue.Length > 0)
                {
                    if (strValue[0] == '-')
                    {
                        // A leading minus is kept outside the digit count: "-99999" with 3 digits
                        // becomes "-999".
                        strValue = strValue.Substring(0, Digit + 1);
                    }
                    else
                    {
                        strValue = strValue.Substring(0, Digit);
                    }

                    // When FracDigit is positive, a decimal point is inserted so that FracDigit
                    // digits follow it.
                    if (FracDigit > 0)
                    {
                        // pos is the number of integer digits. When it is zero the value is
                        // written as a pure fraction, so Digit 2 and FracDigit 2 turn "99" into
                        // "0.99".
                        int pos = Digit - FracDigit;
                        if (pos == 0)
                        {
                            if (strValue[0] == '-')
                            {
                                strValue = "-0." + strValue.Substring(1, strValue.Length -1);
                            }
                            else
                            {
                                strValue = "0." + strValue;
                            }
                        }
                        else
                        {
                            if (strValue[0] == '-')
                            {
                                // The sign moves the split one position to the right. For example,
                                // "-999999" with pos 4 and FracDigit 2 gives "-9999.99".
                                strValue = strValue.Substring(0, pos + 1) + "." + strValue.Substring(pos + 1, FracDigit);
                            }
                            else
                            {
                                strValue = strValue.Substring(0, pos) + "." + strValue.Substring(pos, FracDigit);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("CreateRowData Error:" + ex.Message);
            }
            // If an exception was caught, the message has been shown and the value of strValue at
            // that moment is returned.
            return strValue;
        }

        private Type GetDataType(byte type)
        {
            // Maps a numeric type code to a CLR type. Codes 4, 5, 7 and 13 map to string, and any
            // code not listed maps to typeof(void).
            switch (type)
            {
                case 0:
                    return typeof(UInt16);
                case 1://unsigned Integer
                    return typeof(UInt32);
                case 2: //Signed Short
                    return typeof(Int16);
                case 3: //Signed Int
                    return typeof(Int32);
                case 4: //Other
                    return typeof(string);
                case 5:
                    return typeof(string);
                case 6:  //Float
                    return typeof(float);
                case 7:  //TimeStamp
                    return typeof(string);
                case 8: //Bit
                    return typeof(byte);
                case 13: //Byte array
                    return typeof(string);
                default: //Other data type
                    return typeof(void);
            }
        }
        public void SaveTemplateFile(string filePath)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("ReportTemplate");
            // The latest panel state is read first, so the file holds unsaved edits too.
            this.propertiesData = this.properties.GetData();
            // Only the page setup and the section layouts are copied. Attr, with the input
            // attributes and columns, is left out, so the template is not tied to a data source.
            Report rd = new Report
            {
                PageSetup = this.propertiesData.PageSetup,
                Header = this.propertiesData.Header,
                Title = this.propertiesData.Title,
                Table = this.propertiesData.Table,
                Chart = this.propertiesData.Chart,
                Tail = this.propertiesData.Tail,
                Footer = this.propertiesData.Footer,
            };
            // The root element name must stay "ReportTemplate", because ReadRDFromTmpFile selects
            // that node when loading.
            rd.Write(root, doc);
            doc.AppendChild(root);
            // Save replaces any existing file at the path.
            doc.Save(filePath);
        }
        private Report ReadRDFromTmpFile(string filePath)
        {
            // A missing file gives null, and the template variant of NewReport then returns false.
            // Malformed XML throws from Load.
            if (!File.Exists(filePath))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);
            // The node found under the root name is handed to Report.Read to fill a new model.
            XmlNode parentNoed = doc.SelectSingleNode("ReportTemplate");
            Report rd = new Report();
            rd.Read(parentNoed);
            return rd;
        }
        private float GetLocationOfX(int align, PageSetup page, int boxWidth)
        {
            // Alignment codes other than 0, 1 and 2 leave the position at 0.
            float locationX = 0;
            switch (align)
            {
                case 0:
                    // The width between the margins, times 28.346, minus the box width, is the
                    // rightmost start. For example, page 21 with margins 2 and 2 and box 100 gives
                    // 17 * 28.346 - 100 = 381.882. Negative results clamp to 0.
                    locationX = ((page.width - page.leftMargin - page.rightMargin) * 28.346F) - boxWidth;
                    locationX = locationX < 0 ? 0 : locationX;
                    break;
                case 1://中
                    // Uses half the factor minus half the box width, so the box is centred: 17 *
                    // 14.173 - 50 = 190.941, which the caller truncates to 190. boxWidth / 2 is
                    // integer division.
                    locationX = ((page.width - page.leftMargin - page.rightMargin) * 14.173F) - (boxWidth / 2);
                    locationX = locationX < 0 ? 0 : locationX;
                    break;
                case 2:
                    // Code 2 places the box at x = 1, one unit in from the left edge.
                    locationX = 1;
                    break;
            }
            return locationX;
        }
        private void CalculateLocation(Report data)
        {
            // heightOfLine is the bottom of the last placed item and LocationOfLine the top of the
            // current line. Texts placed "under" start a new line, and the others share the line.
            int heightOfLine = 0;
            int LocationOfLine = 0;

            //Header Location
            if (data.showHeader)
            {
                // A primary item whose tbVisible is set keeps its stored location. Only its height
                // moves the running bottom.
                if (!data.Header.primary.tbVisible)
                {
                    data.Header.primary.location.X = (int)this.GetLocationOfX(data.Header.primary.align, data.PageSetup,
                        data.Header.primary.size.Width);
                    data.Header.primary.location.Y = heightOfLine;
                    LocationOfLine = data.Header.primary.location.Y;
                    heightOfLine = data.Header.primary.location.Y + data.Header.primary.size.Height;
                }
                else
                {
                    heightOfLine += data.Header.primary.size.Height;
                }
                // Texts are laid out in list order, each relative to the item placed before it.
                for (int i = 0; i < data.Header.texts.Count; i++)
                {
                    TextStyle text = (TextStyle)data.Header.texts[i];
                    if (!text.tbVisible)
                    {
                        text.location.X = (int)this.GetLocationOfX(text.align, data.PageSetup, text.size.Width);
                        // Example: primary at 0 with height 20. A text under it with space 5 and
                        // height 15 goes to Y 25, and the bottom becomes 40.
                        if (text.position) //under
                        {
                            text.location.Y = heightOfLine + text.space;
                            heightOfLine = text.location.Y + text.size.Height;
                            LocationOfLine = text.location.Y;
                        }
                        else
                        {
                            // A text beside the previous item shares that item's Y, and the bottom
                            // becomes that Y plus this text's height.
                            text.location.Y = LocationOfLine;
                            heightOfLine = LocationOfLine + text.size.Height;
                        }
                    }
                    else
                    {
                        // A text whose tbVisible is set keeps its stored position, and its bottom
                        // becomes the running bottom.
                        heightOfLine = text.location.Y + text.size.Height;
                    }
                }
            }
            //Title Location
            heightOfLine = 0; LocationOfLine = 0;
            // The title is measured from 0 again, independent of the header. The table and the
            // chart that follow stack below the title's bottom.
            if (data.showTitle)
            {
                if (!data.Title.primary.tbVisible)
                {
                    data.Title.primary.location.X = (int)this.GetLocationOfX(data.Title.primary.align, data.PageSetup,
                        data.Title.primary.size.Width);
                    data.Title.primary.location.Y = heightOfLine;
                    // A title wider than the full page width times 28.346 is cut to the width
                    // between the margins.
                    if (data.Title.primary.size.Width > (data.PageSetup.width * 28.346))
                    {
                        data.Title.primary.size.Width = (int)((data.PageSetup.width - data.PageSetup.leftMargin - data.PageSetup.rightMargin) * 28.346F);
                    }
                    heightOfLine = data.Title.primary.location.Y + data.Title.primary.size.Height;
                    LocationOfLine = data.Title.primary.location.Y;
                }
                else
                {
                    // A title primary with tbVisible set keeps its position, and its bottom is
                    // where the texts below start.
                    heightOfLine = data.Title.primary.location.Y + data.Title.primary.size.Height;
                }

                for (int i = 0; i < data.Title.texts.Count; i++)
                {
                    TextStyle text = (TextStyle)data.Title.texts[i];
                    if (!text.tbVisible)
                    {
                        text.location.X = (int)this.GetLocationOfX(text.align, data.PageSetup, text.size.Width);
                        if (text.position) //under
                        {
                            text.location.Y = heightOfLine + text.space;
                            heightOfLine = text.location.Y + text.size.Height;
                            LocationOfLine = text.location.Y;
                        }
                        else
                        {
                            text.location.Y = LocationOfLine;
                            heightOfLine = LocationOfLine + text.size.Height;
                        }
                    }
                    else
                    {
                        heightOfLine = text.location.Y + text.size.Height;
                    }
                }
            }

            //Table
            if (data.showTable)
            {
                // The table width is the sum of its column widths, so the table is centred on the
                // space between the margins.
                int nWidth = 0;
                for (int i = 0; i < data.Table.columnsStyle.Count; i++)
                {
                    TableColumnStyle col = (TableColumnStyle)data.Table.columnsStyle[i];
                    nWidth += col.width;
                }
                // With alignment 1 the result is centred and clamped at 0.
                data.Table.location.X = (int)this.GetLocationOfX(1, data.PageSetup, nWidth);
                if (data.Table.location.X < 0)//当表格宽度超过了页面设定 表格靠左
                 
                {
                    data.Table.location.X = (int)(data.PageSetup.leftMargin * 28.346);
                }
                // A 2-unit gap separates the table from the title block.
                data.Table.location.Y = heightOfLine + 2;
                // Only the header height and one data row are reserved. The chart and the tail
                // start below that.
                heightOfLine += data.Table.headerHeight + data.Table.dataRowHeight + 2;
                LocationOfLine = heightOfLine;
            }
            //Chart
            if (data.showChart)
            {
                // The chart is centred by its width, with a 2-unit gap below what was placed
                // before.
                data.Chart.general.location.X = (int)this.GetLocationOfX(1, data.PageSetup, data.Chart.general.chartWidth);
                data.Chart.general.location.Y = heightOfLine + 2;
                heightOfLine += data.Chart.general.chartHeight + 2;
                LocationOfLine = heightOfLine;
            }
            //Tail Location
            if (data.showTail)
            {
                // The tail continues the running position after the table and chart, with a 2-unit
                // gap above its primary item.
                if (!data.Tail.primary.tbVisible)
                {
                    data.Tail.primary.location.X = (int)this.GetLocationOfX(data.Tail.primary.align, data.PageSetup,
                        data.Tail.primary.size.Width);
                    // When the primary has tbVisible set, it keeps its position and the texts
                    // follow its bottom.
                    data.Tail.primary.location.Y = heightOfLine + 2;
                    heightOfLine = data.Tail.primary.location.Y + data.Tail.primary.size.Height;
                    LocationOfLine = data.Tail.primary.location.Y;
                }
                else
                {
                    heightOfLine = data.Tail.primary.location.Y + data.Tail.primary.size.Height;
                }
                for (int i = 0; i < data.Tail.texts.Count; i++)
                {
                    TextStyle text = (TextStyle)data.Tail.texts[i];
                    if (!text.tbVisible)
                    {
                        text.location.X = (int)this.GetLocationOfX(text.align, data.PageSetup, text.size.Width);
                        if (text.position) //under
                        {
                            text.location.Y = heightOfLine + text.space;
                            heightOfLine = text.location.Y + text.size.Height;
                            LocationOfLine = text.location.Y;
                        }
                        else
                        {
                            text.location.Y = LocationOfLine;
                            heightOfLine = LocationOfLine + text.size.Height;
                        }
                    }
                    else
                    {
                        heightOfLine = text.location.Y + text.size.Height;
                    }
                }
            }
            // The footer gets its own coordinates starting at 2, regardless of the sections above
            // it.
            heightOfLine = 2;
            LocationOfLine = 0;//Footer must be at bottom of paper.
            // The footer uses the same primary-then-texts rules as the header, tail and title.
            if (data.showFooter)
            {
                if (!data.Footer.primary.tbVisible)
                {
                    data.Footer.primary.location.X = (int)this.GetLocationOfX(data.Footer.primary.align, data.PageSetup,
                        data.Footer.primary.size.Width);
                    data.Footer.primary.location.Y = heightOfLine;
                    heightOfLine = data.Footer.primary.location.Y + data.Footer.primary.size.Height;
                    LocationOfLine = data.Footer.primary.location.Y;
                }
                else
                {
                    heightOfLine = data.Footer.primary.location.Y + data.Footer.primary.size.Height;
                }

                for (int i = 0; i < data.Footer.texts.Count; i++)
                {
                    TextStyle text = (TextStyle)data.Footer.texts[i];
                    if (!text.tbVisible)
                    {
                        text.location.X = (int)this.GetLocationOfX(text.align, data.PageSetup, text.size.Width);
                        if (text.position) //under
                        {
                            text.location.Y = heightOfLine + text.space;
                            heightOfLine = text.location.Y + text.size.Height;
                            LocationOfLine = text.location.Y;
                        }
                        else
                        {
                            text.location.Y = LocationOfLine;
                            heightOfLine = LocationOfLine + text.size.Height;
                        }
                    }
                    else
                    {
                        heightOfLine = text.location.Y + text.size.Height;
                    }
                }
            }
        }

        private void FmPmReportManager_Resize(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
