/*
 * Builds and maintains the report property sheet: a PropertyTable whose entries are created from
 * the RptProp arrays below, grouped into eight categories whose names and descriptions are loaded
 * from resources for the current UI culture. The constructor creates converters, editor objects
 * and helper attribute objects, then InitProSet adds every entry and attaches converters, editors
 * and object values to selected ones. SetData copies a Report into the entries and into the helper
 * objects, and GetData or its per-category overload reads them back into a Report, with
 * GetPageSetup checking the page figures first. Entries are found by their localized display name,
 * so ChangeLanguage must rename them in place in the same order they were added. Shared ArrayLists
 * hold the extra texts, table columns and chart values by reference between this object, the
 * sub-editors and the report.
 */
using System;
using System.Resources;
using System.Globalization;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Collections.Generic;
namespace ReportManager40
{
    /// <summary>
    /// Property table for a single report, acting as the bridge between a Report object and the
    /// property dialog held in _parent; every lookup goes through IndexOf with a localized name, so
    /// _Resource and _cultureInfo must be set before any method other than the constructor is
    /// called.
    /// </summary>
    class ReportAttr : PropertyTable
    {
        #region 成员变量定义
        // 资源文件
        private ResourceManager _Resource;
        /// <summary>
        /// Culture used for every resource lookup; ChangeLanguage replaces it with the current UI
        /// culture, and the same value's Name is passed to Report.GetDataSetName so the data type
        /// text follows the language.
        /// </summary>
        private CultureInfo _cultureInfo;

        // 常规类的成员变量
        private ChartGeneralAttr chartGeneral;
        /// <summary>
        /// Chart helper objects below are not plain values: InitChart stores each one as the value
        /// of its grid entry, so the grid edits the object itself, SetChartData loads it and
        /// GetData reads it back through its GetData method.
        /// </summary>
        private ChartAreaAttr chartBgAreaAttr;
        /// <summary>
        /// Same class as the background area, told apart by the second constructor argument (1
        /// here, 0 for the background area).
        /// </summary>
        private ChartAreaAttr chartPlotAreaAttr;
        private ChartLegendAttr chartLegendAttr;
        /// <summary>
        /// The X and Y axis objects share a class and differ only by the constructor argument, 0
        /// for the X axis and 1 for the Y axis.
        /// </summary>
        private ChartAxisAttr chartAxisXAttr;
        private ChartAxisAttr chartAxisYAttr;
        private ChartCategoryAttr chartCategoryAttr;
        /// <summary>
        /// Holds the four margins shown under the page category; SetPageSetup pushes values into it
        /// and GetPageSetup reads them back, so margins never pass through the grid entry's own
        /// value.
        /// </summary>
        private PageMarginAttr pageMargin;
        /// <summary>
        /// Grid line settings object stored as the value of the table grids entry; GetTableData
        /// toggles its item visibility when the auto format changes.
        /// </summary>
        private TableGridAttr tableGridAttr;

        private CBLineType tableBorderStyle;
        private CBLineType tableGridStyle;
        /// <summary>
        /// Converter for the page direction entry; ChangeLanguage calls its ChangeItems after the
        /// page entries are renamed so its choices follow the new language.
        /// </summary>
        private CBPageDirection pageDirection;

        /// <summary>
        /// Range-checking converters built in the constructor; the two cell height checks take
        /// bounds 0 and 1000, the header and footer height check takes 0 and 100, and the line
        /// width check takes 0.25 and 10.
        /// </summary>
        private CheckIntVlaue headerHeightChk;
        private CheckIntVlaue cellHeightChk;
        private CheckFloatVlaue lineWidthChk;
        private CheckIntVlaue headerFooterHeight;

        /// <summary>
        /// Alignment converters: tableHeaderAlign serves the table header alignment entry, and the
        /// single textAlignment instance is shared by the header, title, tail and footer alignment
        /// entries.
        /// </summary>
        private CBAlignment tableHeaderAlign;
        private TableAutoFormat tableAutoFormat;
        private CBAlignment textAlignment;
        /// <summary>
        /// The report's input sets as last passed to SetData; ChangeLanguage reads its data source
        /// to relocalize the data type text, and the category GetData writes it back to the report.
        /// </summary>
        private ReportInputSets reportInputSets;

        // 报表属性菜单对象
        public FmReportProperties _parent;

        /// <summary>
        /// Auto format value seen last; SetTableData sets it from the report, and GetTableData
        /// compares against it so grid item visibility is only rebuilt when the format actually
        /// changes.
        /// </summary>
        private int lastTableAutoFormat;

        // 上次页面设置数据
        private float lastWidht, lastHeight, lastLeft, lastTop, lastRight, lastBottom;
        #endregion

        #region 成员变量赋值
        /// <summary>
        /// Resource keys of the eight category names; the position of each key must equal the
        /// matching ReportAttrType value, because InitProSet and ChangeLanguage choose the section
        /// by comparing the loop index with those enum values, and ChangeLanguage also relies on
        /// this order for entry positions.
        /// </summary>
        private string[] _Category =
        {
            "IDS_RPT_GEN",
            "IDS_RPT_HEADER",
            "IDS_RPT_TITLE",
            "IDS_RPT_TABLE",
            "IDS_RPT_CHART",
            "IDS_RPT_TAIL",
            "IDS_RPT_FOOTER",
            "IDS_RPT_PAGE",
        };
        // 常规集
        private RptProp[] _RptGenPro =                      // 报表常规属性
		{
			new RptProp	{	name = "IDS_GEN_ID",
                            Description = "IDS_GEN_ID_DSC",
							dataType = typeof(byte),
							visible = true,
			},
            new RptProp	{	name = "IDS_GEN_NAME",
                            Description = "IDS_GEN_NAME_DSC",
							dataType = typeof(string),
							visible = true,
			},
            new RptProp	{	name = "IDS_GEN_DATATYPE",
                            Description = "IDS_GEN_DATATYPE_DSC",
							dataType = typeof(string),
							visible = true,
			},
            new RptProp	{	name = "IDS_GEN_DATASOURCE",
                            Description = "IDS_GEN_DATASOURCE_DSC",
							dataType = typeof(string),
							visible = true,
			},
		};
        // 页眉集
        public RptProp[] _HeaderSetPro =                    // 报表页眉属性集
        {
            new RptProp	{	name = "IDS_HEADER_HEIGHT", 
                            Description = "IDS_HEADER_HEIGHT_DSC",
							dataType = typeof(string),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_CAPTION", 
                            Description = "IDS_TEXT_CAPTION_DSC",
							dataType = typeof(TextCaptionEditor),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_COLOR", 
                            Description = "IDS_TEXT_COLOR_DSC",
							dataType = typeof(Color),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_FONT", 
                            Description = "IDS_TEXT_FONT_DSC",
							dataType = typeof(Font),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_ALIGN", 
                            Description = "IDS_TEXT_ALIGN_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_HEADER_MORE", 
                            Description = "IDS_HEADER_MORE_DSC",
							dataType = typeof(SubUIEditor),
							visible = true,
            },
			new RptProp	{	name = "IDS_HEADER_VISIBLE", 
                            Description = "IDS_HEADER_VISIBLE_DSC",
							dataType = typeof(bool),
							visible = true,
			},
        };
        // 标题集
        public RptProp[] _TitleSetPro =                     // 报表标题属性集
        {
			new RptProp	{	name = "IDS_TEXT_CAPTION", 
                            Description = "IDS_TEXT_TCAPTION_DSC",
							dataType = typeof(TextCaptionEditor),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_COLOR", 
                            Description = "IDS_TEXT_COLOR_DSC",
							dataType = typeof(Color),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_FONT", 
                            Description = "IDS_TEXT_FONT_DSC",
							dataType = typeof(Font),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_ALIGN", 
                            Description = "IDS_TEXT_ALIGN_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_TITLE_MORE", 
                            Description = "IDS_TITLE_MORE_DSC",
							dataType = typeof(SubUIEditor),
							visible = true,
            },
			new RptProp	{	name = "IDS_TITLE_VISIBLE", 
                            Description = "IDS_TITLE_VISIBLE_DSC",
							dataType = typeof(bool),
							visible = true,
			},
        };
        // 表格集
        public RptProp[] _TableSetPro =                     // 报表表格属性集
        {
            new RptProp	{	name = "IDS_TAB_HEADER_FONT", 
                            Description = "IDS_TAB_HEADER_FONT_DSC",
							dataType = typeof(Font),
							visible = true,
			},
            new RptProp	{	name = "IDS_TAB_HEADER_HEIGHT", 
                            Description = "IDS_TAB_HEADER_HEIGHT_DSC",
							dataType = typeof(string), 
							visible = true,
			},
			new RptProp	{	name = "IDS_TAB_HEADER_ALIGN", 
                            Description = "IDS_TAB_HEADER_ALIGN_DSC",
							dataType = typeof(int),
							visible = true,
			},
			new RptProp	{	name = "IDS_TAB_DATA_FONT", 
                            Description = "IDS_TAB_DATA_FONT_DSC",
							dataType = typeof(Font),
							visible = true,
			},
            new RptProp	{	name = "IDS_TAB_DR_HEIGHT", 
                            Description = "IDS_TAB_DR_HEIGHT_DSC",
							dataType = typeof(string), 
							visible = true,
			},
			new RptProp	{	name = "IDS_TAB_COLUMNS", 
                            Description = "IDS_TAB_COLUMNS_DSC",
							dataType = typeof(EditorOfTable),
							visible = true,
			},
            new RptProp	{	name = "IDS_TAB_GRIDS", 
                            Description = "IDS_TAB_GRIDS_DSC",
							dataType = typeof(int),
							visible = true,
			},
			new RptProp	{	name = "IDS_TAB_VISIBLE", 
                            Description = "IDS_TAB_VISIBLE_DSC",
							dataType = typeof(bool),
							visible = true,
			},
        };
        // 图表集
        public RptProp[] _ChartSetPro =                     // 报表图表属性集
        {
            new RptProp	{	name = "IDS_CHT_GEN", 
                            Description = "IDS_CHT_GEN_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_CHT_BGAREA_STYLE", 
                            Description = "IDS_CHT_BGAREA_STYLE_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_CHT_PLOTAREA_STYLE", 
                            Description = "IDS_CHT_PLOTAREA_STYLE_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_CHT_LEGEND", 
                            Description = "IDS_CHT_LEGEND_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_CHT_X", 
                            Description = "IDS_CHT_X_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_CHT_Y", 
                            Description = "IDS_CHT_Y_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_CHT_CATEGORY", 
                            Description = "IDS_CHT_CATEGORY_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_CHT_VALUES", 
                            Description = "IDS_CHT_VALUES_DSC",
							dataType = typeof(SubUIEditor),
							visible = true,
			},
            new RptProp	{	name = "IDS_CHT_VISIBLE", 
                            Description = "IDS_CHT_VISIBLE_DSC",
							dataType = typeof(bool),
							visible = true,
			},
        };
        // 尾注集
        public RptProp[] _TailSetPro =                      // 报表尾注属性
        {
			new RptProp	{	name = "IDS_TEXT_CAPTION", 
                            Description = "IDS_TEXT_TCAPTION_DSC",
							dataType = typeof(TextCaptionEditor),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_COLOR", 
                            Description = "IDS_TEXT_COLOR_DSC",
							dataType = typeof(Color),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_FONT", 
                            Description = "IDS_TEXT_FONT_DSC",
							dataType = typeof(Font),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_ALIGN", 
                            Description = "IDS_TEXT_ALIGN_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_TAIL_MORE", 
                            Description = "IDS_TAIL_MORE_DSC",
							dataType = typeof(SubUIEditor),
							visible = true,
            },
			new RptProp	{	name = "IDS_TAIL_VISIBLE", 
                            Description = "IDS_TAIL_VISIBLE_DSC",
							dataType = typeof(bool),
							visible = true,
			},
        };
        // 页脚集
        public RptProp[] _FooterSetPro =                    // 报表页脚属性集
        {
            new RptProp	{	name = "IDS_FOOTER_HEIGHT", 
                            Description = "IDS_FOOTER_HEIGHT_DSC",
							dataType = typeof(string),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_CAPTION", 
                            Description = "IDS_TEXT_CAPTION_DSC",
							dataType = typeof(TextCaptionEditor),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_COLOR", 
                            Description = "IDS_TEXT_COLOR_DSC",
							dataType = typeof(Color),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_FONT", 
                            Description = "IDS_TEXT_FONT_DSC",
							dataType = typeof(Font),
							visible = true,
			},
			new RptProp	{	name = "IDS_TEXT_ALIGN", 
                            Description = "IDS_TEXT_ALIGN_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_FOOTER_MORE", 
                            Description = "IDS_FOOTER_MORE_DSC",
							dataType = typeof(SubUIEditor),
							visible = true,
            },
			new RptProp	{	name = "IDS_FOOTER_VISIBLE", 
                            Description = "IDS_FOOTER_VISIBLE_DSC",
							dataType = typeof(bool),
							visible = true,
			},
        };
        // 页面集
        public RptProp[] _PageSetPro =                      // 报表页面属性集
        {
            new RptProp	{	name = "IDS_PAG_SIZE", 
                            Description = "IDS_PAG_SIZE_DSC",
							dataType = typeof(PageSetup),
							visible = true,
			},
            new RptProp	{	name = "IDS_PAG_DIRECTION", 
                            Description = "IDS_PAG_DIRECTION_DSC",
							dataType = typeof(int),
							visible = true,
			},
            new RptProp	{	name = "IDS_PAG_MARGIN", 
                            Description = "IDS_PAG_MARGIN_DSC",
							dataType = typeof(string),
							visible = true
			},
        };
        #endregion

        #region 页眉、页脚、标题、表格、图表以及尾注结构体成员变量定义

        /// <summary>
        /// One helper per section with extra texts or value lists; the constructor gives each a
        /// back reference to this object and its SectionType, and the Set methods place it as the
        /// value of the section's editor entry so the sub-editor can reach the matching list.
        /// </summary>
        private SubPropertiesInputSets subInputSetsHeader = new SubPropertiesInputSets();
        private SubPropertiesInputSets subInputSetsTitle = new SubPropertiesInputSets();
        private SubPropertiesInputSets subInputSetsTable = new SubPropertiesInputSets();
        private SubPropertiesInputSets subInputSetsChart = new SubPropertiesInputSets();
        private SubPropertiesInputSets subInputSetsTail = new SubPropertiesInputSets();
        private SubPropertiesInputSets subInputSetsFooter = new SubPropertiesInputSets();

        /// <summary>
        /// Extra text lists for the text sections; the Set methods replace them with the report's
        /// own lists by reference, and the Get methods hand the same list objects back, so edits
        /// made through the sub-editors show up in both.
        /// </summary>
        public ArrayList headerMore = new ArrayList(),          // 页眉附加文本集
            titleMore = new ArrayList(),            // 标题附加文本集
            tailMore = new ArrayList(),             // 脚注附加文本集
            footerMore = new ArrayList();           // 页脚附加文本集
        /// <summary>
        /// Column styles for the table and value series for the chart, shared by reference with the
        /// report in the same way; GetData may remove an entry from chartValues when the X data
        /// item changes.
        /// </summary>
        public ArrayList tableValues = new ArrayList(),         // 表格列属性集
            chartValues = new ArrayList();          // 图表值属性集
        /// <summary>
        /// Column keys of the report data, either strings or ColumnAttr objects; SetChartData turns
        /// them into the list of names offered for the chart category, so SetColumnsData must run
        /// before SetData for that list to be filled.
        /// </summary>
        public Dictionary<object, int> columnList = new Dictionary<object, int>(); //列名集
        /// <summary>
        /// X data item as loaded or last accepted; GetData compares the current category selection
        /// with it to detect a change of X column.
        /// </summary>
        public string xAxisItem = "";           // X轴数据名
        public IntPtr _parentHandle = new IntPtr(0);   // 父窗口句柄
        #endregion

        #region 属性方法设置
        // 构造函数
        public ReportAttr(object parent, IntPtr parentHandle)
        {
            // Each failure is caught and shown with the method name prefix, and construction
            // continues, so fields after the failing step stay unset; with a null parent nothing
            // is built and no entries are added.
            try
            {
                // 初始化传入的参数parent实际上是属性对话框
                if (parent != null)
                {
                    // 获得资源
                    _Resource = new ResourceManager(parent.GetType());
                    // 获得语言文化信息
                    _cultureInfo = CultureInfo.CurrentUICulture;
                    // The parent must be an FmReportProperties, since the cast throws otherwise;
                    // the form later supplies graphics for text measuring and the property grid
                    // refresh.
                    _parent = (FmReportProperties)parent;
                    _parentHandle = parentHandle;
                    tableBorderStyle = new CBLineType(_parent, null);
                    tableGridStyle = new CBLineType(_parent, null);
                    pageDirection = new CBPageDirection(_parent, null);
                    // 新增数据检查
                    headerHeightChk = new CheckIntVlaue(0, 1000);
                    // Bounds 0 to 1000 serve the table data row height entry, matching the header
                    // height check built just above.
                    cellHeightChk = new CheckIntVlaue(0, 1000);
                    lineWidthChk = new CheckFloatVlaue(0.25f, 10);
                    headerFooterHeight = new CheckIntVlaue(0, 100);
                    tableHeaderAlign = new CBAlignment(parent, null);
                    tableAutoFormat = new TableAutoFormat(parent, null);
                    textAlignment = new CBAlignment(parent, null);
                    tableGridAttr = new TableGridAttr(parent);
                    chartGeneral = new ChartGeneralAttr(parent);
                    // Chart helpers receive the dialog as parent; the numeric argument chooses
                    // which instance of a shared class is being built.
                    chartBgAreaAttr = new ChartAreaAttr(parent, 0);
                    chartPlotAreaAttr = new ChartAreaAttr(parent, 1);
                    chartLegendAttr = new ChartLegendAttr(parent);
                    chartAxisXAttr = new ChartAxisAttr(parent, 0);
                    chartAxisYAttr = new ChartAxisAttr(parent, 1);
                    chartCategoryAttr = new ChartCategoryAttr(parent);
                    // Starts as an empty input set so ChangeLanguage has an object to read until
                    // SetData supplies the report's own.
                    reportInputSets = new ReportInputSets();
                    //多种属性设置
                    subInputSetsHeader.parentForm = this;
                    // Each section helper learns its owner and its section type here, before
                    // InitProSet places it in any entry.
                    subInputSetsHeader.type = SectionType.Header;
                    subInputSetsTitle.parentForm = this;
                    subInputSetsTitle.type = SectionType.Title;
                    subInputSetsTable.parentForm = this;
                    subInputSetsTable.type = SectionType.Table;
                    subInputSetsChart.parentForm = this;
                    subInputSetsChart.type = SectionType.Chart;
                    subInputSetsTail.parentForm = this;
                    subInputSetsTail.type = SectionType.Tail;
                    subInputSetsFooter.parentForm = this;
                    subInputSetsFooter.type = SectionType.Footer;

                    // 新增初始化结构体
                    pageMargin = new PageMarginAttr(parent);
                    // 如果资源不空，则进行初始化工作
                    if (_Resource != null)
                    {
                        // 初始化报表属性集
                        InitProSet();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.ReportAttr:" + e.Message);
            }
        }

        #endregion

        #region 界面初始化
        // 常规：主要是报表ID、报表名、数据源、报表类型（Table，Chart）
        private void InitGeneral(string categoryName)
        {
            try
            {
                // One entry per RptProp, with the display name and description fetched from
                // resources in the current culture; the category text is passed in already
                // localized.
                for (int i = 0; i < _RptGenPro.Length; i++)
                {
                    this.Add(new PropertySpec(categoryName,
                        _Resource.GetString(_RptGenPro[i].name, _cultureInfo),
                        _Resource.GetString(_RptGenPro[i].Description, _cultureInfo),
                        _RptGenPro[i].dataType,
                        _RptGenPro[i].visible));
                }
                // General entries are looked up by name alone, without the category, so their
                // display names must not collide with names in other categories; ID, data type and
                // data source become read-only while the name stays editable.
                int index = IndexOf(_Resource.GetString("IDS_GEN_ID", _cultureInfo));
                if (index != -1)
                {
                    this[index].ReadOnly = true;
                }
                index = IndexOf(_Resource.GetString("IDS_GEN_DATATYPE", _cultureInfo));
                if (index != -1)
                {
                    this[index].ReadOnly = true;
                }
                index = IndexOf(_Resource.GetString("IDS_GEN_DATASOURCE", _cultureInfo));
                if (index != -1)
                {
                    this[index].ReadOnly = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.InitGeneral:" + e.Message);
            }
        }
        // 页眉集
        private void InitHeader(string categoryName)
        {
            try
            {
                for (int i = 0; i < _HeaderSetPro.Length; i++)
                {
                    this.Add(new PropertySpec(categoryName,
                        _Resource.GetString(_HeaderSetPro[i].name, _cultureInfo),
                        _Resource.GetString(_HeaderSetPro[i].Description, _cultureInfo),
                        _HeaderSetPro[i].dataType,
                        _HeaderSetPro[i].visible));
                }
                int index;
                // Caption, color, font and alignment share display names across header, title,
                // tail and footer, so lookups in those sections pass the category as well to hit
                // the right copy.
                index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_CAPTION", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(TextCaptionEditor), typeof(UITypeEditor));
                }
                index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_ALIGN", _cultureInfo));
                if (index != -1)
                {
                    // The alignment entry keeps int values; the shared converter translates them
                    // to and from the choices shown in the grid.
                    this[index].Converter = textAlignment;
                }
                index = IndexOf(categoryName, _Resource.GetString("IDS_HEADER_MORE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(SubUIEditor), typeof(UITypeEditor));
                }
                index = IndexOf(categoryName, _Resource.GetString("IDS_HEADER_HEIGHT", _cultureInfo));
                if (index != -1)
                {
                    // Header height takes the 0 to 100 check; footer height gets the same
                    // converter instance in InitFooter.
                    this[index].Converter = headerFooterHeight;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.InitHeader:" + e.Message);
            }
        }
        // 标题集
        private void InitTitle(string categoryName)
        {
            try
            {
                for (int i = 0; i < _TitleSetPro.Length; i++)
                {
                    this.Add(new PropertySpec(categoryName,
                        _Resource.GetString(_TitleSetPro[i].name, _cultureInfo),
                        _Resource.GetString(_TitleSetPro[i].Description, _cultureInfo),
                        _TitleSetPro[i].dataType,
                        _TitleSetPro[i].visible));
                }
                int index;
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TEXT_CAPTION", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(TextCaptionEditor), typeof(UITypeEditor));
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TEXT_ALIGN", _cultureInfo));
                if (index != -1)
                {
                    this[index].Converter = textAlignment;
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TITLE_MORE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(SubUIEditor), typeof(UITypeEditor));
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.InitTitle:" + e.Message);
            }
        }
        // 表格集
        private void InitTable(string categoryName)
        {
            try
            {
                for (int i = 0; i < _TableSetPro.Length; i++)
                {
                    this.Add(new PropertySpec(categoryName,
                        _Resource.GetString(_TableSetPro[i].name, _cultureInfo),
                        _Resource.GetString(_TableSetPro[i].Description, _cultureInfo),
                        _TableSetPro[i].dataType,
                        _TableSetPro[i].visible));
                }
                int index;
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TAB_HEADER_HEIGHT", _cultureInfo));
                if (index != -1)
                {
                    this[index].Converter = headerHeightChk;
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TAB_HEADER_ALIGN", _cultureInfo));
                if (index != -1)
                {
                    this[index].Converter = tableHeaderAlign;
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TAB_DR_HEIGHT", _cultureInfo));
                if (index != -1)
                {
                    this[index].Converter = cellHeightChk;
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TAB_COLUMNS", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(EditorOfTable), typeof(UITypeEditor));
                }
                // The grids entry holds the TableGridAttr object itself and opens it through
                // UIConverter, so grid edits change that object directly and GetTableData collects
                // them with GetData.
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TAB_GRIDS", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = tableGridAttr;
                    this[index].Editor = new EditorAttribute(typeof(UIConverter), typeof(UITypeEditor));
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.InitTable:" + e.Message);
            }
        }
        // 图表集
        private void InitChart(string categoryName)
        {
            try
            {
                for (int i = 0; i < _ChartSetPro.Length; i++)
                {
                    this.Add(new PropertySpec(categoryName,
                        _Resource.GetString(_ChartSetPro[i].name, _cultureInfo),
                        _Resource.GetString(_ChartSetPro[i].Description, _cultureInfo),
                        _ChartSetPro[i].dataType,
                        _ChartSetPro[i].visible));
                }
                int index;
                // Chart entries are found by name alone, like the general ones; each of the first
                // seven gets its helper object as value and the UIConverter editor, while the
                // values entry gets the table editor.
                index = IndexOf(
                    _Resource.GetString("IDS_CHT_GEN", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = chartGeneral;
                    this[index].Editor = new EditorAttribute(typeof(UIConverter), typeof(UITypeEditor));
                }
                index = IndexOf(
                    _Resource.GetString("IDS_CHT_BGAREA_STYLE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = chartBgAreaAttr;
                    this[index].Editor = new EditorAttribute(typeof(UIConverter), typeof(UITypeEditor));
                }
                index = IndexOf(
                    _Resource.GetString("IDS_CHT_PLOTAREA_STYLE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = chartPlotAreaAttr;
                    this[index].Editor = new EditorAttribute(typeof(UIConverter), typeof(UITypeEditor));
                }
                index = IndexOf(
                    _Resource.GetString("IDS_CHT_LEGEND", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = chartLegendAttr;
                    this[index].Editor = new EditorAttribute(typeof(UIConverter), typeof(UITypeEditor));
                }
                index = IndexOf(
                    _Resource.GetString("IDS_CHT_X", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = chartAxisXAttr;
                    this[index].Editor = new EditorAttribute(typeof(UIConverter), typeof(UITypeEditor));
                }
                index = IndexOf(
                    _Resource.GetString("IDS_CHT_Y", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = chartAxisYAttr;
                    this[index].Editor = new EditorAttribute(typeof(UIConverter), typeof(UITypeEditor));
                }
                index = IndexOf(
                    _Resource.GetString("IDS_CHT_CATEGORY", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = chartCategoryAttr;
                    this[index].Editor = new EditorAttribute(typeof(UIConverter), typeof(UITypeEditor));
                }
                index = IndexOf(
                    _Resource.GetString("IDS_CHT_VALUES", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(EditorOfTable), typeof(UITypeEditor));
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.InitChart:" + e.Message);
            }
        }
        // 尾注集
        private void InitTail(string categoryName)
        {
            try
            {
                for (int i = 0; i < _TailSetPro.Length; i++)
                {
                    this.Add(new PropertySpec(categoryName,
                        _Resource.GetString(_TailSetPro[i].name, _cultureInfo),
                        _Resource.GetString(_TailSetPro[i].Description, _cultureInfo),
                        _TailSetPro[i].dataType,
                        _TailSetPro[i].visible));
                }
                int index;
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TEXT_CAPTION", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(TextCaptionEditor), typeof(UITypeEditor));
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TEXT_ALIGN", _cultureInfo));
                if (index != -1)
                {
                    this[index].Converter = textAlignment;
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TAIL_MORE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(SubUIEditor), typeof(UITypeEditor));
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.InitTail:" + e.Message);
            }
        }
        // 页脚集
        private void InitFooter(string categoryName)
        {
            try
            {
                for (int i = 0; i < _FooterSetPro.Length; i++)
                {
                    this.Add(new PropertySpec(categoryName,
                        _Resource.GetString(_FooterSetPro[i].name, _cultureInfo),
                        _Resource.GetString(_FooterSetPro[i].Description, _cultureInfo),
                        _FooterSetPro[i].dataType,
                        _FooterSetPro[i].visible));
                }
                int index;
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TEXT_CAPTION", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(TextCaptionEditor), typeof(UITypeEditor));
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_TEXT_ALIGN", _cultureInfo));
                if (index != -1)
                {
                    this[index].Converter = textAlignment;
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_FOOTER_MORE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(SubUIEditor), typeof(UITypeEditor));
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_FOOTER_HEIGHT", _cultureInfo));
                if (index != -1)
                {
                    this[index].Converter = headerFooterHeight;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.InitFooter:" + e.Message);
            }
        }
        // 页面集
        private void InitPageSetup(string categoryName)
        {
            try
            {
                for (int i = 0; i < _PageSetPro.Length; i++)
                {
                    this.Add(new PropertySpec(categoryName,
                        _Resource.GetString(_PageSetPro[i].name, _cultureInfo),
                        _Resource.GetString(_PageSetPro[i].Description, _cultureInfo),
                        _PageSetPro[i].dataType,
                        _PageSetPro[i].visible));
                }
                int index;
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_PAG_SIZE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Editor = new EditorAttribute(typeof(PageSetupEditor), typeof(UITypeEditor));
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_PAG_DIRECTION", _cultureInfo));
                if (index != -1)
                {
                    this[index].Converter = pageDirection;
                }
                index = IndexOf(categoryName,
                    _Resource.GetString("IDS_PAG_MARGIN", _cultureInfo));
                // Margins get the PageMarginAttr object as value and no editor is assigned here;
                // the page size entry alone uses PageSetupEditor.
                if (index != -1)
                {
                    this[index].Value = pageMargin;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.InitPageSetup:" + e.Message);
            }
        }
        // 初始化
        private void InitProSet()
        {
            // Adds all entries in category order; ChangeLanguage later walks the entries with a
            // running index, so the sequence produced here is the layout it expects.
            string category = "";
            for (int i = 0; i < _Category.Length; i++)
            {
                // Resource texts may carry the two-character sequence backslash-t, which becomes a
                // real tab here; for example a stored "\\t\\t\\tChart" becomes three tabs followed
                // by "Chart", the form the category GetData rebuilds for the chart lookup.
                category = _Resource.GetString(_Category[i], _cultureInfo).ToString().Replace("\\t", "\t");
                // A category whose index matches no ReportAttrType value adds no entries.
                switch (i)
                {
                    case (int)ReportAttrType.RAT_General:
                        InitGeneral(category);
                        break;
                    case (int)ReportAttrType.RAT_Header:
                        InitHeader(category);
                        break;
                    case (int)ReportAttrType.RAT_Title:
                        InitTitle(category);
                        break;
                    case (int)ReportAttrType.RAT_Table:
                        InitTable(category);
                        break;
                    case (int)ReportAttrType.RAT_Chart:
                        InitChart(category);
                        break;
                    case (int)ReportAttrType.RAT_Tail:
                        InitTail(category);
                        break;
                    case (int)ReportAttrType.RAT_Footer:
                        InitFooter(category);
                        break;
                    case (int)ReportAttrType.RAT_Page:
                        InitPageSetup(category);
                        break;
                }
            }
        }
        #endregion

        #region 改变语言
        /// <summary>
        /// Relocalizes the table in place after the UI culture changes, renaming entries by
        /// position so values and attached objects are kept, then lets each converter and helper
        /// object refresh its own texts.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                _cultureInfo = CultureInfo.CurrentUICulture;
                // Running position of the entry being renamed; it assumes the entries sit from
                // position 0 in the order InitProSet added them, so general covers 0 to 3, header
                // starts at 4, title at 11, table at 17, chart at 25, tail at 34, footer at 40 and
                // page at 47, 50 in all.
                int index = 0;
                string category = "";
                for (int i = 0; i < _Category.Length; i++)
                {
                    category = _Resource.GetString(_Category[i], _cultureInfo).ToString().Replace("\\t", "\t");
                    switch (i)
                    {
                        case (int)ReportAttrType.RAT_General:
                            for (int j = 0; j < _RptGenPro.Length; j++)
                            {
                                ChangeLanguage(index, category, _Resource.GetString(_RptGenPro[j].name, _cultureInfo),
                                    _Resource.GetString(_RptGenPro[j].Description, _cultureInfo));
                                index++;
                            }
                            // The data type value is a localized dataset name rather than a key,
                            // so it is rebuilt from the data source using the new culture's name.
                            int dataTypeIndex = IndexOf(_Resource.GetString("IDS_GEN_DATATYPE", _cultureInfo));
                            if (dataTypeIndex != -1)
                            {
                                this[dataTypeIndex].Value = Report.GetDataSetName(reportInputSets.inputAttr.dataSource, _cultureInfo.Name);
                            }

                            break;
                        case (int)ReportAttrType.RAT_Header:
                            for (int j = 0; j < _HeaderSetPro.Length; j++)
                            {
                                ChangeLanguage(index, category, _Resource.GetString(_HeaderSetPro[j].name, _cultureInfo),
                                    _Resource.GetString(_HeaderSetPro[j].Description, _cultureInfo));
                                index++;
                            }
                            break;
                        case (int)ReportAttrType.RAT_Title:
                            for (int j = 0; j < _TitleSetPro.Length; j++)
                            {
                                ChangeLanguage(index, category, _Resource.GetString(_TitleSetPro[j].name, _cultureInfo),
                                    _Resource.GetString(_TitleSetPro[j].Description, _cultureInfo));
                                index++;
                            }
                            break;
                        case (int)ReportAttrType.RAT_Table:
                            for (int j = 0; j < _TableSetPro.Length; j++)
                            {
                                ChangeLanguage(index, category, _Resource.GetString(_TableSetPro[j].name, _cultureInfo),
                                    _Resource.GetString(_TableSetPro[j].Description, _cultureInfo));
                                index++;
                            }
                            break;
                        case (int)ReportAttrType.RAT_Chart:
                            for (int j = 0; j < _ChartSetPro.Length; j++)
                            {
                                ChangeLanguage(index, category, _Resource.GetString(_ChartSetPro[j].name, _cultureInfo),
                                    _Resource.GetString(_ChartSetPro[j].Description, _cultureInfo));
                                index++;
                            }
                            break;
                        case (int)ReportAttrType.RAT_Tail:
                            for (int j = 0; j < _TailSetPro.Length; j++)
                            {
                                ChangeLanguage(index, category, _Resource.GetString(_TailSetPro[j].name, _cultureInfo),
                                    _Resource.GetString(_TailSetPro[j].Description, _cultureInfo));
                                index++;
                            }
                            break;
                        case (int)ReportAttrType.RAT_Footer:
                            for (int j = 0; j < _FooterSetPro.Length; j++)
                            {
                                ChangeLanguage(index, category, _Resource.GetString(_FooterSetPro[j].name, _cultureInfo),
                                    _Resource.GetString(_FooterSetPro[j].Description, _cultureInfo));
                                index++;
                            }
                            break;
                        case (int)ReportAttrType.RAT_Page:
                            for (int j = 0; j < _PageSetPro.Length; j++)
                            {
                                ChangeLanguage(index, category, _Resource.GetString(_PageSetPro[j].name, _cultureInfo),
                                    _Resource.GetString(_PageSetPro[j].Description, _cultureInfo));
                                index++;
                            }
                            // Direction items are refreshed only after the page entries are
                            // renamed; the remaining converters and helpers follow once every
                            // category is done.
                            pageDirection.ChangeItems();
                            break;
                    }
                }
                textAlignment.ChangeItems();
                tableGridAttr.ChangeLanguage();
                tableAutoFormat.ChangeItems();
                tableHeaderAlign.ChangeItems();
                chartGeneral.ChangeLanguage();
                chartBgAreaAttr.ChangeLanguage();
                chartPlotAreaAttr.ChangeLanguage();
                chartLegendAttr.ChangeLanguage();
                chartAxisXAttr.ChangeLanguage();
                chartAxisYAttr.ChangeLanguage();
                chartCategoryAttr.ChangeLanguage();
                pageMargin.ChangeLanguage();
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.ChangeLanguage:" + e.Message);
            }
        }
        #endregion

        #region 报表常规属性
        // 获得报表名
        public string GetRptName()
        {
            // Returns an empty string when no name entry exists; if the entry exists but its value
            // is null, the cast yields null instead.
            string rptName = "";
            int index = IndexOf(_Resource.GetString("IDS_GEN_NAME", _cultureInfo));
            if (index != -1)
            {
                rptName = (string)this[index].Value;
            }
            return rptName;
        }
        // 设置新报表名
        public void SetRptName(string newName)
        {
            // Changes only the grid value; the Report receives it when the caller reads the
            // general entries back.
            int index = IndexOf(_Resource.GetString("IDS_GEN_NAME", _cultureInfo));
            if (index != -1)
            {
                this[index].Value = newName;
            }
        }
        //设置报表常规属性
        private void SetGeneralData(ReportInputAttr value)
        {
            // Fills the four general entries from the input attributes; each step is skipped when
            // its entry is not found.
            int index = IndexOf(_Resource.GetString("IDS_GEN_ID", _cultureInfo));
            if (index != -1)
            {
                this[index].Value = value.rptId;
            }
            index = IndexOf(_Resource.GetString("IDS_GEN_NAME", _cultureInfo));
            if (index != -1)
            {
                this[index].Value = value.name;
            }
            index = IndexOf(_Resource.GetString("IDS_GEN_DATATYPE", _cultureInfo));
            if (index != -1)
            {
                // The data type entry shows the name from Report.GetDataSetName for the data
                // source and culture, not the raw data source value.
                this[index].Value = Report.GetDataSetName(value.dataSource, _cultureInfo.Name);
            }
            index = IndexOf(_Resource.GetString("IDS_GEN_DATASOURCE", _cultureInfo));
            if (index != -1)
            {
                // A null data source id becomes an empty string so the read-only entry shows blank
                // instead of null.
                this[index].Value = value.dataSourceIdStr == null ? "" : value.dataSourceIdStr;
            }
        }
        #endregion

        #region 报表页眉属性

        // 设置文本样式数据
        private void SetTextStyleData(string categoryName, bool visible, TextStyle value)
        {
            // Fills the caption, color, font, alignment and spacing entries of a text section;
            // with visible false the entries are only hidden and keep whatever values they held.
            try
            {
                // Holds the red, green and blue parts for a color that is not a known color,
                // filled by Report.ColorNameToRGB.
                Color newColor = Color.White;
                int[] colorValue = new int[3];
                int index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_CAPTION", _cultureInfo));
                if (index != -1)
                {
                    if (visible == true)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.caption;
                        this[index].ExtendData = "";
                        // Packs the four format numbers and the section type's number into one
                        // digit string stored beside the caption, e.g. date 2, time 0, page number
                        // 1 and total pages 0 give "2010" followed by the type; GetTextStyleData
                        // reads the first four digits back one character each, so each format must
                        // stay within 0 to 9.
                        this[index].ExtendData = value.dateFormat.ToString() +
                                                   value.timeFormat.ToString() +
                                                   value.pageNumFormat.ToString() +
                                                   value.totalPageFormat.ToString() +
                                                   ((int)value.type).ToString();
                    }
                    else
                    {
                        this[index].Visible = false;
                    }
                }
                index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_COLOR", _cultureInfo));
                if (index != -1)
                {
                    if (visible == true)
                    {
                        this[index].Visible = true;
                        // Known colors go straight into the entry; any other color is rebuilt from
                        // its name into plain ARGB components so the color editor gets a concrete
                        // value.
                        if (value.color.IsKnownColor)
                        { this[index].Value = value.color; }
                        else
                        {
                            Report.ColorNameToRGB(value.color.Name, colorValue);
                            newColor = Color.FromArgb(colorValue[0], colorValue[1], colorValue[2]);
                            this[index].Value = newColor;
                        }
                    }
                    else
                    {
                        this[index].Visible = false;
                    }
                }
                index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_FONT", _cultureInfo));
                if (index != -1)
                {
                    if (visible == true)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.font;
                    }
                    else
                    {
                        this[index].Visible = false;
                    }
                }
                index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_ALIGN", _cultureInfo));
                if (index != -1)
                {
                    if (visible == true)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.align;
                    }
                    else
                    {
                        this[index].Visible = false;
                    }
                }
                // The spacing entry is handled only when the category holds an entry with that
                // name; otherwise this step is skipped.
                index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_SPACE", _cultureInfo));
                if (index != -1)
                {
                    if (visible == true)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.space;
                    }
                    else
                    {
                        this[index].Visible = false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.SetHeaderData:" + e.Message);
            }
        }
        // 取得文本样式数据
        private TextStyle GetTextStyleData(string categoryName)
        {
            // Builds a TextStyle from the category's entries; each missing entry leaves the new
            // TextStyle's own value in place, and a failure part way is reported while the partly
            // filled style is still returned.
            TextStyle textStyle = new TextStyle();
            try
            {
                Color color = Color.White;
                int index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_CAPTION", _cultureInfo));
                if (index != -1)
                {
                    textStyle.caption = (string)this[index].Value;
                    string extData = (string)this[index].ExtendData;
                    // The format digits are read only when the packed string holds more than three
                    // characters, so an empty string leaves the four formats at their defaults.
                    if (extData.Length > 3)
                    {
                        textStyle.dateFormat = Convert.ToInt32(extData.Substring(0, 1));
                        textStyle.timeFormat = Convert.ToInt32(extData.Substring(1, 1));
                        textStyle.pageNumFormat = Convert.ToInt32(extData.Substring(2, 1));
                        textStyle.totalPageFormat = Convert.ToInt32(extData.Substring(3, 1));
                    }
                }
                index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_COLOR", _cultureInfo));
                if (index != -1)
                {
                    // A null color counts as black; a color that is not a known color is stored
                    // through Report.RGBToColorName and Color.FromName, the reverse of the
                    // conversion done on the way in.
                    color = this[index].Value == null ? System.Drawing.Color.Black : (Color)(this[index].Value);
                    if (color.IsKnownColor)
                    {
                        textStyle.color = color;
                    }
                    else
                    {
                        textStyle.color = Color.FromName(Report.RGBToColorName(color));
                    }
                }
                index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_FONT", _cultureInfo));
                if (index != -1)
                {
                    // Null values fall back to defaults: the control default font here, alignment
                    // 1 and spacing 4 below.
                    textStyle.font = this[index].Value == null ?
                                     Control.DefaultFont : (Font)this[index].Value;
                }
                index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_ALIGN", _cultureInfo));
                if (index != -1)
                {
                    textStyle.align = this[index].Value == null ? 1 : (int)this[index].Value; // 1为居中，默认
                }
                index = IndexOf(categoryName, _Resource.GetString("IDS_TEXT_SPACE", _cultureInfo));
                if (index != -1)
                {
                    textStyle.space = this[index].Value == null ? 4 : (int)this[index].Value;
                }
                // The caption is measured in pixels with the dialog's graphics so the text style
                // carries its drawn size; the measured width and height are truncated, so 57.8
                // becomes 57.
                Graphics gh = _parent.CreateGraphics();
                gh.PageUnit = GraphicsUnit.Pixel;
                SizeF siz = gh.MeasureString(textStyle.caption, textStyle.font);
                textStyle.size.Width = (int)(siz.Width);
                textStyle.size.Height = (int)(siz.Height);
                gh.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.GetTextStyleData:" + e.Message);
            }
            return textStyle;
        }
        // 取得页眉数据
        private ReportText GetHeaderData()
        {
            // The height defaults to 30 when the entry is null; the text style, the shared extra
            // text list and the visible flag make up the rest of the header.
            ReportText reportHeader = new ReportText();
            try
            {
                // Category text goes through the same tab replacement as in InitProSet so it
                // equals the stored category of each entry.
                string category = _Resource.GetString("IDS_RPT_HEADER", _cultureInfo).ToString().Replace("\\t", "\t");
                int index = IndexOf(category, _Resource.GetString("IDS_HEADER_HEIGHT", _cultureInfo));
                if (index != -1)
                {
                    reportHeader.height = this[index].Value == null ? 30 : Convert.ToInt32(this[index].Value);
                }
                reportHeader.primary = GetTextStyleData(category);
                // Hands back the shared list itself, so the report's header texts and headerMore
                // remain one object.
                reportHeader.texts = headerMore;
                index = IndexOf(category, _Resource.GetString("IDS_HEADER_VISIBLE", _cultureInfo));
                if (index != -1)
                {
                    reportHeader.visible = this[index].Value == null ? false : (bool)this[index].Value;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.GetHeaderData:" + e.Message);
            }
            return reportHeader;
        }
        // 设置页眉数据:主要调用该函数更新报表属性！！！！参数value是选择的新对象
        private void SetHeaderData(bool visible, ReportText value)
        {
            // Header entries here are addressed with IndexOf results used directly, so each of
            // them must exist in the header category.
            try
            {
                // The section type is set before the text style is written, so the digit string
                // stored by SetTextStyleData ends with the header type.
                value.primary.type = SectionType.Header;
                string category = _Resource.GetString("IDS_RPT_HEADER", _cultureInfo).ToString().Replace("\\t", "\t");
                if (visible == true)
                {
                    // Visible branch shows the header entries, then loads height, the text style,
                    // the sub-editor helper, the shared text list and the visible flag; the hidden
                    // branch only hides them.
                    this[IndexOf(category, _Resource.GetString("IDS_HEADER_HEIGHT", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_HEADER_MORE", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_HEADER_VISIBLE", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_HEADER_HEIGHT", _cultureInfo))].Value = value.height;
                    SetTextStyleData(category, visible, value.primary);
                    // The more entry's value is the helper object, not the texts; the sub-editor
                    // reaches the texts through the helper's back reference and section type.
                    this[IndexOf(category, _Resource.GetString("IDS_HEADER_MORE", _cultureInfo))].Value = subInputSetsHeader;
                    headerMore = value.texts;
                    this[IndexOf(category, _Resource.GetString("IDS_HEADER_VISIBLE", _cultureInfo))].Value = value.visible;
                }
                else
                {
                    this[IndexOf(category, _Resource.GetString("IDS_HEADER_HEIGHT", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_HEADER_MORE", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_HEADER_VISIBLE", _cultureInfo))].Visible = false;
                    SetTextStyleData(category, visible, value.primary);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.SetHeaderData:" + e.Message);
            }
        }
        #endregion

        #region 报表标题属性
        // 取得标题数据
        private ReportText GetTitleData()
        {
            // Title data carries no height entry; it is the text style, the shared title text list
            // and the visible flag, which defaults to false when null.
            ReportText title = new ReportText();
            try
            {
                string category = _Resource.GetString("IDS_RPT_TITLE", _cultureInfo).ToString().Replace("\\t", "\t");
                title.primary = GetTextStyleData(category);
                title.texts = titleMore;
                int index = IndexOf(category, _Resource.GetString("IDS_TITLE_VISIBLE", _cultureInfo));
                if (index != -1)
                {
                    title.visible = this[index].Value == null ? false : (bool)this[index].Value;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.GetTitleData:" + e.Message);
            }
            return title;
        }
        // 设置标题数据
        private void SetTitleData(bool visible, ReportText value)
        {
            try
            {
                // The text style is written first in both cases, then the more and visible entries
                // are shown and loaded or just hidden.
                value.primary.type = SectionType.Title;
                string category = _Resource.GetString("IDS_RPT_TITLE", _cultureInfo).Replace("\\t", "\t");
                SetTextStyleData(category, visible, value.primary);
                if (visible == true)
                {
                    this[IndexOf(category, _Resource.GetString("IDS_TITLE_MORE", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_TITLE_VISIBLE", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_TITLE_MORE", _cultureInfo))].Value = subInputSetsTitle;
                    titleMore = value.texts;
                    this[IndexOf(category, _Resource.GetString("IDS_TITLE_VISIBLE", _cultureInfo))].Value = value.visible;
                }
                else
                {
                    this[IndexOf(category, _Resource.GetString("IDS_TITLE_MORE", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_TITLE_VISIBLE", _cultureInfo))].Visible = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.SetTitleData:" + e.Message);
            }
        }
        #endregion

        #region 表格属性
        // 取得表格数据
        private ReportTable GetTableData()
        {
            // Reads the table entries into a new ReportTable, with 20 as the default for both
            // heights, 1 for header alignment and false for showing the table.
            ReportTable rptTable = new ReportTable();
            try
            {
                string category = _Resource.GetString("IDS_RPT_TABLE", _cultureInfo).ToString().Replace("\\t", "\t");
                // The auto format is read only when an auto format entry is found in the table
                // category; otherwise autoFormat keeps the new table's own value.
                int index = IndexOf(category, _Resource.GetString("IDS_TAB_AUTOFORMAT", _cultureInfo));
                if (index != -1)
                {
                    rptTable.autoFormat = this[index].Value == null ? 0 : Convert.ToInt32(this[index].Value);
                    // A change of auto format switches the grid items: format 2 hides them, every
                    // other value shows them, and the dialog refreshes its grid so the change
                    // appears at once.
                    if (rptTable.autoFormat != lastTableAutoFormat)
                    {
                        lastTableAutoFormat = rptTable.autoFormat;
                        switch(rptTable.autoFormat)
                        {
                            case 2:
                                tableGridAttr.SetItemVisible(false);
                                break;
                            default:
                                tableGridAttr.SetItemVisible(true);
                                break;
                        }
                        tableGridAttr.SetData(rptTable.grids);
                        _parent.RefreshPropertyGrid();
                    }
                }
                index = IndexOf(category, _Resource.GetString("IDS_TAB_HEADER_FONT", _cultureInfo));
                // The header font entry is used without a found check, unlike the entries after
                // it.
                rptTable.headerFont = this[index].Value == null ?
                                System.Windows.Forms.Control.DefaultFont : (Font)this[index].Value;
                index = IndexOf(category, _Resource.GetString("IDS_TAB_HEADER_HEIGHT", _cultureInfo));
                if (index != -1)
                {
                    rptTable.headerHeight = this[index].Value == null ? 20 : Convert.ToInt32(this[index].Value);
                }
                index = IndexOf(category, _Resource.GetString("IDS_TAB_HEADER_ALIGN", _cultureInfo));
                if (index != -1)
                {
                    rptTable.headerAlignment = this[index].Value == null ? 1 : (int)this[index].Value;
                }
                index = IndexOf(category, _Resource.GetString("IDS_TAB_DATA_FONT", _cultureInfo));
                if (index != -1)
                {
                    rptTable.dataFont = this[index].Value == null ?
                                System.Windows.Forms.Control.DefaultFont : (Font)this[index].Value;
                }
                index = IndexOf(category, _Resource.GetString("IDS_TAB_DR_HEIGHT", _cultureInfo));
                if (index != -1)
                {
                    rptTable.dataRowHeight = this[index].Value == null ? 20 : Convert.ToInt32(this[index].Value);
                }
                // Grid settings come from the TableGridAttr object, which the grid edits directly,
                // and the column styles are the shared tableValues list.
                rptTable.grids = tableGridAttr.GetData();
                rptTable.columnsStyle = tableValues;
                index = IndexOf(category, _Resource.GetString("IDS_TAB_VISIBLE", _cultureInfo));
                if (index != -1)
                {
                    rptTable.showTable = this[index].Value == null ? false : (bool)this[index].Value;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.GetTableData:" + e.Message);
            }
            return rptTable;
        }
        // 设置表格数据
        private void SetTableData(bool visible, ReportTable value)
        {
            try
            {
                // Records the report's auto format so GetTableData only reacts to later changes.
                lastTableAutoFormat = value.autoFormat;
                string category = _Resource.GetString("IDS_RPT_TABLE", _cultureInfo).ToString().Replace("\\t", "\t");
                if (visible == true)
                {
				    int index = -1;
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_AUTOFORMAT", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.autoFormat;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_HEADER_FONT", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.headerFont;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_HEADER_HEIGHT", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.headerHeight;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_HEADER_ALIGN", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.headerAlignment;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_DATA_FONT", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.dataFont;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_DR_HEIGHT", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.dataRowHeight;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_GRIDS", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = true;
						// Auto formats 2 and 3 force header and data grid styles to 3, and format
						// 3 forces the border style to 3 as well; this writes into the incoming
						// grids before they are loaded into TableGridAttr.
						switch (value.autoFormat)
                        {
                            case 2:
                                value.grids.headerGridStyle = 3;
                                value.grids.dataGridStyle = 3;
                                break;
                            case 3:
                                value.grids.headerGridStyle = 3;
                                value.grids.dataGridStyle = 3;
                                value.grids.borderStyle = 3;
                                break;
                        }
                        tableGridAttr.SetData(value.grids);
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_COLUMNS", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = true;
                        // The columns entry receives the table helper while tableValues takes the
                        // report's column style list by reference.
                        this[index].Value = subInputSetsTable;

                        tableValues = value.columnsStyle;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_VISIBLE", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = true;
                        this[index].Value = value.showTable;
                    }
                }
                else
                {
                    // Hidden branch only turns off each table entry that exists and leaves values
                    // untouched.
                    int index;
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_AUTOFORMAT", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = false;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_HEADER_FONT", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = false;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_HEADER_HEIGHT", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = false;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_HEADER_ALIGN", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = false;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_DATA_FONT", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = false;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_DR_HEIGHT", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = false;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_GRIDS", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = false;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_COLUMNS", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = false;
                    }
                    index = IndexOf(category,_Resource.GetString("IDS_TAB_VISIBLE", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Visible = false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.SetTableData:" + e.Message);
            }
        }
        #endregion

        #region 图表属性
        // 设置图表数据
        private void SetChartData(bool visible, ReportChart value)
        {
            try
            {
                // Chart entries are addressed with IndexOf results used directly, so all nine must
                // exist in the chart category.
                string category = _Resource.GetString("IDS_RPT_CHART", _cultureInfo).ToString().Replace("\\t", "\t");
                if (visible == true)
                {
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_GEN", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_BGAREA_STYLE", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_PLOTAREA_STYLE", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_LEGEND", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_X", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_Y", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_CATEGORY", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_VALUES", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_VISIBLE", _cultureInfo))].Visible = true;
                    // Each helper object receives its part of the chart; the entries already hold
                    // these objects, so no entry value changes here.
                    chartGeneral.SetData(value.general);
                    chartPlotAreaAttr.SetData(value.plotArea);
                    chartBgAreaAttr.SetData(value.bgArea);
                    chartLegendAttr.SetData(value.legend);
                    chartAxisXAttr.SetData(value.xAxis);
                    chartAxisYAttr.SetData(value.yAxis);
                    // Builds the names offered for the X data set from columnList, taking a string
                    // key as is or a ColumnAttr key's name, and leaving out names equal to
                    // Report.xAxis or Report.yAxis.
                    ArrayList items = new ArrayList();
                    foreach (var key in columnList.Keys)
                    {
                        string name = "";
                        if (key is string)
                        {
                            name = (string)key;
                        }
                        else
                        {
                            name = ((ColumnAttr)key).name;
                        }
                        // For example keys "Month", "Sales" and one equal to Report.xAxis give the
                        // list "Month", "Sales".
                        if (name.Equals(Report.xAxis) || name.Equals(Report.yAxis))
                            continue;
                        items.Add(name);
                    }
                    // The loaded X data item is kept so GetData can tell later whether the user
                    // picked another X column.
                    xAxisItem = value.xDataSet.dataItem;
                    chartCategoryAttr.SetData(value.xDataSet, items);
                    // The values entry holds the chart helper, and chartValues becomes the
                    // report's own list of value series.
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_VALUES", _cultureInfo))].Value = subInputSetsChart;
                    chartValues = value.yDataSets;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_VISIBLE", _cultureInfo))].Value = value.visible;
                }
                else
                {
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_GEN", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_BGAREA_STYLE", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_PLOTAREA_STYLE", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_LEGEND", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_X", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_Y", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_CATEGORY", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_VALUES", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_CHT_VISIBLE", _cultureInfo))].Visible = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.SetChartData:" + e.Message);
            }
        }
        #endregion

        #region 脚注属性
        // 取得脚注数据
        private ReportText GetTailData()
        {
            // Tail data is the text style, the shared tail text list and the visible flag; no
            // height entry exists for this section.
            ReportText tail = new ReportText();
            try
            {
                string category = _Resource.GetString("IDS_RPT_TAIL", _cultureInfo).ToString().Replace("\\t", "\t");
                tail.primary = GetTextStyleData(category);
                tail.texts = tailMore;
                int index = IndexOf(category, _Resource.GetString("IDS_TAIL_VISIBLE", _cultureInfo));
                if (index != -1)
                {
                    tail.visible = this[index].Value == null ? false : (bool)this[index].Value;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.GetTailData:" + e.Message);
            }
            return tail;
        }
        // 设置脚注数据
        private void SetTailData(bool visible, ReportText value)
        {
            try
            {
                // Unlike the header, the tail writes its text style last, after the more and
                // visible entries are shown or hidden.
                value.primary.type = SectionType.Tail;
                string category = _Resource.GetString("IDS_RPT_TAIL", _cultureInfo).ToString().Replace("\\t", "\t");
                if (visible == true)
                {
                    this[IndexOf(category, _Resource.GetString("IDS_TAIL_MORE", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_TAIL_VISIBLE", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_TAIL_MORE", _cultureInfo))].Value = subInputSetsTail;
                    tailMore = value.texts;
                    this[IndexOf(category, _Resource.GetString("IDS_TAIL_VISIBLE", _cultureInfo))].Value = value.visible;
                }
                else
                {
                    this[IndexOf(category, _Resource.GetString("IDS_TAIL_MORE", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_TAIL_VISIBLE", _cultureInfo))].Visible = false;
                }
                SetTextStyleData(category, visible, value.primary);
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.SetTailData:" + e.Message);
            }
        }
        #endregion

        #region 页脚属性
        // 取得页脚数据
        private ReportText GetFooterData()
        {
            // Footer data mirrors the header: height defaulting to 30, text style, shared footer
            // text list and the visible flag defaulting to false.
            ReportText footer = new ReportText();
            try
            {
                string category = _Resource.GetString("IDS_RPT_FOOTER", _cultureInfo).ToString().Replace("\\t", "\t");
                int index = IndexOf(category, _Resource.GetString("IDS_FOOTER_HEIGHT", _cultureInfo));
                if (index != -1)
                {
                    footer.height = this[index].Value == null ? 30 : Convert.ToInt32(this[index].Value);
                }
                footer.primary = GetTextStyleData(category);
                footer.texts = footerMore;
                index = IndexOf(category, _Resource.GetString("IDS_FOOTER_VISIBLE", _cultureInfo));
                if (index != -1)
                {
                    footer.visible = this[index].Value == null ? false : (bool)this[index].Value;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.GetFooterData:" + e.Message);
            }
            return footer;
        }
        // 设置页脚数据
        private void SetFooterData(bool visible, ReportText value)
        {
            try
            {
                // Stamps the footer type on the text style before any entry is written, then shows
                // and loads or hides the entries as for the header.
                value.primary.type = SectionType.Footer;
                string category = _Resource.GetString("IDS_RPT_FOOTER", _cultureInfo).ToString().Replace("\\t", "\t");
                if (visible == true)
                {
                    this[IndexOf(category, _Resource.GetString("IDS_FOOTER_HEIGHT", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_FOOTER_HEIGHT", _cultureInfo))].Value = value.height;
                    SetTextStyleData(category, visible, value.primary);
                    this[IndexOf(category, _Resource.GetString("IDS_FOOTER_MORE", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_FOOTER_VISIBLE", _cultureInfo))].Visible = true;
                    this[IndexOf(category, _Resource.GetString("IDS_FOOTER_MORE", _cultureInfo))].Value = subInputSetsFooter;
                    footerMore = value.texts;
                    this[IndexOf(category, _Resource.GetString("IDS_FOOTER_VISIBLE", _cultureInfo))].Value = value.visible;
                }
                else
                {
                    this[IndexOf(category, _Resource.GetString("IDS_FOOTER_HEIGHT", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_FOOTER_MORE", _cultureInfo))].Visible = false;
                    this[IndexOf(category, _Resource.GetString("IDS_FOOTER_VISIBLE", _cultureInfo))].Visible = false;
                    SetTextStyleData(category, visible, value.primary);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.SetFooterData:" + e.Message);
            }
        }
        #endregion

        #region  页面属性
        // 取得页面数据
        private PageSetup GetPageSetup()
        {
            // Combines size from the page size entry, direction from its entry and margins from
            // pageMargin, then checks them; any exception is reported and the setup built so far
            // is returned.
            PageSetup setup = new PageSetup();
            try
            {
                string category = _Resource.GetString("IDS_RPT_PAGE", _cultureInfo).ToString().Replace("\\t", "\t");
                int index = IndexOf(category, _Resource.GetString("IDS_PAG_SIZE", _cultureInfo));
                if (index != -1)
                {
                    // The page size property holds a PageSetup object itself, which may be the
                    // report's own, so its size is copied. Direction and margins are then taken
                    // from their own grid entries and from pageMargin.
                    PageSetup size = (PageSetup)this[index].Value;
                    setup.size = size.size;
                    setup.width = size.width;
                    setup.height = size.height;
                }
                // The direction entry must exist and hold an int, since its value is cast without
                // a null or found check.
                setup.direction = (int)this[IndexOf(category, _Resource.GetString("IDS_PAG_DIRECTION", _cultureInfo))].Value;
                PageSetup margin = pageMargin.GetData();
                setup.leftMargin = margin.leftMargin;
                setup.topMargin = margin.topMargin;
                setup.rightMargin = margin.rightMargin;
                setup.bottomMargin = margin.bottomMargin;
                // Only a setup that passes every check becomes the new "last good" values. Each
                // failure case below restores just the pair of values it concerns, pushes them
                // back into the grid through SetPageSetup, and returns null. The last values start
                // as the setup that SetData loaded.
                switch (CheckPageSetup(setup))
                {
                    // Every check passed, so these figures become the ones restored on a later
                    // failure.
                    case 0:
                        lastWidht = setup.width;
                        lastHeight = setup.height;
                        lastLeft = setup.leftMargin;
                        lastTop = setup.topMargin;
                        lastRight = setup.rightMargin;
                        lastBottom = setup.bottomMargin;
                        break;
                    // Width and height outside range are both handled by restoring the last good
                    // width and height together, after the localized error message is shown.
                    case -1:
                        MessageBox.Show(_Resource.GetString("IDS_PAGE_ERR_WIDTH", _cultureInfo));
                        setup.width = lastWidht;
                        setup.height = lastHeight;
                        SetPageSetup(setup);
                        return null;
                    case -2:
                        MessageBox.Show(_Resource.GetString("IDS_PAGE_ERR_HEIGHT", _cultureInfo));
                        setup.width = lastWidht;
                        setup.height = lastHeight;
                        SetPageSetup(setup);
                        return null;
                    case -3:
                        MessageBox.Show(_Resource.GetString("IDS_PAGE_ERR_LR", _cultureInfo));
                        setup.leftMargin = lastLeft;
                        setup.rightMargin = lastRight;
                        SetPageSetup(setup);
                        return null;
                    case -4:
                        MessageBox.Show(_Resource.GetString("IDS_PAGE_ERR_TB", _cultureInfo));
                        setup.topMargin = lastTop;
                        setup.bottomMargin = lastBottom;
                        SetPageSetup(setup);
                        return null;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.GetPageSetup:" + e.Message);
            }
            return setup;
        }

        /// <summary>
        /// 检测页面设置是否符合要求
        /// </summary>
        /// <param name="value">需检测的页面配置</param>
        /// <returns>结果代码</returns>
        private int CheckPageSetup(PageSetup value)
        {
            // Width and height must lie above 0.000001 and not exceed 406.4; zero or negative
            // values fail the lower bound, so 0 gives -1 and 500 gives -1.
            if (value.width < 0.000001 || value.width > 406.4)
            {
                return -1;
            }
            if (value.height < 0.000001 || value.height > 406.4)
            {
                return -2;
            }
            // Margins on each axis must leave room on the page: width 210 with left 20 and right
            // 20 passes because 40 is below 210, while left 110 and right 100 make 210, which is
            // not below 210 and gives -3.
            if ((value.leftMargin + value.rightMargin) >= value.width)
            {
                return -3;
            }
            if ((value.topMargin + value.bottomMargin) >= value.height)
            {
                return -4;
            }
            return 0;
        }
        // 设置页面数据
        private void SetPageSetup(PageSetup value)
        {
            // Loads the page entries from a PageSetup; margins do not go into a grid entry but
            // into pageMargin.
            try
            {
                string category = _Resource.GetString("IDS_RPT_PAGE", _cultureInfo).ToString().Replace("\\t", "\t");
                int index = IndexOf(category,_Resource.GetString("IDS_PAG_SIZE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Visible = true;
                    // The size entry takes the whole PageSetup object, which GetPageSetup later
                    // reads width, height and size from.
                    this[index].Value = value;
                }
                index = IndexOf(category,_Resource.GetString("IDS_PAG_DIRECTION", _cultureInfo));
                if (index != -1)
                {
                    this[index].Visible = true;
                    this[index].Value = value.direction;
                }
                // Margins are pushed into the margin helper, which GetPageSetup reads through its
                // GetData.
                pageMargin.SetData(value);
            }
            catch (Exception e)
            {
                MessageBox.Show("ReportAttr.SetPageSetup:" + e.Message);
            }
        }
        #endregion

        #region 其它操作

        // 设置报表数据列名
        public void SetColumnsData(ReportInputSets value)
        {
            // The dictionary is replaced by the caller's dictionary, so later changes to the input
            // sets' columns show through here. Clearing first empties the old dictionary, and any
            // other holder of that old dictionary sees it emptied; the caller's own is kept.
            if (columnList != value.columnsAttr)
            {
                // Runs only when a different dictionary arrives, so passing the same dictionary
                // again does not wipe it.
                columnList.Clear();
            }
            columnList = value.columnsAttr;
        }
        // 设置是否绘制X轴最大、最小值
        public void SetXAxisMaxMinTickState(bool state)
        {
            // Forwards to the X axis helper, which decides whether the axis maximum and minimum
            // ticks are drawn.
            chartAxisXAttr.SetMaxMinTickState(state);
        }
        #endregion

        #region 将原报表数据设置菜单上
        // 将报表对象中的数据赋给报表属性菜单
        public void SetData(Report value)
        {
            // Input sets are kept first so ChangeLanguage and the category GetData can use them;
            // then each section is loaded with the report's show flag deciding whether its entries
            // are shown or only hidden.
            reportInputSets = value.Attr;
            // General data is always loaded, with no show flag involved.
            SetGeneralData(value.Attr.inputAttr);
            SetHeaderData(value.showHeader, value.Header);
            SetTitleData(value.showTitle, value.Title);
            SetTableData(value.showTable, value.Table);
            // The chart's category list comes from columnList as it stands now, so SetColumnsData
            // must already have been called with this report's columns.
            SetChartData(value.showChart, value.Chart);
            SetTailData(value.showTail, value.Tail);
            SetFooterData(value.showFooter, value.Footer);
            SetPageSetup(value.PageSetup);
            // The last good page figures start as the loaded setup, so the first failed check in
            // GetPageSetup restores the report's own values.
            lastWidht = value.PageSetup.width;
            lastHeight = value.PageSetup.height;
            lastLeft = value.PageSetup.leftMargin;
            lastTop = value.PageSetup.topMargin;
            lastRight = value.PageSetup.rightMargin;
            lastBottom = value.PageSetup.bottomMargin;
        }
        #endregion

        #region 将报表属性数据赋给报表对象
        // 将报表属性菜单中的数据赋给报表对象
        public void GetData(ref Report value)
        {
            // Only sections whose show flag is set are read back; hidden sections keep whatever
            // the report already held.
            if (value.showHeader == true)
            {
                value.Header = GetHeaderData();
            }
            if (value.showTitle == true)
            {
                value.Title = GetTitleData();
            }
            if (value.showTable == true)
            {
                value.Table = GetTableData();
            }
            // Chart parts are read from the helper objects rather than from grid entries, since
            // the grid edits those objects directly.
            if (value.showChart == true)
            {
                value.Chart.general = chartGeneral.GetData();
                value.Chart.bgArea = chartBgAreaAttr.GetData();
                value.Chart.plotArea = chartPlotAreaAttr.GetData();
                value.Chart.legend = chartLegendAttr.GetData();
                value.Chart.xAxis = chartAxisXAttr.GetData();
                value.Chart.yAxis = chartAxisYAttr.GetData();
                value.Chart.xDataSet = chartCategoryAttr.GetData();
                // When the chosen X column changed, the first value series that uses the same
                // column is removed so it is not both category and value; with X changed to
                // "Sales" and values "Sales" and "Cost", only "Cost" remains.
                if (!xAxisItem.Equals(value.Chart.xDataSet.dataItem))
                {
                    xAxisItem = value.Chart.xDataSet.dataItem;
                    for (int i = 0; i < chartValues.Count; i++)
                    {
                        ChartValue chartValue = (ChartValue)chartValues[i];
						if (chartValue.dataItem.Equals(xAxisItem))
                        {
                            chartValues.Remove(chartValue);
                            break;
                        }
                    }
                }
                // The report keeps the shared value list, which may just have lost one entry.
                value.Chart.yDataSets = chartValues;
            }
            if (value.showTail == true)
            {
                value.Tail = GetTailData();
            }
            if (value.showFooter == true)
            {
                value.Footer = GetFooterData();
            }
            // The page setup is always read, whatever the show flags say.
            PageSetup pageSetup = GetPageSetup();
            if (pageSetup != null)
            {
                value.PageSetup = pageSetup;
            }
            else
            {
                // A rejected setup leaves the report's page setup unchanged and sets the dialog's
                // static error flag.
                FmReportProperties.haveError = true;
            }
        }
        /// <summary>
        /// Reads back only the section named by the category text and, for the chart, by the
        /// subcategory text, whatever the show flags say; the names are compared after tabs are
        /// removed, against fixed spellings in two Chinese scripts and English for most sections
        /// and in two spellings for the table.
        /// </summary>
        public void GetData(ref Report value,string category, string subCategory)
        {
            // Every tab is removed so names stored with leading tabs match the fixed case labels
            // below.
            category = category.Replace("\t", "");
            subCategory = subCategory.Replace("\t", "");
            // Input sets go back on every call, whichever category is read.
            value.Attr = reportInputSets;
            // 取得所有属性设置，不管用户是否做修改
            switch (category)
            {
                case "页眉":
                case "頁首":
                case "Header":
                    value.Header = GetHeaderData();
                    break;
                case "标题":
                case "標題":
                case "Title":
                    value.Title = GetTitleData();
                    break;
                case "表":
                case "Table":
                    value.Table = GetTableData();
                    break;
                case "图表":
                case "圖表":
                case "Chart":
                    // The chart category is rebuilt with three leading tabs to find the chart
                    // visible entry, so the stored chart category must have exactly that form; the
                    // visible value is cast without a null check.
                    string chartCategory = "\t\t\t" + category;
					int index = IndexOf(chartCategory, _Resource.GetString("IDS_CHT_VISIBLE", _cultureInfo));
					value.Chart.visible = (bool)this[index].Value;
                    // Only the chart part named by the subcategory is copied; an unknown
                    // subcategory copies nothing beyond the visible flag.
                    switch (subCategory)
                    {
                        case "常规":
                        case "一般":
                        case "General":
                            value.Chart.general = chartGeneral.GetData();
                            break;
                        case "背景区样式":
                        case "背景區樣式":
                        case "BackgroundAreaStyle":
                            value.Chart.bgArea = chartBgAreaAttr.GetData();
                            break;
                        case "图表区样式":
                        case "圖表區樣式":
                        case "ChartAreaStyle":
                            value.Chart.plotArea = chartPlotAreaAttr.GetData();
                            break;
                        case "图例":
                        case "圖例":
                        case "Legend":
                            value.Chart.legend = chartLegendAttr.GetData();
                            break;
                        case "X轴":
                        case "X軸":
                        case "XAxis":
                            value.Chart.xAxis = chartAxisXAttr.GetData();
                            break;
                        case "Y轴":
                        case "Y軸":
                        case "YAxis":
                            value.Chart.yAxis = chartAxisYAttr.GetData();
                            break;
                        case "X轴数据":
                        case "X軸資料":
                        case "XDataSet":
                            value.Chart.xDataSet = chartCategoryAttr.GetData();
							if (!xAxisItem.Equals(value.Chart.xDataSet.dataItem))
                            {
                                xAxisItem = value.Chart.xDataSet.dataItem;
                                for (int i = 0; i < chartValues.Count; i++)
                                {
                                    ChartValue chartValue = (ChartValue)chartValues[i];
									if (chartValue.dataItem.Equals(xAxisItem))
                                    {
                                        chartValues.Remove(chartValue);
                                        break;
                                    }
                                }
                            }
                            break;
                        case "Y轴数据":
                        case "Y軸資料":
                        case "YDataSet":
                            // Y data sets are the shared value list itself, not a copy.
                            value.Chart.yDataSets = chartValues;
                            break;
                    }
                    break;
                case "尾注":
                case "尾註":
                case "Tail":
                    value.Tail = GetTailData();
                    break;
                case "页脚":
                case "頁尾":
                case "Footer":
                    value.Footer = GetFooterData();
                    break;
                // Page setup uses the same check and rollback as the full GetData, but no error
                // flag is set here.
                case "页面":
                case "頁面":
                case "PageSetup":
                    // A rejected setup (null) leaves the report's previous setup in place, as in
                    // the overall GetData.
                    value.PageSetup = GetPageSetup() ?? value.PageSetup;
                    break;
            }
        }
        #endregion
    }
}
