/*
 * Hosts Microsoft ReportViewer local reports in a skinned window, either as tabbed viewers beside
 * a docked report list or as one viewer embedded directly in the form. To show a report, the form
 * sends the owning window a refresh request carrying the report's ID and data source, then stamps
 * currentData with a dataset name, blocks input and renders through the active FmReportViewer.
 * Custom window messages arriving in DefWndProc carry tree clicks, page counts and the ready
 * signal that unblocks input. activeViewer, currentRptValue, currentData and ReportTotalPage are
 * the shared state the toolbar handlers read. InitPeReportManger or InitSingleRpt must run before
 * a report is shown.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.EnterpriseServices;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using WeifenLuo.WinFormsUI.Docking;

#endregion

namespace ReportManager40
{
    #region

    internal class FmReportManager : SkinForm
    {
        #region 属性定义

        /// <summary>
        /// Built from this form's type in the Load handler.
        /// </summary>
        private ResourceManager _Resource;
        /// <summary>
        /// Captured in the Load handler and again by each ChangeLanguage call.
        /// </summary>
        private System.Globalization.CultureInfo _cultureInfo;
        /// <summary>
        /// Window that receives the refresh-data and report-showed messages; while it is zero
        /// SendRefreshMessage sends nothing, so no data is requested.
        /// </summary>
        public IntPtr mainFormHandle = IntPtr.Zero;
        /// <summary>
        /// Zero marks multi-report mode; only then does SetLanguage retitle the report list and the
        /// title bar.
        /// </summary>
        public byte isSingleRpt = 0x0;
        /// <summary>
        /// One viewer per report, keyed by the Report object. InitPeReportManger rebuilds it, and
        /// it stays null in single-report mode, which the page-setup handler uses to tell the two
        /// modes apart. A disposed entry (a closed tab) is replaced with a new viewer when its
        /// report is chosen again.
        /// </summary>
        private Dictionary<Report, FmReportViewer> reportViewers;
        /// <summary>
        /// Maps a tab or tree-node caption such as "Sales (#3)" to its report ID; that caption is
        /// the only link between a tree node, a tab and a Report.
        /// </summary>
        private Dictionary<string, byte> reportNameList;
        /// <summary>
        /// Data table per report ID, stored when a report's viewer is first shown and put back into
        /// currentData when its tab is activated again.
        /// </summary>
        private Dictionary<byte, DataTable> reportDataTables;
        private FmReportsList reportTree;
        /// <summary>
        /// Viewer that the toolbar handlers act on; in single-report mode it is the one viewer
        /// embedded in the form.
        /// </summary>
        private FmReportViewer activeViewer;
        /// <summary>
        /// Table passed to the viewer's ShowReport; its TableName is set from the report's data
        /// source just before a render.
        /// </summary>
        public DataTable currentData = new DataTable();
        /// <summary>
        /// Page count that the navigation buttons and the page box check against. It comes from the
        /// UM_TOTAL_PAGE message, from LocalReport.GetTotalPages, or from the background PDF count
        /// while in print layout.
        /// </summary>
        private int ReportTotalPage = 0;
        /// <summary>
        /// Counts print-layout pages off the UI thread when preview mode is switched on.
        /// </summary>
        private BackgroundWorker workThreadGetPrintPage = new BackgroundWorker();
        /// <summary>
        /// True while this code itself shows a viewer in the dock panel, so the
        /// ActiveDocumentChanged raised by that Show returns at once.
        /// </summary>
        private bool refreshOwner = false;
        /// <summary>
        /// Added as an application message filter when input is blocked for a render, and removed
        /// when the report is ready or fails.
        /// </summary>
        private UserMessageFilter umFilter = new UserMessageFilter();
        /// <summary>
        /// Report being shown; refresh, page setup and PDF export read it.
        /// </summary>
        private Report currentRptValue = null;
        /// <summary>
        /// One-shot flag set while old viewers are closed; the next ActiveDocumentChanged only
        /// clears it and returns.
        /// </summary>
        private bool isCloseWnd = false;

        /// <summary>
        /// Holds designer components and is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip_report;
        private System.Windows.Forms.ToolStripButton toolStripButton_first;
        private System.Windows.Forms.ToolStripButton toolStripButton_prev;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_current;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_sign;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_totalpage;
        private System.Windows.Forms.ToolStripButton toolStripButton_next;
        private System.Windows.Forms.ToolStripButton toolStripButton_last;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
        private System.Windows.Forms.ToolStripButton toolStripButton_refresh;
        private System.Windows.Forms.ToolStripButton toolStripButton_print;
        private System.Windows.Forms.ToolStripButton toolStripButton_priview;
        private System.Windows.Forms.ToolStripButton toolStripButton_pageset;
        private System.Windows.Forms.ToolStripSplitButton toolStripButton_export;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_zoom;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_surch;
        private System.Windows.Forms.ToolStripButton toolStripLabel_surch;
        private System.Windows.Forms.ToolStripButton toolStripLabel_next;
        #endregion

        #region 构造函数

        // 构造函数
        public FmReportManager()
        {
            // Must run first: it creates the toolbar, its items and the panels that the following
            // lines reorder and configure.
            this.InitializeComponent();
            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;
            CenterToParent();
            SetSkinStyle(1);
            SetIcon(ReportManager40.Properties.Resources.peIcon);

            this.BackGroundImage = ReportManager40.Properties.Resources.PEVistaFrame;
            // Each SetChildIndex call moves a control to index 0, so after the three calls the
            // toolbar is foremost, the dock panel is next and the title panel sits behind them.
            this.Controls.SetChildIndex(this._panelTitle, 0);
            this.Controls.SetChildIndex(this._dockPanelDocument, 0);
            this.Controls.SetChildIndex(this.toolStrip_report, 0);

            /*2011-04-08 Add 为显示窗体在任务栏 把winFrom的显示改为showInTaskbar*/
            this.ShowInTaskbar = true;
            /*com component in task bar should use this icon*/
            this.Icon = ReportManager40.Properties.Resources.peIcon;
            // Makes the base form's full-screen and minimize menu items visible.
            this._menuItemFullScreen.Visible = true;
            this._menuItemMin.Visible = true;

            // The worker renders the report to PDF to count pages; its completion handler runs
            // back on the UI thread and updates the toolbar.
            this.workThreadGetPrintPage.DoWork +=
               new DoWorkEventHandler(workThreadGetPrintPage_DoWork);
            this.workThreadGetPrintPage.RunWorkerCompleted +=
               new RunWorkerCompletedEventHandler(workThreadGetPrintPage_RunWorkerCompleted);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: managed components are released only when called from
            // Dispose rather than from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmReportManager));
            this.toolStrip_report = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_first = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_prev = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox_current = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel_sign = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_totalpage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton_next = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_last = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_print = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_priview = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_pageset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_export = new System.Windows.Forms.ToolStripSplitButton();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox_zoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripTextBox_surch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel_surch = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_next = new System.Windows.Forms.ToolStripButton();
            this._panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxIcon)).BeginInit();
            this.toolStrip_report.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_right
            // 
            resources.ApplyResources(this.panel_right, "panel_right");
            // 
            // toolStrip_report
            // 
            resources.ApplyResources(this.toolStrip_report, "toolStrip_report");
            this.toolStrip_report.BackgroundImage = global::ReportManager40.Properties.Resources.toolBarBk;
            this.toolStrip_report.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_first,
            this.toolStripButton_prev,
            this.toolStripTextBox_current,
            this.toolStripLabel_sign,
            this.toolStripLabel_totalpage,
            this.toolStripButton_next,
            this.toolStripButton_last,
            this.toolStripButton_stop,
            this.toolStripButton_refresh,
            this.toolStripButton_print,
            this.toolStripButton_priview,
            this.toolStripButton_pageset,
            this.toolStripButton_export,
            this.toolStripComboBox_zoom,
            this.toolStripTextBox_surch,
            this.toolStripLabel_surch,
            this.toolStripLabel_next});
            this.toolStrip_report.Name = "toolStrip_report";
            // 
            // toolStripButton_first
            // 
            this.toolStripButton_first.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_first.Image = global::ReportManager40.Properties.Resources.firstPage;
            this.toolStripButton_first.Name = "toolStripButton_first";
            resources.ApplyResources(this.toolStripButton_first, "toolStripButton_first");
            this.toolStripButton_first.Click += new System.EventHandler(this.toolStripButton_first_Click);
            // 
            // toolStripButton_prev
            // 
            this.toolStripButton_prev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_prev.Image = global::ReportManager40.Properties.Resources.prevPage;
            resources.ApplyResources(this.toolStripButton_prev, "toolStripButton_prev");
            this.toolStripButton_prev.Name = "toolStripButton_prev";
            this.toolStripButton_prev.Click += new System.EventHandler(this.toolStripButton_prev_Click);
            // 
            // toolStripTextBox_current
            // 
            resources.ApplyResources(this.toolStripTextBox_current, "toolStripTextBox_current");
            this.toolStripTextBox_current.Name = "toolStripTextBox_current";
            this.toolStripTextBox_current.Dock = DockStyle.None;
            this.toolStripTextBox_current.Height = 12;
            this.toolStripTextBox_current.Padding = new Padding(0, 6, 0, 6);
            this.toolStripTextBox_current.TextChanged += new System.EventHandler(this.toolStripTextBox_current_TextChanged);
            // 
            // toolStripLabel_sign
            // 
            this.toolStripLabel_sign.Name = "toolStripLabel_sign";
            resources.ApplyResources(this.toolStripLabel_sign, "toolStripLabel_sign");
            // 
            // toolStripLabel_totalpage
            // 
            this.toolStripLabel_totalpage.Name = "toolStripLabel_totalpage";
            resources.ApplyResources(this.toolStripLabel_totalpage, "toolStripLabel_totalpage");
            // 
            // toolStripButton_next
            // 
            this.toolStripButton_next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_next.Image = global::ReportManager40.Properties.Resources.nextPage;
            resources.ApplyResources(this.toolStripButton_next, "toolStripButton_next");
            this.toolStripButton_next.Name = "toolStripButton_next";
            this.toolStripButton_next.Click += new System.EventHandler(this.toolStripButton_next_Click);
            // 
            // toolStripButton_last
            // 
            this.toolStripButton_last.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_last.Image = global::ReportManager40.Properties.Resources.lastPage;
            resources.ApplyResources(this.toolStripButton_last, "toolStripButton_last");
            this.toolStripButton_last.Name = "toolStripButton_last";
            this.toolStripButton_last.Click += new System.EventHandler(this.toolStripButton_last_Click);
            // 
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stop.Image = global::ReportManager40.Properties.Resources.stop;
            resources.ApplyResources(this.toolStripButton_stop, "toolStripButton_stop");
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Click += new System.EventHandler(this.toolStripButton_stop_Click);
            // 
            // toolStripButton_refresh
            // 
            this.toolStripButton_refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_refresh.Image = global::ReportManager40.Properties.Resources.refresh;
            resources.ApplyResources(this.toolStripButton_refresh, "toolStripButton_refresh");
            this.toolStripButton_refresh.Name = "toolStripButton_refresh";
            this.toolStripButton_refresh.Click += new System.EventHandler(this.toolStripButton_refresh_Click);
            // 
            // toolStripButton_print
            // 
            this.toolStripButton_print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_print.Image = global::ReportManager40.Properties.Resources.print;
            resources.ApplyResources(this.toolStripButton_print, "toolStripButton_print");
            this.toolStripButton_print.Name = "toolStripButton_print";
            this.toolStripButton_print.Click += new System.EventHandler(this.toolStripButton_print_Click);
            // 
            // toolStripButton_priview
            // 
            this.toolStripButton_priview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_priview.Image = global::ReportManager40.Properties.Resources.preview;
            resources.ApplyResources(this.toolStripButton_priview, "toolStripButton_priview");
            this.toolStripButton_priview.Name = "toolStripButton_priview";
            this.toolStripButton_priview.Click += new System.EventHandler(this.toolStripButton_priview_Click);
            // 
            // toolStripButton_pageset
            // 
            this.toolStripButton_pageset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_pageset.Image = global::ReportManager40.Properties.Resources.pageSet;
            resources.ApplyResources(this.toolStripButton_pageset, "toolStripButton_pageset");
            this.toolStripButton_pageset.Name = "toolStripButton_pageset";
            this.toolStripButton_pageset.Click += new System.EventHandler(this.toolStripButton_pageset_Click);
            // 
            // toolStripButton_export
            // 
            this.toolStripButton_export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_export.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelToolStripMenuItem,
            this.pDFToolStripMenuItem});
            this.toolStripButton_export.Image = global::ReportManager40.Properties.Resources.save;
            resources.ApplyResources(this.toolStripButton_export, "toolStripButton_export");
            this.toolStripButton_export.Name = "toolStripButton_export";
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            resources.ApplyResources(this.excelToolStripMenuItem, "excelToolStripMenuItem");
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);
            // 
            // pDFToolStripMenuItem
            // 
            this.pDFToolStripMenuItem.Name = "pDFToolStripMenuItem";
            resources.ApplyResources(this.pDFToolStripMenuItem, "pDFToolStripMenuItem");
            this.pDFToolStripMenuItem.Click += new System.EventHandler(this.pDFToolStripMenuItem_Click);
            // 
            // toolStripComboBox_zoom
            // 
            resources.ApplyResources(this.toolStripComboBox_zoom, "toolStripComboBox_zoom");
            this.toolStripComboBox_zoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_zoom.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBox_zoom.Items"),
            resources.GetString("toolStripComboBox_zoom.Items1"),
            resources.GetString("toolStripComboBox_zoom.Items2"),
            resources.GetString("toolStripComboBox_zoom.Items3"),
            resources.GetString("toolStripComboBox_zoom.Items4"),
            resources.GetString("toolStripComboBox_zoom.Items5"),
            resources.GetString("toolStripComboBox_zoom.Items6"),
            resources.GetString("toolStripComboBox_zoom.Items7"),
            resources.GetString("toolStripComboBox_zoom.Items8")});
            this.toolStripComboBox_zoom.Margin = new System.Windows.Forms.Padding(6, 2, 0, 2);
            this.toolStripComboBox_zoom.Name = "toolStripComboBox_zoom";
            this.toolStripComboBox_zoom.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_zoom_SelectedIndexChanged);
            // 
            // toolStripTextBox_surch
            // 
            resources.ApplyResources(this.toolStripTextBox_surch, "toolStripTextBox_surch");
            this.toolStripTextBox_surch.Name = "toolStripTextBox_surch";
            this.toolStripTextBox_surch.Padding = new System.Windows.Forms.Padding(8, 4, 0, 4);
            this.toolStripTextBox_surch.TextChanged += new System.EventHandler(this.toolStripTextBox_surch_TextChanged);
            // 
            // toolStripLabel_surch
            // 
            this.toolStripLabel_surch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripLabel_surch, "toolStripLabel_surch");
            this.toolStripLabel_surch.Image = global::ReportManager40.Properties.Resources.find;
            this.toolStripLabel_surch.Name = "toolStripLabel_surch";
            this.toolStripLabel_surch.Click += new System.EventHandler(this.toolStripLabel_surch_Click);
            // 
            // toolStripLabel_next
            // 
            this.toolStripLabel_next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripLabel_next, "toolStripLabel_next");
            this.toolStripLabel_next.Image = global::ReportManager40.Properties.Resources.findNext;
            this.toolStripLabel_next.Name = "toolStripLabel_next";
            this.toolStripLabel_next.Click += new System.EventHandler(this.toolStripLabel_next_Click);
            // 
            // FmReportManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip_report);
            this.Name = "FmReportManager";
            this.Load += new System.EventHandler(this.FmReportManagerN_Load);
            this.ClientSizeChanged += new System.EventHandler(this.FmReportManager_ClientSizeChanged);
            this.SizeChanged += new System.EventHandler(this.FmReportManager_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmReportManager_FormClosing);
            this.Controls.SetChildIndex(this.panel_bottom, 0);
            this.Controls.SetChildIndex(this.panel_right, 0);
            this.Controls.SetChildIndex(this.panel_left, 0);
            this.Controls.SetChildIndex(this._panelTitle, 0);
            this._panelTitle.ResumeLayout(false);
            this._panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxIcon)).EndInit();
            this.toolStrip_report.ResumeLayout(false);
            this.toolStrip_report.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 动作事件

        /// <summary>
        /// Runs when the form first loads: it prepares resources, places the toolbar under the
        /// title bar and reapplies localized text for the current UI culture.
        /// </summary>
        private void FmReportManagerN_Load(object sender, EventArgs e)
        {
            _Resource = new ResourceManager(this.GetType());
            _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
            toolStrip_report.Location = new Point(4, 29);
            toolStrip_report.Cursor = Cursors.Default;
            // The toolbar stays disabled until a report is ready; SetCtrlEnable or ResertToolBar
            // turn it on.
            toolStrip_report.Enabled = false;
            this.Cursor = Cursors.Default;
            //2011报表页大小设置多语言
            SetLanguage(System.Globalization.CultureInfo.CurrentUICulture.Name);
        }

        //切换语言
        public void ChangeLanguage()
        {

            // Re-applies localized resources to the form's direct child controls only, using each
            // control's Name as the resource key; nested controls and toolbar items are left for
            // SetLanguage.
            _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;

            ComponentResourceManager resources = new ComponentResourceManager(typeof(FmReportManager));
            foreach (Control c in this.Controls)
            {
                resources.ApplyResources(c, c.Name);
            }
        }

        public void SetLanguage(string cultureInfo)
        {
            // Setting the thread's UI culture first makes the resource lookups below pick that
            // language; GetCultureInfo throws for an unknown culture name before any text is
            // changed.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(cultureInfo);
            ChangeLanguage();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FmReportManager));
            if (toolStrip_report != null)
            {
                // Toolbar items are not in the form's Controls collection, so they are localized
                // here one by one by name.
                foreach (ToolStripItem c in toolStrip_report.Items)
                {
                    resources.ApplyResources(c, c.Name);
                }

                //报表下拉list缩放改成布局页宽 布局整页
                toolStripComboBox_zoom.Items[0] = resources.GetString("IDS_PAGE_WIDTH", System.Globalization.CultureInfo.CurrentUICulture);
                // The first two zoom entries are overwritten after ApplyResources because their
                // positions must keep matching the zoom handler, where index 0 means page width
                // and index 1 means whole page.
                toolStripComboBox_zoom.Items[1] = resources.GetString("IDS_PAGE_WHOLE", System.Globalization.CultureInfo.CurrentUICulture);
            }

            if (isSingleRpt == 0x00)
            {
                if (reportTree != null)
                {
                    // The tree caption is set only if InitPeReportManger has already created the
                    // tree.
                    reportTree.TabText = resources.GetString("IDS_RPTTREE_TITLE", System.Globalization.CultureInfo.CurrentUICulture);
                }
                this._labelTitleBar.Text = resources.GetString("IDS_RMPE_TITLE", System.Globalization.CultureInfo.CurrentUICulture);
                // The window text mirrors the title label so the taskbar shows the same caption.
                this.Text = _labelTitleBar.Text;
            }
        }
        #endregion

        #region 函数重载
        /// <summary>
        /// Catches the custom messages that PmReportManager defines and forwards every other
        /// message to the base handler; the page messages carry their value in wParam.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case PmReportManager.UM_RPT_NODE_CLICK:
                    ShowReportViewers();
                    break;
                case PmReportManager.UM_TOTAL_PAGE:
                    // WParam is read as the total page count; a value of zero or less sends
                    // ResertToolBar into its branch that unblocks input but leaves the toolbar
                    // off.
                    ReportTotalPage = m.WParam.ToInt32();
                    ResertToolBar();
                    break;
                case PmReportManager.UM_CURRENT_PAGE:
                    // Setting the text raises the page box's TextChanged handler, which validates
                    // the number and moves the viewer to that page.
                    toolStripTextBox_current.Text = m.WParam.ToString();
                    break;
                case PmReportManager.UM_RPT_READY:
                    // In print layout the worker's completion handler unblocks input and reports
                    // the showing instead, so the ready message is ignored here. activeViewer must
                    // already be set.
                    if (!activeViewer.printDisplayMode)
                    {
                        SetCtrlEnable();
                        PmReportManager.SendMessage(mainFormHandle, PmReportManager.UM_RPT_SHOWED, 0, 0);
                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        #endregion

        #endregion

        #region 自定义方法

        // 公共方法
        private void FmReportManager_ClientSizeChanged(object sender, EventArgs e)
        {
            // Only single-report mode (no tree) sizes the viewer by hand; in multi-report mode the
            // dock panel lays viewers out. A 1000 by 700 form gives a 991 by 637 viewer and a
            // 991-wide toolbar.
            if ((reportTree == null) && (activeViewer != null))
            {
                activeViewer.Width = this.Width - 9;
                activeViewer.Height = this.Height - 63;
            }
            if (toolStrip_report != null)
            {
                toolStrip_report.Width = this.Width - 9;
            }
        }

        /// <summary>
        /// After the base maximizes, the single-report viewer is moved to y 58 and stretched over
        /// the primary screen's working area; a 1920 by 1040 area gives a 1920 by 982 viewer. The
        /// toolbar spans the full width in both modes.
        /// </summary>
        protected override void SetFormMaximumSize()
        {
            base.SetFormMaximumSize();
            if ((reportTree == null) && (activeViewer != null))
            {
                activeViewer.Location = new Point(0, 58);
                activeViewer.Width = Screen.PrimaryScreen.WorkingArea.Width;
                activeViewer.Height = Screen.PrimaryScreen.WorkingArea.Height - 58;
            }

            toolStrip_report.Width = Screen.PrimaryScreen.WorkingArea.Width;

        }

        /// <summary>
        /// Returns the viewer to its normal origin (4, 58) and narrows the toolbar; the viewer's
        /// size is then set by the ClientSizeChanged handler.
        /// </summary>
        protected override void SetFormDefaultSize()
        {
            base.SetFormDefaultSize();
            if (activeViewer != null)
            {
                activeViewer.Location = new Point(4, 58);
            }
            toolStrip_report.Width = this.Width - 9;
        }

        // 窗体关闭前事件
        private void FmReportManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is always cancelled and the form is hidden instead, so its viewers, cached
            // tables and handles survive until it is shown again.
            e.Cancel = true;
            // 直接隐藏
            this.Visible = false;
        }

        // 初始化报表操作控件
        public void InitPeReportManger()
        {
            // Rebuilds multi-report mode from PEReportManager._reportList: old viewers are
            // disposed, the caption and table maps are emptied, and a fresh viewer and caption are
            // created for each listed report. Viewers are not shown here; each one appears when
            // its tree node is first chosen. An empty list leaves everything as it was, apart from
            // disabling the toolbar.
            toolStrip_report.Enabled = false;
            // 如果有报表列表数据
            if (PEReportManager._reportList.m_list.Count > 0)
            {
                // A failure is reported in a message box prefixed with the method name, and the
                // steps after the failing one are skipped.
                try
                {
                    if (reportViewers == null)
                    {
                        reportViewers = new Dictionary<Report, FmReportViewer>();
                    }
                    else
                    {
                        // The handler is detached while the old viewers are closed, also when
                        // all are closed already, and attached again once, at the end of this try
                        // block.
                        _dockPanelDocument.ActiveDocumentChanged -= new EventHandler(_dockPanelDocument_ActiveDocumentChanged);
                        // When any viewer was closed, isCloseWnd is still true after this loop, so
                        // the first ActiveDocumentChanged raised once the handler is attached
                        // again is swallowed and clears the flag.
                        foreach (Report r in reportViewers.Keys)
                        {
                            if (!reportViewers[r].IsDisposed)
                            {
                                reportViewers[r].Dispose();
                                isCloseWnd = true;
                                reportViewers[r].Close();
                            }
                        }
                        // Cleared after the loop, not inside it, because changing a dictionary
                        // while enumerating its keys makes the enumerator throw.
                        reportViewers.Clear();
                    }
                    if (reportNameList == null)
                    {
                        reportNameList = new Dictionary<string, byte>(); ;
                    }
                    else
                    {
                        reportNameList.Clear();
                    }
                    if (reportDataTables == null)
                    {
                        reportDataTables = new Dictionary<byte, DataTable>(); ;
                    }
                    else
                    {
                        // Dropping the cached tables means each report's data is requested again
                        // on its first showing.
                        reportDataTables.Clear();
                    }

                    if (reportTree == null)
                    {
                        // Created once; later rebuilds reuse the same tree.
                        reportTree = new FmReportsList(this._dockPanelDocument);
                    }

                    // Attached exactly once per rebuild, after the old viewers are gone.
                    this._dockPanelDocument.ActiveDocumentChanged += new EventHandler(_dockPanelDocument_ActiveDocumentChanged);
                    string[] addRptList = new string[PEReportManager._reportList.m_list.Count];
                    for (int i = 0; i < PEReportManager._reportList.m_list.Count; i++)
                    {
                        Report report = PEReportManager._reportList.m_list[i];
                        string tabText = "";
                        // Caption example: a report named Sales with ID 3 gives "Sales (#3)".
                        tabText = report.Attr.inputAttr.name + " (#" + report.Attr.inputAttr.rptId.ToString() + ")";
                        FmReportViewer FmViewer = new FmReportViewer();
                        FmViewer.TabText = tabText;
                        // Add throws on a repeated caption; the catch then reports it, and the
                        // tree is neither filled nor shown.
                        reportNameList.Add(tabText, report.Attr.inputAttr.rptId);
                        reportViewers.Add(report, FmViewer);

                        addRptList[i] = tabText;
                    }
                    // Captions go to the tree in the same order as the report list.
                    reportTree.AddItems(addRptList);
                    reportTree.Show(this._dockPanelDocument, DockState.DockLeft);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("InitPeReportManger" + ex.Message);
                }
            }
        }

        // 初始化单一报表
        public void InitSingleRpt()
        {
            // Switches to single-report mode: the tree and the dock panel are hidden, and one
            // borderless viewer is embedded in the form as an ordinary child control under the
            // toolbar.
            if (reportTree != null)
            {
                this.reportTree.Visible = false;
                this.reportTree.Hide();
            }
            if (this._dockPanelDocument != null)
            {
                this._dockPanelDocument.Visible = false;
                this._dockPanelDocument.Hide();
            }

            this.activeViewer = new FmReportViewer();
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection; otherwise Add throws.
            this.activeViewer.TopLevel = false;
            this.activeViewer.FormBorderStyle = FormBorderStyle.None;
            this.activeViewer.Location = new Point(4, 58);
            // Sized 8 narrower and 62 shorter than the form; later resizes use the
            // ClientSizeChanged offsets.
            this.activeViewer.Width = this.Width - 8;
            this.activeViewer.Height = this.Height - 62;
            this.Controls.Add(activeViewer);
            activeViewer.Show();
        }

        /// <summary>
        /// Looks up rptID in the report list. For the first match it requests fresh data, names the
        /// table, sets the title, blocks input and renders into the embedded viewer. It returns
        /// false without touching anything when no report has that ID. InitSingleRpt must have
        /// created activeViewer first.
        /// </summary>
        public bool ShowSingleRpt(byte rptID)
        {
            for (int j = 0; j < PEReportManager._reportList.m_list.Count; j++)
            {
                Report report = PEReportManager._reportList.m_list[j];
                if (rptID.Equals(report.Attr.inputAttr.rptId))
                {
                    // The viewer is given this form's handle before rendering starts.
                    activeViewer.parentHandle = this.Handle;
                    // The refresh request goes out before TableName is set and before the render.
                    SendRefreshMessage(report.Attr.inputAttr);
                    currentData.TableName = Report.GetDataSetName(report.Attr.inputAttr.dataSource, "en");
                    this._labelTitleBar.Text = report.Attr.inputAttr.name + " (#" + report.Attr.inputAttr.rptId.ToString() + ")";
                    this.Text = this._labelTitleBar.Text;
                    currentRptValue = report;
                    // Input stays blocked until UM_RPT_READY reaches DefWndProc or the render
                    // reports failure.
                    SetCtrlDisEnable();
                    RefreshRptThread();
                    return true;
                }
            }
            return false;
        }

       

        /// <summary>
        /// Blocks user input during a render, and SetCtrlEnable undoes each step; both need
        /// activeViewer and the dock panel to exist.
        /// </summary>
        private void SetCtrlDisEnable()
        {
            Application.AddMessageFilter(umFilter);
            toolStrip_report.Enabled = false;
            this._dockPanelDocument.Enabled = false;
            this.activeViewer.RptViewer.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            toolStrip_report.Cursor = Cursors.WaitCursor;
            this._dockPanelDocument.Cursor = Cursors.WaitCursor;
            this.activeViewer.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Reverses SetCtrlDisEnable once a report is ready.
        /// </summary>
        private void SetCtrlEnable()
        {
            Application.RemoveMessageFilter(umFilter);
            toolStrip_report.Enabled = true;
            this._dockPanelDocument.Enabled = true;
            this.activeViewer.RptViewer.Enabled = true;
            this.Cursor = Cursors.Default;
            toolStrip_report.Cursor = Cursors.Default;
            this._dockPanelDocument.Cursor = Cursors.Default;
            this.activeViewer.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 重新设置工具条的可编辑和可使用状态
        /// </summary>
        private void ResertToolBar()
        {
            // Sets the toolbar from ReportTotalPage and the viewer's page. With 5 pages, page 1
            // disables first and previous, page 5 disables next and last, and page 3 enables all
            // four. With a single page all four are off and the page box is read-only. Zoom and
            // search text are restored from the viewer. With no pages, input is unblocked but the
            // toolbar stays disabled.
            try
            {
                // 如果有报表页可显示
                if (ReportTotalPage > 0)
                {
                    // 可读
                    toolStrip_report.Enabled = true;
                    // 设置总页数
                    toolStripLabel_totalpage.Text = ReportTotalPage.ToString();
                    // Restores the page remembered on the viewer, so switching back to a tab
                    // returns to the page the user left.
                    if (currentData.Rows.Count > 0)
                    {
                        this.activeViewer.RptViewer.CurrentPage = this.activeViewer.currentPage;
                    }
                    if (this.activeViewer.RptViewer.CurrentPage > 0)
                    {
                        // Writing the page box raises its TextChanged handler, which sets the same
                        // page again.
                        toolStripTextBox_current.Text = this.activeViewer.RptViewer.CurrentPage.ToString();
                        if (this.activeViewer.RptViewer.CurrentPage == 1)
                        {
                            toolStripButton_first.Enabled = false;
                            toolStripButton_prev.Enabled = false;

                            if (ReportTotalPage > 1)
                            {
                                toolStripButton_next.Enabled = true;
                                toolStripButton_last.Enabled = true;
                                toolStripTextBox_current.ReadOnly = false;
                            }
                            else
                            {
                                toolStripButton_next.Enabled = false;
                                toolStripButton_last.Enabled = false;
                                toolStripTextBox_current.ReadOnly = true;
                            }
                        }
                        else if (this.activeViewer.RptViewer.CurrentPage == ReportTotalPage)
                        {
                            toolStripButton_next.Enabled = false;
                            toolStripButton_last.Enabled = false;
                            if (ReportTotalPage > 1)
                            {
                                toolStripButton_first.Enabled = true;
                                toolStripButton_prev.Enabled = true;
                                toolStripTextBox_current.ReadOnly = false;
                            }
                            else
                            {
                                toolStripButton_first.Enabled = false;
                                toolStripButton_prev.Enabled = false;
                                toolStripTextBox_current.ReadOnly = true;
                            }
                        }
                        else
                        {
                            toolStripButton_first.Enabled = true;
                            toolStripButton_prev.Enabled = true;
                            toolStripButton_next.Enabled = true;
                            toolStripButton_last.Enabled = true;
                            toolStripTextBox_current.ReadOnly = false;
                        }
                        // Setting SelectedIndex raises the zoom handler, which reapplies the
                        // viewer's stored zoom.
                        this.toolStripComboBox_zoom.SelectedIndex = this.activeViewer.zoomType;
                        this.toolStripTextBox_surch.Text = this.activeViewer.surchText;
                        // The find button is enabled only for a non-empty saved search.
                        if (!this.activeViewer.surchText.Equals(""))
                        {
                            this.toolStripLabel_surch.Enabled = true;
                        }
                    }
                }
                else
                {
                    // With no pages the dock panel is usable again so another report can be
                    // picked, but the viewer and the toolbar stay off.
                    Application.RemoveMessageFilter(umFilter);
                    this._dockPanelDocument.Enabled = true;
                    this.activeViewer.RptViewer.Enabled = false;
                    toolStrip_report.Enabled = false;
                    this.Cursor = Cursors.Default;
                    toolStrip_report.Cursor = Cursors.Default;
                    this._dockPanelDocument.Cursor = Cursors.Default;
                    this.activeViewer.Cursor = Cursors.Default;
                }
            }
            catch (Exception eResert)
            {
                MessageBox.Show("ResertToolBar" + eResert.Message);
            }
        }

        /// <summary>
        /// Asks the main window to reload data for a report by sending it a pointer to a
        /// ReportRefreshMessage that holds the report ID, data source and data-source ID.
        /// </summary>
        private void SendRefreshMessage(ReportInputAttr inputAttr)
        {
            try
            {
                if (this.mainFormHandle != IntPtr.Zero)
                {
                    ReportRefreshMessage rrm = new ReportRefreshMessage();
                    rrm.rptId = inputAttr.rptId;
                    rrm.dataSource = inputAttr.dataSource;
                    rrm.dataSourceId = inputAttr.dataSourceId;
                    // The struct is copied into unmanaged memory sized by Marshal.SizeOf so the
                    // receiving window can read it through the pointer passed in wParam.
                    IntPtr refreshMessagePtr = Marshal.AllocHGlobal(Marshal.SizeOf(rrm));
                    Marshal.StructureToPtr(rrm, refreshMessagePtr, true); //复制到内存
                    PmReportManager.SendMessage(this.mainFormHandle, PmReportManager.UM_REFRESH_DATA, (long)refreshMessagePtr, 0);//通知程序刷新数据
                    // The buffer is freed as soon as the send returns, so the receiver must read
                    // it while handling the message.
                    Marshal.FreeHGlobal(refreshMessagePtr); //释放空间
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("SendRefreshMessage" + exc.Message);
            }
        }

        /// <summary>
        /// Follows tab switches in the dock panel: it syncs the tree selection, makes the matching
        /// viewer active and reloads its cached table and page count. It returns at once for the
        /// one-shot close flag, while refreshOwner is set, and when the report list itself is
        /// activated.
        /// </summary>
        private void _dockPanelDocument_ActiveDocumentChanged(object sender, EventArgs e)
        {
            if (isCloseWnd)
            {
                isCloseWnd = false;
                return;
            }
            if (refreshOwner)
            {
                return;
            }
            try
            {
                IDockContent retFrm = this._dockPanelDocument.ActiveDocument;
                if (retFrm != null)
                {
                    // The report list is recognized by its type name.
                    if (retFrm.GetType().Name.Equals("FmReportsList"))
                    {
                        return;
                    }
                    else
                    {
                        reportTree.SetCurrentNode(retFrm.DockHandler.TabText);
                        // The tab caption is the key; an unknown caption throws
                        // KeyNotFoundException, which the catch below reports.
                        byte rptId = reportNameList[retFrm.DockHandler.TabText];
                        foreach (Report report in reportViewers.Keys)
                        {
                            // A closed tab's viewer is skipped; the activated one may come later.
                            if (reportViewers[report].IsDisposed)
                            {
                                continue;
                            }
                            if (report.Attr.inputAttr.rptId == rptId)
                            {
                                this.activeViewer = reportViewers[report];
                                this.activeViewer.parentHandle = this.Handle;
                                // A refresh then asks for and renders this tab's report.
                                currentRptValue = report;
                                // The table was cached when this viewer was first shown, which is
                                // also when its tab appeared.
                                currentData = reportDataTables[rptId];
                                if (activeViewer.printDisplayMode)
                                {
                                    // In print layout the page count stored by the worker's
                                    // completion handler is reused instead of asking LocalReport.
                                    ReportTotalPage = activeViewer.printTotalPage;
                                }
                                else
                                {
                                    ReportTotalPage = this.activeViewer.RptViewer.LocalReport.GetTotalPages();
                                }

                                ResertToolBar();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                MessageBox.Show("_dockPanelDocument_ActiveDocumentChanged" + exce.Message);
            }
        }

        /// <summary>
        /// Handles a tree-node click relayed as UM_RPT_NODE_CLICK; an empty node name or a report
        /// ID of 0 does nothing. If the chosen report's viewer is already active and alive, nothing
        /// changes. A disposed viewer is replaced and rendered afresh. A viewer whose handle exists
        /// is activated with its cached table. Any other viewer is shown and rendered for the first
        /// time.
        /// </summary>
        private void ShowReportViewers()
        {
            if (!reportTree.CurrentNodeName.Equals(""))
            {
                try
                {
                    // Show Active Report
                    byte ActiveReportID = reportNameList[reportTree.CurrentNodeName];
                    if (ActiveReportID > 0)
                    {
                        foreach (Report report in reportViewers.Keys)
                        {
                            if (report.Attr.inputAttr.rptId == ActiveReportID)
                            {
                                if (reportViewers[report].Equals(activeViewer) && !activeViewer.IsDisposed)
                                {
                                    return;
                                }
                                //2011-08-24 Add 解决报表定义中没有数据则不会创建任何Viewer导致的系统错误
                                if (reportViewers[report].IsDisposed)
                                {
                                    // Replacing the value while iterating Keys is followed
                                    // directly by break, so the enumerator is never advanced
                                    // afterwards.
                                    reportViewers[report] = new FmReportViewer();
                                    reportViewers[report].TabText = reportTree.CurrentNodeName;

                                    this.activeViewer = reportViewers[report];
                                    this.activeViewer.parentHandle = this.Handle;
                                    SendRefreshMessage(report.Attr.inputAttr);
                                    currentData.TableName = Report.GetDataSetName(report.Attr.inputAttr.dataSource, "en");
                                    // The table object that currentData refers to now is cached
                                    // under this ID for later tab switches.
                                    reportDataTables[ActiveReportID] = currentData;
                                    // Show raises ActiveDocumentChanged; with refreshOwner set,
                                    // that handler returns at once instead of acting on a viewer
                                    // that has not rendered yet.
                                    this.refreshOwner = true;
                                    this.activeViewer.Show(this._dockPanelDocument);
                                    currentRptValue = report;
                                    this.refreshOwner = false;
                                    SetCtrlDisEnable();
                                    RefreshRptThread();
                                    break;
                                }
                               
                                this.activeViewer = reportViewers[report];
                                this.activeViewer.parentHandle = this.Handle;
                                //2011-04-07 modify 解决RMControl添加到DockPanel中六处错误提示的问题
                                if (this.activeViewer.IsHandleCreated)
                                {
                                    currentRptValue = report;
                                    currentData = reportDataTables[ActiveReportID];
                                    this.activeViewer.Activate();
                                    ReportTotalPage = this.activeViewer.RptViewer.LocalReport.GetTotalPages();
                                    ResertToolBar();
                                    break;
                                }

                                // First showing of this viewer: the same sequence as the disposed
                                // case, but keeping the existing viewer.
                                SendRefreshMessage(report.Attr.inputAttr);
                                currentData.TableName = Report.GetDataSetName(report.Attr.inputAttr.dataSource, "en");
                                reportDataTables[ActiveReportID] = currentData;
                                this.refreshOwner = true;
                                this.activeViewer.Show(this._dockPanelDocument);
                                currentRptValue = report;
                                
                                this.refreshOwner = false;
                                SetCtrlDisEnable();
                                RefreshRptThread();
                                break;
                            }
                        }
                    }
                }
                catch (Exception exce)
                {
                    MessageBox.Show("ShowReportViewers" + exce.Message);
                }
            }
        }

        // 刷新报表
        private void RefreshRptThread()
        {
            // Renders currentRptValue with currentData into activeViewer on the calling thread; no
            // worker is started. A viewer left in print layout is put back to normal first. On
            // success NeedInitToolbar is set on the viewer. On failure input is unblocked with the
            // viewer and the toolbar disabled, as in ResertToolBar's no-page branch.
            try
            {
                // When show printConfig, the viewer must set normal
                if (this.activeViewer.printDisplayMode)
                {
                    this.activeViewer.RptViewer.SetDisplayMode(DisplayMode.Normal);
                    this.activeViewer.printDisplayMode = false;
                }

                // appType is reset to 0 before every render.
                currentRptValue.appType = 0;
                if (activeViewer.ShowReport(currentRptValue, currentData))
                {
                    activeViewer.NeedInitToolbar = true;
                }
                else
                {
                    Application.RemoveMessageFilter(umFilter);

                    this._dockPanelDocument.Enabled = true;
                    this.activeViewer.RptViewer.Enabled = false;
                    toolStrip_report.Enabled = false;
                    this.Cursor = Cursors.Default;
                    toolStrip_report.Cursor = Cursors.Default;
                    this._dockPanelDocument.Cursor = Cursors.Default;
                    this.activeViewer.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("RefreshRptThread" + exc.Message);
            }
        }

        public void SetBackgroundColor(Color bkColor)
        {
        }

        public void SetCloseBtnImage(Image closeImage)
        {
            _menuItemClose.Image = closeImage;
        }

        private void FmReportManager_SizeChanged(object sender, EventArgs e)
        {
        }
        #endregion

        //计算Report页面上元素的坐标
        private float GetLocationOfX(int align, PageSetup page, int boxWidth)
        {
            // Gives the X offset of a box inside the page's content width, (width - leftMargin -
            // rightMargin) * 28.346. Align 0 puts the box at the far edge, 1 centres it, and 2 or
            // any other value gives 0; 0 and 1 clamp to 0 when the box is wider than the content.
            // Example: width 21, margins 2.5 each, box 100: content 453.536, align 0 gives
            // 353.536, align 1 gives 176.768. boxWidth / 2 is integer division, so a 101-wide box
            // subtracts 50.
            float locationX = 0;
            switch (align)
            {
                case 0:
                    locationX = (page.width - (page.leftMargin + page.rightMargin)) * 28.346f - boxWidth;
                    locationX = locationX < 0 ? 0 : locationX;
                    break;
                case 1:
                    locationX = (page.width - (page.leftMargin + page.rightMargin)) * 28.346f / 2 - boxWidth / 2;
                    locationX = locationX < 0 ? 0 : locationX;
                    break;
                case 2:
                    locationX = 0;
                    break;
            }
            return locationX;
        }

        private void CalculateLocation(Report data)
        {
            // Lays out report sections top to bottom, writing locations back into data.
            // currentHeight is the running bottom edge and lastHeight is the top of the last
            // stacked item. The header and the title each start at 0 on their own; the table,
            // chart and tail continue below the title; the footer restarts at 2. A tbVisible item
            // keeps its stored location and only moves the running height.
            int currentHeight = 0;
            int lastHeight = 0;
            if (data.showHeader)
            {
                // Example: the header primary is 20 high at y 0. A text with position set, space 5
                // and height 15 lands at y 25, making currentHeight 40. A following text without
                // position and height 10 shares y 25 and sets currentHeight to 35.
                if (!data.Header.primary.tbVisible)
                {
                    data.Header.primary.location.X = (int)GetLocationOfX(data.Header.primary.align, data.PageSetup, data.Header.primary.size.Width);
                    data.Header.primary.location.Y = currentHeight;
                    lastHeight = data.Header.primary.location.Y;
                    currentHeight = data.Header.primary.location.Y + data.Header.primary.size.Height;
                }
                else
                {
                    // A kept primary is not moved, and its height is added to the running height.
                    currentHeight += data.Header.primary.size.Height;
                }
                for (int i = 0; i < data.Header.texts.Count; i++)
                {
                    TextStyle text = (TextStyle)data.Header.texts[i];
                    if (!text.tbVisible)
                    {
                        text.location.X = (int)GetLocationOfX(text.align, data.PageSetup, text.size.Width);
                        if (text.position)
                        {
                            text.location.Y = currentHeight + text.space;
                            currentHeight = text.location.Y + text.size.Height;
                            lastHeight = text.location.Y;
                        }
                        else
                        {
                            // A text without position sits on the same row as the last stacked
                            // item, and the running height is recomputed from that row even if it
                            // was lower before.
                            text.location.Y = lastHeight;
                            currentHeight = lastHeight + text.size.Height;
                        }
                    }
                    else
                    {
                        currentHeight = text.location.Y + text.size.Height;
                    }
                }
            }

            // The header's running height is dropped, so title positions are measured from 0 as
            // well.
            currentHeight = 0;
            lastHeight = 0;
            if (data.showTitle)
            {
                if (!data.Title.primary.tbVisible)
                {
                    data.Title.primary.location.X = (int)GetLocationOfX(data.Title.primary.align, data.PageSetup, data.Title.primary.size.Width);
                    data.Title.primary.location.Y = currentHeight;
                    // A title wider than the whole page width is cut to the content width; with
                    // width 21 and margins 2.5 the threshold is 595.266 and the new width is 453.
                    if (data.Title.primary.size.Width > data.PageSetup.width * 28.346)
                    {
                        data.Title.primary.size.Width = (int)(((data.PageSetup.width - (data.PageSetup.leftMargin + data.PageSetup.rightMargin))) * 28.346f);
                    }
                    currentHeight = data.Title.primary.location.Y + data.Title.primary.size.Height;
                    lastHeight = data.Title.primary.location.Y;
                }
                else
                {
                    currentHeight = data.Title.primary.location.Y + data.Title.primary.size.Height;
                }
                for (int i = 0; i < data.Title.texts.Count; i++)
                {
                    TextStyle text = (TextStyle)data.Title.texts[i];
                    if (!text.tbVisible)
                    {
                        text.location.X = (int)GetLocationOfX(text.align, data.PageSetup, text.size.Width);
                        if (text.position)
                        {
                            text.location.Y = currentHeight + text.space;
                            currentHeight = text.location.Y + text.size.Height;
                            lastHeight = text.location.Y;
                        }
                        else
                        {
                            text.location.Y = lastHeight;
                            currentHeight = lastHeight + text.size.Height;
                        }
                    }
                    else
                    {
                        currentHeight = text.location.Y + text.size.Height;
                    }
                }
            }

            if (data.showTable)
            {
                // The table is centred on the sum of its column widths.
                int tableWidth = 0;
                for (int i = 0; i < data.Table.columnsStyle.Count; i++)
                {
                    TableColumnStyle column = (TableColumnStyle)data.Table.columnsStyle[i];
                    tableWidth += column.width;
                }

                data.Table.location.X = (int)GetLocationOfX(1, data.PageSetup, tableWidth);

                if (data.Table.location.X < 0)
                {
                    data.Table.location.X = (int)(data.PageSetup.leftMargin * 28.346);
                }
                // The table starts 2 below the title block, or at 2 when no title is shown.
                data.Table.location.Y = currentHeight + 2;

                // The running height grows by the header row, one data row and 2; the chart and
                // tail are placed from there.
                currentHeight += (data.Table.headerHeight + data.Table.dataRowHeight + 2);
                lastHeight = currentHeight;
            }

            if (data.showChart)
            {
                // The chart is centred on its own width and placed 2 below the running height.
                data.Chart.general.location.X = (int)GetLocationOfX(1, data.PageSetup, data.Chart.general.chartWidth);
                data.Chart.general.location.Y = currentHeight + 2;
                currentHeight += (data.Chart.general.chartHeight + 2);
                lastHeight = currentHeight;
            }
            if (data.showTail)
            {
                if (!data.Tail.primary.tbVisible)
                {
                    data.Tail.primary.location.X = (int)GetLocationOfX(data.Tail.primary.align, data.PageSetup, data.Tail.primary.size.Width);
                    // The tail primary starts 2 below whatever came before it.
                    data.Tail.primary.location.Y = currentHeight + 2;
                    currentHeight = data.Tail.primary.location.Y + data.Tail.primary.size.Height;
                    lastHeight = data.Tail.primary.location.Y;
                }
                else
                {
                    currentHeight = data.Tail.primary.location.Y + data.Tail.primary.size.Height;
                }
                for (int i = 0; i < data.Tail.texts.Count; i++)
                {
                    TextStyle text = (TextStyle)data.Tail.texts[i];
                    if (!text.tbVisible)
                    {
                        text.location.X = (int)GetLocationOfX(text.align, data.PageSetup, text.size.Width);
                        if (text.position)
                        {
                            text.location.Y = currentHeight + text.space;
                            currentHeight = text.location.Y + text.size.Height;
                            lastHeight = text.location.Y;
                        }
                        else
                        {
                            text.location.Y = lastHeight;
                            currentHeight = lastHeight + text.size.Height;
                        }
                    }
                    else
                    {
                        currentHeight = text.location.Y + text.size.Height;
                    }
                }
            }
            // The footer is positioned on its own scale, starting at 2.
            currentHeight = 2;
            lastHeight = 0;
            if (data.showFooter)
            {
                if (!data.Footer.primary.tbVisible)
                {
                    data.Footer.primary.location.X = (int)GetLocationOfX(data.Footer.primary.align, data.PageSetup, data.Footer.primary.size.Width);
                    data.Footer.primary.location.Y = currentHeight;
                    currentHeight = data.Footer.primary.location.Y + data.Footer.primary.size.Height;
                    lastHeight = data.Footer.primary.location.Y;
                }
                else
                {
                    currentHeight = data.Footer.primary.location.Y + data.Footer.primary.size.Height;
                }

                for (int i = 0; i < data.Footer.texts.Count; i++)
                {
                    TextStyle text = (TextStyle)data.Footer.texts[i];
                    if (!text.tbVisible)
                    {
                        text.location.X = (int)GetLocationOfX(text.align, data.PageSetup, text.size.Width);
                        if (text.position)
                        {
                            text.location.Y = currentHeight + text.space;
                            currentHeight = text.location.Y + text.size.Height;
                            lastHeight = text.location.Y;
                        }
                        else
                        {
                            text.location.Y = lastHeight;
                            currentHeight = lastHeight + text.size.Height;
                        }
                    }
                    else
                    {
                        currentHeight = text.location.Y + text.size.Height;
                    }
                }
            }
        }
        /// <summary>
        /// 根据ReportText对象计算高度
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private int GetTailHeight(ReportText data)
        {
            // Sums the primary text height and each extra text's height, adding its spacing only
            // when position is set; tbVisible is not considered. Example: a primary 20 high, a
            // positioned text 15 high with space 5, and an unpositioned text 10 high give 50.
            int TailHeight = 0;
            TailHeight += data.primary.size.Height;
            for (int i = 0; i < data.texts.Count; i++)
            {
                TextStyle text = (TextStyle)data.texts[i];
                if (text.position)
                {
                    TailHeight += (text.size.Height + text.space);
                }
                else
                {
                    TailHeight += text.size.Height;
                }
            }
            return TailHeight;
        }

        /// <summary>
        /// 根据表格数据计算Page页数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private int GetPrintPages(Report data, int count)
        {
            // Estimates printed pages for count table rows. Content width and height are scaled by
            // 28.346, and the header and footer heights come off the height. The number of
            // horizontal slices is then multiplied by the number of vertical pages. Without a
            // shown table the result is 0.
            int pagesWidth = (int)((data.PageSetup.width - (data.PageSetup.leftMargin + data.PageSetup.rightMargin)) * 28.346f);
            int pageHeight = (int)((data.PageSetup.height - (data.PageSetup.topMargin + data.PageSetup.bottomMargin)) * 28.346f);
            int printPages = 0;
            if (data.showHeader)
            {
                pageHeight -= data.Header.height;
            }
            if (data.showFooter)
            {
                pageHeight -= data.Footer.height;
            }
            if (data.showTable)
            {
                int totalWidth = 0;
                for (int i = 0; i < data.Table.columnsStyle.Count; i++)
                {
                    TableColumnStyle column = (TableColumnStyle)data.Table.columnsStyle[i];
                    totalWidth += column.width;
                }
                int widthPages = 1;
                // Counts horizontal slices: a total column width of 1000 on a 453-wide page gives
                // 3 slices, leaving 547 and then 94.
                while (totalWidth - pagesWidth > 0)
                {
                    widthPages++;
                    totalWidth -= pagesWidth;
                }

                // Calculate 1 page footer advance
                int tailHeight = 0;
                if (data.showTail)
                {
                    tailHeight = GetTailHeight(data.Tail);
                }

                int oneContentPage = 0;
                int tableAdvance = pageHeight;
                tableAdvance -= data.Table.headerHeight;
                // Rows per page are counted while strictly more than one row height is left: page
                // height 700, a 30 header and 20-high rows leave 670 and give 33 rows. If no row
                // fits, oneContentPage stays 0 and the division below throws
                // DivideByZeroException.
                while (tableAdvance > data.Table.dataRowHeight)
                {
                    oneContentPage++;
                    tableAdvance -= data.Table.dataRowHeight;
                }

                int heightPages = count / oneContentPage;
                printPages += heightPages;
                int lastPageDate = count % oneContentPage;
                // Leftover rows, the table's top offset and the tail height are turned into extra
                // pages. With 100 rows at 33 per page there are 3 full pages and 1 row left; table
                // Y 50 and tail 50 give 50+50+30+20 = 150, which adds 1 page, so 4 pages times 3
                // slices is 12. Even with no leftover rows, a positive Y or tail adds one page.
                int tableLeaveHeight = data.Table.location.Y + tailHeight;
                if (lastPageDate > 0)
                {
                    // Add header height and data height
                    tableLeaveHeight += (data.Table.headerHeight + data.Table.dataRowHeight * lastPageDate);
                }
                // Calculate each print out page height and width
                tableAdvance = pageHeight;
                while (tableLeaveHeight > 0)
                {
                    printPages++;
                    tableLeaveHeight -= tableAdvance;
                }
                // Calculate Total Page
                printPages *= widthPages;

            }
            return printPages;
        }

        /// <summary>
        /// 报表首页
        /// </summary>
        private void toolStripButton_first_Click(object sender, EventArgs e)
        {
            // Jumps to page 1; writing the page box raises its TextChanged handler, which sets
            // page 1 again.
            if (this.activeViewer != null)
            {
                this.activeViewer.RptViewer.CurrentPage = 1;
                toolStripTextBox_current.Text = this.activeViewer.RptViewer.CurrentPage.ToString();
                toolStripButton_next.Enabled = true;
                toolStripButton_last.Enabled = true;
                toolStripButton_first.Enabled = false;
                toolStripButton_prev.Enabled = false;
            }
        }

        /// <summary>
        /// 报表上一页
        /// </summary>
        private void toolStripButton_prev_Click(object sender, EventArgs e)
        {
            // Does nothing on page 1; when stepping back reaches page 1, first and previous are
            // turned off.
            if (this.activeViewer != null && this.activeViewer.RptViewer.CurrentPage != 1)
            {
                this.activeViewer.RptViewer.CurrentPage--;
                toolStripTextBox_current.Text = this.activeViewer.RptViewer.CurrentPage.ToString();
                toolStripButton_next.Enabled = true;
                toolStripButton_last.Enabled = true;
                if (this.activeViewer.RptViewer.CurrentPage == 1)
                {
                    toolStripButton_first.Enabled = false;
                    toolStripButton_prev.Enabled = false;
                    toolStripButton_next.Enabled = true;
                    toolStripButton_last.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 根据页数框内容变化来显示报表
        /// </summary>
        private void toolStripTextBox_current_TextChanged(object sender, EventArgs e)
        {
            // Validates the typed page. Blank text is ignored so the user can keep typing. A lone
            // 0 or any non-digit shows a message and restores the current page. Numbers outside
            // 1..ReportTotalPage are restored silently. Restoring the text raises this handler
            // again with a valid value. With 5 pages, typing 7 snaps back and typing 5 disables
            // next and last; "00" passes the digit check and then fails the range check.
            if (this.activeViewer != null)
            {
                // Check the revice data
                string currentNum = toolStripTextBox_current.Text;
                if (currentNum.Trim() == String.Empty)
                {
                    return;
                }
                else if (currentNum.Length == 1 && currentNum[0] == '0')
                {
                    MessageBox.Show("Page number must be a positive integer greater than zero!");
                    // Reset Old Value
                    toolStripTextBox_current.Text = this.activeViewer.RptViewer.CurrentPage.ToString();
                    return;
                }
                for (int i = 0; i < currentNum.Length; i++)
                {
                    if (!Char.IsNumber(currentNum[i]))
                    {
                        MessageBox.Show("Page number must be a positive integer greater than zero!");
                        toolStripTextBox_current.Text = this.activeViewer.RptViewer.CurrentPage.ToString();
                        // Reset Old Value
                        return;
                    }
                }

                int pageNumber = Convert.ToInt32(currentNum);
                if (pageNumber > 0 && pageNumber < ReportTotalPage + 1)
                {
                    this.activeViewer.RptViewer.CurrentPage = pageNumber;
                    // The page is also stored on the viewer so ResertToolBar can return to it
                    // after a tab switch.
                    this.activeViewer.currentPage = pageNumber;
                    if (pageNumber == 1)
                    {
                        toolStripButton_next.Enabled = true;
                        toolStripButton_last.Enabled = true;
                        toolStripButton_first.Enabled = false;
                        toolStripButton_prev.Enabled = false;
                    }
                    else if (pageNumber == ReportTotalPage)
                    {
                        toolStripButton_next.Enabled = false;
                        toolStripButton_last.Enabled = false;
                        toolStripButton_first.Enabled = true;
                        toolStripButton_prev.Enabled = true;
                    }
                    else
                    {
                        toolStripButton_next.Enabled = true;
                        toolStripButton_last.Enabled = true;
                        toolStripButton_first.Enabled = true;
                        toolStripButton_prev.Enabled = true;
                    }
                }
                else
                {
                    // Reset Value
                    toolStripTextBox_current.Text = this.activeViewer.RptViewer.CurrentPage.ToString();
                }
            }
        }

        /// <summary>
        /// 报表同上一页功能
        /// </summary>
        private void toolStripButton_next_Click(object sender, EventArgs e)
        {
            // Does nothing on the last page; when stepping forward reaches it, next and last are
            // turned off.
            if (this.activeViewer != null && this.activeViewer.RptViewer.CurrentPage != ReportTotalPage)
            {
                this.activeViewer.RptViewer.CurrentPage++;
                toolStripTextBox_current.Text = this.activeViewer.RptViewer.CurrentPage.ToString();
                toolStripButton_first.Enabled = true;
                toolStripButton_prev.Enabled = true;
                if (this.activeViewer.RptViewer.CurrentPage == ReportTotalPage)
                {
                    toolStripButton_next.Enabled = false;
                    toolStripButton_last.Enabled = false;
                    toolStripButton_first.Enabled = true;
                    toolStripButton_prev.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 报表的末页
        /// </summary>
        private void toolStripButton_last_Click(object sender, EventArgs e)
        {
            if (this.activeViewer != null)
            {
                // Jumps to ReportTotalPage, the count last stored for the active viewer.
                this.activeViewer.RptViewer.CurrentPage = ReportTotalPage;
                toolStripTextBox_current.Text = this.activeViewer.RptViewer.CurrentPage.ToString();
                toolStripButton_next.Enabled = false;
                toolStripButton_last.Enabled = false;
                toolStripButton_first.Enabled = true;
                toolStripButton_prev.Enabled = true;
            }
        }

        /// <summary>
        /// 停止操作
        /// </summary>
        private void toolStripButton_stop_Click(object sender, EventArgs e)
        {
            if (this.activeViewer != null)
            {
                // CancelRendering with a timeout of 0 returns without waiting for the render to
                // stop; Clear then empties the viewer.
                this.activeViewer.RptViewer.CancelRendering(0);
                this.activeViewer.RptViewer.Clear();
                toolStripTextBox_current.Text = this.activeViewer.RptViewer.CurrentPage.ToString();
            }

        }

        /// <summary>
        /// 刷新报表
        /// </summary>
        private void toolStripButton_refresh_Click(object sender, EventArgs e)
        {
            // Blocks input, asks the main window for fresh data, leaves print layout, re-renders
            // and returns to page 1; the ready message unblocks input again. Requires
            // currentRptValue to be set.
            if (this.activeViewer != null)
            {
                SetCtrlDisEnable();
                SendRefreshMessage(this.currentRptValue.Attr.inputAttr);
                // When show printConfig, the viewer must set normal
                if (this.activeViewer.printDisplayMode)
                {
                    this.activeViewer.RptViewer.SetDisplayMode(DisplayMode.Normal);
                    this.activeViewer.printDisplayMode = false;
                }
                this.activeViewer.NeedInitToolbar = true;
                this.activeViewer.RptViewer.RefreshReport();
                this.activeViewer.RptViewer.CurrentPage = 1;
                toolStripTextBox_current.Text = this.activeViewer.RptViewer.CurrentPage.ToString();
            }
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        private void toolStripButton_print_Click(object sender, EventArgs e)
        {
            if (this.activeViewer != null)
            {
                // Opens the ReportViewer print dialog for the active report.
                this.activeViewer.RptViewer.PrintDialog();
            }
        }
        // This background thread complete
        private void workThreadGetPrintPage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork sets Result on each of its paths, with 0 when it cannot count. A positive
            // count is stored on the viewer so tab switches reuse it.
            ReportTotalPage = (int)e.Result;
            if (ReportTotalPage > 0)
            {
                this.activeViewer.printTotalPage = ReportTotalPage;
                ResertToolBar();
            }
            if (reportViewers != null)
            {
                // Any other viewer still in print layout is returned to normal, leaving only the
                // active viewer in print layout.
                foreach (Report report in reportViewers.Keys)
                {
                    if (reportViewers[report].printDisplayMode && !reportViewers[report].Equals(this.activeViewer))
                    {
                        reportViewers[report].printDisplayMode = false;
                        reportViewers[report].RptViewer.SetDisplayMode(DisplayMode.Normal);
                    }
                }
            }
            SetCtrlEnable();
            // Search stays off in print layout; the search box handler also ignores input there.
            toolStripLabel_surch.Enabled = false;
            toolStripLabel_next.Enabled = false;
            // In print layout this message takes the place of the one DefWndProc would send on
            // UM_RPT_READY.
            PmReportManager.SendMessage(this.mainFormHandle, PmReportManager.UM_RPT_SHOWED, 0, 0);
        }

        // This background thread is busy
        private void workThreadGetPrintPage_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread: the whole report is rendered to PDF and its page objects
            // are counted. The pattern matches "/Type /Page" followed by any character but s, so
            // the "/Type /Pages" tree node is skipped; a file with that node and three page
            // objects gives 3. Encoding.Default turns the bytes into text so the regex can search
            // them.
            ReportViewer rptViewer = (ReportViewer)e.Argument;
            if (rptViewer == null)
            {
                // A null argument yields 0 pages.
                e.Result = 0;
                return;
            }
            Warning[] warnings = null;
            String[] streamIds = null;
            string mimeType = string.Empty;
            string encoding = string.Empty;
            string extension = string.Empty;
            try
            {
                byte[] fileContents = rptViewer.LocalReport.Render(
                            "PDF", null, out mimeType, out encoding, out extension, out streamIds, out warnings);

                Regex r = new Regex(@"/Type\s*/Page[^s]");
                string filestr = Encoding.Default.GetString(fileContents);
                e.Result = r.Matches(filestr).Count;
            }
            catch (Exception exc)
            {
                e.Result = 0;
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// 预览
        /// </summary>
        private void toolStripButton_priview_Click(object sender, EventArgs e)
        {
            // Toggles print layout. Switching on sets 100 percent zoom and starts the worker,
            // whose completion handler fills in the page count and unblocks input. Switching off
            // re-enables search, returns to normal mode and takes the page count from LocalReport.
            if (this.activeViewer != null)
            {
                SetCtrlDisEnable();
                if (!this.activeViewer.printDisplayMode)
                {
                    this.activeViewer.NeedInitToolbar = true;
                    this.activeViewer.printDisplayMode = true;
                    this.activeViewer.RptViewer.SetDisplayMode(DisplayMode.PrintLayout);
                    this.activeViewer.RptViewer.ZoomMode = ZoomMode.Percent;
                    this.activeViewer.RptViewer.ZoomPercent = 100;
                    // Start Counte printout page
                    workThreadGetPrintPage.RunWorkerAsync(this.activeViewer.RptViewer);

                }
                else
                {
                    toolStripLabel_surch.Enabled = true;
                    toolStripLabel_next.Enabled = true;
                    this.activeViewer.NeedInitToolbar = true;
                    this.activeViewer.printDisplayMode = false;
                    this.activeViewer.RptViewer.SetDisplayMode(DisplayMode.Normal);
                    this.ReportTotalPage = this.activeViewer.RptViewer.LocalReport.GetTotalPages();
                    ResertToolBar();
                }

            }
        }

        /// <summary>
        /// 报表页设置和报表关联
        /// </summary>
        private void toolStripButton_pageset_Click(object sender, EventArgs e)
        {
            // FmPageSetup edits the page setup of the report whose viewer is active, or of
            // currentRptValue in single-report mode. On OK with data, the new setup replaces the
            // old one, CalculateLocation repositions the elements for the new page size, and the
            // report is rendered again. Cancel leaves everything unchanged.
            FmPageSetup fmps = new FmPageSetup(2);
            if (reportViewers != null)
            {
                foreach (Report report in reportViewers.Keys)
                {
                    if (reportViewers[report].Equals(activeViewer))
                    {
                        fmps.SetData(report.PageSetup);
                        if (fmps.ShowDialog() == DialogResult.OK && fmps.GetData() != null)
                        {
                            report.PageSetup = fmps.GetData();
                            currentRptValue = report;
                            // Positions depend on page width and margins, so layout runs before
                            // the re-render.
                            CalculateLocation(currentRptValue);
                            RefreshRptThread();
                        }
                    }
                }
            }
            else
            {
                fmps.SetData(currentRptValue.PageSetup);
                if (fmps.ShowDialog() == DialogResult.OK && fmps.GetData() != null)
                {
                    currentRptValue.PageSetup = fmps.GetData();
                    CalculateLocation(currentRptValue);
                    RefreshRptThread();
                }
            }

        }

        /// <summary>
        /// 导出Excel菜单
        /// </summary>
        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Renders the whole report to Excel bytes with a 0pt left margin before the save
            // dialog opens, so cancelling discards the rendered bytes. FileMode.Create overwrites
            // an existing file. A render or write error is shown in a message box.
            if (activeViewer != null)
            {
                Warning[] warnings;
                String[] streamids;
                string mimeType;
                string encoding;
                string extension;
                string deviceInfo = "<DeviceInfo> <MarginLeft>0pt</MarginLeft>" + "</DeviceInfo>";

                try
                {
                    byte[] fileContents = this.activeViewer.RptViewer.LocalReport.Render(
                        "Excel", deviceInfo, out encoding, out mimeType, out extension, out streamids, out warnings);
                    SaveFileDialog toSaveFile = new SaveFileDialog();
                    toSaveFile.AddExtension = true;
                    toSaveFile.DefaultExt = ".xls";
                    toSaveFile.Filter = "Excel|*.xls";
                    if (toSaveFile.ShowDialog() == DialogResult.OK)
                    {
                        using (FileStream fs = new FileStream(toSaveFile.FileName, FileMode.Create))
                        {
                            fs.Write(fileContents, 0, fileContents.Length); fs.Close();
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }

        /// <summary>
        /// 导出PDF菜单
        /// </summary>
        private void pDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.activeViewer != null)
            {
                // Page size and margins come from currentRptValue's PageSetup in centimetres:
                // width 21 and height 29.7 produce <PageWidth>21cm</PageWidth> and
                // <PageHeight>29.7cm</PageHeight>.
                string deviceInfo = "<DeviceInfo>" +
                    "  <PageWidth>" + this.currentRptValue.PageSetup.width.ToString() + "cm</PageWidth>" +
                    "  <PageHeight>" + this.currentRptValue.PageSetup.height.ToString() + "cm</PageHeight>" +
                    "  <MarginTop>" + this.currentRptValue.PageSetup.topMargin.ToString() + "cm</MarginTop>" +
                    "  <MarginLeft>" + this.currentRptValue.PageSetup.leftMargin.ToString() + "cm</MarginLeft>" +
                    "  <MarginRight>" + this.currentRptValue.PageSetup.rightMargin.ToString() + "cm</MarginRight>" +
                    "  <MarginBottom>" + this.currentRptValue.PageSetup.bottomMargin.ToString() + "cm</MarginBottom>" +
                    "</DeviceInfo>";

                Warning[] warnings;
                String[] streamids;
                string mimeType;
                string encoding;
                string extension;

                try
                {
                    // Uses the same PDF renderer as the page counter but with this page setup; the
                    // bytes are written only if a file name is chosen.
                    byte[] fileContents = this.activeViewer.RptViewer.LocalReport.Render(
                        "PDF", deviceInfo, out encoding, out mimeType, out extension, out streamids, out warnings);
                    SaveFileDialog toSaveFile = new SaveFileDialog();
                    toSaveFile.AddExtension = true;
                    toSaveFile.DefaultExt = ".pdf";
                    toSaveFile.Filter = "FDF|*.pdf";
                    if (toSaveFile.ShowDialog() == DialogResult.OK)
                    {
                        using (FileStream fs = new FileStream(toSaveFile.FileName, FileMode.Create))
                        {
                            fs.Write(fileContents, 0, fileContents.Length); fs.Close();
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }

        /// <summary>
        /// 报表的布局比率操作
        /// </summary>
        private void toolStripComboBox_zoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.activeViewer != null)
            {
                // The index is stored on the viewer so ResertToolBar can restore it later. Index 0
                // is page width, 1 is whole page, and 2 to 8 are fixed percentages from 500 down
                // to 25, so index 3 gives 200 percent. No selection (-1) falls to default and
                // changes only the stored index.
                int index = toolStripComboBox_zoom.SelectedIndex;
                activeViewer.zoomType = index;
                switch (index)
                {
                    case 0:
                        activeViewer.RptViewer.ZoomMode = ZoomMode.PageWidth;
                        break;
                    case 1:
                        activeViewer.RptViewer.ZoomMode = ZoomMode.FullPage;
                        break;
                    case 2:
                        activeViewer.RptViewer.ZoomMode = ZoomMode.Percent;
                        activeViewer.RptViewer.ZoomPercent = 500;
                        break;
                    case 3:
                        activeViewer.RptViewer.ZoomMode = ZoomMode.Percent;
                        activeViewer.RptViewer.ZoomPercent = 200;
                        break;
                    case 4:
                        activeViewer.RptViewer.ZoomMode = ZoomMode.Percent;
                        activeViewer.RptViewer.ZoomPercent = 150;
                        break;
                    case 5:
                        activeViewer.RptViewer.ZoomMode = ZoomMode.Percent;
                        activeViewer.RptViewer.ZoomPercent = 100;
                        break;
                    case 6:
                        activeViewer.RptViewer.ZoomMode = ZoomMode.Percent;
                        activeViewer.RptViewer.ZoomPercent = 75;
                        break;
                    case 7:
                        activeViewer.RptViewer.ZoomMode = ZoomMode.Percent;
                        activeViewer.RptViewer.ZoomPercent = 50;
                        break;
                    case 8:
                        activeViewer.RptViewer.ZoomMode = ZoomMode.Percent;
                        activeViewer.RptViewer.ZoomPercent = 25;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 报表查找字符串框输入事件
        /// </summary>
        private void toolStripTextBox_surch_TextChanged(object sender, EventArgs e)
        {
            if (this.activeViewer != null)
            {
                //查找
                string searchWord = toolStripTextBox_surch.Text;
                // Non-empty text outside print layout is saved on the viewer and enables Find,
                // while Next stays off until a search runs. Clearing the box leaves the saved text
                // and the buttons unchanged.
                if (!searchWord.Equals("") && !this.activeViewer.printDisplayMode)
                {
                    this.toolStripLabel_surch.Enabled = true;
                    this.toolStripLabel_next.Enabled = false;
                    this.activeViewer.surchText = searchWord;
                }
            }
        }

        /// <summary>
        /// 报表查找字符串单击查看操作
        /// </summary>
        private void toolStripLabel_surch_Click(object sender, EventArgs e)
        {
            if (this.activeViewer != null)
            {
                string searchWord = toolStripTextBox_surch.Text;
                if (searchWord.Trim() == String.Empty)
                {
                    return;
                }
                // Searches from page 1 with the trimmed text, then allows Find Next.
                this.activeViewer.RptViewer.Find(searchWord.Trim(), 1);
                this.toolStripLabel_next.Enabled = true;
            }
        }

        /// <summary>
        /// 报表查找字符串下一个操作
        /// </summary>
        private void toolStripLabel_next_Click(object sender, EventArgs e)
        {
            // A blank search box does nothing; FindNext returns 0 when no further match exists,
            // which turns off the next button.
            if (this.activeViewer != null)
            {
                if (this.toolStripTextBox_surch.Text.Trim() == String.Empty)
                {
                    return;
                }
                else if (this.activeViewer.RptViewer.FindNext() == 0)
                {
                    this.toolStripLabel_next.Enabled = false;
                    return;
                }
            }
        }
    }
    #endregion
}
