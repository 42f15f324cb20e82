/*
 * Builds localized property-grid tables for chart styling: one for line and area style (border,
 * fill and gradient), one for the chart legend, and one for advanced axis options. Each table
 * makes a ResourceManager from the parent object's type and adds one PropertySpec per RptProp
 * entry under a localized category. It then finds entries by their localized display name to
 * attach converters and editors. SetData copies a chart model object into the property values, and
 * GetData builds a new model object from them. Lookups use the cached _cultureInfo, so
 * ChangeLanguage must rename entries whenever the UI culture changes, or later IndexOf calls
 * return -1 and those properties are skipped.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ReportManager40
{
    #region 链接线及区域风格属性类--ChartConnectLineAttr
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show an instance as a nested, expandable
    /// property.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category]
    class ChartConnectLineAttr : PropertyTable
    {
        /// <summary>
        /// The constructor and ChangeLanguage both switch on this value; values above 3 match no
        /// case and leave the category as the empty string.
        /// </summary>
        private Byte areaType; //0:背景区 1:绘图区 2.图示背景区 3.链接线

        /// <summary>
        /// Created from the parent's type, so resource lookups use that type's full name and
        /// assembly. It stays null when the constructor gets a null parent, and every later method
        /// then fails inside its try block and shows a message box.
        /// </summary>
        private System.Resources.ResourceManager _Resource;
        private System.Globalization.CultureInfo _cultureInfo;
        CBLineType lineType;
        CBGradientType gradientType;
        CheckFloatVlaue lineWidthChk;
        /// <summary>
        /// Names and descriptions are resource keys, not display text. ChangeLanguage renames
        /// property i from _ProArray[i], so the order here must match the order of the Add calls in
        /// the constructor.
        /// </summary>
        RptProp[] _ProArray = new RptProp[]{
            //线形*
            new RptProp() { name = "IDS_CHT_CL_BS", Description = "IDS_CHT_CL_BS_DSC", dataType = typeof(int), visible = true },
            //线宽*
            new RptProp() { name = "IDS_CHT_CL_BW", Description = "IDS_CHT_CL_BW_DSC", dataType = typeof(string), visible = true },
            //线颜色*
            new RptProp() { name = "IDS_CHT_CL_BC", Description = "IDS_CHT_CL_BC_DSC", dataType = typeof(Color), visible = true },
            //内部填充颜色*
            new RptProp() { name = "IDS_CHT_CL_FBC", Description = "IDS_CHT_CL_FBC_DSC", dataType = typeof(Color), visible = true },
            //渐变填充类型*
            new RptProp() { name = "IDS_CHT_CL_FGT", Description = "IDS_CHT_CL_FGT_DSC", dataType = typeof(int), visible = true },
            //渐变终止颜色*
            new RptProp() { name = "IDS_CHT_CL_FGEC", Description = "IDS_CHT_CL_FGEC_DSC", dataType = typeof(Color), visible = true },
        };

        /// <summary>
        /// A null parent leaves the table empty and every field unset.
        /// </summary>
        public ChartConnectLineAttr(object parent, Byte type)
        {
            try
            {
                if (parent != null)
                {
                    areaType = type;
                    _Resource = new System.Resources.ResourceManager(parent.GetType());
                    _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                    // Converters are created before the properties exist and are attached by name
                    // after the loop below adds the properties.
                    lineType = new CBLineType(parent, null);
                    gradientType = new CBGradientType(parent, null);
                    
                        // The width property has dataType string (see _ProArray), and this
                        // converter, built with 0.25f and 10f, is attached to it below.
                        lineWidthChk = new CheckFloatVlaue(0.25f, 10f);
                    
                    if (_Resource != null)
                    {
                        String cate = "";
                        // The category text is the only part that depends on the area type; the
                        // six properties are the same for all four types.
                        switch (areaType)
                        {
                            case 0: cate = _Resource.GetString("IDS_CHT_BGAREA_STYLE", _cultureInfo); break;
                            case 1: cate = _Resource.GetString("IDS_CHT_PLOTAREA_STYLE", _cultureInfo); break;
                            case 2: cate = _Resource.GetString("IDS_CHT_LEG_AREA", _cultureInfo); break;
                            case 3: cate = _Resource.GetString("IDS_CHT_CL_STYLE", _cultureInfo); break;
                        }
                        // Each display name and description is the resource string for the current
                        // UI culture, so the names used in later IndexOf lookups depend on the
                        // culture in effect here.
                        for (int i = 0; i < _ProArray.Length; i++)
                        {
                            //加入属性
                            Add(new PropertySpec(cate,
                                _Resource.GetString(_ProArray[i].name, _cultureInfo),
                                _Resource.GetString(_ProArray[i].Description, _cultureInfo),
                                _ProArray[i].dataType,
                                _ProArray[i].visible));
                        }
                        // Converters are found by localized name. If a resource is missing, pos is
                        // -1 and the property keeps its default converter.
                        int pos = IndexOf(_Resource.GetString("IDS_CHT_CL_BS", _cultureInfo));
                        if (pos != -1)
                        {
                            this[pos].Converter = lineType;
                        }
                        pos = IndexOf(_Resource.GetString("IDS_CHT_CL_BW", _cultureInfo));
                        if (pos != -1)
                        {
                            this[pos].Converter = lineWidthChk;
                        }
                        pos = IndexOf(_Resource.GetString("IDS_CHT_CL_FGT", _cultureInfo));
                        if (pos != -1)
                        {
                            this[pos].Converter = gradientType;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller still gets an object, possibly with
                // only some properties added.
                System.Windows.Forms.MessageBox.Show("ChartAreaAttr.ChartAreaAttr:" + ex.Message);
            }
        }

        public override string ToString()
        {
            // An empty string makes the collapsed row of this expandable object show no summary
            // text, because TypeConverter's default string conversion calls ToString.
            return "";
        }

        /// <summary>
        /// Must run after CurrentUICulture changes so that display names match what SetData and
        /// GetData look up. It assumes Count equals _ProArray.Length, which holds when the
        /// constructor added every entry.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Updating the cached culture first makes this method and all later lookups use
                // the new language.
                _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                String cate = "";
                switch (areaType)
                {
                    case 0: cate = _Resource.GetString("IDS_CHT_BGAREA_STYLE", _cultureInfo); break;
                    case 1: cate = _Resource.GetString("IDS_CHT_PLOTAREA_STYLE", _cultureInfo); break;
                    case 2: cate = _Resource.GetString("IDS_CHT_LEG_AREA", _cultureInfo); break;
                    case 3: cate = _Resource.GetString("IDS_CHT_CL_STYLE", _cultureInfo); break;
                }
                for (int i = 0; i < Count; i++)
                {
                    // Each entry keeps its position and gets a new category, name and description,
                    // so an entry's index does not change when the language changes.
                    ChangeLanguage(i, cate, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }
                // The line type and gradient type lists are refreshed here.
                lineType.ChangeItems();
                // Both combo converters rebuild their item text for the new culture, so existing
                // values show in the new language.
                gradientType.ChangeItems();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ChartAreaAttr.ChangeLanguage:" + ex.Message);
            }
        }

        /// <summary>
        /// Copies a ChartArea into the six property values. If an entry's localized name is not
        /// found, that field is skipped without error.
        /// </summary>
        public void SetData(ChartArea value)
        {
            try
            {
                int pos = -1;
                // One three-element buffer is reused for all three colors; ColorNameToRGB
                // overwrites it for each non-known color before it is read.
                Int32[] color = new int[3]; Color newColor = Color.White;
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_BS", _cultureInfo));
                if (pos != -1)
                { this[pos].Value = value.borderStyle; }
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_BW", _cultureInfo));
                if (pos != -1)
                { this[pos].Value = value.borderWidth; }
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_BC", _cultureInfo));
                if (pos != -1)
                {
                    // Known colors such as Color.Red are stored as they are. Other colors carry an
                    // encoded name that ColorNameToRGB turns into red, green and blue values.
                    if (value.borderColor.IsKnownColor)
                    {
                        this[pos].Value = value.borderColor;
                    }
                    else
                    {
                        Report.ColorNameToRGB(value.borderColor.Name, color);
                        // FromArgb with three arguments gives an opaque color (alpha 255), so the
                        // grid's color editor receives a real RGB value.
                        newColor = Color.FromArgb(color[0], color[1], color[2]);
                        this[pos].Value = newColor;
                    }
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_FBC", _cultureInfo));
                if (pos != -1)
                {
                    if (value.fillColor.IsKnownColor)
                    {
                        this[pos].Value = value.fillColor;
                    }
                    else
                    {
                        // Same conversion as the border color, using the same shared buffer.
                        Report.ColorNameToRGB(value.fillColor.Name, color);
                        newColor = Color.FromArgb(color[0], color[1], color[2]);
                        this[pos].Value = newColor;
                    }
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_FGT", _cultureInfo));
                if (pos != -1)
                { this[pos].Value = value.gradientType; }
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_FGEC", _cultureInfo));
                if (pos != -1)
                {
                    if (value.gradientEndColor.IsKnownColor)
                    {
                        this[pos].Value = value.gradientEndColor;
                    }
                    else
                    {
                        // Same conversion as the border color, using the same shared buffer.
                        Report.ColorNameToRGB(value.gradientEndColor.Name, color);
                        newColor = Color.FromArgb(color[0], color[1], color[2]);
                        this[pos].Value = newColor;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ChartAreaAttr.SetData:" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a new ChartArea. Unset values fall back to: style 2, width 1, black for all three
        /// colors, and gradient type 7. If an exception occurs, a message is shown and the partly
        /// filled area is still returned.
        /// </summary>
        public ChartArea GetData()
        {
            ChartArea area = new ChartArea();
            try
            {
                int pos = -1;

                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_BS", _cultureInfo));
                if (pos != -1)
                {
                    // A non-null value must be a boxed int. Any other type throws
                    // InvalidCastException, which the catch below reports.
                    area.borderStyle = this[pos].Value == null ? 2 : (int)(this[pos].Value);
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_BW", _cultureInfo));
                if (pos != -1)
                {
                    // An unset width falls back to 1. Parsing uses the current culture, so a width
                    // such as "0.5" depends on the decimal separator.
                    area.borderWidth = float.Parse(this[pos].Value == null ? "1" : Convert.ToString(this[pos].Value));
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_BC", _cultureInfo));
                if (pos != -1)
                {
                    // This reverses SetData. A non-known color is turned into a name by
                    // Report.RGBToColorName and then into a Color with Color.FromName, so the
                    // model keeps the color as a name that SetData can decode again with
                    // ColorNameToRGB.
                    Color color = this[pos].Value == null ? Color.Black : (Color)(this[pos].Value);
                    if (color.IsKnownColor)
                    {
                        area.borderColor = color;
                    }
                    else
                    {
                        area.borderColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_FBC", _cultureInfo));
                if (pos != -1)
                {
                    // Unset fill color becomes black, with the same known/named conversion as the
                    // border color.
                    Color color = this[pos].Value == null ? Color.Black : (Color)(this[pos].Value);
                    if (color.IsKnownColor)
                    {
                        area.fillColor = color;
                    }
                    else
                    {
                        area.fillColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_FGT", _cultureInfo));
                if (pos != -1)
                {
                    // Unset gradient type becomes 7. GradientType's combo converter gives the list
                    // of meanings.
                    area.gradientType = this[pos].Value == null ? 7 : (int)(this[pos].Value);
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_CL_FGEC", _cultureInfo));
                if (pos != -1)
                {
                    // Unset gradient end color becomes black, with the same conversion as the
                    // border color.
                    Color color = this[pos].Value == null ? Color.Black : (Color)(this[pos].Value);
                    if (color.IsKnownColor)
                    {
                        area.gradientEndColor = color;
                    }
                    else
                    {
                        area.gradientEndColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ChartAreaAttr.GetData:" + ex.Message);
            }
            return area;
        }

    }
    #endregion
    #region 通过图示属性类--ChartLegendAttr
    /// <summary>
    /// Legend property table: layout, position, whether the legend sits in the plot area, a nested
    /// background style table, label font and color, and visibility.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category]
    class ChartLegendAttr : PropertyTable
    {
        private System.Resources.ResourceManager _Resource;
        private System.Globalization.CultureInfo _cultureInfo;
        CBLineType lineType;
        CBGradientType gradientType;
        CBChartLegendLayout legendLayout;

        /// <summary>
        /// The nested table for the legend background. It is stored as the value of the
        /// IDS_CHT_LEG_AREA entry, and SetData and GetData pass the legend's style through it.
        /// </summary>
        ChartAreaAttr legendArea;

        /// <summary>
        /// The IDS_CHT_LEG_AREA entry is declared as int, but the constructor sets its value to the
        /// nested legendArea table. ChangeLanguage again depends on this order matching the Add
        /// order.
        /// </summary>
        RptProp[] _ProArray = new RptProp[]{
            //图示石版布局*
            new RptProp() { name = "IDS_CHT_LEG_LAYOUT", Description = "IDS_CHT_LEG_LAYOUT_DSC", dataType = typeof(int), visible = true },
            //图示布局方式*
            new RptProp() { name = "IDS_CHT_LEG_LOCATION", Description = "IDS_CHT_LEG_LOCATION_DSC", dataType = typeof(string), visible = true },
            //图示放置在绘图区中*
            new RptProp() { name = "IDS_CHT_LEG_SHOWINCA", Description = "IDS_CHT_LEG_SHOWINCA_DSC", dataType = typeof(bool), visible = true },
            //图示背景风格属性*
            new RptProp() { name = "IDS_CHT_LEG_AREA", Description = "IDS_CHT_LEG_AREA_DSC", dataType = typeof(int), visible = true },
            //图示标签*
            new RptProp() { name = "IDS_CHT_LEG_LABEL_F", Description = "IDS_CHT_LEG_LABEL_F_DSC", dataType = typeof(Font), visible = true },
            //图示标签颜色*
            new RptProp() { name = "IDS_CHT_LEG_LABEL_C", Description = "IDS_CHT_LEG_LABEL_C_DSC", dataType = typeof(Color), visible = true },
            //图示是否可见*
            new RptProp() { name = "IDS_CHT_LEG_VISIBLE", Description = "IDS_CHT_LEG_VISIBLE_DSC", dataType = typeof(bool), visible = true }
        };

        /// <summary>
        /// With a null parent, nothing is created. Later calls then fail on null fields and show a
        /// message box.
        /// </summary>
        public ChartLegendAttr(object parent)
        {
            try
            {
                if (parent != null)
                {
                    _Resource = new System.Resources.ResourceManager(parent.GetType());
                    _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                    // Passes 2 as the area type and the same parent, so the nested table uses the
                    // same resources as this one.
                    legendArea = new ChartAreaAttr(parent, 2);
                    //图示背景类型*
                    lineType = new CBLineType(parent, null);
                    gradientType = new CBGradientType(parent, null);
                    
                    //图示石版布局方式*
                    legendLayout = new CBChartLegendLayout(parent, null);

                    if (_Resource != null)
                    {
                        string cate = "";
                        // All seven legend properties share one category.
                        cate = _Resource.GetString("IDS_CHT_LEGEND", _cultureInfo);
                        
                        for (int i = 0; i < _ProArray.Length; i++)
                        {
                            //加入属性
                            Add(new PropertySpec(cate,
                                _Resource.GetString(_ProArray[i].name, _cultureInfo),
                                _Resource.GetString(_ProArray[i].Description, _cultureInfo),
                                _ProArray[i].dataType,
                                _ProArray[i].visible));
                        }
                        int pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_AREA", _cultureInfo));
                        if (pos != -1)
                        {
                            // Giving the entry the nested table object as its value lets the grid
                            // expand it. A UIConverter editor is attached for editing it.
                            this[pos].Value = legendArea;
                            this[pos].Editor = new EditorAttribute(typeof(UIConverter),
                            typeof(System.Drawing.Design.UITypeEditor));
                        }
                        pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LAYOUT", _cultureInfo));
                        if (pos != -1)
                        {
                            this[pos].Converter = legendLayout;
                        }
                        pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LOCATION", _cultureInfo));
                        if (pos != -1)
                        {
                            // The position is a plain string edited through the drop-down editor
                            // defined below, not through a converter.
                            this[pos].Editor = new EditorAttribute(typeof(CBChartLegendPosition),
                            typeof(System.Drawing.Design.UITypeEditor));

                        }
                    }

                    
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ChartLegendAttr.ChartLegendAttr:" + ex.Message);
            }
        }

        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// Besides renaming entries, this refreshes the nested background table and the layout item
        /// text. It then translates the stored position string, because positions are stored as
        /// display text in the current language.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                string cate = "";
                cate = _Resource.GetString("IDS_CHT_LEGEND", _cultureInfo);
                for (int i = 0; i < Count; i++)
                {
                    ChangeLanguage(i, cate,
                        _Resource.GetString(_ProArray[i].name, _cultureInfo),
                        _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }
                // The nested table must rename its own entries, or its SetData and GetData lookups
                // stop matching after a language change.
                legendArea.ChangeLanguage();
                legendLayout.ChangeItems();
                int pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LOCATION", _cultureInfo));
                if (pos != -1)
                {
                    // The stored value must be a string or null. A null matches no case in the
                    // switch below, takes the default branch, and is written back unchanged.
                    string location = (string)this[pos].Value;
                    // Each group accepts the English form and the Chinese form(s) of one position
                    // and maps them to the form for the current culture. For example, "LeftTop"
                    // with culture "zh-CN" becomes "左上", and "左上" with culture "en" becomes
                    // "LeftTop". Strings that match no group are written back unchanged.
                    switch (location)
                    {
                        default:
                            break;
                        case "LeftTop":
                        case "左上":
                            {
                                // The culture name must match exactly. A culture such as "en-US"
                                // or "zh-HK" matches no case and leaves the string as it was.
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                    case "zh-TW":
                                        location = "左上";
                                        break;
                                    case "en":
                                        location = "LeftTop";
                                        break;
                                }
                            }
                            break;
                        case "LeftCenter":
                        case "左中":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                    case "zh-TW":
                                        location = "左中";
                                        break;
                                    case "en":
                                        location = "LeftCenter";
                                        break;
                                }
                            }
                            break;
                        case "LeftBottom":
                        case "左下":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                    case "zh-TW":
                                        location = "左下";
                                        break;
                                    case "en":
                                        location = "LeftBottom";
                                        break;
                                }
                            }
                            break;
                        case "RightTop":
                        case "右上":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                    case "zh-TW":
                                        location = "右上";
                                        break;
                                    case "en":
                                        location = "RightTop";
                                        break;
                                }
                            }
                            break;
                        case "RightCenter":
                        case "右中":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                    case "zh-TW":
                                        location = "右中";
                                        break;
                                    case "en":
                                        location = "RightCenter";
                                        break;
                                }
                            }
                            break;
                        case "RightBottom":
                        case "右下":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                    case "zh-TW":
                                        location = "右下";
                                        break;
                                    case "en":
                                        location = "RightBottom";
                                        break;
                                }
                            }
                            break;

                        // The top positions have separate simplified and traditional forms, so
                        // "zh-CN" and "zh-TW" get different strings here. The left, right and
                        // bottom positions use one shared form for both.
                        case "TopLeft":
                        case "顶部居左":
                        case "頂部居左":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                        location = "顶部居左";
                                        break;
                                    case "zh-TW":
                                        location = "頂部居左";
                                        break;
                                    case "en":
                                        location = "TopLeft";
                                        break;
                                }
                            }
                            break;
                        case "TopCenter":
                        case "顶部居中":
                        case "頂部居中":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                        location = "顶部居中";
                                        break;
                                    case "zh-TW":
                                        location = "頂部居中";
                                        break;
                                    case "en":
                                        location = "TopCenter";
                                        break;
                                }
                            }
                            break;
                        case "TopRight":
                        case "顶部居右":
                        case "頂部居右":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                        location = "顶部居右";
                                        break;
                                    case "zh-TW":
                                        location = "頂部居右";
                                        break;
                                    case "en":
                                        location = "TopRight";
                                        break;
                                }
                            }
                            break;
                        case "BottomLeft":
                        case "底部居左":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                    case "zh-TW":
                                        location = "底部居左";
                                        break;
                                    case "en":
                                        location = "BottomLeft";
                                        break;
                                }
                            }
                            break;
                        case "BottomCenter":
                        case "底部居中":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                    case "zh-TW":
                                        location = "底部居中";
                                        break;
                                    case "en":
                                        location = "BottomCenter";
                                        break;
                                }
                            }
                            break;
                        case "BottomRight":
                        case "底部居右":
                            {
                                switch (_cultureInfo.Name)
                                {
                                    case "zh-CN":
                                    case "zh-TW":
                                        location = "底部居右";
                                        break;
                                    case "en":
                                        location = "BottomRight";
                                        break;
                                }
                            }
                            break;
                    }
                    // Writes the translated (or unchanged) text back, so the grid and later
                    // GetData see the position in the current language.
                    this[pos].Value = location;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ChartLegendAttr.ChangeLanguage:" + ex.Message);
            }
        }

        /// <summary>
        /// Copies a ChartLegend into the properties, then passes its style to the nested background
        /// table. Any entry whose name is not found is skipped.
        /// </summary>
        public void SetData(ChartLegend value)
        {
            try
            {
                int pos = -1;
                Int32[] color = new int[3]; Color newColor = Color.White;

                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LAYOUT", _cultureInfo));
                if (pos != -1)
                { this[pos].Value = value.layout; }
                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LOCATION", _cultureInfo));
                if (pos != -1)
                { this[pos].Value = value.location; }
                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_SHOWINCA", _cultureInfo));
                if (pos != -1)
                { this[pos].Value = value.showInPlotArea; }
                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LABEL_F", _cultureInfo));
                if (pos != -1)
                { this[pos].Value = value.labelFont; }
                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LABEL_C", _cultureInfo));
                if (pos != -1)
                {
                    if (value.lableColor.IsKnownColor)
                    {
                        this[pos].Value = value.lableColor;
                    }
                    else
                    {
                        // Non-known label colors are decoded to opaque RGB through the shared
                        // buffer, as in ChartConnectLineAttr.SetData.
                        Report.ColorNameToRGB(value.lableColor.Name, color);
                        newColor = Color.FromArgb(color[0], color[1], color[2]);
                        this[pos].Value = newColor;
                    }
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_VISIBLE", _cultureInfo));
                if (pos != -1)
                {
                    this[pos].Value = value.visible;
                }
                // This runs last, so an exception earlier in the method also leaves the nested
                // table unfilled.
                legendArea.SetData(value.style);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ChartLegendAttr.SetData:" + ex.Message);
            }
        }

        /// <summary>
        /// Unlike ChartConnectLineAttr.GetData, there are no null fallbacks here. Unboxing a null
        /// layout, visibility or color throws, the catch shows a message, and the fields not yet
        /// read, including style, keep ChartLegend's defaults.
        /// </summary>
        public ChartLegend GetData()
        {
            ChartLegend legend = new ChartLegend();
            try
            {
                int pos = -1;

                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LAYOUT", _cultureInfo));
                if (pos != -1)
                {
                    legend.layout = (int)(this[pos].Value);
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LOCATION", _cultureInfo));
                if (pos != -1)
                {
                    // The position is returned in whatever language it is currently stored in; see
                    // ChangeLanguage.
                    legend.location = (string)this[pos].Value;
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_SHOWINCA", _cultureInfo));
                if (pos != -1)
                {
                    legend.showInPlotArea = (bool)this[pos].Value;
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LABEL_C", _cultureInfo));
                if (pos != -1)
                {
                    Color color = (Color)(this[pos].Value);
                    if (color.IsKnownColor)
                    {
                        legend.lableColor = color;
                    }
                    else
                    {
                        // A non-known color is turned into a named Color, matching the decoding in
                        // SetData.
                        legend.lableColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_LABEL_F", _cultureInfo));
                if (pos != -1)
                { legend.labelFont = (Font)this[pos].Value; }
                pos = IndexOf(_Resource.GetString("IDS_CHT_LEG_VISIBLE", _cultureInfo));
                if (pos != -1)
                { legend.visible = (bool)this[pos].Value; }
                // The background style comes from the nested table, which must have been filled by
                // SetData or edited in the grid.
                legend.style = legendArea.GetData();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ChartLegendAttr.GetData:" + ex.Message);
            }
            return legend;

        }
        #region 图示石版布局
        /// <summary>
        /// Combo-box converter that maps layout codes 0, 1 and 2 to localized names in the
        /// inherited _hash.
        /// </summary>
        internal class CBChartLegendLayout : ComboBoxItemTypeConvert
        {
            private System.Resources.ResourceManager _resManager;
            public CBChartLegendLayout(object parent, String[] items)
            {
                GetConvertHash(parent, items);
            }

            /// <summary>
            /// Keeps the resource manager so that ChangeItems can reload the names later. With a
            /// null parent, _resManager stays null and a later ChangeItems call throws.
            /// </summary>
            public override void GetConvertHash(object parent, String[] items)
            {
                // Clearing first means a second call rebuilds keys 0–2 instead of adding them
                // again.
                _hash.Clear();
                if (parent != null)
                {
                    System.Resources.ResourceManager rm = new System.Resources.ResourceManager(parent.GetType());
                    _resManager = rm;
                    _hash.Add(0, rm.GetString("IDS_CLA_TABLE", System.Globalization.CultureInfo.CurrentUICulture));
                    _hash.Add(1, rm.GetString("IDS_CLA_COLUMN", System.Globalization.CultureInfo.CurrentUICulture));
                    _hash.Add(2, rm.GetString("IDS_CLA_ROW", System.Globalization.CultureInfo.CurrentUICulture));
                }
            }

            /// <summary>
            /// Reloads the same three keys using the culture in effect when called; the codes stay
            /// the same and only their text changes.
            /// </summary>
            public void ChangeItems()
            {
                _hash.Clear();
                _hash.Add(0, _resManager.GetString("IDS_CLA_TABLE", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(1, _resManager.GetString("IDS_CLA_COLUMN", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(2, _resManager.GetString("IDS_CLA_ROW", System.Globalization.CultureInfo.CurrentUICulture));
            }
        }
        #endregion
        #region 图示布局方式图形界面
        /// <summary>
        /// Drop-down editor for the legend position string.
        /// </summary>
        internal class CBChartLegendPosition : System.Drawing.Design.UITypeEditor
        {
            public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
            {
                return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
            }

            /// <summary>
            /// Blocks in DropDownControl until the drop-down closes, then returns the form's
            /// selectType as the new value. Without an editor service it returns null rather than
            /// the incoming value.
            /// </summary>
            public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
            {
                System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)
                provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
                if (edSvc != null)
                {
                    // The first argument 2 is passed to ConverterForm, and the current value must
                    // be a string or null for this cast.
                    ConverterForm edForm = new ConverterForm(2, edSvc, (string)value);
                    edSvc.DropDownControl(edForm);
                    return edForm.selectType;
                }
                return null;
            }
        }
        #endregion
    }
    #endregion
    #region 高级风格属性--ChartAdvStyleAttr
    /// <summary>
    /// Table of three boolean advanced axis options, filled from and read back into a
    /// ChartAxisAdvStyle.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category]
    class ChartAdvStyleAttr : PropertyTable
    {
        private System.Resources.ResourceManager _Resource;

        private System.Globalization.CultureInfo _cultureInfo;

        /// <summary>
        /// ChangeLanguage relies on this order matching the Add order.
        /// </summary>
        RptProp[] _ProArray = new RptProp[]{
            //四舍五入边际值*
            new RptProp() { name = "IDS_CHT_ADV_1", Description = "IDS_CHT_ADV_1_DSC", dataType = typeof(bool), visible = true },
            //星象坐标轴反转刻度*
            new RptProp() { name = "IDS_CHT_ADV_2", Description = "IDS_CHT_ADV_2_DSC", dataType = typeof(bool), visible = true },
            //星象坐标轴间隔线*
            new RptProp() { name = "IDS_CHT_ADV_3", Description = "IDS_CHT_ADV_3_DSC", dataType = typeof(bool), visible = true }
        };
        /// <summary>
        /// A null parent leaves the table empty and _Resource null.
        /// </summary>
        public ChartAdvStyleAttr(object parent)
        {

            try
            {
                if (parent != null)
                {
                    _Resource = new System.Resources.ResourceManager(parent.GetType());
                    _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;

                    if (_Resource != null)
                    {
                        string cate = "";
                        //高级风格属性
                        cate = _Resource.GetString("IDS_CHT_ADV_STYLE", _cultureInfo);
                        for (int i = 0; i < _ProArray.Length; i++)
                        {
                            //加入属性
                            Add(new PropertySpec(cate,
                                _Resource.GetString(_ProArray[i].name, _cultureInfo),
                                _Resource.GetString(_ProArray[i].Description, _cultureInfo),
                                _ProArray[i].dataType,
                                _ProArray[i].visible));
                        }
                    }
                    
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartAdvStyleAttr.ChartAdvStyleAttr:" + ex.Message);
            }
        }

        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// Renames the three entries for the current UI culture. There are no converters here to
        /// refresh.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                string cate = _Resource.GetString("IDS_CHT_ADV_STYLE", _cultureInfo);
                for (int i = 0; i < Count; i++)
                {
                    ChangeLanguage(i, cate,
                        _Resource.GetString(_ProArray[i].name, _cultureInfo),
                        _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartAdvStyleAttr.ChangeLanguage:" + ex.Message);
            }
        }

        /// <summary>
        /// Copies the margin, reverse and interlaced flags into the entries. A flag whose localized
        /// name is not found is skipped.
        /// </summary>
        public void SetData(ChartAxisAdvStyle value)
        {
            try
            {
                int pos = -1;
                pos = IndexOf(_Resource.GetString("IDS_CHT_ADV_1", _cultureInfo));
                if (pos != -1)
                { this[pos].Value = value.margin; }
                pos = IndexOf(_Resource.GetString("IDS_CHT_ADV_2", _cultureInfo));
                if (pos != -1)
                { this[pos].Value = value.reverse; }
                pos = IndexOf(_Resource.GetString("IDS_CHT_ADV_3", _cultureInfo));
                if (pos != -1)
                { this[pos].Value = value.interlaced; }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartAdvStyleAttr.SetData:" + ex.Message);
            }
        }

        /// <summary>
        /// Each value is unboxed to bool with no fallback. A null value throws, the catch shows a
        /// message, and the remaining flags keep ChartAxisAdvStyle's defaults in the returned
        /// object.
        /// </summary>
        public ChartAxisAdvStyle GetData()
        {
            ChartAxisAdvStyle axis = new ChartAxisAdvStyle();
            try
            {
                int pos = -1;

                pos = IndexOf(_Resource.GetString("IDS_CHT_ADV_1", _cultureInfo));
                if (pos != -1)
                {
                    axis.margin = (bool)this[pos].Value;
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_ADV_2", _cultureInfo));
                if (pos != -1)
                {
                    axis.reverse = (bool)this[pos].Value;
                }
                pos = IndexOf(_Resource.GetString("IDS_CHT_ADV_3", _cultureInfo));
                if (pos != -1)
                {
                    axis.interlaced = (bool)this[pos].Value;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ChartAdvStyleAttr.GetData:" + ex.Message);
            }
            return axis;
        }
    }
    #endregion
}
