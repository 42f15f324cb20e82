/*
 * Two property tables feed a property grid that edits chart settings. ChartGeneralAttr covers
 * size, chart type, subtype and title. ChartAreaAttr covers border, fill and gradient for one of
 * four chart areas. Each constructor builds its grid rows with labels from a ResourceManager for
 * the current UI culture and attaches converters to some rows. SetData copies a data object into
 * the rows, GetData reads them back into a new object, and ChangeLanguage relabels everything.
 * Rows are always found by their localized display name, so the culture held in _cultureInfo has
 * to match the labels the rows currently carry.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Globalization;

namespace ReportManager40
{
    #region 图表属性
    #region 图表区属性
    /// <summary>
    /// Holds the general chart rows and keeps the subtype choice list in step with the chart type,
    /// so that switching between the two types swaps the available subtypes.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), CategoryAttribute]
    internal class ChartGeneralAttr : PropertyTable
    {
        private System.Resources.ResourceManager _Resource;
        private CultureInfo _cultureInfo;

        /// <summary>
        /// Each row is added in this order and ChangeLanguage relabels row i from entry i, so
        /// reordering these entries without also reordering the rows mislabels the grid.
        /// </summary>
        private RptProp[] _ProArray = {
										  new RptProp{name="IDS_CHT_GEN_WIDTH", Description="IDS_CHT_GEN_WIDTH_DSC", dataType=typeof(string), visible=true},
                                          new RptProp{name="IDS_CHT_GEN_HEIGHT", Description="IDS_CHT_GEN_HEIGHT_DSC", dataType=typeof(string), visible=true},
                                          new RptProp{name="IDS_CHT_GEN_TYPE", Description="IDS_CHT_GEN_TYPE_DSC", dataType=typeof(int), visible=true},
                                          new RptProp{name="IDS_CHT_GEN_SUBTYPE", Description="IDS_CHT_GEN_SUBTYPE_DSC", dataType=typeof(int), visible=true},
                                          new RptProp{name="IDS_CHT_GEN_TITLE", Description="IDS_CHT_GEN_TITLE_DSC", dataType=typeof(string), visible=true},
                                          new RptProp{name="IDS_CHT_GEN_TFONT", Description="IDS_CHT_GEN_TFONT_DSC", dataType=typeof(Font), visible=true},
                                          new RptProp{name="IDS_CHT_GEN_TCOLOR", Description="IDS_CHT_GEN_TCOLOR_DSC", dataType=typeof(Color), visible=true}
		                              };
        /// <summary>
        /// Display names for the two chart types; the array index is the value the type row stores,
        /// 0 or 1.
        /// </summary>
        private string[] chartTypes = new string[2];
        /// <summary>
        /// Display names for the current subtypes. The line type fills two slots and leaves the
        /// third empty, while the scatter type fills all three.
        /// </summary>
        private string[] chartSubTypes = new string[3];
        /// <summary>
        /// The chart type seen by the last GetData call. It starts at 0 and is compared with the
        /// type row to detect that the user changed the type.
        /// </summary>
        private int lastChartType;
        /// <summary>
        /// The subtype last recorded for the line type and for the scatter type. GetData puts the
        /// matching one back into the subtype row after a type switch, and SetData and
        /// ChangeLanguage update them.
        /// </summary>
        private int lineTypeSel;
        private int scatterTypeSel;
        private CBChartType chartType;
        private CBChartSubType chartSubType;
        /// <summary>
        /// Constructed with 0 and 11518, and one instance is shared by both the width row and the
        /// height row.
        /// </summary>
        private CheckIntVlaue chartSizeChk = new CheckIntVlaue(0, 11518);

        /// <summary>
        /// With a null parent nothing is built and _Resource stays null, so later calls throw
        /// inside their own try blocks and end in a message box. Any exception during construction
        /// is likewise shown in a message box and leaves the table partly filled.
        /// </summary>
        public ChartGeneralAttr(object parent)
        {
            try
            {
                if (parent != null)
                {
                    _Resource = new System.Resources.ResourceManager(parent.GetType());
                    _cultureInfo = CultureInfo.CurrentUICulture;
                    if (_Resource != null)
                    {
                        // Turns the two-character sequence backslash-t in the resource text into a
                        // real tab character before it is used as the category name.
                        string Category = _Resource.GetString("IDS_CHT_GEN", _cultureInfo).Replace("\\t", "\t");
                        for (int i = 0; i < _ProArray.Length; i++)
                        {
                            this.Add(new PropertySpec(Category, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo), _ProArray[i].dataType, _ProArray[i].visible));
                        }
                        chartTypes[0] = _Resource.GetString("IDS_CT_LINE", _cultureInfo);
                        chartTypes[1] = _Resource.GetString("IDS_CT_SCATTER", _cultureInfo);
                        // A null parent is passed here; GetConvertHash in the nested converters
                        // does not read it.
                        chartType = new CBChartType(null, chartTypes);
                        chartSubTypes[0] = _Resource.GetString("IDS_CT_LINE_GEN", _cultureInfo);
                        chartSubTypes[1] = _Resource.GetString("IDS_CT_LINE_SMO", _cultureInfo);
                        // An empty entry is skipped by the converter, so at first the subtype list
                        // shows only the two line subtypes, keyed 0 and 1.
                        chartSubTypes[2] = "";
                        chartSubType = new CBChartSubType(null, chartSubTypes);

                        // The lookup uses the localized label, so a resource string that is
                        // missing or different for this culture leaves the row without its
                        // converter.
                        int index = IndexOf(_Resource.GetString("IDS_CHT_GEN_TYPE", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = chartType;
                        }
                        index = IndexOf(_Resource.GetString("IDS_CHT_GEN_SUBTYPE", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = chartSubType;
                        }
                        index = IndexOf(_Resource.GetString("IDS_CHT_GEN_WIDTH", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = chartSizeChk;
                        }
                        index = IndexOf(_Resource.GetString("IDS_CHT_GEN_HEIGHT", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = chartSizeChk;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartGeneralAttr.ChartGeneralAttr:" + ex.Message);
            }
        }

        /// <summary>
        /// Returning an empty string gives the expandable parent row blank text in the grid instead
        /// of the type name.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
        /// <summary>
        /// Relabels every row and the type list for the current culture, then rebuilds the subtype
        /// list only for the type now selected. It also records the current subtype row value into
        /// the remembered selection for that type.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                _cultureInfo = CultureInfo.CurrentUICulture;
                string Category = _Resource.GetString("IDS_CHT_GEN", _cultureInfo).Replace("\\t", "\t");
                // This relies on the rows having been added in _ProArray order, so row i takes the
                // labels of entry i.
                for (int i = 0; i < this.Count; i++)
                {
                    ChangeLanguage(i, Category, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }
                chartTypes[0] = _Resource.GetString("IDS_CT_LINE", _cultureInfo);
                chartTypes[1] = _Resource.GetString("IDS_CT_SCATTER", _cultureInfo);
                chartType.ChangeItems(chartTypes);

                int currentType = 0;
                // This lookup uses the new culture's label, so it only succeeds because the
                // relabeling loop above has already run.
                int index = IndexOf(_Resource.GetString("IDS_CHT_GEN_TYPE", _cultureInfo));
                if (index != -1)
                {
                    currentType = ((this[index].Value == null) ? 0 : (int)this[index].Value);
                }
                // A type value other than 0 or 1 leaves the subtype list and both remembered
                // selections unchanged.
                switch (currentType)
                {
                    case 0:
                        chartSubTypes[0] = _Resource.GetString("IDS_CT_LINE_GEN", _cultureInfo);
                        chartSubTypes[1] = _Resource.GetString("IDS_CT_LINE_SMO", _cultureInfo);
                        chartSubTypes[2] = "";
                        chartSubType.ChangeItems(chartSubTypes);
                        index = IndexOf(_Resource.GetString("IDS_CHT_GEN_SUBTYPE", _cultureInfo));
                        if (index != -1)
                        {
                            lineTypeSel = ((this[index].Value == null) ? 0 : (int)this[index].Value);
                        }
                        break;
                    case 1:
                        chartSubTypes[0] = _Resource.GetString("IDS_CT_SCATTER_XY", _cultureInfo);
                        chartSubTypes[1] = _Resource.GetString("IDS_CT_SCATTER_LINE", _cultureInfo);
                        chartSubTypes[2] = _Resource.GetString("IDS_CT_SCATTER_SMO", _cultureInfo);
                        chartSubType.ChangeItems(chartSubTypes);
                        index = IndexOf(_Resource.GetString("IDS_CHT_GEN_SUBTYPE", _cultureInfo));
                        if (index != -1)
                        {
                            scatterTypeSel = ((this[index].Value == null) ? 0 : (int)this[index].Value);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartGeneralAttr.ChangeLanguage:" + ex.Message);
            }
        }

        /// <summary>
        /// Refreshes _cultureInfo first, so the row lookups use current-culture labels. The subtype
        /// list is rebuilt for the incoming type before the subtype row is set, so the stored index
        /// is one the list contains.
        /// </summary>
        public void SetData(ChartGeneral value)
        {
            try
            {
                int index = -1;
                int[] rgb = new int[3] { 0, 0, 0 };
                Color newColor = Color.White;
                _cultureInfo = CultureInfo.CurrentUICulture;
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_WIDTH", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.chartWidth;
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_HEIGHT", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.chartHeight;
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_TYPE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.chartType;
                    switch (value.chartType)
                    {
                        case 0:
                            chartSubTypes[0] = _Resource.GetString("IDS_CT_LINE_GEN", _cultureInfo);
                            chartSubTypes[1] = _Resource.GetString("IDS_CT_LINE_SMO", _cultureInfo);
                            chartSubTypes[2] = "";
                            chartSubType.ChangeItems(chartSubTypes);
                            // The incoming subtype becomes the remembered line selection, so a
                            // later switch away and back restores it.
                            lineTypeSel = value.chartSubType;
                            break;
                        case 1:
                            chartSubTypes[0] = _Resource.GetString("IDS_CT_SCATTER_XY", _cultureInfo);
                            chartSubTypes[1] = _Resource.GetString("IDS_CT_SCATTER_LINE", _cultureInfo);
                            chartSubTypes[2] = _Resource.GetString("IDS_CT_SCATTER_SMO", _cultureInfo);
                            chartSubType.ChangeItems(chartSubTypes);
                            scatterTypeSel = value.chartSubType;
                            break;
                    }
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_SUBTYPE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.chartSubType;
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_TITLE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.titleText;
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_TFONT", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.titleFont;
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_TCOLOR", _cultureInfo));
                if (index != -1)
                {
                    // Known colours are stored unchanged. Any other colour is carried on the data
                    // object by name, and that name is converted here into a red, green, blue
                    // colour for the grid.
                    if (value.titleColor.IsKnownColor)
                    {
                        this[index].Value = value.titleColor;
                    }
                    else
                    {
                        // The rgb array is passed in and then read as red, green and blue by the
                        // next line.
                        Report.ColorNameToRGB(value.titleColor.Name, rgb);
                        newColor = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
                        this[index].Value = newColor;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartGeneralAttr.SetData:" + ex.Message);
            }
        }
        /// <summary>
        /// Builds a new ChartGeneral from the rows. Besides reading, it also reacts to a type
        /// change by swapping the subtype list and writing the remembered subtype back into the
        /// grid. An exception shows a message box and returns whatever fields were filled before
        /// it.
        /// </summary>
        public ChartGeneral GetData()
        {
            ChartGeneral value = new ChartGeneral();
            int index = -1;

            try
            {
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_WIDTH", _cultureInfo));
                if (index != -1)
                {
                    // The width and height rows are typed string, so Convert.ToInt32 accepts
                    // either text or a number. An unset row gives 400 by 300.
                    value.chartWidth = ((this[index].Value == null) ? 400 : Convert.ToInt32(this[index].Value));
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_HEIGHT", _cultureInfo));
                if (index != -1)
                {
                    value.chartHeight = ((this[index].Value == null) ? 300 : Convert.ToInt32(this[index].Value));
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_TYPE", _cultureInfo));
                if (index != -1)
                {
                    value.chartType = ((this[index].Value == null) ? 0 : (int)this[index].Value);
                    index = -1;
                    // Worked example: after SetData with type 1 and subtype 2, lastChartType is
                    // still 0 while the row says 1. So the scatter list is loaded and the subtype
                    // row is set to scatterTypeSel, which SetData made 2. The value read below is
                    // therefore 2 again, and lastChartType becomes 1.
                    if (lastChartType != value.chartType)
                    {
                        lastChartType = value.chartType;
                        switch (value.chartType)
                        {
                            case 0:
                                chartSubTypes[0] = _Resource.GetString("IDS_CT_LINE_GEN", _cultureInfo);
                                chartSubTypes[1] = _Resource.GetString("IDS_CT_LINE_SMO", _cultureInfo);
                                chartSubTypes[2] = "";
                                chartSubType.ChangeItems(chartSubTypes);
                                // The subtype row is overwritten with the remembered selection for
                                // the new type, replacing an index that may not exist in the new
                                // list.
                                this[IndexOf(_Resource.GetString("IDS_CHT_GEN_SUBTYPE", _cultureInfo))].Value = lineTypeSel;
                                break;
                            case 1:
                                chartSubTypes[0] = _Resource.GetString("IDS_CT_SCATTER_XY", _cultureInfo);
                                chartSubTypes[1] = _Resource.GetString("IDS_CT_SCATTER_LINE", _cultureInfo);
                                chartSubTypes[2] = _Resource.GetString("IDS_CT_SCATTER_SMO", _cultureInfo);
                                chartSubType.ChangeItems(chartSubTypes);
                                this[IndexOf(_Resource.GetString("IDS_CHT_GEN_SUBTYPE", _cultureInfo))].Value = scatterTypeSel;
                                break;
                        }
                    }
                }
                // Read after the block above, so a type switch yields the restored subtype, not
                // the one chosen under the old type.
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_SUBTYPE", _cultureInfo));
                if (index != -1)
                {
                    value.chartSubType = ((this[index].Value == null) ? 0 : (int)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_TITLE", _cultureInfo));
                if (index != -1)
                {
                    value.titleText = ((this[index].Value == null) ? "" : (string)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_TFONT", _cultureInfo));
                if (index != -1)
                {
                    value.titleFont = ((this[index].Value == null) ? Control.DefaultFont : (Font)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_GEN_TCOLOR", _cultureInfo));
                if (index != -1)
                {
                    // An unset colour row reads as black.
                    Color color = ((this[index].Value == null) ? Color.Black : (Color)this[index].Value);
                    if (color.IsKnownColor)
                    {
                        value.titleColor = color;
                    }
                    else
                    {
                        // A colour that is not a known colour is turned into a name with
                        // Report.RGBToColorName and stored as a named Color. SetData reverses this
                        // step.
                        value.titleColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartGeneralAttr.GetData:" + ex.Message);
            }
            return value;
        }
        #region 类型转换
        /// <summary>
        /// Combo-box converter for the chart type; the parent argument is not used.
        /// </summary>
        internal class CBChartType : ComboBoxItemTypeConvert
        {
            public CBChartType(object parent, string[] items)
            {
                GetConvertHash(parent, items);
            }
            /// <summary>
            /// Rebuilds the choices as index-to-text pairs, skipping empty strings but keeping the
            /// original indices. For example, items A, B and an empty string give keys 0 and 1
            /// only.
            /// </summary>
            public override void GetConvertHash(object parent, string[] items)
            {
                _hash.Clear();
                for (int i = 0; i < items.Length; i++)
                {
                    if (!items[i].Equals(""))
                    {
                        _hash.Add(i, items[i]);
                    }
                }
            }
            /// <summary>
            /// Same rebuild as GetConvertHash, used when the text changes with the language or the
            /// chart type.
            /// </summary>
            public void ChangeItems(string[] items)
            {
                _hash.Clear();
                for (int i = 0; i < items.Length; i++)
                {
                    if (!items[i].Equals(""))
                    {
                        _hash.Add(i, items[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Combo-box converter for the chart subtype. Its key set shrinks to 0 and 1 when the third
        /// item is empty, as it is for the line type.
        /// </summary>
        internal class CBChartSubType : ComboBoxItemTypeConvert
        {
            public CBChartSubType(object parent, string[] items)
            {
                GetConvertHash(parent, items);
            }
            public override void GetConvertHash(object parent, string[] items)
            {
                _hash.Clear();
                for (int i = 0; i < items.Length; i++)
                {
                    if (!items[i].Equals(""))
                    {
                        _hash.Add(i, items[i]);
                    }
                }
            }
            public void ChangeItems(string[] items)
            {
                _hash.Clear();
                for (int i = 0; i < items.Length; i++)
                {
                    if (!items[i].Equals(""))
                    {
                        _hash.Add(i, items[i]);
                    }
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Holds the border, fill and gradient rows for one chart area. The area kind passed in only
    /// decides which category heading the rows are grouped under.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), CategoryAttribute]
    internal class ChartAreaAttr : PropertyTable
    {
        /// <summary>
        /// 0 to 3 pick the background, plot, legend or remaining category label. Any other value
        /// leaves the category empty.
        /// </summary>
        private byte areaType;

        private System.Resources.ResourceManager _Resource;
        private CultureInfo _cultureInfo;

        private CBLineType lineType;
        private CBGradientType gradientType;
        private CheckFloatVlaue lineWidthChk;
        /// <summary>
        /// As in ChartGeneralAttr, ChangeLanguage relabels row i from entry i, so this order must
        /// match the order of the rows.
        /// </summary>
        private RptProp[] _ProArray = {
										  new RptProp{name="IDS_CHT_AREA_BS", Description="IDS_CHT_AREA_BS_DSC", dataType=typeof(int), visible=true},
                                          new RptProp{name="IDS_CHT_AREA_BW", Description="IDS_CHT_AREA_BW_DSC", dataType=typeof(string), visible=true},
                                          new RptProp{name="IDS_CHT_AREA_BC", Description="IDS_CHT_AREA_BC_DSC", dataType=typeof(Color), visible=true},
                                          new RptProp{name="IDS_CHT_AREA_FBC", Description="IDS_CHT_AREA_FBC_DSC", dataType=typeof(Color), visible=true},
                                          new RptProp{name="IDS_CHT_AREA_FGT", Description="IDS_CHT_AREA_FGT_DSC", dataType=typeof(int), visible=true},
                                          new RptProp{name="IDS_CHT_AREA_FGEC", Description="IDS_CHT_AREA_FGEC_DSC", dataType=typeof(Color), visible=true}
		                              };

        /// <summary>
        /// A null parent builds nothing, and later calls then fail inside their try blocks with a
        /// message box. The converters are created before the rows exist and are attached once the
        /// rows are added.
        /// </summary>
        public ChartAreaAttr(object parent, byte type)
        {
            try
            {
                if (parent != null)
                {
                    areaType = type;
                    _Resource = new System.Resources.ResourceManager(parent.GetType());
                    _cultureInfo = CultureInfo.CurrentUICulture;
                    lineType = new CBLineType(parent, null);
                    gradientType = new CBGradientType(parent, null);
                    // Constructed with 0.25 and 10 and attached to the text-typed border width
                    // row.
                    lineWidthChk = new CheckFloatVlaue(0.25f, 10);
                    if (_Resource != null)
                    {
                        string Category = "";
                        // The category is not passed through the tab replacement used for the
                        // general table.
                        switch (areaType)
                        {
                            case 0:
                                Category = _Resource.GetString("IDS_CHT_BGAREA_STYLE", _cultureInfo);
                                break;
                            case 1:
                                Category = _Resource.GetString("IDS_CHT_PLOTAREA_STYLE", _cultureInfo);
                                break;
                            case 2:
                                Category = _Resource.GetString("IDS_CHT_LEG_AREA", _cultureInfo);
                                break;
                            case 3:
                                Category = _Resource.GetString("IDS_CHT_CL_STYLE", _cultureInfo);
                                break;
                        }
                        for (int i = 0; i < _ProArray.Length; i++)
                        {
                            this.Add(new PropertySpec(Category, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo), _ProArray[i].dataType, _ProArray[i].visible));
                        }
                        int index = IndexOf(_Resource.GetString("IDS_CHT_AREA_BS", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = lineType;
                        }
                        index = IndexOf(_Resource.GetString("IDS_CHT_AREA_BW", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = lineWidthChk;
                        }
                        index = IndexOf(_Resource.GetString("IDS_CHT_AREA_FGT", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = gradientType;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartAreaAttr.ChartAreaAttr:" + ex.Message);
            }
        }
        public override string ToString()
        {
            return "";
        }
        /// <summary>
        /// Relabels the rows and the line-style and gradient lists for the current culture.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                _cultureInfo = CultureInfo.CurrentUICulture;

                string Category = "";
                switch (areaType)
                {
                    case 0:
                        Category = _Resource.GetString("IDS_CHT_BGAREA_STYLE", _cultureInfo);
                        break;
                    case 1:
                        Category = _Resource.GetString("IDS_CHT_PLOTAREA_STYLE", _cultureInfo);
                        break;
                    case 2:
                        Category = _Resource.GetString("IDS_CHT_LEG_AREA", _cultureInfo);
                        break;
                    case 3:
                        Category = _Resource.GetString("IDS_CHT_CL_STYLE", _cultureInfo);
                        break;
                }
                // The line-style and gradient lists are refreshed after the rows; their
                // ChangeItems take no arguments.
                for (int i = 0; i < this.Count; i++)
                {
                    ChangeLanguage(i, Category, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }
                lineType.ChangeItems();
                gradientType.ChangeItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartAreaAttr.ChangeLanguage:" + ex.Message);
            }
        }

        /// <summary>
        /// Unlike ChartGeneralAttr.SetData, this does not refresh _cultureInfo, so the lookups use
        /// the culture from the constructor or the last ChangeLanguage call. Rows whose label is
        /// not found are skipped.
        /// </summary>
        public void SetData(ChartArea value)
        {
            try
            {
                int index = -1;
                // One rgb array is reused for the border, fill and gradient-end colours. Each
                // conversion reads it right after Report.ColorNameToRGB is given it, so values
                // from one colour are not carried into the next.
                int[] rgb = new int[3] { 0, 0, 0 };
                Color newColor = Color.White;
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_BS", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.borderStyle;
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_BW", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.borderWidth;
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_BC", _cultureInfo));
                if (index != -1)
                {
                    // Known colours pass through; any other colour's name is converted to red,
                    // green and blue for the grid.
                    if (value.borderColor.IsKnownColor)
                    {
                        this[index].Value = value.borderColor;
                    }
                    else
                    {
                        Report.ColorNameToRGB(value.borderColor.Name, rgb);
                        newColor = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
                        this[index].Value = newColor;
                    }
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_FBC", _cultureInfo));
                if (index != -1)
                {
                    if (value.fillColor.IsKnownColor)
                    {
                        this[index].Value = value.fillColor;
                    }
                    else
                    {
                        Report.ColorNameToRGB(value.fillColor.Name, rgb);
                        newColor = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
                        this[index].Value = newColor;
                    }
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_FGT", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.gradientType;
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_FGEC", _cultureInfo));
                if (index != -1)
                {
                    if (value.gradientEndColor.IsKnownColor)
                    {
                        this[index].Value = value.gradientEndColor;
                    }
                    else
                    {
                        Report.ColorNameToRGB(value.gradientEndColor.Name, rgb);
                        newColor = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
                        this[index].Value = newColor;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartAreaAttr.SetData:" + ex.Message);
            }
        }
        /// <summary>
        /// Reads grid values into a new ChartArea. Unset style, width and gradient rows fall back to
        /// 2, 1 and 7, and unset colours to black.
        /// </summary>
        public ChartArea GetData()
        {
            ChartArea value = new ChartArea();
            try
            {
                int index = -1;
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_BS", _cultureInfo));
                if (index != -1)
                {
                    // The cast requires the row to hold a boxed int. Values from the line-style
                    // converter or from SetData are expected to be ints.
                    value.borderStyle = ((this[index].Value == null) ? 2 : (int)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_BW", _cultureInfo));
                if (index != -1)
                {
                    // The width is stored as text in the grid and parsed back to a float here. An
                    // unset width falls back to 1.
                    value.borderWidth = float.Parse((this[index].Value == null) ? "1" : Convert.ToString(this[index].Value));
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_BC", _cultureInfo));
                if (index != -1)
                {
                    // Colours that are not known colours are turned back into a named Color,
                    // mirroring the name-to-RGB step in SetData.
                    Color color = ((this[index].Value == null) ? Color.Black : (Color)this[index].Value);
                    if (color.IsKnownColor)
                    {
                        value.borderColor = color;
                    }
                    else
                    {
                        value.borderColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_FBC", _cultureInfo));
                if (index != -1)
                {
                    Color color = ((this[index].Value == null) ? Color.Black : (Color)this[index].Value);
                    if (color.IsKnownColor)
                    {
                        value.fillColor = color;
                    }
                    else
                    {
                        value.fillColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_FGT", _cultureInfo));
                if (index != -1)
                {
                    value.gradientType = ((this[index].Value == null) ? 7 : (int)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AREA_FGEC", _cultureInfo));
                if (index != -1)
                {
                    Color color = ((this[index].Value == null) ? Color.Black : (Color)this[index].Value);
                    if (color.IsKnownColor)
                    {
                        value.gradientEndColor = color;
                    }
                    else
                    {
                        value.gradientEndColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the caller still receives the partly filled ChartArea. Fields
                // not yet read keep whatever the ChartArea constructor gives them.
                MessageBox.Show("ChartAreaAttr.GetData:" + ex.Message);
            }
            return value;
        }
    }
    #endregion

    #endregion
}
