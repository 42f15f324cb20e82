using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace ReportManager40
{
    /// <summary>
    /// 报表属性面板：PropertyGrid 显示 ReportAttr。
    /// Its type names the resource file of the whole property system: every *Attr and CB* class
    /// reads FmReportProperties.resx. After an edit it tells its parent form: 10005 after the
    /// report name changed, 10001 after any other change.
    /// </summary>
    internal class FmReportProperties : Form
    {
        /// <summary>
        /// Set when the last GetData or preview found invalid settings; the reader resets it.
        /// </summary>
        public static bool haveError = false;

        private PropertyGrid propertyGrid;
        private ReportAttr reportAttr;
        private ResourceManager _Resource;
        /// <summary>
        /// The report last set; GetData fills it again from the grid.
        /// </summary>
        private Report _report = new Report();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FmReportProperties()
        {
            InitializeComponent();
            _Resource = new ResourceManager(this.GetType());
            // The panel has no parent form yet, so the handle for message 10001 is set when it
            // gets one (OnParentChanged).
            reportAttr = new ReportAttr(this, IntPtr.Zero);
            propertyGrid.SelectedObject = reportAttr;
        }

        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.SuspendLayout();
            // Categories are sorted by name; the tabs leading their names put them in report
            // order (General first, PageSetup last).
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.PropertySort = PropertySort.Categorized;
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            this.Controls.Add(this.propertyGrid);
            this.Name = "FmReportProperties";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// TextCaptionEditor sends 10001 for report rows to ReportAttr._parentHandle; it is the
        /// form that holds this panel.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form parentForm = this.ParentForm;
            reportAttr._parentHandle = parentForm == null ? IntPtr.Zero : parentForm.Handle;
        }

        /// <summary>
        /// 10007 comes from ChartCategoryAttr: wParam 1 when the X axis item is a date or a time.
        /// 10001 comes from TextCaptionEditor for the texts of FmEditExtraTexts; that dialog
        /// refreshes the report itself on OK, so it is not passed on.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case PmReportManager.UM_SET_XAXISTICK:
                    reportAttr.SetXAxisMaxMinTickState(m.WParam.ToInt64() == 1);
                    propertyGrid.Refresh();
                    break;
                case PmReportManager.UM_GET_DATA:
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// A changed report name goes to the parent form as 10005 (it checks the name and may
        /// set it back); any other change is copied into the report and announced as 10001.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The top category (e.g. "Chart") and the row right below it (e.g. "XAxis"), whose
            // labels ReportAttr.GetData uses to copy back only that part.
            GridItem category = null;
            GridItem subCategory = null;
            GridItem below = null;
            for (GridItem item = e.ChangedItem; item != null && item.GridItemType != GridItemType.Root; item = item.Parent)
            {
                if (item.GridItemType == GridItemType.Category)
                {
                    category = item;
                    subCategory = below;
                }
                below = item;
            }
            Form parentForm = this.ParentForm;
            IntPtr parentHandle = parentForm == null ? IntPtr.Zero : parentForm.Handle;

            string general = _Resource.GetString("IDS_RPT_GEN", CultureInfo.CurrentUICulture).Replace("\\t", "\t");
            string name = _Resource.GetString("IDS_GEN_NAME", CultureInfo.CurrentUICulture);
            if (category != null && category.Label == general && e.ChangedItem.Label == name)
            {
                PmReportManager.SendMessage(parentHandle, PmReportManager.UM_REFRESH_DATA, 0, 0);
                return;
            }
            if (category != null && subCategory != null)
            {
                reportAttr.GetData(ref _report, category.Label, subCategory.Label);
            }
            PmReportManager.SendMessage(parentHandle, PmReportManager.UM_GET_DATA, 0, 0);
        }

        /// <summary>
        /// 将报表数据设置到属性面板
        /// </summary>
        public void SetData(Report value)
        {
            _report = value;
            reportAttr.SetData(value);
        }

        /// <summary>
        /// 取得属性面板中的报表数据
        /// The report last set, filled from the grid. A rejected page setup sets haveError.
        /// </summary>
        public Report GetData()
        {
            reportAttr.GetData(ref _report);
            return _report;
        }

        /// <summary>
        /// 设置报表数据列名
        /// </summary>
        public void SetColumn(ReportInputSets value)
        {
            reportAttr.SetColumnsData(value);
        }

        public void RefreshPropertyGrid()
        {
            propertyGrid.Refresh();
        }

        /// <summary>
        /// 修改报表名
        /// </summary>
        public void ChangeRptName(string newName)
        {
            reportAttr.SetRptName(newName);
            propertyGrid.Refresh();
        }

        /// <summary>
        /// 取得报表名
        /// "" before a report is set.
        /// </summary>
        public string GetRptName()
        {
            string name = reportAttr.GetRptName();
            return name == null ? "" : name;
        }

        /// <summary>
        /// 改变语言
        /// Call after Thread.CurrentUICulture has been set.
        /// </summary>
        public void ChangeLanguage()
        {
            reportAttr.ChangeLanguage();
            propertyGrid.Refresh();
        }
    }
}
