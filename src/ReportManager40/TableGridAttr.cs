/*
 * Builds a property-grid table of nine table-line settings: style, width and color for the border,
 * the header lines and the data-area lines. Names, descriptions and the category come from a
 * resource manager tied to the parent's type, in the current UI culture. The constructor adds the
 * entries from _ProArray and attaches one shared style converter and one shared width converter.
 * Every later method finds an entry by its localized display name, so the culture used for a
 * lookup must match the one the names were last set with. SetData copies a TableGrids into the
 * entries, GetData reads them back, ChangeLanguage renames entries in place, and SetItemVisible
 * shows or hides the six header and data-area entries.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace ReportManager40
{
    /// <summary>
    /// 表格线属性类
    /// 主要用来在属性编辑器中显示表格线属性
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), Category("表格线")]
    class TableGridAttr : PropertyTable
    {
        #region Define Property

        /// <summary>
        /// 资源文件管理器
        /// </summary>
        private System.Resources.ResourceManager _Resource;

        /// <summary>
        /// 用于获取资源文件指定文化某地区的实例
        /// </summary>
        private System.Globalization.CultureInfo _cultureInfo = null;

        /// <summary>
        /// 属性数组，设置每一个属性的名称，描述，类型和属性面板上的可见性
        /// </summary>
        private RptProp[] _ProArray = {
            new RptProp{name = "IDS_TAB_BORDER_STYLE", Description = "IDS_TAB_BORDER_STYLE_DSC", dataType = typeof(int), visible = true},
            new RptProp{name = "IDS_TAB_BORDER_WIDTH", Description = "IDS_TAB_BORDER_WIDTH_DSC", dataType = typeof(string), visible = true},
            new RptProp{name = "IDS_TAB_BORDER_COLOR", Description = "IDS_TAB_BORDER_COLOR_DSC", dataType = typeof(Color), visible = true},
            new RptProp{name = "IDS_TAB_HGRID_STYLE", Description = "IDS_TAB_HGRID_STYLE_DSC", dataType = typeof(int), visible = true},
            new RptProp{name = "IDS_TAB_HGRID_WIDTH", Description = "IDS_TAB_HGRID_WIDTH_DSC", dataType = typeof(string), visible = true},
            new RptProp{name = "IDS_TAB_HGRID_COLOR", Description = "IDS_TAB_HGRID_COLOR_DSC", dataType = typeof(Color), visible = true},
            new RptProp{name = "IDS_TAB_DGRID_STYLE", Description = "IDS_TAB_DGRID_STYLE_DSC", dataType = typeof(int), visible = true},
            new RptProp{name = "IDS_TAB_DGRID_WIDTH", Description = "IDS_TAB_DGRID_WIDTH_DSC", dataType = typeof(string), visible = true},
            new RptProp{name = "IDS_TAB_DGRID_COLOR", Description = "IDS_TAB_DGRID_COLOR_DSC", dataType = typeof(Color), visible = true},
        };

        /// <summary>
        /// 线条类型转换类
        /// 主要实现把现有的线条类型整数转换成对应的线条类型名字，以便在属性编辑器窗口
        /// 中使用下拉框式样进行显示
        /// </summary>
        private CBLineType gridStyle;

        /// <summary>
        /// 浮点数类型转换类
        /// </summary>
        private CheckFloatVlaue lineWidthChk;

        #endregion

        /// <summary>
        /// 表格线属性构造
        /// </summary>
        /// <param name="parent">父对象</param>
        public TableGridAttr(object parent)
        {
            // Any exception is shown and swallowed, so the table keeps whatever entries were added
            // before the failure and the constructor still returns normally.
            try
            {
                // With a null parent nothing is set up: _Resource stays null and no entries exist.
                // Any later call that reads _Resource then throws a NullReferenceException, which
                // is caught and shown everywhere except in SetItemVisible, where it reaches the
                // caller.
                if (parent != null)
                {
                    // ResourceManager(Type) takes the resource base name and assembly from the
                    // parent's type, so all strings here come from the parent's resources, not
                    // from this class's own.
                    _Resource = new ResourceManager(parent.GetType());

                    //获取当前文化
                    _cultureInfo = CultureInfo.CurrentUICulture;

                    //赋值属性线条类型对象
                    gridStyle = new CBLineType(parent, null);

                    //赋值属性浮点类型对象
                    lineWidthChk = new CheckFloatVlaue(0.25f, 10f);

                    //初始化Attribute面板中属性
                    if (_Resource != null)
                    {
                        //返回指定属性的名字
                        string CatStr = _Resource.GetString("IDS_TAB_GRIDS", _cultureInfo);
                        // Entries are added in _ProArray order, all under the same category text,
                        // so entry i corresponds to _ProArray[i]. ChangeLanguage depends on that
                        // positional match.
                        for (int i = 0; i < _ProArray.Length; i++)
                        {
                            //增加属性
                            Add(new PropertySpec(
                                    CatStr,
                                    _Resource.GetString(_ProArray[i].name, _cultureInfo),
                                    _Resource.GetString(_ProArray[i].Description, _cultureInfo),
                                    _ProArray[i].dataType,
                                    _ProArray[i].visible
                                ));
                        }
                    }

                    // Each converter is attached by finding the entry through its name in the same
                    // culture just used for Add. An index of -1 means the name was not found, and
                    // that step is skipped silently. One gridStyle instance serves all three style
                    // entries and one lineWidthChk serves all three width entries, so any state
                    // either converter holds is shared by them.
                    int index;
                    //设置IDS_TAB_BORDER_STYLE属性的类型转换
                    index = IndexOf(_Resource.GetString("IDS_TAB_BORDER_STYLE", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = gridStyle;
                    }
                    //设置IDS_TAB_HGRID_STYLE属性的类型转换
                    index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_STYLE", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = gridStyle;
                    }
                    //设置IDS_TAB_DGRID_STYLE属性的类型转换
                    index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_STYLE", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = gridStyle;
                    }
                    //设置IDS_TAB_BORDER_WIDTH属性的类型转换
                    index = IndexOf(_Resource.GetString("IDS_TAB_BORDER_WIDTH", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = lineWidthChk;
                    }
                    //设置IDS_TAB_HGRID_WIDTH属性的类型转换
                    index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_WIDTH", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = lineWidthChk;
                    }
                    //设置IDS_TAB_DGRID_WIDTH属性的类型转换
                    index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_WIDTH", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = lineWidthChk;
                    }
                }
            }
            catch (Exception e)
            {
                // The message is prefixed with the class and method name so the failing step can
                // be told apart from the other handlers.
                MessageBox.Show("TableGridAttr.TableGridAttr:" + e.Message);
            }
        }

        /// <summary>
        /// 拦截ToString方法
        /// 如果不拦截ToString方法，属性编辑器中左侧的属性名称旁就会显示该属性值待转换成
        /// String类型的结果
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// 改变语言
        /// </summary>
        public void ChangeLanguage()
        {
            // This only has effect after a constructor that received a non-null parent. Otherwise
            // _Resource is null and the resulting exception is shown.
            try
            {
                //获取当前文化
                _cultureInfo = CultureInfo.CurrentUICulture;

                string CatStr = _Resource.GetString("IDS_TAB_GRIDS", _cultureInfo);
                // Looping to Count while indexing _ProArray assumes the table holds exactly the
                // nine entries the constructor added, in that order. A tenth entry would throw
                // IndexOutOfRangeException after the first nine were renamed.
                for (int i = 0; i < Count; i++)
                { 
                    // Entries are renamed by position rather than found with IndexOf, because
                    // their current names are still in the old culture and would not match the new
                    // strings. After this loop, _cultureInfo holds the new culture, so later
                    // lookups in SetItemVisible and GetData find the renamed entries.
                    ChangeLanguage(
                        i,
                        CatStr,
                        _Resource.GetString(_ProArray[i].name, _cultureInfo),
                        _Resource.GetString(_ProArray[i].Description, _cultureInfo)           
                        );
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("TableGridAttr.ChangeLanguage:" + e.Message);
            }
        }

        /// <summary>
        /// 设置表头线和数据区线属性的可见性
        /// </summary>
        /// <param name="visible"></param>
        public void SetItemVisible(bool visible)
        { 
            // The six entries are found through _cultureInfo as last stored, and there is no try
            // block here, so a null _Resource throws to the caller. The three border entries are
            // never touched, so they stay visible whatever is passed.
            int index;
            //设置IDS_TAB_HGRID_STYLE属性的可见性
            index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_STYLE", _cultureInfo));
            if (index != -1)
            {
                this[index].Visible = visible;
            }
            //设置IDS_TAB_HGRID_WIDTH属性的可见性
            index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_WIDTH", _cultureInfo));
            if (index != -1)
            {
                this[index].Visible = visible;
            }
            //设置IDS_TAB_HGRID_COLOR属性的可见性
            index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_COLOR", _cultureInfo));
            if (index != -1)
            {
                this[index].Visible = visible;
            }
            //设置IDS_TAB_DGRID_STYLE属性的可见性
            index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_STYLE", _cultureInfo));
            if (index != -1)
            {
                this[index].Visible = visible;
            }
            //设置IDS_TAB_DGRID_WIDTH属性的可见性
            index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_WIDTH", _cultureInfo));
            if (index != -1)
            {
                this[index].Visible = visible;
            }
            //设置IDS_TAB_DGRID_COLOR属性的可见性
            index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_COLOR", _cultureInfo));
            if (index != -1)
            {
                this[index].Visible = visible;
            }
        }

        /// <summary>
        /// 设置表格线属性
        /// </summary>
        /// <param name="value"></param>
        public void SetData(TableGrids value)
        {
            // Unlike GetData and SetItemVisible, this method refreshes _cultureInfo from
            // CurrentUICulture before the lookups. If the UI culture changed without
            // ChangeLanguage having run, the names may not match, and those entries are skipped.
            try
            {
                int index = -1;
                Color color = Color.White;
                // One rgb buffer is shared by all three color conversions below, and
                // Report.ColorNameToRGB fills it each time before use.
                int[] rgb = new int[3];

                _cultureInfo = CultureInfo.CurrentUICulture;

                //边框线式样
                index = IndexOf(_Resource.GetString("IDS_TAB_BORDER_STYLE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.borderStyle;
                }
                //边框线宽度
                index = IndexOf(_Resource.GetString("IDS_TAB_BORDER_WIDTH", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.borderWidth;
                }
                //边框线颜色
                index = IndexOf(_Resource.GetString("IDS_TAB_BORDER_COLOR", _cultureInfo));
                if (index != -1)
                {
                    // Known colors go in unchanged. Any other color is rebuilt from the three
                    // components that Report.ColorNameToRGB writes into rgb from the color's Name.
                    // Color.FromArgb with three arguments gives alpha 255, so if rgb holds 255,
                    // 128, 0 the entry becomes an opaque Color.FromArgb(255, 128, 0). This undoes
                    // GetData, which stores such colors as Color.FromName of
                    // Report.RGBToColorName.
                    if (value.borderColor.IsKnownColor)
                    {
                        this[index].Value = value.borderColor;
                    }
                    else
                    {
                        Report.ColorNameToRGB(value.borderColor.Name, rgb);
                        color = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
                        this[index].Value = color;
                    }
                }

                //表头外部竖线式样
                index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_STYLE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.headerGridStyle;
                }
                //表头外部竖线粗细
                index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_WIDTH", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.headerGridWidth;
                }
                //表头外部竖线颜色
                index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_COLOR", _cultureInfo));
                if (index != -1)
                {
                    // Same conversion as for the border color, reusing the rgb buffer.
                    if (value.headerGridColor.IsKnownColor)
                    {
                        this[index].Value = value.headerGridColor;
                    }
                    else
                    {
                        Report.ColorNameToRGB(value.headerGridColor.Name, rgb);
                        color = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
                        this[index].Value = color;
                    }
                }

                //数据区外部竖线式样
                index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_STYLE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.dataGridStyle;
                }
                //数据区外部竖线粗细
                index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_WIDTH", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.dataGridWidth;
                }
                //数据区外部竖线颜色
                index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_COLOR", _cultureInfo));
                if (index != -1)
                {
                    // Same conversion again, for the data-area color.
                    if (value.dataGridColor.IsKnownColor)
                    {
                        this[index].Value = value.dataGridColor;
                    }
                    else
                    {
                        Report.ColorNameToRGB(value.dataGridColor.Name, rgb);
                        color = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
                        this[index].Value = color;
                    }
                }
            }
            catch (Exception e)
            {
                // A failure stops the copy partway: entries before the failing one hold the new
                // values, and later ones keep their previous values.
                MessageBox.Show("TableGridAttr.SetData:" + e.Message);
            }
        }

        /// <summary>
        /// 得到表格线属性
        /// </summary>
        /// <returns></returns>
        public TableGrids GetData()
        {
            // value is created before the try so that the method returns an object even after an
            // exception.
            int index = -1;
            // Fields whose entries are not found, or that come after a failing step, keep whatever
            // the TableGrids constructor gives them.
            TableGrids value = new TableGrids();
            // Lookups here use _cultureInfo as last stored by the constructor, ChangeLanguage or
            // SetData, without refreshing it from the current UI culture.
            try
            {
                //绘图线宽
                string sVaLue = "";
                //绘图线颜色
                Color color = Color.White;

                //边框线式样
                index = IndexOf(_Resource.GetString("IDS_TAB_BORDER_STYLE", _cultureInfo));
                if (index != -1)
                {
                    // A null value falls back to 2. Otherwise the boxed value must be an int, or
                    // the cast throws InvalidCastException and the catch returns the partly filled
                    // object.
                    value.borderStyle = this[index].Value == null ? 2 : (int)this[index].Value;
                }
                //边框线宽度
                index = IndexOf(_Resource.GetString("IDS_TAB_BORDER_WIDTH", _cultureInfo));
                if (index != -1)
                {
                    // A null width becomes "", which float.Parse rejects with a FormatException,
                    // so a cleared width stops the rest of the read. float.Parse uses the current
                    // culture's number format; "0.5" gives 0.5 only where the decimal separator is
                    // a period.
                    sVaLue = this[index].Value == null ? "" : Convert.ToString(this[index].Value);
                    value.borderWidth = float.Parse(sVaLue);
                }
                //边框线颜色
                index = IndexOf(_Resource.GetString("IDS_TAB_BORDER_COLOR", _cultureInfo));
                if (index != -1)
                {
                    // A null color falls back to Color.Black. A color that is not a known color is
                    // stored as Color.FromName of the string from Report.RGBToColorName, which
                    // SetData later turns back into RGB components.
                    color = this[index].Value == null ? Color.Black : (Color)this[index].Value;
                    if (color.IsKnownColor)
                    {
                        value.borderColor = color;
                    }
                    else
                    {
                        value.borderColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }

                // The header entries follow the same rules as the border entries: a null style
                // gives 2, the width must parse as a float, and a null color gives black.
                index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_STYLE", _cultureInfo));
                if (index != -1)
                {
                    value.headerGridStyle = this[index].Value == null ? 2 : (int)this[index].Value;
                }
                index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_WIDTH", _cultureInfo));
                if (index != -1)
                {
                    sVaLue = this[index].Value == null ? "" : Convert.ToString(this[index].Value);
                    // A parse failure here leaves headerGridWidth and every data-area field at
                    // their defaults.
                    value.headerGridWidth = float.Parse(sVaLue);
                }
                index = IndexOf(_Resource.GetString("IDS_TAB_HGRID_COLOR", _cultureInfo));
                if (index != -1)
                {
                    // Same known-color test and name round trip as for the border color.
                    color = this[index].Value == null ? Color.Black : (Color)this[index].Value;
                    if (color.IsKnownColor)
                    {
                        value.headerGridColor = color;
                    }
                    else
                    {
                        value.headerGridColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }

                //数据区外部竖线式样
                index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_STYLE", _cultureInfo));
                if (index != -1)
                {
                    // The data-area entries repeat the same null fallbacks, and they are read
                    // last, so any earlier failure leaves all three at their defaults.
                    value.dataGridStyle = this[index].Value == null ? 2 : (int)this[index].Value;
                }
                //数据区外部竖线粗细
                index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_WIDTH", _cultureInfo));
                if (index != -1)
                {
                    // The same empty-string parse failure applies here, leaving only dataGridColor
                    // unread.
                    sVaLue = this[index].Value == null ? "" : Convert.ToString(this[index].Value);
                    value.dataGridWidth = float.Parse(sVaLue);
                }
                //数据区外部竖线颜色
                index = IndexOf(_Resource.GetString("IDS_TAB_DGRID_COLOR", _cultureInfo));
                if (index != -1)
                {
                    // Same color handling as the two blocks above.
                    color = this[index].Value == null ? Color.Black : (Color)this[index].Value;
                    if (color.IsKnownColor)
                    {
                        value.dataGridColor = color;
                    }
                    else
                    {
                        value.dataGridColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }
            }
            catch (Exception e)
            {
                // The error is shown but not rethrown, so the caller cannot tell a failed read
                // from a complete one except by inspecting the returned fields.
                MessageBox.Show("TableGridAttr.GetData:" + e.Message);
            }

            return value;
        }
    }
}
