/*
 * Hosts a dockable Windows Forms report viewer and turns an in-memory Report description into an
 * RDLC definition, which the viewer loads together with a DataTable. ShowReport checks the
 * description, renames the table's columns to the ColumnN field names the generator emits, has
 * RdlGenerator serialize an Rdl.Report object graph into a MemoryStream, and then resets the
 * viewer and loads that stream with the table as its data source. RdlGenerator builds the page
 * layout itself and hands text boxes, page header and footer, the table and the chart to
 * TextBoxGenerator, HeaderFooterRdlGenerator, TableGenerator and ChartRdlGenerator. Each of these
 * fills an Items array and a matching ItemsElementName array. A BackgroundWorker path builds the
 * stream off the UI thread and loads it when the work completes. Render and page-navigation events
 * send readiness, the total page count and the current page to the window in parentHandle through
 * PmReportManager.SendMessage.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;		//windows api
using System.Collections;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace ReportManager40
{
    /// <summary>
    /// A DockContent form that can float or dock on any of the four sides, but is not listed as a
    /// document. It holds one ReportViewer whose own toolbar and context menu are switched off. The
    /// host therefore learns the page count and the current page only from the messages sent in the
    /// render and navigation handlers below.
    /// </summary>
    class FmReportViewer : DockContent
    {
        #region 字段

        private ResourceManager _Resource;
        private CultureInfo _cultureInfo;

        public int zoomType = 5;
        
        /// <summary>
        /// Starts at 1. Only the background completion handler reads it, and with 1 that handler
        /// switches the viewer to print layout at full-page zoom after loading.
        /// </summary>
        private int appType = 1;

        public string surchText = "";

        private System.ComponentModel.IContainer components;

        public int printTotalPage = 0;     //打印预览时，指定的总页数
        public int currentPage = 1;          //打印预览时，指定的当前页数
        public bool printDisplayMode = false;//打印预览时，指定的当前显示模式

        /// <summary>
        /// Handle of the window that receives the UM_RPT_READY, UM_TOTAL_PAGE and UM_CURRENT_PAGE
        /// messages. The host must set it before the first render, otherwise every message is
        /// addressed to IntPtr.Zero.
        /// </summary>
        public IntPtr parentHandle = IntPtr.Zero;

        /// <summary>
        /// One-shot flag for reportViewer_RenderingComplete. The first render after it is set
        /// clears it and may send the total page count, and later renders send only the ready
        /// message. Setting it back to true makes the next render report the page count again.
        /// </summary>
        public bool NeedInitToolbar = true;

        /// <summary>
        /// Builds the RDL stream off the UI thread. Its DoWork and RunWorkerCompleted handlers are
        /// attached once, in the constructor.
        /// </summary>
        private BackgroundWorker workThread = new BackgroundWorker();
        /// <summary>
        /// Table bound as the data source when the background path reloads the report. Its
        /// TableName becomes the data source name, so it has to equal the dataset name written into
        /// the generated definition.
        /// </summary>
        private DataTable dtRefresh = new DataTable();
        #endregion
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;

        /// <summary>
        /// InitializeComponent has to run first, because the style, icon and event steps below act
        /// on the form and on the viewer it creates.
        /// </summary>
        public FmReportViewer()
        {

            InitializeComponent();

            //双缓存，防止闪烁。2011.07.17
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the form paint
            // through an off-screen buffer to avoid flicker. UpdateStyles reapplies these flags to
            // the existing window so they take effect at once.
            UpdateStyles();

            //自动切换语言。修改语言后：必须调用
            _Resource=new System.Resources.ResourceManager(this.GetType());
            _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;

            // Set after InitializeComponent, which assigns Icon = null, so this line decides the
            // icon the form shows.
            this.Icon = ReportManager40.Properties.Resources.report;

            // DoWork runs on a thread-pool thread. RunWorkerCompleted is raised on the thread that
            // started the worker when that thread has a Windows Forms synchronization context,
            // which makes it the usual place to touch controls.
            workThread.DoWork += new DoWorkEventHandler(workThread_DoWork);
            workThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workThread_RunWorkerCompleted);
        }

        /// <summary>
        /// Standard dispose pattern: the designer container is disposed only on an explicit Dispose
        /// and only if it exists, and the base DockContent cleanup then always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region 窗口布局设计

        /// <summary>
        /// Designer-style setup. ApplyResources reads the values stored under the keys
        /// "reportViewer" and "$this" from the form's resources, so size, docking and text come
        /// from the resource file rather than from code. The viewer's RenderingComplete and
        /// PageNavigation events are wired here. Load and FormClosing are wired to the form's own
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FmReportViewer));
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            //reportViewer
            this.reportViewer.AccessibleDescription = null;
            this.reportViewer.AccessibleName = null;
            resources.ApplyResources(this.reportViewer, "reportViewer");
            this.reportViewer.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.reportViewer.BackgroundImage = null;
            this.reportViewer.Font = null;
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowContextMenu = false;
            this.reportViewer.ShowToolBar = false;
            this.reportViewer.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(this.reportViewer_RenderingComplete);
            this.reportViewer.PageNavigation += new Microsoft.Reporting.WinForms.PageNavigationEventHandler(this.reportViewer_PageNavigation);
            // 
            // FmReportViewer
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.DoubleBuffered = true;
            this.Controls.Add(this.reportViewer);
            this.Icon = null;
            this.Name = "FmReportViewer";
            this.ToolTipText = null;
            this.Load += new System.EventHandler(this.FmReportViewer_Load);
            this.FormClosing += new FormClosingEventHandler(FmReportViewer_FormClosing);
            this.ResumeLayout(false);

        }

        private void FmReportViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Reapplies resources for the current UI culture to each direct child control, looked up
        /// by the control's Name, so a language switch shows without rebuilding the form. Only
        /// this.Controls is walked, so controls nested inside a child and the form's own "$this"
        /// values are not refreshed. ApplyResources(object, string) reads CurrentUICulture, so the
        /// culture must be changed before this is called.
        /// </summary>
        public void ChangeLanguage()
        {
            //自动切换语言。修改语言后：必须调用
            _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;

            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(FmReportViewer));
            foreach (Control c in this.Controls)
            {
                // A control whose Name has no entries in the resources keeps its present values.
                // Renaming a control means its resource keys must be renamed too.
                resources.ApplyResources(c, c.Name);
            }
            
        }

        #endregion

        #region 自定义属性

        
         //报表浏览器控件
       
        public Microsoft.Reporting.WinForms.ReportViewer RptViewer
        {
            get { return reportViewer; }
            set { reportViewer = value; }
        }

        #endregion


        #region 事件处理

        /// <summary>
        /// With AutoScroll on, the form shows scroll bars when its content is larger than the
        /// client area.
        /// </summary>
        private void FmReportViewer_Load(object sender, EventArgs e)
        {
            this.AutoScroll = true;
        }

        /// <summary>
        /// Runs after every render of the viewer. It always first tells the host that the report is
        /// ready. Only on the first render after NeedInitToolbar was set does it go on: it asks
        /// LocalReport for the page count and sends it, provided the form is not in print display
        /// mode and has a parent. The ready message is therefore always sent before the page count.
        /// </summary>
        private void reportViewer_RenderingComplete(object sender, Microsoft.Reporting.WinForms.RenderingCompleteEventArgs e)
        {
            PmReportManager.SendMessage(parentHandle, PmReportManager.UM_RPT_READY, 0, 0);			   //打印预览总页数
            if (NeedInitToolbar)
            {
                // The flag is cleared before the checks below. A first render that sends no count,
                // because printDisplayMode is true or Parent is null, is therefore not retried on
                // later renders.
                NeedInitToolbar = false;
                if (printDisplayMode == false)
                {
                    int totalPages = reportViewer.LocalReport.GetTotalPages();  //报表总页数
                    if (this.Parent != null)
                    {
                        //打印，总页数传参。注意避免搞晕与打印预览之间的消息顺序。
                        PmReportManager.SendMessage(parentHandle, PmReportManager.UM_TOTAL_PAGE, totalPages, 0);

                    }
                }
            }
        }

        private void reportViewer_PageNavigation(object sender, Microsoft.Reporting.WinForms.PageNavigationEventArgs e)
        {
            // Sends the page the viewer is moving to as the first parameter of UM_CURRENT_PAGE.
            // The viewer's toolbar is hidden, so this is how the host keeps its own page display
            // current.
            PmReportManager.SendMessage(parentHandle, PmReportManager.UM_CURRENT_PAGE, e.NewPage, 0);
        }

        #endregion

        /// <summary>
        /// Rejects descriptions the generators cannot build into a sensible report. It returns
        /// false when none of title, tail, table or chart is visible, when a visible table has no
        /// column styles, or when a visible chart in appType 0 has no Y data sets. Page header and
        /// footer do not count, so a report with only those is rejected. Example: title and tail
        /// hidden, table shown with three column styles, chart hidden gives true.
        /// </summary>
        private bool IsDataLegal(Report data)
        {
            if (!data.Title.visible && !data.Tail.visible && !data.Table.showTable && !data.Chart.visible)
            {
                return false;
            }

            if (data.Table.showTable &&
                data.Table.columnsStyle.Count < 1)
            {
                return false;
            }

            if (data.Chart.visible &&
                data.appType == 0 &&
                data.Chart.yDataSets.Count < 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Synchronous load path. It checks the data, renames the caller's table columns in place
        /// to the generator's field names, serializes the RDL definition to memory and binds it
        /// with the table. It returns true only when every step succeeds. An invalid description
        /// also sets FmReportProperties.haveError, a generator error returns false without a
        /// message, and any exception is shown in a message box and gives false. The rename changes
        /// the caller's table, so a second call with the same table finds no original names to
        /// match unless a key happens to equal a ColumnN name.
        /// </summary>
        public bool ShowReport(Report data, DataTable table)
        {
            try
            {
                if (!IsDataLegal(data))
                {
                    FmReportProperties.haveError = true;                
                    return false; 
                }

                // Each column is renamed at most once, to "Column" plus the dictionary value of
                // the first key that matches it. A column that matches no key keeps its name and
                // is bound to no generated field.
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    // For dataSource values below 2 the keys are plain column-name strings, and
                    // the cast below throws if they are not. Other sources store ColumnAttr
                    // objects, which are compared through their name.
                    if (data.Attr.inputAttr.dataSource < 2)
                    {
                        foreach (Object key in data.Attr.columnsAttr.Keys)
                        {
                            if (((string)key).Equals(table.Columns[i].ColumnName))
                            {
                                // Example: key "Price" mapped to 2 renames that column to Column2.
                                // That is the field name CreateFields gives the key at position 2
                                // of the enumerated keys.
                                table.Columns[i].ColumnName = "Column" + data.Attr.columnsAttr[key].ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Columns named Report.xAxis, Report.yAxis or Report.dateTime keep their
                        // names, because for these sources CreateFields emits fields under those
                        // same names.
                        if (!table.Columns[i].ColumnName.Equals(Report.xAxis) &&
                            !table.Columns[i].ColumnName.Equals(Report.yAxis) &&
                            !table.Columns[i].ColumnName.Equals(Report.dateTime))
                        {
                            foreach (Object key in data.Attr.columnsAttr.Keys)
                            {
                                if (((ColumnAttr)key).name.Equals(table.Columns[i].ColumnName))
                                {
                                    table.Columns[i].ColumnName = "Column" + data.Attr.columnsAttr[key].ToString();
                                    break;
                                }
                            }
                        }
                    }
                }

                MemoryStream stream = new MemoryStream();
                RdlGenerator generator = new RdlGenerator();
                // WriteXml runs CreateReport, and chart errors are collected into haveError there.
                // The flag is therefore meaningful only after WriteXml returns.
                generator.WriteXml(stream, data, data.appType);
                if(generator.haveError)
                {
                    return false;
                }
                
                // XmlSerializer leaves the stream positioned at its end. Without rewinding,
                // LoadReportDefinition would read nothing.
                stream.Position = 0;
           
                // Clear and Reset drop the earlier definition and its data sources. Without Reset,
                // DataSources.Add would append the new table next to the source of the previous
                // report.
                reportViewer.Clear();
                reportViewer.Reset();
                reportViewer.LocalReport.LoadReportDefinition(stream);
                // The data source is named after table.TableName. The viewer binds it only if that
                // name equals the dataset name the definition gets from Report.GetDataSetName, so
                // callers must name the table to match.
                reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(table.TableName, table));
                // RefreshReport starts rendering. The host messages follow from
                // reportViewer_RenderingComplete once that render finishes.
                reportViewer.RefreshReport();
                // appType 1 switches to print layout at whole-page zoom. Any other type stays in
                // the normal interactive layout at its current zoom.
                if (data.appType == 1)
                {
                    reportViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                    this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;  //设置视图
                    this.reportViewer.ZoomPercent = 100; //设置视图的缩放比例
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            return false;
        }

        #region 后台异步刷新报表
        /// <summary>
        /// Runs on the worker thread and only builds the definition stream from the Report passed
        /// as the argument. No viewer calls are made here, because controls must be used from the
        /// UI thread. Unlike ShowReport it does not check the data or rename table columns, so the
        /// caller must pass a Report and a dtRefresh table whose names already agree.
        /// </summary>
        private void workThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Report data = (Report)(e.Argument);
                MemoryStream stream = new MemoryStream();
                RdlGenerator generator = new RdlGenerator();
                generator.WriteXml(stream, data, data.appType);
                // Rewound here so that the completion handler can load the stream directly.
                stream.Position = 0;
                e.Result = stream;
            }
            catch (Exception e1)
            {
                MessageBox.Show("workThread_DoWork catch error:" + e1.Message);
            }
        }

        /// <summary>
        /// Loads the stream produced by DoWork into the viewer and binds it to dtRefresh. The work
        /// is posted with BeginInvoke, so it runs on the form's thread after this handler has
        /// returned. The stream is read from e.Result inside the posted delegate. The display
        /// settings follow the appType field, not the Report that was given to the worker.
        /// </summary>
        private void workThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // e.Result stays null when DoWork hit an exception (already shown); the report
                // on view is kept.
                if (e.Result == null)
                {
                    return;
                }
                // BeginInvoke needs the form's window handle. If the handle no longer exists the
                // call throws, and the catch below shows the message instead of loading.
                this.BeginInvoke(new ThreadStart(delegate()
                {
                    MemoryStream stream = (MemoryStream)e.Result;
                    reportViewer.Clear();
                    reportViewer.Reset();
                    reportViewer.LocalReport.LoadReportDefinition(stream);
                    // As in ShowReport, dtRefresh.TableName must equal the dataset name in the new
                    // definition, or the table is not bound.
                    reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dtRefresh.TableName, dtRefresh));
                    reportViewer.RefreshReport();
                    if (appType == 1)
                    {
                        reportViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);

                        Thread.Sleep(200);

                        this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;  //设置视图
                        this.reportViewer.ZoomPercent = 100; //设置视图的缩放比例
                    }
                }));
            }
            catch (Exception e1)
            {
                MessageBox.Show("workThread_RunWorkerCompleted catch error:" + e1.Message);
            }

        }

        #endregion
        /// <summary>
        /// 生成RDLC报表
        /// </summary>
        public class RdlGenerator
        {
            /// <summary>
            /// Set by CreateReport from its type argument (true for 1) and passed to
            /// ChartRdlGenerator, which uses it to choose how the x field and its expressions are
            /// built. CreateReport sets it before calling CreateReportItems, and that order has to
            /// be kept.
            /// </summary>
            private bool isPm;
            /// <summary>
            /// Set when the chart generator finds a grouping expression it cannot build. ShowReport
            /// reads it after WriteXml and then refuses to load the definition. Nothing resets it,
            /// so an instance that has failed once keeps reporting the error.
            /// </summary>
            public bool haveError = false;

            #region 创建RDL节点

            /// <summary>
            /// 创建RDLC报表
            /// </summary>
            /// <param name="data">报表数据</param>
            /// <param name="type">报表类型：PM,1， CLIENT,0，2010.10.27添加</param>
            /// <returns></returns>
            private Rdl.Report CreateReport(Report data,int type)
            {
                // Builds the top-level report from two lists in step: items holds each child value
                // and itemsName the element it is written as. Every items.Add must be followed by
                // the matching itemsName.Add in the same order. XmlSerializer writes the children
                // in list order: data sources, data sets, page header, body, page footer, page
                // size, body width, margins and language.
                Rdl.Report report = new Rdl.Report();
                ArrayList items = new ArrayList();
                ArrayList itemsName = new ArrayList();

                //服务器端
                if (type == 1)
                {
                    isPm = true;
                }
                else
                {
                    isPm = false;
                }

                // Exactly one placeholder data source is always emitted. The dataset's query
                // refers to it by the same name.
                items.Add(CreateDataSources());
                itemsName.Add(Rdl.ItemsChoiceType37.DataSources);
                
                ArrayList alFields = new ArrayList();
                // Keys are collected in dictionary enumeration order. CreateFields numbers the
                // ColumnN fields by position in this list, so this order decides which key becomes
                // which field.
                foreach (Object key in data.Attr.columnsAttr.Keys)
                {
                    alFields.Add(key);
                }

                // With no column attributes the DataSets element is left out entirely, and no
                // fields exist for table or chart expressions to reference.
                if (data.Attr.columnsAttr.Count != 0)
                {
                    items.Add(CreateDataSets(alFields, data.Attr.inputAttr.dataSource));
                    itemsName.Add(Rdl.ItemsChoiceType37.DataSets);
                }

                if (data.Header.visible)
                {
                    items.Add(CreateHeader(data.Header));
                    itemsName.Add(Rdl.ItemsChoiceType37.PageHeader);
                }

                // The body holds every report item under the element names ReportItems and Height,
                // with a fixed height of "1pt".
                Rdl.BodyType body = new Rdl.BodyType(); 
                body.Items = new object[]{
                   CreateReportItems(data.Title, data.Tail, data.Table, data.Chart,data.Attr.columnsAttr, data.Attr.inputAttr.dataSource, type),
                   "1pt"
                   };
                body.ItemsElementName = new Rdl.ItemsChoiceType30[] { 
                    Rdl.ItemsChoiceType30.ReportItems, 
                    Rdl.ItemsChoiceType30.Height 
                };
                items.Add(body);
                itemsName.Add(Rdl.ItemsChoiceType37.Body);

                if (data.Footer.visible)
                {
                    items.Add(CreateFooter(data.Footer));
                    itemsName.Add(Rdl.ItemsChoiceType37.PageFooter);
                }

                // Direction 0 swaps the stored height and width, giving a landscape page from the
                // same PageSetup values. Body width is the page width minus both margins minus 0.1
                // cm. Example: height 29.7 with margins 2 and 2 gives 29.7 - 2 - 2 - 0.1, about
                // 25.6 cm.
                if (data.PageSetup.direction == 0)
                {
                    items.Add(data.PageSetup.height + "cm");
                    itemsName.Add(Rdl.ItemsChoiceType37.PageWidth);
                    items.Add(data.PageSetup.width + "cm");
                    itemsName.Add(Rdl.ItemsChoiceType37.PageHeight);
                    float bodyWidth = data.PageSetup.height - data.PageSetup.leftMargin - data.PageSetup.rightMargin - 0.1F;//2010.11.02 mod 原为0.2F
                    items.Add(bodyWidth+"cm");
                    itemsName.Add(Rdl.ItemsChoiceType37.Width);
                }
                else
                {
                    // Any other direction uses width as the page width. Example: width 21 with
                    // margins 2.5 and 2.5 gives 21 - 2.5 - 2.5 - 0.1 = 15.9 cm of body width.
                    items.Add(data.PageSetup.width + "cm");
                    itemsName.Add(Rdl.ItemsChoiceType37.PageWidth);
                    items.Add(data.PageSetup.height + "cm");
                    itemsName.Add(Rdl.ItemsChoiceType37.PageHeight); 
                    float bodyWidth = data.PageSetup.width - data.PageSetup.leftMargin - data.PageSetup.rightMargin - 0.1F;//2010.11.02 mod 原为0.2F
                    items.Add(bodyWidth + "cm");
                    itemsName.Add(Rdl.ItemsChoiceType37.Width);
                }

                // Margins are written in centimetres like the page size, and the language is
                // passed through from data.language as stored.
                items.Add(data.PageSetup.leftMargin + "cm");
                itemsName.Add(Rdl.ItemsChoiceType37.LeftMargin);
                items.Add(data.PageSetup.topMargin + "cm");
                itemsName.Add(Rdl.ItemsChoiceType37.TopMargin);
                items.Add(data.PageSetup.rightMargin + "cm");
                itemsName.Add(Rdl.ItemsChoiceType37.RightMargin);
                items.Add(data.PageSetup.bottomMargin + "cm");
                itemsName.Add(Rdl.ItemsChoiceType37.BottomMargin);
                items.Add(data.language);
                itemsName.Add(Rdl.ItemsChoiceType37.Language);

                //报表
                report.Items = items.ToArray();
                // ToArray(typeof(...)) returns a typed enum array, which is what ItemsElementName
                // needs. A plain ToArray would return object[] and this cast would throw.
                report.ItemsElementName = (Rdl.ItemsChoiceType37[])itemsName.ToArray(typeof(Rdl.ItemsChoiceType37));

                return report;
            }

            /// <summary>
            /// 创建数据资源集
            /// </summary>
            /// <returns></returns>
            private Rdl.DataSourcesType CreateDataSources()
            {
                // Wraps the one placeholder data source. The report never contains more than this
                // single entry.
                Rdl.DataSourcesType dataSources = new Rdl.DataSourcesType();
                dataSources.DataSource = new Rdl.DataSourceType[] { 
                    CreateDataSource() //创建数据资源(名称)
                };
                return dataSources;  
            }
            
            /// <summary>
            /// 建立数据库连接
            /// </summary>
            /// <returns></returns>
            private Rdl.DataSourceType CreateDataSource()
            {
                Rdl.DataSourceType dataSource = new Rdl.DataSourceType();
                // The name must equal the DataSourceName written in CreateQuery. The rows reach
                // the viewer through its ReportDataSource, not through this source.
                dataSource.Name = "DummyDataSource";
                dataSource.Items = new object[]{
                    CreateConnectionProperties() //连接属性
                };
                return dataSource;
            }

            private Rdl.ConnectionPropertiesType CreateConnectionProperties()
            {
                // An empty connect string with the SQL provider keeps the definition complete. A
                // local report gets its data from the table supplied to the viewer, so no
                // connection is opened.
                Rdl.ConnectionPropertiesType connection = new Rdl.ConnectionPropertiesType();
                connection.Items = new object[]{
                    "", //连接符
                    "SQL"//数据库类型
                };
                connection.ItemsElementName = new Rdl.ItemsChoiceType[]{ 
                    Rdl.ItemsChoiceType.ConnectString,
                    Rdl.ItemsChoiceType.DataProvider
                };
                return connection;
            }

            /// <summary>
            /// 报表项
            /// </summary>
            /// <param name="Title">标题 </param>
            /// <param name="Tail">表注 </param>
            /// <param name="Table">表格 </param>
            /// <param name="Chart">图表 </param>
            /// <param name="dataSet">数据集 </param>
            /// <param name="dataSource">数据源 </param>
            /// <returns></returns>
            private Rdl.ReportItemsType CreateReportItems(ReportText Title, ReportText Tail, ReportTable Table, ReportChart Chart, Dictionary<Object,int> dataSet, byte dataSource,int type)
            {
                // Collects body items in a fixed order: title text boxes, the table, the chart,
                // then tail text boxes. Each item carries its own Left and Top, so this order
                // fixes the XML order, not the position on the page. Title and Tail each add their
                // primary text only when its caption is not empty, and then every entry of texts.
                // Those entries must all be TextStyle, or the cast throws.
                Rdl.ReportItemsType reportItems = new Rdl.ReportItemsType();                
                ArrayList items = new ArrayList();
                if (Title.visible)
                {
                    TextBoxGenerator generator = new TextBoxGenerator();
                    if (!Title.primary.caption.Equals(""))
                    {
                        items.Add(
                            generator.CreateTextBox(Title.primary, "Title")
                        );
                    }

                    for (int i = 0; i < Title.texts.Count; i++)
                    {
                        items.Add(
                            generator.CreateTextBox((TextStyle)Title.texts[i], "Title")
                        );
                    }
                }

                if (Table.showTable)
                {
                    //2010.12.31 mod
                    TableGenerator generator = new TableGenerator();
                    // type is passed on so that the table builds value formulas through
                    // CreateExpression only when type is 0.
                    items.Add(generator.CreateTable(Table, dataSet, dataSource, type));
                }

                if (Chart.visible)
                {
                    ChartRdlGenerator generator = new ChartRdlGenerator();
                    // The chart gets isPm rather than type. Its error flag is copied up so that
                    // WriteXml's caller can see it.
                    items.Add(generator.CreateChart(Chart, dataSet, dataSource, isPm));
                    if(generator.haveError)
                    {
                        haveError = true;
                    }
                }

                if (Tail.visible)
                {
                    TextBoxGenerator generator = new TextBoxGenerator();
                    if (!Tail.primary.caption.Equals(""))
                    {
                        items.Add(generator.CreateTextBox(Tail.primary, "Tail"));
                    }

                    for (int i = 0; i < Tail.texts.Count; i++)
                    {
                        items.Add(
                            generator.CreateTextBox((TextStyle)Tail.texts[i], "Tail")
                        );
                    }
                }
                reportItems.Items = items.ToArray();
                return reportItems;
            }

            private Rdl.StyleType CreateBodyStyle()
            {
                Rdl.StyleType style = new Rdl.StyleType();
                style.Items = new object[]{
                    "#ffc0ff"
                };
                style.ItemsElementName = new Rdl.ItemsChoiceType5[]{
                    Rdl.ItemsChoiceType5.BackgroundColor
                };
                return style;            
            }

            /// <summary>
            /// Header band: height data.height in points, printed on both the first and the last
            /// page. Its text boxes come from HeaderFooterRdlGenerator and carry the "Header" name
            /// prefix. The four values pair in order with the element names below.
            /// </summary>
            private Rdl.PageHeaderFooterType CreateHeader(ReportText data)
            {
                Rdl.PageHeaderFooterType header = new Rdl.PageHeaderFooterType();
                HeaderFooterRdlGenerator generator = new HeaderFooterRdlGenerator();
                header.Items = new object[]{ 
                    data.height.ToString()+"pt",
                    true,
                    true,
                    generator.CreateItems(data,"Header")
                };
                header.ItemsElementName = new Rdl.ItemsChoiceType34[]{    
                    Rdl.ItemsChoiceType34.Height,
                    Rdl.ItemsChoiceType34.PrintOnFirstPage,
                    Rdl.ItemsChoiceType34.PrintOnLastPage,
                    Rdl.ItemsChoiceType34.ReportItems
                };                
                return header;            
            }

            
            /// <summary>
            /// Same layout as CreateHeader with the "Footer" prefix. A header text and a footer
            /// text with equal IDs therefore still get distinct names, such as THeader1 and
            /// TFooter1.
            /// </summary>
            private Rdl.PageHeaderFooterType CreateFooter(ReportText data)
            {
                Rdl.PageHeaderFooterType footer = new Rdl.PageHeaderFooterType();
                HeaderFooterRdlGenerator generator = new HeaderFooterRdlGenerator();
                footer.Items = new object[]
                {
                    data.height.ToString()+"pt",
                    true,
                    true,
                    generator.CreateItems(data,"Footer")
                };
                footer.ItemsElementName = new Rdl.ItemsChoiceType34[]{    
                   Rdl.ItemsChoiceType34.Height,
                    Rdl.ItemsChoiceType34.PrintOnFirstPage,
                    Rdl.ItemsChoiceType34.PrintOnLastPage,
                    Rdl.ItemsChoiceType34.ReportItems
                };
                return footer;                        
            }


            /// <summary>
            /// 创建数据集
            /// </summary>
            /// <param name="data">数据字段集合</param>
            /// <returns></returns>
            private Rdl.DataSetsType CreateDataSets(ArrayList data,byte dataType)
            {
                Rdl.DataSetsType dataSets = new Rdl.DataSetsType();
                // Always exactly one dataset, so every table cell and chart expression refers to
                // fields of this one set.
                dataSets.DataSet = new Rdl.DataSetType[1];//单一数据集
                dataSets.DataSet[0] = CreateDataSet(data,dataType);
                return dataSets;
            }


            /// <summary>
            /// 创建数据集合
            /// </summary>
            /// <param name="data">数据字段集合</param>
            /// <returns></returns>
            private Rdl.DataSetType CreateDataSet(ArrayList data, byte dataType)
            {
                Rdl.DataSetType dataSet = new Rdl.DataSetType();
                // The name comes from Report.GetDataSetName for the data source type. The
                // ReportDataSource given to the viewer must carry the same name to bind.
                dataSet.Name = Report.GetDataSetName(dataType, "en"); //数据集合名称
                dataSet.Items = new object[]{
                    CreateQuery(),
                    CreateFields(data,dataType)
                };
                return dataSet;
            }

            /// <summary>
            /// 创建查询
            /// </summary>
            /// <returns></returns>
            private Rdl.QueryType CreateQuery()
            {
                // Points at DummyDataSource with empty command text. The dataset element needs
                // both entries, but no query is run.
                Rdl.QueryType query = new Rdl.QueryType();
                query.Items = new object[]{
                    "DummyDataSource",
                    ""
                };
                query.ItemsElementName = new Rdl.ItemsChoiceType2[]{
                    Rdl.ItemsChoiceType2.DataSourceName,
                    Rdl.ItemsChoiceType2.CommandText
                };
                return query;
            }

            /// <summary>
            /// 创建列名
            /// </summary>
            /// <returns></returns>
            private Rdl.FieldsType CreateFields(ArrayList data, byte dataType)
            {
                // Emits one field per collected key, plus a trailing Report.dateTime field when
                // dataType is 2. For dataType 0 or 1 the fields are Column0, Column1 and so on by
                // list position. The columns renamed in ShowReport therefore match only when each
                // key's dictionary value equals its position. For dataType 2 and above, keys named
                // Report.xAxis or Report.yAxis keep those names, and the other keys get ColumnN
                // numbered only among themselves. Example: keys [xAxis, Temp, Humidity] with
                // dataType 2 give xAxis, Column0, Column1 and the date-time field.
                Rdl.FieldsType fields = new Rdl.FieldsType();
                if (dataType == 2)
                {
                    fields.Field = new Rdl.FieldType[data.Count + 1];
                }
                else
                {
                    fields.Field = new Rdl.FieldType[data.Count];
                }
                if (dataType < 2)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        fields.Field[i] = CreateField("Column" + i.ToString());
                    }
                }
                else
                {
                    int index = 0;
                    int columnIndex = 0;
                    for (index = 0; index < data.Count; index++)
                    {
                        ColumnAttr unit = (ColumnAttr)data[index];
                        if (unit.name.Equals(Report.xAxis) ||
                            unit.name.Equals(Report.yAxis))
                        {
                            fields.Field[index] = CreateField(unit.name);
                        }
                        else
                        {
                            fields.Field[index] = CreateField("Column" + columnIndex.ToString());
                            columnIndex++;
                        }
                    }

                    // After the loop index equals data.Count, which is the extra slot allocated
                    // above for dataType 2.
                    if (dataType == 2)
                    {
                        fields.Field[index] = CreateField(Report.dateTime);
                    }
                }

                return fields;
            }

            /// <summary>
            /// 创建单一字段
            /// </summary>
            /// <param name="item">列名</param>
            /// <returns></returns>
            private Rdl.FieldType CreateField(string item)
            {
                // Field name and DataField are the same string, so Fields!Column0 in an expression
                // reads the table column named Column0.
                Rdl.FieldType field = new Rdl.FieldType();
                field.Name = item;
                field.Items = new object[] { item };
                field.ItemsElementName = new Rdl.ItemsChoiceType1[] { 
                    Rdl.ItemsChoiceType1.DataField
                };
                return field;
            }
            #endregion


            #region 输出文件
            /// <summary>
            /// 输出RDLC报表到流
            /// </summary>
            /// <param name="stream"></param>
            /// <param name="report"></param>
            public void WriteXml(Stream stream,Report report, int type)
            {
                // Serializes the graph built by CreateReport into stream at its current position
                // and leaves the position at the end of what was written. type is passed on as
                // CreateReport's report type, so generator errors are known only after this
                // returns.
                XmlSerializer xs = new XmlSerializer(typeof(Rdl.Report));
                xs.Serialize(stream, CreateReport(report,type));
            }
            #endregion
        }

        #region 不同类型元素处理生成器
        /// <summary>
        /// 文本框处理器
        /// </summary>
        public class TextBoxGenerator
        {
            /// <summary>
            /// 创建文本框
            /// </summary>
            /// <param name="item"></param>
            /// <param name="type"></param>
            /// <returns></returns>
            public Rdl.TextboxType CreateTextBox(TextStyle item, string type)
            {
                // Builds one free-standing text box. Its name is "T" plus type plus ID, for
                // example TTitle3, or "T" plus a fresh GUID when ID is -1. Report item names must
                // be unique identifiers: the GUID's hyphens become underscores, and two texts
                // sharing a type and an ID would give the same name.
                Rdl.TextboxType textBox = new Rdl.TextboxType();

                if (item.ID == -1)
                {
                    textBox.Name = "T" + System.Guid.NewGuid().ToString().Replace('-', '_');
                }
                else
                {
                    textBox.Name = "T"+ type + item.ID.ToString();
                }

                string text = "";
                // The caption is split by Report.ParseTextCaption and rebuilt by
                // Report.GroupExpression. Through isSingleDateTime, GroupExpression also tells
                // whether the leading "=" must be dropped.
                List<string> fields = Report.ParseTextCaption(item.caption);
                bool isSingleDateTime = false;
                text = "=" + Report.GroupExpression(item, fields, ref isSingleDateTime);
                if (isSingleDateTime)
                {
                    // Replace removes every "=" character in the text, not only the leading one.
                    // The value is then written as text without an expression marker.
                    text = text.Replace("=", "");
                }
                
                

                // These values pair by index with the element names below: value, style, CanGrow
                // true, left, top, width and height in points, and CanShrink true, so the box fits
                // its height to its text.
                textBox.Items = new object[] { 
                     text,
                     CreateTextboxStyle(item),
                     true,                                 
                     item.location.X+"pt", 
                     item.location.Y+"pt",
                     item.size.Width+"pt",
                     item.size.Height+"pt",
                     true
                };

                textBox.ItemsElementName = new Rdl.ItemsChoiceType14[]{    
                    Rdl.ItemsChoiceType14.Value,
                    Rdl.ItemsChoiceType14.Style,
                    Rdl.ItemsChoiceType14.CanGrow,
                    Rdl.ItemsChoiceType14.Left,
                    Rdl.ItemsChoiceType14.Top,
                    Rdl.ItemsChoiceType14.Width,
                    Rdl.ItemsChoiceType14.Height,
                    Rdl.ItemsChoiceType14.CanShrink
                };
                return textBox;
            }

            /// <summary>
            /// Resolves three colors by one rule: system colors, and colors that
            /// Report.IsInvalidColor flags, are converted by Report.RGBToColorName, and all others
            /// use Color.Name. A hidden box (tbVisible false) has its borderStyle forced to 3,
            /// which GetLineType turns into "None". This writes into the caller's TextStyle, so the
            /// change stays after the call.
            /// </summary>
            private Rdl.StyleType CreateTextboxStyle(TextStyle item)
            {
                Rdl.StyleType style = new Rdl.StyleType();

                string bgColor;
                if (item.bgColor.IsSystemColor || Report.IsInvalidColor(item.bgColor))
                {
                    bgColor = Report.RGBToColorName(item.bgColor);
                }
                else
                {
                    bgColor = item.bgColor.Name;
                }

                string color;
                if (item.color.IsSystemColor || Report.IsInvalidColor(item.color))
                {
                    color = Report.RGBToColorName(item.color);
                }
                else
                {
                    color = item.color.Name;
                }

                string borderColor;
                if (item.borderColor.IsSystemColor || Report.IsInvalidColor(item.borderColor))
                {
                    borderColor = Report.RGBToColorName(item.borderColor);
                }
                else
                {
                    borderColor = item.borderColor.Name;
                }
                                
                if (!item.tbVisible)
                {
                    item.borderStyle = 3; 
                }

                // The two branches differ only in TextDecoration: underline wins, otherwise
                // strikeout gives LineThrough, otherwise None. Bold maps to weight 700 and regular
                // text to 100. Size is the font size in points.
                if (item.font.Underline)
                {
                    style.Items = new object[] {
                       Report.GetStrAlignType(item.align),
                       item.font.Name,
                       item.font.Size +  "pt",
                       item.font.Bold ? "700" : "100",
                       item.font.Italic ? "Italic" : "Normal",
                       item.font.Underline ? "Underline" : "None",
                       bgColor,
                       color,
                       CreateBorderColor(borderColor),
                       CreateBorderStyle(GetLineType(item.borderStyle)),
                       CreateBorderWidth(item.borderWidth.ToString())
                   };
                    style.ItemsElementName = new Rdl.ItemsChoiceType5[]{
                        Rdl.ItemsChoiceType5.TextAlign,
                        Rdl.ItemsChoiceType5.FontFamily,
                        Rdl.ItemsChoiceType5.FontSize,
                        Rdl.ItemsChoiceType5.FontWeight,
                        Rdl.ItemsChoiceType5.FontStyle,
                        Rdl.ItemsChoiceType5.TextDecoration,
                        Rdl.ItemsChoiceType5.BackgroundColor,
                        Rdl.ItemsChoiceType5.Color,
                        Rdl.ItemsChoiceType5.BorderColor,
                        Rdl.ItemsChoiceType5.BorderStyle,
                        Rdl.ItemsChoiceType5.BorderWidth
                   };
                }
                else
                {
                    style.Items = new object[] {
                       Report.GetStrAlignType(item.align),
                       item.font.Name,
                       item.font.Size +  "pt",
                       item.font.Bold ? "700" : "100",
                       item.font.Italic ? "Italic" : "Normal",
                       item.font.Strikeout ? "LineThrough" : "None",
                       bgColor,
                       color,
                       CreateBorderColor(borderColor),
                       CreateBorderStyle(GetLineType(item.borderStyle)),
                       CreateBorderWidth(item.borderWidth.ToString())
                   };
                    style.ItemsElementName = new Rdl.ItemsChoiceType5[]{
                        Rdl.ItemsChoiceType5.TextAlign,
                        Rdl.ItemsChoiceType5.FontFamily,
                        Rdl.ItemsChoiceType5.FontSize,
                        Rdl.ItemsChoiceType5.FontWeight,
                        Rdl.ItemsChoiceType5.FontStyle,
                        Rdl.ItemsChoiceType5.TextDecoration,
                        Rdl.ItemsChoiceType5.BackgroundColor,
                        Rdl.ItemsChoiceType5.Color,
                        Rdl.ItemsChoiceType5.BorderColor,
                        Rdl.ItemsChoiceType5.BorderStyle,
                        Rdl.ItemsChoiceType5.BorderWidth
                   };                
                }
                return style;
            }

            /// <summary>
            /// Each border helper wraps its single value as the Default side, so all four sides
            /// share one style, width or color.
            /// </summary>
            private Rdl.BorderColorStyleWidthType CreateBorderStyle(string style)
            {
                Rdl.BorderColorStyleWidthType borderStyle = new Rdl.BorderColorStyleWidthType();
                borderStyle.Items = new object[] { style };
                borderStyle.ItemsElementName = new Rdl.ItemsChoiceType3[] { Rdl.ItemsChoiceType3.Default };
                return borderStyle;
            }

            /// <summary>
            /// Width is written in points, so a borderWidth of 1 becomes "1pt".
            /// </summary>
            private Rdl.BorderColorStyleWidthType CreateBorderWidth(string width)
            {
                Rdl.BorderColorStyleWidthType borderWidth = new Rdl.BorderColorStyleWidthType();
                borderWidth.Items = new object[] { width + "pt" };
                borderWidth.ItemsElementName = new Rdl.ItemsChoiceType3[] { Rdl.ItemsChoiceType3.Default };
                return borderWidth;
            }

            private Rdl.BorderColorStyleWidthType CreateBorderColor(string color)
            {
                Rdl.BorderColorStyleWidthType borderColor = new Rdl.BorderColorStyleWidthType();
                borderColor.Items = new object[] { color };
                borderColor.ItemsElementName = new Rdl.ItemsChoiceType3[] { Rdl.ItemsChoiceType3.Default };
                return borderColor;
            }

            /// <summary>
            /// Maps the stored line code to a report border style: 0 Dotted, 1 Dashed, 2 Solid, and
            /// 3 or any other value None.
            /// </summary>
            private string GetLineType(int type)
            {
                string line = "None";
                switch (type)
                {
                    case 3:
                        line = "None";
                        break;
                    case 2:
                        line = "Solid";
                        break;
                    case 1:
                        line = "Dashed";
                        break;
                    case 0:
                        line = "Dotted";
                        break;
                    default:
                        line = "None";
                        break;
                }
                return line;
            }

        }

        /// <summary>
        /// Builds header and footer text boxes by the same naming, value and style rules as
        /// TextBoxGenerator. The two copies are separate code, so a change made in one does not
        /// reach the other.
        /// </summary>
        public class HeaderFooterRdlGenerator
        {
            /// <summary>
            /// Adds the primary text first if its caption is not empty, then each entry of texts in
            /// order. With nothing to add it returns a ReportItemsType whose item array is empty.
            /// </summary>
            public Rdl.ReportItemsType CreateItems(ReportText data,string type)
            {
                Rdl.ReportItemsType reportItems = new Rdl.ReportItemsType();                
                ArrayList items = new ArrayList();
                if (!data.primary.caption.Equals(""))
                {
                    items.Add(
                        CreateTextBox(data.primary, type)
                    );
                }

                for (int i = 0; i < data.texts.Count; i++)
                {
                    items.Add(
                        CreateTextBox((TextStyle)data.texts[i],type)
                    );
                }
                reportItems.Items = items.ToArray();
                return reportItems;
            }


            /// <summary>
            /// Follows the same rules as TextBoxGenerator.CreateTextBox. type is "Header" or
            /// "Footer", which gives names like THeader2.
            /// </summary>
            private Rdl.TextboxType CreateTextBox(TextStyle item,string type)
            {
                Rdl.TextboxType textBox = new Rdl.TextboxType();

                string text = "";


                if (item.ID == -1)
                {
                    textBox.Name = "T" + System.Guid.NewGuid().ToString().Replace('-', '_');
                }
                else
                {
                    textBox.Name = "T"+type+ item.ID.ToString();
                }

                List<string> fields = Report.ParseTextCaption(item.caption);
                bool isSingleDateTime = false;
                text = "="+Report.GroupExpression(item,fields, ref isSingleDateTime);
                if (isSingleDateTime)
                {
                    text = text.Replace("=","");
                }

                textBox.Items = new object[] { 
                     text,
                     CreateTextboxStyle(item),
                     true,                                 
                     item.location.X+"pt", 
                     item.location.Y+"pt",
                     item.size.Width+"pt",
                     item.size.Height+"pt",
                     true
                };

                textBox.ItemsElementName = new Rdl.ItemsChoiceType14[]{    
                    Rdl.ItemsChoiceType14.Value,
                    Rdl.ItemsChoiceType14.Style,
                    Rdl.ItemsChoiceType14.CanGrow,
                    Rdl.ItemsChoiceType14.Left,
                    Rdl.ItemsChoiceType14.Top,
                    Rdl.ItemsChoiceType14.Width,
                    Rdl.ItemsChoiceType14.Height,
                    Rdl.ItemsChoiceType14.CanShrink
                };
                return textBox;
            }

            /// <summary>
            /// Same color resolution and font mapping as TextBoxGenerator.CreateTextboxStyle. The
            /// parallel items and element-name arrays must keep eleven entries in the same order.
            /// </summary>
            private Rdl.StyleType CreateTextboxStyle(TextStyle item)
            {
                Rdl.StyleType style = new Rdl.StyleType();

                string bgColor;
                if (item.bgColor.IsSystemColor || Report.IsInvalidColor(item.bgColor))
                {
                    bgColor = Report.RGBToColorName(item.bgColor);
                }
                else
                {
                    bgColor = item.bgColor.Name;
                }

                string color;
                if (item.color.IsSystemColor || Report.IsInvalidColor(item.color))
                {
                    color = Report.RGBToColorName(item.color);
                }
                else
                {
                    color = item.color.Name;
                }

                string borderColor;
                if (item.borderColor.IsSystemColor || Report.IsInvalidColor(item.borderColor))
                {
                    borderColor = Report.RGBToColorName(item.borderColor);
                }
                else
                {
                    borderColor = item.borderColor.Name;
                }


                // As in TextBoxGenerator, forcing borderStyle to 3 changes the caller's TextStyle
                // and removes the box border.
                if (!item.tbVisible)
                {
                    item.borderStyle = 3; 
                }

                if (item.font.Underline)
                {
                    style.Items = new object[] {
                       Report.GetStrAlignType(item.align),
                       item.font.Name,
                       item.font.Size +  "pt",
                       item.font.Bold ? "700" : "100",
                       item.font.Italic ? "Italic" : "Normal",
                       item.font.Underline ? "Underline" : "None",
                       bgColor,
                       color,
                       CreateBorderColor(borderColor),
                       CreateBorderStyle(GetLineType(item.borderStyle)),
                       CreateBorderWidth(item.borderWidth.ToString())
                   };
                    style.ItemsElementName = new Rdl.ItemsChoiceType5[]{
                        Rdl.ItemsChoiceType5.TextAlign,
                        Rdl.ItemsChoiceType5.FontFamily,
                        Rdl.ItemsChoiceType5.FontSize,
                        Rdl.ItemsChoiceType5.FontWeight,
                        Rdl.ItemsChoiceType5.FontStyle,
                        Rdl.ItemsChoiceType5.TextDecoration,
                        Rdl.ItemsChoiceType5.BackgroundColor,
                        Rdl.ItemsChoiceType5.Color,
                        Rdl.ItemsChoiceType5.BorderColor,
                        Rdl.ItemsChoiceType5.BorderStyle,
                        Rdl.ItemsChoiceType5.BorderWidth
                   };
                }
                else
                {

                    style.Items = new object[] {
                       Report.GetStrAlignType(item.align),
                       item.font.Name,
                       item.font.Size +  "pt",
                       item.font.Bold ? "700" : "100",
                       item.font.Italic ? "Italic" : "Normal",
                       item.font.Strikeout ? "LineThrough" : "None",
                       bgColor,
                       color,
                       CreateBorderColor(borderColor),
                       CreateBorderStyle(GetLineType(item.borderStyle)),
                       CreateBorderWidth(item.borderWidth.ToString())
                   };
                    style.ItemsElementName = new Rdl.ItemsChoiceType5[]{
                        Rdl.ItemsChoiceType5.TextAlign,
                        Rdl.ItemsChoiceType5.FontFamily,
                        Rdl.ItemsChoiceType5.FontSize,
                        Rdl.ItemsChoiceType5.FontWeight,
                        Rdl.ItemsChoiceType5.FontStyle,
                        Rdl.ItemsChoiceType5.TextDecoration,
                        Rdl.ItemsChoiceType5.BackgroundColor,
                        Rdl.ItemsChoiceType5.Color,
                        Rdl.ItemsChoiceType5.BorderColor,
                        Rdl.ItemsChoiceType5.BorderStyle,
                        Rdl.ItemsChoiceType5.BorderWidth
                   };
                }
                return style;
            }

            private Rdl.BorderColorStyleWidthType CreateBorderStyle(string style)
            {
                Rdl.BorderColorStyleWidthType borderStyle = new Rdl.BorderColorStyleWidthType();
                borderStyle.Items = new object[] { style };
                borderStyle.ItemsElementName = new Rdl.ItemsChoiceType3[] { Rdl.ItemsChoiceType3.Default };
                return borderStyle;
            }

            private Rdl.BorderColorStyleWidthType CreateBorderWidth(string width)
            {
                Rdl.BorderColorStyleWidthType borderWidth = new Rdl.BorderColorStyleWidthType();
                borderWidth.Items = new object[] { width + "pt" };
                borderWidth.ItemsElementName = new Rdl.ItemsChoiceType3[] { Rdl.ItemsChoiceType3.Default };
                return borderWidth;
            }

            private Rdl.BorderColorStyleWidthType CreateBorderColor(string color)
            {
                Rdl.BorderColorStyleWidthType borderColor = new Rdl.BorderColorStyleWidthType();
                borderColor.Items = new object[] { color };
                borderColor.ItemsElementName = new Rdl.ItemsChoiceType3[] { Rdl.ItemsChoiceType3.Default };
                return borderColor;
            }


            /// <summary>
            /// Same mapping as the other GetLineType copies: 0 Dotted, 1 Dashed, 2 Solid, anything
            /// else None.
            /// </summary>
            private string GetLineType(int type)
            {
                string line = "None";
                switch (type)
                {
                    case 3:
                        line = "None";
                        break;
                    case 2:
                        line = "Solid";
                        break;
                    case 1:
                        line = "Dashed";
                        break;
                    case 0:
                        line = "Dotted";
                        break;
                    default:
                        line = "None";
                        break;
                }
                return line;
            }
        }

        /// <summary>
        /// 表格处理器
        /// </summary>
        public class TableGenerator
        {
            /// <summary>
            /// Header and data fonts start as the control default font, and CreateTable replaces
            /// them with the ReportTable's fonts.
            /// </summary>
            private Font _headerFont = Control.DefaultFont;
            private int _headerAlign = 1;
            /// <summary>
            /// Five border slots per band, indexed 0 Default, 1 Left, 2 Right, 3 Top, 4 Bottom.
            /// This matches the parameter order of CreateBorderStyle and CreateBorderColor, and
            /// CreateTable fills the slots from autoFormat.
            /// </summary>
            private int[] _headBorderArray = new int[5];
            /// <summary>
            /// Color for each border slot, with the same indexing. "None" means the side is left
            /// out of the output.
            /// </summary>
            private string[] _headColorArray = new string[5];
            private string _headerGridColorName = "None";

            private Font _dataFont = Control.DefaultFont;
            private int[] _bodyBorderArray = new int[5];
            private string[] _bodyColorArray = new string[5];
            private string _dataGridColorName = "None";

            /// <summary>
            /// Created only when CreateTable gets type 0. While it is null, data cells use plain
            /// Fields references.
            /// </summary>
            CreateExpression _createExpression;
            private int _tableBorderStyle;//表格线性

            private float _headerGridWidth;//表头网格线宽
            private int _headerGridStyle;//表头网格线型
            private float _dataGridWidth;//数据网格线宽
            private int _dataGridStyle;//数据网格线型
            public bool haveError = false;
            /// <summary>
            /// 创建表格
            /// </summary>
            /// <param name="data">表格数据</param>
            /// <returns></returns>
            public Rdl.TableType CreateTable(ReportTable data, Dictionary<Object,int> dataSet, byte dataSource,int type)//2010.12.31 add type
            {
                // Entry point of the table builder. It must run before the private builders,
                // because they read the fonts, grid widths, styles, colors and border arrays it
                // stores in fields. The output is column widths, a header row repeated on each
                // page, one detail row, the position and the outer border style, in that order.
                Rdl.TableType table = new Rdl.TableType();
                table.Name = "ReportTable";

                _tableBorderStyle = data.grids.borderStyle;

                _headerFont = data.headerFont;
                _headerAlign = data.headerAlignment;
                _headerGridWidth = data.grids.headerGridWidth;
                _headerGridStyle = data.grids.headerGridStyle;
                // Grid colors use the same rule as elsewhere: system or flagged colors go through
                // Report.RGBToColorName, others use Color.Name.
                if (data.grids.headerGridColor.IsSystemColor || Report.IsInvalidColor(data.grids.headerGridColor))
                {
                    _headerGridColorName = Report.RGBToColorName(data.grids.headerGridColor);
                }
                else
                {
                    _headerGridColorName = data.grids.headerGridColor.Name;
                }

                _dataGridWidth = data.grids.dataGridWidth;
                if (data.grids.dataGridColor.IsSystemColor || Report.IsInvalidColor(data.grids.dataGridColor))
                {
                    _dataGridColorName = Report.RGBToColorName(data.grids.dataGridColor);
                }
                else
                {
                    _dataGridColorName = data.grids.dataGridColor.Name;
                }
                _dataGridStyle = data.grids.dataGridStyle; 
                //end 2010.12.31 mod

                _dataFont = data.dataFont;
                //2010.12.31 mod
                if (type == 0)
                {
                    _createExpression = new CreateExpression(dataSet, dataSource);
                }
                //end 2010.12.31 mod
                switch (data.autoFormat)
                {
                    case 0:
                        // Example: headerGridStyle 2 with a gray grid color gives a Default entry
                        // of Solid in gray and no per-side entries.
                        _headBorderArray[0] = _headBorderArray[1] = _headBorderArray[2] = _headBorderArray[3] = _headBorderArray[4] = 3;
                        _headBorderArray[0] = data.grids.headerGridStyle;
                        _headColorArray[0] = _headerGridColorName;
                        _headColorArray[1] = _headColorArray[2] = _headColorArray[3] = _headColorArray[4] = "None";

                        _bodyBorderArray[0] = _bodyBorderArray[1] = _bodyBorderArray[2] = _bodyBorderArray[3] = _bodyBorderArray[4] = 3;
                        _bodyBorderArray[0] = data.grids.dataGridStyle;
                        _bodyColorArray[0] = _dataGridColorName;
                        _bodyColorArray[1] = _bodyColorArray[2] = _bodyColorArray[3] = _bodyColorArray[4] = "None";                        
                        break;
                    case 1:
                        _headBorderArray[0] = _headBorderArray[1] = _headBorderArray[2] = 3;
                        _headBorderArray[3] = _headBorderArray[4] =data.grids.headerGridStyle;
                        _headColorArray[0] = _headColorArray[1] = _headColorArray[2] = "None";
                        _headColorArray[3] = _headColorArray[4] = _headerGridColorName;

                        _bodyBorderArray[0] = _bodyBorderArray[1] = _bodyBorderArray[2] = 3;
                        _bodyBorderArray[3] = _bodyBorderArray[4] = data.grids.dataGridStyle;
                        _bodyColorArray[0] = _bodyColorArray[1] = _bodyColorArray[2] = "None";
                        _bodyColorArray[3] = _bodyColorArray[4] = _dataGridColorName;
                        break;
                    case 2:
                        _headBorderArray[0] = _headBorderArray[1] = _headBorderArray[2] = _headBorderArray[3] = _headBorderArray[4] = 3;
                        _headColorArray[0] = _headColorArray[1] = _headColorArray[2] = _headColorArray[3] = _headColorArray[4] = "None";

                        _bodyBorderArray[0] = _bodyBorderArray[1] = _bodyBorderArray[2] = _bodyBorderArray[3] = _bodyBorderArray[4] = 3;
                        _bodyColorArray[0] = _bodyColorArray[1] = _bodyColorArray[2] = _bodyColorArray[3] = _bodyColorArray[4] = "None";
                        break;
                    case 3:
                        _headBorderArray[0] = _headBorderArray[3] = _headBorderArray[4] = 3;
                        _headBorderArray[1] = _headBorderArray[2] = data.grids.headerGridStyle;
                        _headColorArray[0] = _headColorArray[3] = _headColorArray[4] = "None";
                        _headColorArray[1] = _headColorArray[2] = _headerGridColorName;

                        _bodyBorderArray[0] = _bodyBorderArray[3] = _bodyBorderArray[4] = 3;
                        _bodyBorderArray[1] = _bodyBorderArray[2] = data.grids.dataGridStyle;
                        _bodyColorArray[0] = _bodyColorArray[3] = _bodyColorArray[4] = "None";
                        _bodyColorArray[1] = _bodyColorArray[2] = _dataGridColorName;
                        break;
                }

                // No Width element is written for the table, so its width comes from the column
                // widths in CreateTableColumns.
                table.Items=new object[]{
                    CreateTableColumns(data),
                    CreateHeader(data),
                    CreateDetails(data),
                    data.location.X+"pt",
                    data.location.Y+"pt",
                    CreateTableStyle(_tableBorderStyle,data.grids.borderWidth,data.grids.borderColor)
                };
                table.ItemsElementName = new Rdl.ItemsChoiceType21[]{
                    Rdl.ItemsChoiceType21.TableColumns,
                    Rdl.ItemsChoiceType21.Header,
                    Rdl.ItemsChoiceType21.Details,
                    Rdl.ItemsChoiceType21.Left,
                    Rdl.ItemsChoiceType21.Top,
                    Rdl.ItemsChoiceType21.Style
                };
                return table;
            }

            //2010.12.31 mod 增加表格线性，线宽，线色
            private Rdl.StyleType CreateTableStyle(int borderStyle, float borderWidth, Color borderColor)
            {
                // Outer border only. Style and color go on the Default side, and GetLineType(3)
                // gives "None", so CreateBorderStyle drops the other four arguments. Example:
                // borderStyle 2 with width 1.5 gives a Default style of Solid and a width of
                // "1.5pt".
                Rdl.StyleType style = new Rdl.StyleType();
                string colorName = "None";

                //自定义色或系统色
                if (borderColor.IsSystemColor || Report.IsInvalidColor(borderColor))
                {
                    colorName = Report.RGBToColorName(borderColor);
                }
                else
                {
                    colorName = borderColor.Name;
                }

                style.Items = new object[]{
                    CreateBorderStyle(GetLineType(borderStyle), GetLineType(3), GetLineType(3), GetLineType(3), GetLineType(3)),
                    CreateBorderWidth(borderWidth.ToString()),
                    CreateBorderColor(colorName, "None", "None", "None", "None")
                };

                style.ItemsElementName = new Rdl.ItemsChoiceType5[]
                {
                    Rdl.ItemsChoiceType5.BorderStyle,
                    Rdl.ItemsChoiceType5.BorderWidth,
                    Rdl.ItemsChoiceType5.BorderColor
                };

                return style;
            }

            /// <summary>
            /// 创建表头
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            private Rdl.HeaderType CreateHeader(ReportTable data)
            {
                // RepeatOnNewPage true repeats the header row at the top of every page the table
                // spans.
                Rdl.HeaderType header = new Rdl.HeaderType();
                header.Items = new object[]{
                    CreateHeaderTableRows(data),
                    true
                };
                header.ItemsElementName = new Rdl.ItemsChoiceType20[]{
                    Rdl.ItemsChoiceType20.TableRows,
                    Rdl.ItemsChoiceType20.RepeatOnNewPage
                };
                return header;
            }

            private Rdl.TableRowsType CreateHeaderTableRows(ReportTable data)
            {
                Rdl.TableRowsType tableRows = new Rdl.TableRowsType();
                tableRows.TableRow = new Rdl.TableRowType[]{
                    CreateHeaderTableRow(data)
                };
                return tableRows;
            }
            
           private Rdl.TableRowType CreateHeaderTableRow(ReportTable data)
           {
               // A single header row whose height is headerHeight in points.
               Rdl.TableRowType tableRow = new Rdl.TableRowType();
               tableRow.Items = new object[]
                {
                    CreateHeaderTableCells(data),
                    data.headerHeight.ToString()+"pt"
                };
                return tableRow;            
           }

           private Rdl.TableCellsType CreateHeaderTableCells(ReportTable data)
           {
               Rdl.TableCellsType tableCells = new Rdl.TableCellsType();
               // One header cell per column style, in the same order as CreateTableColumns and
               // CreateTableCells, so header, width and data cell line up by index.
               tableCells.TableCell = new Rdl.TableCellType[data.columnsStyle.Count];
               for (int i = 0; i < data.columnsStyle.Count; i++)
               {
                    tableCells.TableCell[i] = CreateHeaderTableCell((TableColumnStyle)data.columnsStyle[i]);
               }
               return tableCells;
           }

           private Rdl.TableCellType CreateHeaderTableCell(TableColumnStyle item)
           {
               Rdl.TableCellType tableCell = new Rdl.TableCellType();
               tableCell.Items = new object[]{
                    CreateHeaderTableCellReportItems(item)
               };
               return tableCell;            
           }

           private Rdl.ReportItemsType CreateHeaderTableCellReportItems(TableColumnStyle item)
           {
               Rdl.ReportItemsType reportItems = new Rdl.ReportItemsType();
               reportItems.Items = new object[]{ 
                    CreateHeaderTableCellTextbox(item)               
               };
               return reportItems;            
           }

           private Rdl.TextboxType CreateHeaderTableCellTextbox(TableColumnStyle column)
           {
               Rdl.TextboxType textbox = new Rdl.TextboxType();
               // Header boxes are named Column{ID}Header so they never clash with the Column{ID}
               // data boxes of the same column.
               textbox.Name = "Column" + column.ID.ToString() + "Header";
               
               //显示列表头时优先使用重命名的标题，2011.06.23
               string caption = column.headerCaption == "" ? column.headerText : column.headerCaption;
               
               textbox.Items = new object[]{
                   caption,
                   CreateHeaderTableCellTextboxStyle(column),
                   true
               };

               textbox.ItemsElementName = new Rdl.ItemsChoiceType14[]{
                   Rdl.ItemsChoiceType14.Value,
                   Rdl.ItemsChoiceType14.Style,
                   Rdl.ItemsChoiceType14.CanGrow
               };
               return textbox;            
           }

           private Rdl.StyleType CreateHeaderTableCellTextboxStyle(TableColumnStyle column)
           {
               Rdl.StyleType style = new Rdl.StyleType();

               // Style entries go into lists because the font group is optional. An empty font
               // name drops family, size, weight, style and decoration together and leaves the
               // report defaults.
               ArrayList items = new ArrayList();
               ArrayList itemsName = new ArrayList();
               if (!_headerFont.Name.Equals(""))
               {
                   items.Add(_headerFont.Name);
                   itemsName.Add(Rdl.ItemsChoiceType5.FontFamily);
                   items.Add(_headerFont.Size + "pt");
                   itemsName.Add(Rdl.ItemsChoiceType5.FontSize);
                   items.Add(_headerFont.Bold ? "700" : "100");
                   itemsName.Add(Rdl.ItemsChoiceType5.FontWeight);
                   items.Add(_headerFont.Italic ? "Italic" : "Normal");
                   itemsName.Add(Rdl.ItemsChoiceType5.FontStyle);

                   if (_headerFont.Underline)
                   {
                       items.Add("Underline");
                       itemsName.Add(Rdl.ItemsChoiceType5.TextDecoration);
                   }
                   else if (_headerFont.Strikeout)
                   {
                       items.Add("LineThrough");
                       itemsName.Add(Rdl.ItemsChoiceType5.TextDecoration);
                   }
                   else
                   {
                       items.Add("None");
                       itemsName.Add(Rdl.ItemsChoiceType5.TextDecoration);
                   }
               }

               // Alignment, vertical centering, the header border arrays and the column's header
               // text and background colors are always written.
               items.Add(Report.GetStrAlignType(_headerAlign));
               itemsName.Add(Rdl.ItemsChoiceType5.TextAlign);

               items.Add("Middle");
               itemsName.Add(Rdl.ItemsChoiceType5.VerticalAlign);
               
               //2010.12.31 mod
               items.Add(CreateBorderStyle(GetLineType(_headBorderArray[0]), GetLineType(_headBorderArray[1]), GetLineType(_headBorderArray[2]), GetLineType(_headBorderArray[3]), GetLineType(_headBorderArray[4])));
               itemsName.Add(Rdl.ItemsChoiceType5.BorderStyle);
               items.Add(CreateBorderWidth(_headerGridWidth.ToString()));
               itemsName.Add(Rdl.ItemsChoiceType5.BorderWidth);
               items.Add(CreateBorderColor(_headColorArray[0], _headColorArray[1], _headColorArray[2], _headColorArray[3], _headColorArray[4]));
               //end 2010.12.31 mod
               itemsName.Add(Rdl.ItemsChoiceType5.BorderColor);

               //自定义色或系统色
               string colorName;
               if (column.headTextColor.IsSystemColor || Report.IsInvalidColor(column.headTextColor))
               {
                   colorName = Report.RGBToColorName(column.headTextColor);
               }
               else
               {
                   colorName = column.headTextColor.Name;
               }
               items.Add(colorName);
               itemsName.Add(Rdl.ItemsChoiceType5.Color);

               //自定义色或系统色
               string bgColorName;
               if (column.headBgColor.IsSystemColor || Report.IsInvalidColor(column.headBgColor))
               {
                   bgColorName = Report.RGBToColorName(column.headBgColor);
               }
               else
               {
                   bgColorName = column.headBgColor.Name;
               }
               items.Add(bgColorName);
               itemsName.Add(Rdl.ItemsChoiceType5.BackgroundColor);

               style.Items = items.ToArray();
               style.ItemsElementName = (Rdl.ItemsChoiceType5[])itemsName.ToArray(typeof(Rdl.ItemsChoiceType5));
               return style;
   
           }

           private Rdl.DetailsType CreateDetails(ReportTable data)
           {
               // Exactly one detail row definition. The report repeats it once for each row of the
               // dataset.
               Rdl.DetailsType details = new Rdl.DetailsType();
               details.Items = new object[]{
                    CreateTableRows(data)
               };
               return details;   
           }

            private Rdl.TableRowsType CreateTableRows(ReportTable data)
            {
                Rdl.TableRowsType tableRows = new Rdl.TableRowsType();
                tableRows.TableRow = new Rdl.TableRowType[]{
                    CreateTableRow(data)
                };
                return tableRows;            
            }
            
           private Rdl.TableRowType CreateTableRow(ReportTable data)
           {
               Rdl.TableRowType tableRow = new Rdl.TableRowType();
               // Detail row height is dataRowHeight in points, and the same height applies to
               // every data row.
               tableRow.Items = new object[]
                {
                    CreateTableCells(data),
                    data.dataRowHeight.ToString()+"pt"
                };
                return tableRow;            
           }

           private Rdl.TableCellsType CreateTableCells(ReportTable data)
           {
               Rdl.TableCellsType tableCells = new Rdl.TableCellsType();
               tableCells.TableCell = new Rdl.TableCellType[data.columnsStyle.Count];
               for (int i = 0; i < data.columnsStyle.Count; i++)
               {
                    tableCells.TableCell[i] = CreateTableCell((TableColumnStyle)data.columnsStyle[i]);
               }
               return tableCells;
           }

           private Rdl.TableCellType CreateTableCell(TableColumnStyle column)
           {
               Rdl.TableCellType tableCell = new Rdl.TableCellType();
               tableCell.Items = new object[]{
                    CreateTableCellReportItems(column)
               };
               return tableCell;            
           }

           private Rdl.ReportItemsType CreateTableCellReportItems(TableColumnStyle column)
           {
               Rdl.ReportItemsType reportItems = new Rdl.ReportItemsType();
               reportItems.Items = new object[]{ 
                    CreateTableCellTextbox(column)               
               };
               return reportItems;            
           }

           private Rdl.TextboxType CreateTableCellTextbox(TableColumnStyle column)
           {
               Rdl.TextboxType textbox = new Rdl.TextboxType();
               // Named Column{ID}, the same as the field name, so the value expressions below
               // refer to the field through the box name. Example: ID 2 gives
               // "=Fields!Column2.Value" in the plain case.
               textbox.Name = "Column" + column.ID.ToString();

               string value = "";
               // A column whose headerText is "RowNumber" shows the running row number instead of
               // a field.
               if (column.headerText == "RowNumber")
               {
                   value = "=RowNumber(Nothing)";
               }
               else
               {
                   //2010.12.31 mod
                   if (_createExpression != null)
                   {
                       // When a date format and a time format are both set (neither is -1), the
                       // combined date-time expression takes precedence in either branch.
                       if (column.dateFormat != -1 && column.timeFormat != -1)
                       {
                           value = CreateExpression.CreateDateTimeExpression(textbox.Name, column.dateFormat, column.timeFormat);
                       }
                       else
                       {
                           // Formula from CreateExpression, which exists only when CreateTable got
                           // type 0.
                           value = _createExpression.GetColumnExpression(textbox.Name);
                       }
                   }
                   else
                   {
                       if (column.dateFormat != -1 && column.timeFormat != -1)
                       {
                           value = CreateExpression.CreateDateTimeExpression(textbox.Name, column.dateFormat, column.timeFormat);
                       }
                       else
                       {
                           value = "=Fields!" + textbox.Name + ".Value";
                       }
                   }
                   //end 2010.12.31 mod
               }

               textbox.Items = new object[]{
                   value,
                   CreateTableCellTextboxStyle(column),
                   true
               };

               textbox.ItemsElementName = new Rdl.ItemsChoiceType14[]{
                   Rdl.ItemsChoiceType14.Value,
                   Rdl.ItemsChoiceType14.Style,
                   Rdl.ItemsChoiceType14.CanGrow
               };
               return textbox;            
           }

           private Rdl.StyleType CreateTableCellTextboxStyle(TableColumnStyle column)
           {
               string foreColorName = "None";
               string backColorName = "None";
               string backgroundColor = "None";

               //自定义色或系统色
               if (column.dataGridForeColor.IsSystemColor || Report.IsInvalidColor(column.dataGridForeColor))
               {
                   foreColorName = Report.RGBToColorName(column.dataGridForeColor);
               }
               else
               {
                   foreColorName = column.dataGridForeColor.Name;
               }

               //自定义色或系统色
               if (column.dataGridBackColor.IsSystemColor || Report.IsInvalidColor(column.dataGridBackColor))
               {
                   backColorName = Report.RGBToColorName(column.dataGridBackColor);
               }
               else
               {
                   backColorName = column.dataGridBackColor.Name;
               }

               // Equal colors give a solid background. Different colors alternate by row:
               // RowNumber mod 2 is 1 on rows 1, 3 and 5, which picks dataGridForeColor, and 0 on
               // rows 2 and 4, which picks dataGridBackColor.
               if (foreColorName.Equals(backColorName))
               {
                   backgroundColor = foreColorName; 
               }
               else
               {
                   backgroundColor = "=iif(RowNumber(Nothing) mod 2, \"" + foreColorName + "\", \"" + backColorName + "\")";
               }

               Rdl.StyleType style = new Rdl.StyleType();
               ArrayList items = new ArrayList();
               ArrayList itemsName = new ArrayList();
               // As in the header, an empty data font name drops every font entry.
               if (!_dataFont.Name.Equals(""))
               {
                   items.Add(_dataFont.Name);
                   itemsName.Add(Rdl.ItemsChoiceType5.FontFamily);
                   items.Add(_dataFont.Size + "pt");
                   itemsName.Add(Rdl.ItemsChoiceType5.FontSize);
                   items.Add(_dataFont.Bold ? "700" : "100");
                   itemsName.Add(Rdl.ItemsChoiceType5.FontWeight);
                   items.Add(_dataFont.Italic ? "Italic" : "Normal");
                   itemsName.Add(Rdl.ItemsChoiceType5.FontStyle);

                   if (_dataFont.Underline)
                   {
                       items.Add("Underline");
                       itemsName.Add(Rdl.ItemsChoiceType5.TextDecoration);
                   }
                   else if (_dataFont.Strikeout)
                   {
                       items.Add("LineThrough");
                       itemsName.Add(Rdl.ItemsChoiceType5.TextDecoration);
                   }
                   else
                   {
                       items.Add("None");
                       itemsName.Add(Rdl.ItemsChoiceType5.TextDecoration);
                   }
               }
               items.Add(Report.GetStrAlignType(column.dataGridAlign));
               itemsName.Add(Rdl.ItemsChoiceType5.TextAlign);

               items.Add("Middle");
               itemsName.Add(Rdl.ItemsChoiceType5.VerticalAlign);

               //2010.12.31 mod
               items.Add(CreateBorderStyle(GetLineType(_bodyBorderArray[0]), GetLineType(_bodyBorderArray[1]), GetLineType(_bodyBorderArray[2]), GetLineType(_bodyBorderArray[3]), GetLineType(_bodyBorderArray[4])));
               itemsName.Add(Rdl.ItemsChoiceType5.BorderStyle);
               items.Add(CreateBorderWidth(_dataGridWidth.ToString()));
               itemsName.Add(Rdl.ItemsChoiceType5.BorderWidth);
               items.Add(CreateBorderColor(_bodyColorArray[0], _bodyColorArray[1], _bodyColorArray[2], _bodyColorArray[3], _bodyColorArray[4]));
               //end 2010.12.31 mod
               itemsName.Add(Rdl.ItemsChoiceType5.BorderColor);

               //自定义色或系统色
               string colorName;
               // Text color comes from dataGridDataColor. dataGridForeColor only feeds the
               // alternating background.
               if (column.dataGridDataColor.IsSystemColor || Report.IsInvalidColor(column.dataGridDataColor))
               {
                   colorName = Report.RGBToColorName(column.dataGridDataColor);
               }
               else
               {
                   colorName = column.dataGridDataColor.Name;
               }
               items.Add(colorName);
               itemsName.Add(Rdl.ItemsChoiceType5.Color);
               
               items.Add(backgroundColor);
               itemsName.Add(Rdl.ItemsChoiceType5.BackgroundColor);

               style.Items = items.ToArray();
               style.ItemsElementName = (Rdl.ItemsChoiceType5[])itemsName.ToArray(typeof(Rdl.ItemsChoiceType5));
               return style;
           }

           private Rdl.TableColumnsType CreateTableColumns(ReportTable data)
           {
               Rdl.TableColumnsType tableColumns = new Rdl.TableColumnsType();
               // One column per style, with its width in points. The count equals the header and
               // detail cell counts because all three loops run over columnsStyle.
               tableColumns.TableColumn = new Rdl.TableColumnType[data.columnsStyle.Count];
               for (int i = 0; i < data.columnsStyle.Count; i++)
               {
                   tableColumns.TableColumn[i] = CreateTableColumn((TableColumnStyle)data.columnsStyle[i]);
               }
               return tableColumns;
           }

           private Rdl.TableColumnType CreateTableColumn(TableColumnStyle column)
           {
               Rdl.TableColumnType tableColumn = new Rdl.TableColumnType();
               tableColumn.Items = new object[]{
                   column.width.ToString()+"pt"
               };
               return tableColumn;            
           }

            /// <summary>
            /// 创建边线样式
            /// </summary>
            /// <returns></returns>
            private Rdl.BorderColorStyleWidthType CreateBorderStyle(string styleD, string styleL, string styleR, string styleT, string styleB)
            {
                // Adds an entry only for each argument that is not "None", so the result lists
                // only the sides that are drawn. With all five "None" both arrays are empty.
                // Example: Default None, Top Solid and Bottom Solid give only a Top and a Bottom
                // entry.
                Rdl.BorderColorStyleWidthType borderStyle = new Rdl.BorderColorStyleWidthType();
                ArrayList items = new ArrayList();
                ArrayList itemsName = new ArrayList();
                if (!styleD.Equals("None"))
                {
                    items.Add(styleD);
                    itemsName.Add(Rdl.ItemsChoiceType3.Default);
                }

                if (!styleL.Equals("None"))
                {
                    items.Add(styleL);
                    itemsName.Add(Rdl.ItemsChoiceType3.Left);
                }

                if (!styleR.Equals("None"))
                {
                    items.Add(styleR);
                    itemsName.Add(Rdl.ItemsChoiceType3.Right);
                }

                if (!styleT.Equals("None"))
                {
                    items.Add(styleT);
                    itemsName.Add(Rdl.ItemsChoiceType3.Top);
                }

                if (!styleB.Equals("None"))
                {
                    items.Add(styleB);
                    itemsName.Add(Rdl.ItemsChoiceType3.Bottom);
                }

                borderStyle.Items = items.ToArray();
                borderStyle.ItemsElementName = (Rdl.ItemsChoiceType3[])itemsName.ToArray(typeof(Rdl.ItemsChoiceType3));
                return borderStyle;
            }
           
            /// <summary>
            /// 创建边线宽度
            /// </summary>
            /// <returns></returns>
            private Rdl.BorderColorStyleWidthType CreateBorderWidth(string width)
            {
                Rdl.BorderColorStyleWidthType borderWidth = new Rdl.BorderColorStyleWidthType();
                borderWidth.Items = new object[] { width + "pt" };
                borderWidth.ItemsElementName = new Rdl.ItemsChoiceType3[] { Rdl.ItemsChoiceType3.Default };
                return borderWidth;            
            }

            /// <summary>
            /// 创建边线颜色
            /// </summary>
            /// <returns></returns>
            private Rdl.BorderColorStyleWidthType CreateBorderColor(string colorD, string colorL, string colorR, string colorT, string colorB)
            {
                // Same filtering as CreateBorderStyle, applied to the color of each side.
                Rdl.BorderColorStyleWidthType borderColor = new Rdl.BorderColorStyleWidthType();
                ArrayList items = new ArrayList();
                ArrayList itemsName = new ArrayList();
                if (!colorD.Equals("None"))
                {
                    items.Add(colorD);
                    itemsName.Add(Rdl.ItemsChoiceType3.Default);
                }

                if (!colorL.Equals("None"))
                {
                    items.Add(colorL);
                    itemsName.Add(Rdl.ItemsChoiceType3.Left);
                }

                if (!colorR.Equals("None"))
                {
                    items.Add(colorR);
                    itemsName.Add(Rdl.ItemsChoiceType3.Right);
                }

                if (!colorT.Equals("None"))
                {
                    items.Add(colorT);
                    itemsName.Add(Rdl.ItemsChoiceType3.Top);
                }

                if (!colorB.Equals("None"))
                {
                    items.Add(colorB);
                    itemsName.Add(Rdl.ItemsChoiceType3.Bottom);
                }

                borderColor.Items = items.ToArray();
                borderColor.ItemsElementName = (Rdl.ItemsChoiceType3[])itemsName.ToArray(typeof(Rdl.ItemsChoiceType3));
                return borderColor; 
            }

            /// <summary>
            /// Maps 0 Dotted, 1 Dashed, 2 Solid, and 3 or any other value None. "None" values are
            /// then dropped by the border builders above.
            /// </summary>
            private string GetLineType(int type)
            {
                string line = "None";
                switch (type)
                {
                    case 3:
                        line = "None";
                        break;
                    case 2:
                        line = "Solid";
                        break;
                    case 1:
                        line = "Dashed";
                        break;
                    case 0:
                        line = "Dotted";
                        break;
                    default:
                        line = "None";
                        break;
                }
                return line;
            }
        }

        /// <summary>
        /// 图形处理器
        /// </summary>
        private class ChartRdlGenerator
        {
            /// <summary>
            /// The field used as the x category and as the grouping name, set at the start of
            /// CreateChart.
            /// </summary>
            private string xItem = "";
            /// <summary>
            /// Kind of x data item. "Date" or "Time" switch the scatter x value to a date or time
            /// expression.
            /// </summary>
            private string xAxisName = "";

#region 创建节点
            /// <summary>
            /// X format code passed to the date and time expressions. Only the isPm path assigns
            /// it.
            /// </summary>
            int xAxisFormat;
            /// <summary>
            /// Copied from the chart settings in CreateChart. A value of 1 makes
            /// CreateDataValuesType emit an x value and a y value per point.
            /// </summary>
            int chartType;
            /// <summary>
            /// Not null only on the non-isPm path. Several builders test it to choose between
            /// CreateExpression formulas and plain CInt field references.
            /// </summary>
            CreateExpression _createExpression;
            /// <summary>
            /// Set by CreateGroupExpressionsType when the grouping expression comes back empty.
            /// </summary>
            public bool haveError = false;

            /// <summary>
            /// 创建图表
            /// </summary>
            /// <param name="data">数据</param>
            /// <param name="isPm">发送方标志：true 服务端，flase 客户端</param>
            /// <returns></returns>
            public Rdl.ChartType CreateChart(ReportChart data, Dictionary<Object,int> dataSet, byte dataSource, bool isPm)
            {
                // Sets the x fields first, because the grouping and data-value builders called
                // below read them. With isPm the x field comes from xDataSet.xAxis. Otherwise it
                // is Column{ID}, or the raw dataItem when ID is -1, and a CreateExpression is made
                // for the value formulas. The fifteen child values pair with the element names
                // below, which run in alphabetical order.
                Rdl.ChartType chart = new Rdl.ChartType();
                string titleColor = "";
                chart.Name = "ReportChart";
                
                //2010.11.03 add
                if (isPm)
                {
                    xItem = data.xDataSet.xAxis;
                    xAxisName = data.xDataSet.dataItem;
                    xAxisFormat = data.xDataSet.format;
                }
                else
                {
                    _createExpression = new CreateExpression(dataSet,dataSource);
                    if (data.xDataSet.ID != -1)
                    {
                        // Example: xDataSet.ID 0 gives xItem "Column0", which matches the table
                        // column ShowReport renamed to Column0.
                        xItem = "Column" + data.xDataSet.ID.ToString();
                    }
                    else
                    {
                        xItem = data.xDataSet.dataItem;
                        xAxisName = data.xDataSet.dataItem;
                    }
                }

                chartType = data.general.chartType;

                if (data.general.titleColor.IsSystemColor || Report.IsInvalidColor(data.general.titleColor))
                {
                    titleColor = Report.RGBToColorName(data.general.titleColor);
                }
                else
                {
                    titleColor = data.general.titleColor.Name;
                }

                // Height and width come from chartHeight and chartWidth in points. Left and Top
                // come from the general location.
                chart.Items = new object[]{ 
                    CreateCategoryAxis(data.xAxis, data.xDataSet.dataItem),
                    CreateCategoryGroupings(data.xDataSet),
                    CreateChartData(data.yDataSets),
                    data.general.chartHeight + "pt",
                    data.general.location.X + "pt",
                    CreateLegend(data.legend),
                    CreatePlotArea(data.plotArea),
                    CreateSeriesGroupings(data.yDataSets),
                    CreateStyleArea(data.bgArea),
                    CreateSubtype(data.general.chartType,data.general.chartSubType),
                    CreateTitle(data.general.titleText,titleColor,data.general.titleFont),
                    data.general.location.Y + "pt",
                    CreateChartType(data.general.chartType),
                    CreateValueAxis(data.yAxis),
                    data.general.chartWidth + "pt"
                };
                chart.ItemsElementName = new Rdl.ItemsChoiceType27[]{ 
                    Rdl.ItemsChoiceType27.CategoryAxis ,
                    Rdl.ItemsChoiceType27.CategoryGroupings ,
                    Rdl.ItemsChoiceType27.ChartData ,
                    Rdl.ItemsChoiceType27.Height ,
                    Rdl.ItemsChoiceType27.Left ,
                    Rdl.ItemsChoiceType27.Legend ,
                    Rdl.ItemsChoiceType27.PlotArea ,
                    Rdl.ItemsChoiceType27.SeriesGroupings ,
                    Rdl.ItemsChoiceType27.Style ,
                    Rdl.ItemsChoiceType27.Subtype ,
                    Rdl.ItemsChoiceType27.Title ,
                    Rdl.ItemsChoiceType27.Top ,
                    Rdl.ItemsChoiceType27.Type,
                    Rdl.ItemsChoiceType27.ValueAxis ,
                    Rdl.ItemsChoiceType27.Width
                };

                return chart;
            }

            #region 各样式处理器

            /// <summary>
            /// Maps 0 Dotted, 1 Dashed, 2 Solid, and any other value None for chart borders and
            /// grid lines.
            /// </summary>
            private string GetLineType(int type)
            {
                string line = "None";
                switch (type)
                {
                    case 3:
                        line = "None";
                        break;
                    case 2:
                        line = "Solid";
                        break;
                    case 1:
                        line = "Dashed";
                        break;
                    case 0:
                        line = "Dotted";
                        break;
                    default:
                        line = "None";
                        break;
                }
                return line;
            }

            /// <summary>
            /// Maps 0 to 6 to VerticalCenter, HorizontalCenter, DiagonalRight, DiagonalLeft,
            /// Center, TopBottom and LeftRight. 7 and any other value give None.
            /// </summary>
            public string GetGradientType(int type)
            {
                string gradient = "None";
                switch (type)
                {
                    case 0:
                        gradient = "VerticalCenter";
                        break;
                    case 1:
                        gradient = "HorizontalCenter";
                        break;
                    case 2:
                        gradient = "DiagonalRight";
                        break;
                    case 3:
                        gradient = "DiagonalLeft";
                        break;
                    case 4:
                        gradient = "Center";
                        break;
                    case 5:
                        gradient = "TopBottom";
                        break;
                    case 6:
                        gradient = "LeftRight";
                        break;
                    case 7:
                        gradient = "None";
                        break;
                    default:
                        gradient = "None";
                        break;
                }
                return gradient;
            }

            /// <summary>
            /// Each of the three line helpers wraps one value as the Default side. Only the width
            /// helper adds a "pt" suffix.
            /// </summary>
            private Rdl.BorderColorStyleWidthType CreateLineType(string lineType)
            {            
                Rdl.BorderColorStyleWidthType line = new Rdl.BorderColorStyleWidthType();                
                line.Items = new object[]{
                    lineType
                };
                line.ItemsElementName = new Rdl.ItemsChoiceType3[]{    
                    Rdl.ItemsChoiceType3.Default
                };
                return line;
            }

            private Rdl.BorderColorStyleWidthType CreateLineWidth(string strWidth)
            {
                Rdl.BorderColorStyleWidthType line = new Rdl.BorderColorStyleWidthType();
                line.Items = new object[]{
                    strWidth+"pt"
                };
                line.ItemsElementName = new Rdl.ItemsChoiceType3[]{    
                    Rdl.ItemsChoiceType3.Default
                };
                return line;            
            }

            private Rdl.BorderColorStyleWidthType CreateLineColor(string strColor)
            {
                Rdl.BorderColorStyleWidthType line = new Rdl.BorderColorStyleWidthType();
                line.Items = new object[]{
                    strColor
                };
                line.ItemsElementName = new Rdl.ItemsChoiceType3[]{    
                    Rdl.ItemsChoiceType3.Default
                };
                return line;            
            }


            /// <summary>
            /// Text style for titles and labels: color, family, size in points, weight 700 or 100,
            /// italic or normal, and underline or none. Strikeout is not carried here.
            /// </summary>
            private Rdl.StyleType CreateStyleFont(string colorName, Font font)
            {
                Rdl.StyleType style = new Rdl.StyleType();
                style.Items = new object[]{
                    colorName,
                    font.Name,
                    font.Size+"pt",
                    font.Bold ? "700" : "100",
                    font.Italic ? "Italic" : "Normal",
                    font.Underline ? "Underline" : "None"
                
                };
                style.ItemsElementName = new Rdl.ItemsChoiceType5[]{
                    Rdl.ItemsChoiceType5.Color,
                    Rdl.ItemsChoiceType5.FontFamily,
                    Rdl.ItemsChoiceType5.FontSize,
                    Rdl.ItemsChoiceType5.FontWeight,
                    Rdl.ItemsChoiceType5.FontStyle,
                    Rdl.ItemsChoiceType5.TextDecoration
                };
                return style;            
            }

            /// <summary>
            /// Border style for grid lines. The color is resolved through the usual conversion for
            /// system or flagged colors.
            /// </summary>
            private Rdl.StyleType CreateStyleBorder(int borderStyle, float borderWidth, Color borderColor)
            {
                Rdl.StyleType style = new Rdl.StyleType();
                string colorName = "";
                if (borderColor.IsSystemColor || Report.IsInvalidColor(borderColor))
                {
                    colorName = Report.RGBToColorName(borderColor);
                }
                else
                {
                    colorName = borderColor.Name;
                }
                style.Items = new object[]{

                    CreateLineType(GetLineType(borderStyle)),
                    CreateLineWidth(borderWidth.ToString()),
                    CreateLineColor(colorName)
                };
                style.ItemsElementName = new Rdl.ItemsChoiceType5[]{
                    Rdl.ItemsChoiceType5.BorderStyle,
                    Rdl.ItemsChoiceType5.BorderWidth,
                    Rdl.ItemsChoiceType5.BorderColor
                };
                return style;
            }

            /// <summary>
            /// Legend style combining font and area settings. Unlike CreateStyleArea, the fill,
            /// gradient-end and border colors here are written with Color.Name directly, without
            /// RGBToColorName.
            /// </summary>
            private Rdl.StyleType CreateStyleFull(string colorName, Font font, ChartArea chartArea)
            {
                Rdl.StyleType style = new Rdl.StyleType();
                style.Items = new object[]{
                    colorName,
                    font.Name,
                    font.Size+"pt",
                    font.Bold ? "700" : "100",
                    font.Italic ? "Italic" : "Normal",
                    font.Underline ? "Underline" : "None",
                    chartArea.fillColor.Name,
                    chartArea.gradientEndColor.Name,
                    GetGradientType(chartArea.gradientType),
                    CreateLineType(GetLineType(chartArea.borderStyle)),
                    CreateLineWidth(chartArea.borderWidth.ToString()),
                    CreateLineColor(chartArea.borderColor.Name)
                };

                style.ItemsElementName = new Rdl.ItemsChoiceType5[]{
                    Rdl.ItemsChoiceType5.Color,
                    Rdl.ItemsChoiceType5.FontFamily,
                    Rdl.ItemsChoiceType5.FontSize,
                    Rdl.ItemsChoiceType5.FontWeight,
                    Rdl.ItemsChoiceType5.FontStyle,
                    Rdl.ItemsChoiceType5.TextDecoration,
                    Rdl.ItemsChoiceType5.BackgroundColor,
                    Rdl.ItemsChoiceType5.BackgroundGradientEndColor,
                    Rdl.ItemsChoiceType5.BackgroundGradientType,
                    Rdl.ItemsChoiceType5.BorderStyle,
                    Rdl.ItemsChoiceType5.BorderWidth,
                    Rdl.ItemsChoiceType5.BorderColor
                };
                return style;
            }

            /// <summary>
            /// Area style for the chart background, the plot area and series lines: fill color,
            /// gradient end color and type, and border style, width and color. Each color is
            /// converted by the usual rule.
            /// </summary>
            private Rdl.StyleType CreateStyleArea(ChartArea styleValue)
            {
                Rdl.StyleType style = new Rdl.StyleType();
                string borderColor;
                string colorName;
                string gradientEndColorName;
                if (styleValue.fillColor.IsSystemColor || Report.IsInvalidColor(styleValue.fillColor))
                {
                    colorName = Report.RGBToColorName(styleValue.fillColor);
                }
                else
                {
                    colorName = styleValue.fillColor.Name;
                }

                if (styleValue.gradientEndColor.IsSystemColor || Report.IsInvalidColor(styleValue.gradientEndColor))
                {
                    gradientEndColorName = Report.RGBToColorName(styleValue.gradientEndColor);
                }
                else
                {
                    gradientEndColorName = styleValue.gradientEndColor.Name;
                }

                if (styleValue.borderColor.IsSystemColor || Report.IsInvalidColor(styleValue.borderColor))
                {
                    borderColor = Report.RGBToColorName(styleValue.borderColor);
                }
                else
                {
                    borderColor = styleValue.borderColor.Name;
                }
                style.Items = new object[]{ 
                    colorName,
                    gradientEndColorName,
                    GetGradientType(styleValue.gradientType),                    
                    CreateLineType(GetLineType(styleValue.borderStyle)),
                    CreateLineWidth(styleValue.borderWidth.ToString()),
                    CreateLineColor(borderColor)
                };
                style.ItemsElementName = new Rdl.ItemsChoiceType5[]{
                    Rdl.ItemsChoiceType5.BackgroundColor,
                    Rdl.ItemsChoiceType5.BackgroundGradientEndColor,
                    Rdl.ItemsChoiceType5.BackgroundGradientType,
                    Rdl.ItemsChoiceType5.BorderStyle,
                    Rdl.ItemsChoiceType5.BorderWidth,
                    Rdl.ItemsChoiceType5.BorderColor
                };
                return style;
            }

            #endregion 

            #region X轴处理器 2010.11.03mod
            /// <summary>
            /// Wraps the single x axis definition built by CreateCAxis.
            /// </summary>
            private Rdl.CategoryAxisType CreateCategoryAxis(ChartAxis xAxis, string dataItem)
            {
                Rdl.CategoryAxisType categoryAxis = new Rdl.CategoryAxisType();
                categoryAxis.Items = new object[]{
                    CreateCAxis(xAxis,dataItem)
                };
                return categoryAxis;
            }
            /// <summary>
            /// When the x data item ends in "Date" or "Time", the axis becomes non-scalar and
            /// maxMark and minMark are set to zero on the caller's ChartAxis, which also leaves
            /// both intervals empty. The major interval is maxMark divided by majorGridInterval in
            /// integer arithmetic, and the minor interval is that result divided by
            /// minorGridInterval. Example: maxMark 100, major 4 and minor 5 give "25" and "5". A
            /// zero quotient or a divisor of zero or less leaves the interval empty.
            /// </summary>
            private Rdl.AxisType CreateCAxis(ChartAxis xAxis, string dataItem)
            {
                long majorUnit = 0;
                long minorUnit = 0;

                string interval = "";
                string minorInterval = "";
                string colorName = "";
                bool autoScale = true;

                if (dataItem.EndsWith("Date") || dataItem.EndsWith("Time"))
                {
                    autoScale = false;
                    xAxis.maxMark = xAxis.minMark = 0;
                }

                if (xAxis.majorGridInterval > 0)
                {
                    majorUnit = xAxis.maxMark / xAxis.majorGridInterval;
                    interval = majorUnit > 0 ? majorUnit + "" : "";
                }
                
                if (xAxis.minorGridInterval > 0)
                {
                    minorUnit = majorUnit / xAxis.minorGridInterval;
                    minorInterval = minorUnit > 0 ? minorUnit + "" : "";
                }

                if (xAxis.titleColor.IsSystemColor || Report.IsInvalidColor(xAxis.titleColor))
                {
                    colorName = Report.RGBToColorName(xAxis.titleColor);
                }
                else
                {
                    colorName = xAxis.titleColor.Name;
                }

                //2010.11.03 mod 
                Rdl.AxisType axis = new Rdl.AxisType();
                // Scalar takes autoScale and Visible takes showLabel. Style and Title both use the
                // axis title font and color. The fifteen values must stay in step with the element
                // names below.
                axis.Items = new object[]{
                    xAxis.advancedStyle.interlaced,
                    CreateMajorGridLinesType(xAxis.majorGridVisible,xAxis.majorGridStyle,xAxis.majorGridWidth,xAxis.majorGridColor),
                    interval,
                    CreateMajorTickMarks(xAxis.majorTick),
                    xAxis.advancedStyle.margin,
                    xAxis.maxMark+"",
                    xAxis.minMark+"",
                    CreateMinorGridLinesType(xAxis.minorGridVisible,xAxis.minorGridStyle,xAxis.minorGridWidth,xAxis.minorGridColor),
                    minorInterval,
                    CreateMinorTickMarks(xAxis.minorTick),
                    xAxis.advancedStyle.reverse,
                    autoScale,
                    CreateStyleFont(colorName,xAxis.titleFont),
                    CreateAxisTitle(xAxis.titleText,xAxis.titleAlign,colorName,xAxis.titleFont),
                    xAxis.showLabel
                };

                axis.ItemsElementName = new Rdl.ItemsChoiceType25[]{
                    Rdl.ItemsChoiceType25.Interlaced,
                    Rdl.ItemsChoiceType25.MajorGridLines, // 坐标格 
                    Rdl.ItemsChoiceType25.MajorInterval, // "5" 间隔单位 
                    Rdl.ItemsChoiceType25.MajorTickMarks,
                    Rdl.ItemsChoiceType25.Margin, // 是否边界 
                    Rdl.ItemsChoiceType25.Max,
                    Rdl.ItemsChoiceType25.Min,
                    Rdl.ItemsChoiceType25.MinorGridLines, // 坐标格
                    Rdl.ItemsChoiceType25.MinorInterval,
                    Rdl.ItemsChoiceType25.MinorTickMarks,
                    Rdl.ItemsChoiceType25.Reverse,
                    Rdl.ItemsChoiceType25.Scalar,
                    Rdl.ItemsChoiceType25.Style,
                    Rdl.ItemsChoiceType25.Title,
                    Rdl.ItemsChoiceType25.Visible
                };

                return axis;
            }

            //2010.11.03 add
            private Rdl.MajorGridLinesType CreateMajorGridLinesType(bool showMajor, int borderStyle, float borderWidth, Color borderColor)
            {
                // Visibility flag followed by the line style built from style, width and color.
                Rdl.MajorGridLinesType majorGridLinesType = new Rdl.MajorGridLinesType();
                majorGridLinesType.Items = new object[]
                {
                    showMajor,
                    CreateStyleBorder(borderStyle, borderWidth, borderColor)
                };
                return majorGridLinesType;
            }

            //2010.11.03 add
            private Rdl.MinorGridLinesType CreateMinorGridLinesType(bool showMinor, int borderStyle, float borderWidth, Color borderColor)
            {
                Rdl.MinorGridLinesType minorGridLinesType = new Rdl.MinorGridLinesType();
                minorGridLinesType.Items = new object[]
                {
                    showMinor,
                    CreateStyleBorder(borderStyle, borderWidth, borderColor)
                };
                return minorGridLinesType;
            }

            //2010.11.03 mod for new props
            private Rdl.AxisTypeMajorTickMarks CreateMajorTickMarks(int type)
            {
                // 0 Cross, 1 Outside, 2 Inside, and 3 or any other value None.
                switch (type)
                {
                    case 3:
                        return Rdl.AxisTypeMajorTickMarks.None;
                    case 2:
                        return Rdl.AxisTypeMajorTickMarks.Inside;
                    case 1:
                        return Rdl.AxisTypeMajorTickMarks.Outside;
                    case 0:
                        return Rdl.AxisTypeMajorTickMarks.Cross;
                    default:
                        return Rdl.AxisTypeMajorTickMarks.None;
                }            
            }

            //2010.11.03 mod for new props
            private Rdl.AxisTypeMinorTickMarks CreateMinorTickMarks(int type)
            {
                // Same mapping as the major tick marks: 0 Cross, 1 Outside, 2 Inside, otherwise
                // None.
                switch (type)
                {
                    case 3:
                        return Rdl.AxisTypeMinorTickMarks.None;
                    case 2:
                        return Rdl.AxisTypeMinorTickMarks.Inside;
                    case 1:
                        return Rdl.AxisTypeMinorTickMarks.Outside;
                    case 0:
                        return Rdl.AxisTypeMinorTickMarks.Cross;
                    default:
                        return Rdl.AxisTypeMinorTickMarks.None;
                }            
            }

            //2010.11.03 mod for new props
            private Rdl.TitleType CreateAxisTitle(string text, int align, string colorName, Font font)
            {
                // Title text, position from AxisTitleAlign and the font style, in that order.
                Rdl.TitleType title = new Rdl.TitleType(); 
                title.Items = new object[]{
                    text,
                    AxisTitleAlign(align),
                    CreateStyleFont(colorName,font)
                };
                return title;
            }

            //2010.11.03 mod for new props
            private Rdl.TitleTypePosition AxisTitleAlign(int type)
            {
                // 2 is Near, 1 Center and 0 Far, with Center for other values.
                // CreateTitleTypePosition maps 0 to Near instead, so the two codes are not
                // interchangeable.
                switch (type)
                {
                    case 2:
                        return Rdl.TitleTypePosition.Near;
                    case 1:
                        return Rdl.TitleTypePosition.Center;
                    case 0:
                        return Rdl.TitleTypePosition.Far;
                    default:
                        return Rdl.TitleTypePosition.Center;
                }            
            }
            #endregion

            #region X轴数据集合处理器

            private Rdl.CategoryGroupingsType CreateCategoryGroupings(ChartCategory group)
            {
                // One category grouping that holds one dynamic grouping over the x field.
                Rdl.CategoryGroupingsType categoryGroupings = new Rdl.CategoryGroupingsType();
                categoryGroupings.CategoryGrouping = new Rdl.CategoryGroupingType[1];
                categoryGroupings.CategoryGrouping[0] = CreateCategoryGroupingType(group);
                return categoryGroupings;            
            }

            private Rdl.CategoryGroupingType CreateCategoryGroupingType(ChartCategory cc)
            {
                Rdl.CategoryGroupingType categoryGrouping = new Rdl.CategoryGroupingType();
                categoryGrouping.Items = new object[]{ 
                    CreateDynamicCategoriesType(cc)
                };            
                return categoryGrouping;            
            }

            private Rdl.DynamicCategoriesType CreateDynamicCategoriesType(ChartCategory cc)
            {
                Rdl.DynamicCategoriesType dynamicCategories = new Rdl.DynamicCategoriesType();
                dynamicCategories.Items = new object[]{
                    CreateGroupingType(cc)
                };
                return dynamicCategories;
            }

            /// <summary>
            /// GroupingType(在web组件和winform组件中建分组命名)
            /// </summary>
            /// <param name="cc"></param>
            /// <returns></returns>
            private Rdl.GroupingType CreateGroupingType(ChartCategory cc)
            {
                // The grouping is named after xItem, the same field name the scatter x value
                // refers to.
                Rdl.GroupingType groupingType = new Rdl.GroupingType();
                groupingType.Name = xItem;
                //2010.11.03 mod for client & server
                groupingType.Items = new object[]{ 
                    CreateGroupExpressionsType(xItem, cc.dataItem,cc.format)
                };                    
                groupingType.ItemsElementName = new Rdl.ItemsChoiceType17[]
                {
                    Rdl.ItemsChoiceType17.GroupExpressions
                };

                return groupingType;
            }

            /// <summary>
            /// 创建数据集：根据一定的规则将X轴方向的值分为若干个组
            /// </summary>
            //2010.11.03 mod for server and client
            private Rdl.GroupExpressionsType CreateGroupExpressionsType(string ccValue, string dataItem, int format)
            {
                // Chooses the x grouping expression. On the CreateExpression path a "Date" or
                // "Time" item groups on the Report.dateTime column with the given format, and
                // other items use the formula for ccValue. Otherwise date and time group on
                // ccValue itself, and other items on "=CInt(Fields!ccValue.Value)", for example
                // "=CInt(Fields!Column0.Value)". An empty result is replaced by "ERROR" and sets
                // haveError, which makes ShowReport reject the definition.
                Rdl.GroupExpressionsType groupExpressions = new Rdl.GroupExpressionsType();
                string[] exps = new string[1];
                if (_createExpression != null)
                {
                    switch (dataItem)
                    {
                        case "Date":
                            exps[0] = CreateExpression.CreateDateExpression(Report.dateTime, format);
                            break;
                        case "Time":
                            exps[0] = CreateExpression.CreateTimeExpression(Report.dateTime, format);
                            break;
                        default:
                            exps[0] = _createExpression.GetColumnExpression(ccValue);
                            break;
                    }
                }
                else
                {
                    switch (dataItem)
                    {
                        case "Date":
                            exps[0] = CreateExpression.CreateDateExpression(ccValue, format);
                            break;
                        case "Time":
                            exps[0] = CreateExpression.CreateTimeExpression(ccValue, format);
                            break;
                        default:
                            exps[0] = "=CInt(Fields!" + ccValue + ".Value)";
                            break;
                    }
                }
                if (exps[0].Equals(""))
                {
                    exps[0] = "ERROR";
                    haveError = true;
                }
                groupExpressions.GroupExpression = exps;
                return groupExpressions;
            }

            #endregion 分组处理器


            #region Y轴数据集合处理器
            /// <summary>
            /// Y轴数据集合处理器：实际上是Y轴数据集合处理器的子节点处理器
            /// </summary>
            private Rdl.ChartDataType CreateChartData(ArrayList alValue)
            {
                // Builds one series per y data set, but entries named Report.yAxis are dropped
                // when the list has more than one entry. Example: [yAxis, A, B] gives two series,
                // A then B, while [yAxis] alone keeps its single series. An empty list leaves
                // ChartSeries unset. CreateStaticSeriesType uses the same rule, so series and
                // static members match one to one.
                Rdl.ChartDataType data = new Rdl.ChartDataType();
                int seriesCount = alValue.Count;
                for (int i = 0; i < alValue.Count; i++)
                {
                    ChartValue unit = (ChartValue)alValue[i];
                    if (alValue.Count > 1 && unit.dataItem.Equals(Report.yAxis))
                    {
                        seriesCount--;
                    }
                }
                if (seriesCount > 0)
                {
                    data.ChartSeries = new Rdl.ChartSeriesType[seriesCount];
                    int index = 0;
                    for (int i = 0; i < alValue.Count; i++)
                    {
                        ChartValue unit = (ChartValue)alValue[i];
                        if (alValue.Count > 1 && unit.dataItem.Equals(Report.yAxis))
                        {
                            continue;
                        }

                        data.ChartSeries[index] = CreateChartSeriesType(unit);
                        index++;
                    }
                }
                return data;
            }

            /// <summary>
            /// Y轴数据集合处理器的子节点处理器
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            private Rdl.ChartSeriesType CreateChartSeriesType(ChartValue data)
            {
                // Each series holds exactly one data point definition, which the chart applies to
                // every category.
                Rdl.ChartSeriesType series = new Rdl.ChartSeriesType();
                series.Items = new object[]{
                    CreateDataPointsType(data)
                };
                return series;
            }

            private Rdl.DataPointsType CreateDataPointsType(ChartValue data)
            {
                Rdl.DataPointsType dataPoints = new Rdl.DataPointsType();
                dataPoints.DataPoint = new Rdl.DataPointType[1];//数值1
                dataPoints.DataPoint[0] = CreateDataPointType(data);
                return dataPoints; 
            }

            /// <summary>
            /// 设置线型和标志
            /// </summary>
            private Rdl.DataPointType CreateDataPointType(ChartValue data)
            {
                // Children of the point, in order: values, label, marker, and the connecting line
                // style taken from connectedLine.
                Rdl.DataPointType point = new Rdl.DataPointType();
                point.Items = new object[]{
                    CreateDataValuesType(data),
                    CreateDataLabel(data),
                    CreateMarkerType(data),
                    CreateStyleArea(data.connectedLine)
                };
                return point;
            }

            /// <summary>
            /// 该处理器为上面的"DataPoint"产生子节点：产生数值标签格式
            /// </summary>
            private Rdl.DataLableType CreateDataLabel(ChartValue data)
            {
                // The label field is Column{ID}, unless the entry is the y-axis item or has ID -1,
                // in which case the data item name is the field. The value uses the
                // CreateExpression formula when one exists, except for the y-axis item, which
                // always uses "=CInt(Fields!name.Value)". Rotation is pointValueAngle written as
                // text.
                Rdl.DataLableType label = new Rdl.DataLableType();
                string value = "";
                string fieldName = "";
                string colorName = "";
                if (!data.dataItem.Equals(Report.yAxis)
                    && data.ID != -1)
                {
                    fieldName = "Column" + data.ID.ToString();
                }
                else
                {
                    fieldName = data.dataItem;
                }

                if (_createExpression != null && !data.dataItem.Equals(Report.yAxis))
                {
                    value = _createExpression.GetColumnExpression(fieldName);
                }
                else
                {
                    value = "=CInt(Fields!" + fieldName + ".Value)";
                }

                if (data.pointValueColor.IsSystemColor || Report.IsInvalidColor(data.pointValueColor))
                {
                    colorName = Report.RGBToColorName(data.pointValueColor);
                }
                else
                {
                    colorName = data.pointValueColor.Name;
                }

                label.Items = new object[]{
                    data.pointValueVisible,
                    value,
                    CreateStyleFont(colorName,data.pointValueFont),
                    data.pointValueAngle + "",
                    CreateDataLabelPosition(data.pointValueLocation)
                };//点的标志
                label.ItemsElementName = new Rdl.ItemsChoiceType23[]{    
                    Rdl.ItemsChoiceType23.Visible,
                    Rdl.ItemsChoiceType23.Value,
                    Rdl.ItemsChoiceType23.Style,
                    Rdl.ItemsChoiceType23.Rotation,
                    Rdl.ItemsChoiceType23.Position
                };
                return label;
            }

            /// <summary>
            /// 为标签位置设值
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            private Rdl.DataLableTypePosition CreateDataLabelPosition(string type)
            {
                // Accepts the English key or its Chinese caption for each of the nine positions.
                // Any other text gives Auto.
                switch (type)
                {
                    case "LeftTop":
                    case "左上":
                        return Rdl.DataLableTypePosition.TopLeft;
                    case "LeftCenter":
                    case "左中":
                        return Rdl.DataLableTypePosition.Left;
                    case "LeftBottom":
                    case "左下":
                        return Rdl.DataLableTypePosition.BottomLeft;
                    case "CenterTop":
                    case "中上":
                        return Rdl.DataLableTypePosition.Top;
                    case "CenterCenter":
                    case "正中":
                        return Rdl.DataLableTypePosition.Center;
                    case "CenterBottom":
                    case "中下":
                        return Rdl.DataLableTypePosition.Bottom;
                    case "RightTop":
                    case "右上":
                        return Rdl.DataLableTypePosition.TopRight;
                    case "RightCenter":
                    case "右中":
                        return Rdl.DataLableTypePosition.Right;
                    case "RightBottom":
                    case "右下":
                        return Rdl.DataLableTypePosition.BottomRight;
                    default:
                        return Rdl.DataLableTypePosition.Auto;
                }            
            }

            /// <summary>
            /// 该处理器为上面的"DataPoint"产生子节点：产生对应数值的表达式
            /// </summary>
            private Rdl.DataValuesType CreateDataValuesType(ChartValue data)
            {
                // Builds the y value the same way as the label. It is named after the data item,
                // or "YAxis" for the y-axis item and for entries with ID -1. For chartType 1,
                // which CreateChartType maps to Scatter, an x value comes first: a date or time
                // expression when xAxisName is "Date" or "Time", otherwise
                // "=CInt(Fields!xItem.Value)". The two outer branches differ only in the column
                // the date and time expressions read: Report.dateTime on the CreateExpression
                // path, xItem otherwise.
                string value = "";
                string label = data.dataItem;
                string fieldName = "";
                if (!data.dataItem.Equals(Report.yAxis)
                    && data.ID != -1)
                {
                    fieldName = "Column" + data.ID.ToString();
                }
                else
                {
                    fieldName = data.dataItem;
                    label = "YAxis";
                }

                Rdl.DataValuesType dataValues = new Rdl.DataValuesType();
                if (_createExpression != null && !data.dataItem.Equals(Report.yAxis))
                {
                    value = _createExpression.GetColumnExpression(fieldName);
                }
                else
                {
                    value = "=CInt(Fields!" + fieldName + ".Value)";
                }

                if (_createExpression != null)
                {
                    if (chartType == 1)
                    {
                        dataValues.DataValue = new Rdl.DataValueType[2];
                        string xValue = "";
                        switch (xAxisName)
                        {
                            case "Date":
                                xValue = CreateExpression.CreateDateExpression(Report.dateTime, xAxisFormat);
                                break;
                            case "Time":
                                xValue = CreateExpression.CreateTimeExpression(Report.dateTime, xAxisFormat);
                                break;
                            default:
                                xValue = "=CInt(Fields!" + xItem + ".Value)";
                                break;
                        }
                        // X is placed at DataValue[0] and Y at DataValue[1]. A scatter point reads
                        // its values in that order.
                        dataValues.DataValue[0] = CreateDataValueType(xValue, xItem);
                        dataValues.DataValue[1] = CreateDataValueType(value, label);
                    }
                    else
                    {
                        dataValues.DataValue = new Rdl.DataValueType[1];
                        dataValues.DataValue[0] = CreateDataValueType(value, label);
                    }
                }
                else
                {
                    if (chartType == 1)
                    {
                        dataValues.DataValue = new Rdl.DataValueType[2];
                        string xValue = "";
                        switch (xAxisName)
                        {
                            case "Date":
                                xValue = CreateExpression.CreateDateExpression(xItem, xAxisFormat);
                                break;
                            case "Time":
                                xValue = CreateExpression.CreateTimeExpression(xItem, xAxisFormat);
                                break;
                            default:
                                xValue = "=CInt(Fields!" + xItem + ".Value)";
                                break;
                        }
                        dataValues.DataValue[0] = CreateDataValueType(xValue, xItem);
                        dataValues.DataValue[1] = CreateDataValueType(value, label);
                    }
                    else
                    {
                        dataValues.DataValue = new Rdl.DataValueType[1];
                        dataValues.DataValue[0] = CreateDataValueType(value, label);
                    }
                }
                return dataValues;
            }

            private Rdl.DataValueType CreateDataValueType(string value, string label)
            {
                // Pairs the value expression with its Name. For scatter the names are the x field
                // and the y label.
                Rdl.DataValueType dataValue = new Rdl.DataValueType();
                dataValue.Items = new object[]{
                    value,
                    label
                };
                dataValue.ItemsElementName = new Rdl.ItemsChoiceType22[]{    
                    Rdl.ItemsChoiceType22.Value,
                    Rdl.ItemsChoiceType22.Name
                };
                return dataValue;            
            }

            /// <summary>
            /// 该处理器为上面的"DataPoint"产生子节点：产生线上的点的标志样式
            /// </summary>
            private Rdl.MarkerType CreateMarkerType(ChartValue data)
            {
                Rdl.MarkerType marker = new Rdl.MarkerType();
                // A hidden marker leaves Items unset. Only visible markers get a size in points
                // and a shape.
                if (data.pointMarkerVisibel)
                {
                    marker.Items = new object[]{    
                        data.pointMarkerSize+"pt",
                        CreateMarkerTypeType(data.pointMarkerType)
                    };
                }            
                return marker;
            }

            /// <summary>
            /// 该处理器为上面的"DataPoint"的"Marker"产生子节点：设置具体的标志样式
            /// </summary>
            private Rdl.MarkerTypeType CreateMarkerTypeType(int type)
            {
                // 0 Triangle, 1 Circle, 2 Square, 3 Diamond, 4 Cross, 5 Auto, and any other value
                // None.
                switch (type)
                {
                    case 0:
                        return Rdl.MarkerTypeType.Triangle;
                    case 1:
                        return Rdl.MarkerTypeType.Circle;
                    case 2:
                        return Rdl.MarkerTypeType.Square;
                    case 3:
                        return Rdl.MarkerTypeType.Diamond;
                    case 4:
                        return Rdl.MarkerTypeType.Cross;
                    case 5:
                        return Rdl.MarkerTypeType.Auto;
                    default:
                        return Rdl.MarkerTypeType.None;
                }            
            }
            #endregion Y轴数据集合处理器

            #region 其他处理器（设计器窗体、图表画布、图表名称图例、图例标签颜色）

            /// <summary>
            /// 该处理器产生图例格式
            /// </summary>
            private Rdl.LegendType CreateLegend(ChartLegend legendValue)
            {
                // Visibility, full style, position, InsidePlotArea and layout, paired in order
                // with the element names below. The label color goes through the usual conversion.
                Rdl.LegendType legend = new Rdl.LegendType();
                string colorName = "";
                if (legendValue.lableColor.IsSystemColor || Report.IsInvalidColor(legendValue.lableColor))
                {
                    colorName = Report.RGBToColorName(legendValue.lableColor);
                }
                else
                {
                    colorName = legendValue.lableColor.Name;
                }

                legend.Items = new object[]{
                    legendValue.visible,
                    CreateStyleFull(colorName,legendValue.labelFont,legendValue.style),
                    CreateLegendTypePosition(legendValue.location),
                    legendValue.showInPlotArea,
                    CreateLegendTypeLayout(legendValue.layout)
                    
                };

                legend.ItemsElementName = new Rdl.ItemsChoiceType24[]{
                    Rdl.ItemsChoiceType24.Visible,
                    Rdl.ItemsChoiceType24.Style,
                    Rdl.ItemsChoiceType24.Position,
                    Rdl.ItemsChoiceType24.InsidePlotArea,
                    Rdl.ItemsChoiceType24.Layout
                };
                return legend;
            }

            private Rdl.LegendTypePosition CreateLegendTypePosition(string type)
            {
                // English keys or Chinese captions map to the twelve positions. The three top
                // positions also accept traditional-character spellings, and unmatched text gives
                // RightCenter.
                switch (type)
                {
                    case "LeftTop" :
                    case "左上":
                        return Rdl.LegendTypePosition.LeftTop;
                    case "LeftCenter":
                    case "左中":
                        return Rdl.LegendTypePosition.LeftCenter;
                    case "LeftBottom":
                    case "左下":
                        return Rdl.LegendTypePosition.LeftBottom;
                    case "RightTop":
                    case "右上":
                        return Rdl.LegendTypePosition.RightTop;
                    case "RightCenter":
                    case "右中":
                        return Rdl.LegendTypePosition.RightCenter;
                    case "RightBottom":
                    case "右下":
                        return Rdl.LegendTypePosition.RightBottom;
                    case "TopLeft":
                    case "顶部居左":
                    case "頂部居左":
                        return Rdl.LegendTypePosition.TopLeft;
                    case "TopCenter":
                    case "顶部居中":
                    case "頂部居中":
                        return Rdl.LegendTypePosition.TopCenter;
                    case "TopRight":
                    case "顶部居右":
                    case "頂部居右":
                        return Rdl.LegendTypePosition.TopRight;
                    case "BottomLeft":
                    case "底部居左":
                        return Rdl.LegendTypePosition.BottomLeft;
                    case "BottomCenter":
                    case "底部居中":
                        return Rdl.LegendTypePosition.BottomCenter;
                    case "BottomRight":
                    case "底部居右":
                        return Rdl.LegendTypePosition.BottomRight;
                    default:
                        return Rdl.LegendTypePosition.RightCenter;
                }            
            }

            /// <summary>
            /// 该处理器为上面的"Legend"产生子节点：设置图例布局
            /// </summary>
            private Rdl.LegendTypeLayout CreateLegendTypeLayout(int type)
            {
                // 2 Column, 1 Row, 0 Table, and any other value Column.
                switch (type)
                {
                    case 2:
                        return Rdl.LegendTypeLayout.Column;
                    case 1:
                        return Rdl.LegendTypeLayout.Row;
                    case 0:
                        return Rdl.LegendTypeLayout.Table;
                    default:
                        return Rdl.LegendTypeLayout.Column;
                }
            }

            /// <summary>
            /// 该处理器除了"Legend"外还产生"PaletteHints"
            /// </summary>
            private Rdl.ChartTypePalette CratePalette(int type)
            {
                switch (type)
                {
                    case 6:
                        return Rdl.ChartTypePalette.Default;
                    case 5:
                        return Rdl.ChartTypePalette.EarthTones;
                    case 4:
                        return Rdl.ChartTypePalette.Excel;
                    case 3:
                        return Rdl.ChartTypePalette.GrayScale;
                    case 2:
                        return Rdl.ChartTypePalette.Light;
                    case 1:
                        return Rdl.ChartTypePalette.Pastel;
                    case 0:
                        return Rdl.ChartTypePalette.SemiTransparent;
                    default:
                        return Rdl.ChartTypePalette.Default;
                }            
            }

            /// <summary>
            /// 该处理器产生图表的平面式样（画布格式）
            /// </summary>
            private Rdl.PlotAreaType CreatePlotArea(ChartArea styleValue)
            {
                // The plot area uses the same area style builder as the chart background.
                Rdl.PlotAreaType plotArea = new Rdl.PlotAreaType();
                plotArea.Items = new object[]{    
                    CreateStyleArea(styleValue)
                };
                return plotArea;
            }

            /// <summary>
            /// 该处理器产生组数据集合（分类数据集合）
            /// </summary>
            private Rdl.SeriesGroupingsType CreateSeriesGroupings(ArrayList data)
            {
                // One series grouping holding static members, one for each series that
                // CreateChartData emits.
                Rdl.SeriesGroupingsType seriesGroupings = new Rdl.SeriesGroupingsType();
                seriesGroupings.SeriesGrouping = new Rdl.SeriesGroupingType[1];
                seriesGroupings.SeriesGrouping[0] = CreateSeriesGroupingType(data);
                return seriesGroupings;            
            }

            private Rdl.SeriesGroupingType CreateSeriesGroupingType(ArrayList data)
            {
                Rdl.SeriesGroupingType seriesGrouping = new Rdl.SeriesGroupingType();
                seriesGrouping.Items = new object[]{
                    CreateStaticSeriesType(data)
                };            
                return seriesGrouping;
            }

            private Rdl.StaticSeriesType CreateStaticSeriesType(ArrayList data)
            {
                // Same filter as CreateChartData: y-axis entries are skipped only when there is
                // more than one entry, so members and series keep matching by index.
                Rdl.StaticSeriesType staticSeries = new Rdl.StaticSeriesType();
                int memberCount = data.Count;
                for (int i = 0; i < data.Count; i++)
                {
                    ChartValue unit = (ChartValue)data[i];
                    if (data.Count > 1 && unit.dataItem.Equals(Report.yAxis))
                    {
                        memberCount--;
                    }
                }
                if (memberCount > 0)
                {
                    staticSeries.StaticMember = new Rdl.StaticMemberType[memberCount];
                    int index = 0;
                    for (int i = 0; i < data.Count; i++)
                    {
                        ChartValue unit = (ChartValue)data[i];
                        if (data.Count > 1 && unit.dataItem.Equals(Report.yAxis))
                        {
                            continue;
                        }
                        staticSeries.StaticMember[index] = CreateStaticMemberType(unit.dataItem);
                        index++;
                    }
                }
                return staticSeries;
            }

            #region 图形标题处理器（主标题、X标题、Y标题）
            private Rdl.StaticMemberType CreateStaticMemberType(string value)
            {
                // The member label is the data item, and the y-axis item is shown as "YAxis" to
                // match the value name set in CreateDataValuesType.
                Rdl.StaticMemberType staticMember = new Rdl.StaticMemberType();
                string yValue = "";
                if (value.Equals(Report.yAxis))
                {
                    yValue = "YAxis";
                }
                else
                {
                    yValue = value;
                }
                staticMember.Items = new object[] { yValue };
                return staticMember;            
            }

            private Rdl.ChartTypeSubtype CreateSubtype(int type,int subType)
            {
                // For chart type 1 any positive subtype is shifted up by one before mapping, so
                // scatter options 1 and 2 become Line and SmoothLine. Line charts map 0 Plain, 1
                // Smooth, 2 Line and 3 SmoothLine. Example: type 1 with subType 1 gives st 2,
                // which is Line. Out-of-range values give Plain.
                int st = subType;
                if (type == 1 && subType > 0)
                {
                    st++;
                }
                switch (st)
                {
                    case 3:
                        return Rdl.ChartTypeSubtype.SmoothLine;
                    case 2:
                        return Rdl.ChartTypeSubtype.Line;
                    case 1:
                        return Rdl.ChartTypeSubtype.Smooth;
                    case 0:
                        return Rdl.ChartTypeSubtype.Plain;
                    default:
                        return Rdl.ChartTypeSubtype.Plain;
                }
            }

            /// <summary>
            /// 该处理器产生主标题格式
            /// </summary>
            private Rdl.TitleType CreateTitle(string text,string colorName, Font font)
            {
                // The chart title always gets position 0, which CreateTitleTypePosition maps to
                // Near, followed by its font style.
                Rdl.TitleType title = new Rdl.TitleType();
                title.Items = new object[]{
                    text,
                    CreateTitleTypePosition(0),
                    CreateStyleFont(colorName,font)
                };            
                return title;
            }

            /// <summary>
            /// 该处理器为上面的"Title"产生子节点
            /// </summary>
            private Rdl.TitleTypePosition CreateTitleTypePosition(int type)
            {
                switch (type)
                {
                    case 1:
                        return Rdl.TitleTypePosition.Center;
                    case 0:
                        return Rdl.TitleTypePosition.Near;
                    case 2:
                        return Rdl.TitleTypePosition.Far;
                    default:
                        return Rdl.TitleTypePosition.Center;
                }            
            }

           
            #endregion 图形标题处理器

            /// <summary>
            /// 设置图形的图表类型：线形或散形
            /// </summary>
            private Rdl.ChartTypeType CreateChartType(int nType)
            {
                // 0 Line, 1 Scatter, other values Line. CreateDataValuesType and CreateSubtype
                // also treat chartType 1 as scatter.
                switch (nType)
                {
                    case 0:
                        return Rdl.ChartTypeType.Line;
                    case 1:
                        return Rdl.ChartTypeType.Scatter;
                    default:
                        return Rdl.ChartTypeType.Line;
                }            
            }
            #region Y轴处理器
            private Rdl.ValueAxisType CreateValueAxis(ChartAxis yAxis)
            {
                // Wraps the single y axis definition built by CreateAxisType.
                Rdl.ValueAxisType valueAxis = new Rdl.ValueAxisType();
                valueAxis.Items = new object[]{
                    CreateAxisType(yAxis)
                };
                return valueAxis;
            }

            /// <summary>
            /// 该处理器产生Y轴格式
            /// </summary>
            private Rdl.AxisType CreateAxisType(ChartAxis yAxis)
            {
                // Same interval arithmetic as CreateCAxis: major is maxMark over
                // majorGridInterval, minor is that over minorGridInterval, and either is blank
                // when zero. Unlike the x axis it writes no Scalar element and never sets the
                // marks to zero. Example: maxMark 50, major 5 and minor 2 give "10" and "5".
                long majorUnit = 0;//主刻度
                long minorUnit = 0;//次刻度

                string colorName = "";

                if (yAxis.majorGridInterval > 0)
                {
                    majorUnit = yAxis.maxMark / yAxis.majorGridInterval;
                }
                if (yAxis.minorGridInterval > 0)
                {
                    minorUnit = majorUnit / yAxis.minorGridInterval;
                }

                if (yAxis.titleColor.IsSystemColor || Report.IsInvalidColor(yAxis.titleColor))
                {
                    colorName = Report.RGBToColorName(yAxis.titleColor);
                }
                else
                {
                    colorName = yAxis.titleColor.Name;
                }
                Rdl.AxisType axis = new Rdl.AxisType();
                //2010.11.03 mod
                axis.Items = new object[]{
                    yAxis.advancedStyle.interlaced,
                    CreateMajorGridLinesType(yAxis.majorGridVisible,yAxis.majorGridStyle,yAxis.majorGridWidth,yAxis.majorGridColor),
                    majorUnit>0?majorUnit+"":"",
                    CreateMajorTickMarks(yAxis.majorTick),
                    yAxis.advancedStyle.margin,
                    yAxis.maxMark+"",
                    yAxis.minMark+"",
                    CreateMinorGridLinesType(yAxis.minorGridVisible,yAxis.minorGridStyle,yAxis.minorGridWidth,yAxis.minorGridColor),
                    minorUnit>0?minorUnit+"":"",
                    CreateMinorTickMarks(yAxis.minorTick),
                    yAxis.advancedStyle.reverse,
                    CreateStyleFont(colorName,yAxis.titleFont),
                    CreateAxisTitle(yAxis.titleText,yAxis.titleAlign,colorName,yAxis.titleFont),
                    yAxis.showLabel
                };
                // Fourteen element names without Scalar, one for each value above in the same
                // order.
                axis.ItemsElementName = new Rdl.ItemsChoiceType25[]{
                    Rdl.ItemsChoiceType25.Interlaced,
                    Rdl.ItemsChoiceType25.MajorGridLines, // 坐标格 
                    Rdl.ItemsChoiceType25.MajorInterval, // "5" 间隔单位 
                    Rdl.ItemsChoiceType25.MajorTickMarks,
                    Rdl.ItemsChoiceType25.Margin, // 是否边界 
                    Rdl.ItemsChoiceType25.Max,
                    Rdl.ItemsChoiceType25.Min,
                    Rdl.ItemsChoiceType25.MinorGridLines, // 坐标格
                    Rdl.ItemsChoiceType25.MinorInterval,
                    Rdl.ItemsChoiceType25.MinorTickMarks,
                    Rdl.ItemsChoiceType25.Reverse,
                    Rdl.ItemsChoiceType25.Style,
                    Rdl.ItemsChoiceType25.Title,
                    Rdl.ItemsChoiceType25.Visible
                    
                };
                return axis;
            }
            #endregion Y轴处理器

            #endregion 其他处理器
#endregion 创建节点
        }
        #endregion

    }
}
