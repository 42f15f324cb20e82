/*
 * Shows one chart axis as a localized property table and converts between that table and a
 * ChartAxis value. The constructor adds one row per property entry, takes row names and the
 * category title from the parent type's resources, and attaches converters to the alignment, grid
 * style, grid width and tick rows. SetData copies a ChartAxis into the rows and remembers it.
 * GetData reads the rows into a new ChartAxis and falls back to that remembered value when the
 * minimum mark exceeds the maximum. Every row is found by its localized name, so ChangeLanguage
 * renames the rows and updates the stored culture together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;


namespace ReportManager40
{
    /// <summary>
    /// The expandable converter lets a property grid open this table as a nested object under its
    /// parent row. ToString returns empty text, so the collapsed row shows no summary.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category("ChartAxis")]
    internal class ChartAxisAttr : PropertyTable
    {
        /// <summary>
        /// Resources are looked up on the parent's type, so row names come from whichever object
        /// created the table. It stays null when the constructor gets a null parent.
        /// </summary>
        private ResourceManager _Resource;
        /// <summary>
        /// This is the culture used for every row lookup. It must match the culture the rows were
        /// last named with, or the lookups can miss and the affected properties are skipped.
        /// </summary>
        private System.Globalization.CultureInfo _cultureInfo;

        /// <summary>
        /// The type picks the category title in the constructor and in ChangeLanguage. Any other
        /// value leaves the category text empty.
        /// </summary>
        private byte _type;  //0:x 1:y

        /// <summary>
        /// Holds the last ChartAxis passed to SetData. GetData restores the max and min marks from
        /// it when the edited range is inverted. Before any SetData it is a freshly constructed
        /// ChartAxis.
        /// </summary>
        private ChartAxis lastValue = new ChartAxis();

        private CBAlignment alignment = null;//菜单


        /// <summary>
        /// Major and minor rows get separate combo instances, and ChangeLanguage refreshes each of
        /// them.
        /// </summary>
        private CBLineType majorGridStyle = null;//线型菜单
        private CBLineType minorGridStyle = null;//线型菜单
        private CBTickLocation majorTick = null;//图标位置菜单
        private CBTickLocation minorTick = null;//图标位置菜单
        /// <summary>
        /// One instance serves both the major and minor grid width rows.
        /// </summary>
        private CheckFloatVlaue gridWidthChk = null;
        /// <summary>
        /// This nested table for the advanced style is placed as the value of the advanced row. Its
        /// data moves through its own SetData and GetData, not through that row's value.
        /// </summary>
        private ChartAdvStyleAttr advStyle = null;

        /// <summary>
        /// Order matters here. The constructor adds rows in this order, and ChangeLanguage renames
        /// row i from entry i, so inserting an entry shifts every later name. The name and
        /// Description fields are resource keys, not display text. The width rows are typed as
        /// string, and GetData parses them back to float.
        /// </summary>
        private RptProp[] _ProArray = new RptProp[] 
        {
            new RptProp{name = "IDS_CHT_AXIS_TITLE", Description = "IDS_CHT_AXIS_TITLE_DSC", dataType = typeof(string), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_TITLE_F", Description = "IDS_CHT_AXIS_TITLE_F_DSC", dataType = typeof(Font), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_TITLE_C", Description = "IDS_CHT_AXIS_TITLE_C_DSC", dataType = typeof(Color), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_TITLE_A", Description = "IDS_CHT_AXIS_TITLE_A_DSC", dataType = typeof(int), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_SHOW_LAB", Description = "IDS_CHT_AXIS_SHOW_LAB_DSC", dataType = typeof(bool), visible = true },

             new RptProp{name = "IDS_CHT_AXIS_MAJOR_I", Description = "IDS_CHT_AXIS_MAJOR_I_DSC", dataType = typeof(int), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_MAJOR_S", Description = "IDS_CHT_AXIS_MAJOR_S_DSC", dataType = typeof(int), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_MAJOR_W", Description = "IDS_CHT_AXIS_MAJOR_W_DSC", dataType = typeof(string), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_MAJOR_C", Description = "IDS_CHT_AXIS_MAJOR_C_DSC", dataType = typeof(Color), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_MAJOR_V", Description = "IDS_CHT_AXIS_MAJOR_V_DSC", dataType = typeof(bool), visible = true },


            new RptProp{name = "IDS_CHT_AXIS_MINOR_I", Description = "IDS_CHT_AXIS_MINOR_I_DSC", dataType = typeof(int), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_MINOR_S", Description = "IDS_CHT_AXIS_MINOR_S_DSC", dataType = typeof(int), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_MINOR_W", Description = "IDS_CHT_AXIS_MINOR_W_DSC", dataType = typeof(string), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_MINOR_C", Description = "IDS_CHT_AXIS_MINOR_C_DSC", dataType = typeof(Color), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_MINOR_V", Description = "IDS_CHT_AXIS_MINOR_V_DSC", dataType = typeof(bool), visible = true },
   

            new RptProp{name = "IDS_CHT_AXIS_TICK_MAJOR", Description = "IDS_CHT_AXIS_TICK_MAJOR_DSC", dataType = typeof(int), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_TICK_MINOR", Description = "IDS_CHT_AXIS_TICK_MINOR_DSC", dataType = typeof(int), visible = true },

             new RptProp{name = "IDS_CHT_AXIS_MARK_MAX", Description = "IDS_CHT_AXIS_MARK_MAX_DSC", dataType = typeof(int), visible = true },
            new RptProp{name = "IDS_CHT_AXIS_MARK_MIN", Description = "IDS_CHT_AXIS_MARK_MIN_DSC", dataType = typeof(int), visible = true },

            new RptProp{name = "IDS_CHT_AXIS_ADVANCED", Description = "IDS_CHT_AXIS_ADVANCED_DSC", dataType = typeof(int), visible = true }

        };

        /// <summary>
        /// A null parent leaves the table with no rows and no converters, and every later lookup
        /// depends on the resources set here.
        /// </summary>
        public ChartAxisAttr(object parent, byte type)
        {
            try
            {
                 if (parent != null)
                {
                    _Resource = new ResourceManager(parent.GetType());
                    _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                    _type = type;
                    alignment = new CBAlignment(parent, null);                    
                    majorGridStyle = new CBLineType(parent, null);
                    minorGridStyle = new CBLineType(parent, null);
                    majorTick = new CBTickLocation(parent, null);
                    minorTick = new CBTickLocation(parent, null);
                    gridWidthChk = new CheckFloatVlaue(0.25F, 10F);
                    advStyle = new ChartAdvStyleAttr(parent);

                    if (_Resource != null)
                    {
                        string category = "";


                        switch (type)
                        {
                            case 0:
                                category = _Resource.GetString("IDS_CHT_X", _cultureInfo);
                                break;

                            case 1:
                                category = _Resource.GetString("IDS_CHT_Y", _cultureInfo);
                                break;
                        }

                        // All rows share one category. Each row's display name and description
                        // come from the resource keys in the property list.
                        for (int i = 0; i < _ProArray.Length; i++)
                        {
                            Add(new PropertySpec(category,
                              _Resource.GetString(_ProArray[i].name, _cultureInfo),
                              _Resource.GetString(_ProArray[i].Description, _cultureInfo),
                            _ProArray[i].dataType, _ProArray[i].visible));
                        }

                        //region 指定菜单

                        int index = -1;
                        // Converters are attached after all rows exist, because IndexOf finds rows
                        // by their localized names. A name that is not found gives -1, and that
                        // row gets no converter.
                        index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TITLE_A", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = alignment;
                        }

                        index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_W", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = gridWidthChk;
                        }

                        index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_S", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = majorGridStyle;
                        }

                        index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_W", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = gridWidthChk;
                        }

                        index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_S", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = minorGridStyle;
                        }

                        index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TICK_MAJOR", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = majorTick;
                        }

                        index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TICK_MINOR", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = minorTick;
                        }

                        index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_ADVANCED", _cultureInfo));
                        if (index != -1)
                        {
                            // The advanced row holds the advStyle object itself, so edits made in
                            // the grid land directly in that nested table.
                            this[index].Value = advStyle;
                        }
                      
                    }

                }

            }

            catch (Exception err)
            {
                // Any failure is reported and then swallowed. Rows and converters after the
                // failing step are left unset.
                System.Windows.Forms.MessageBox.Show("ChartAxisAttr.ChartAxisAttr" + err.Message);
            }
        }


        public override string ToString()
        {
          
            return "";

        }//显示字符串

        /// <summary>
        /// Call this after the UI culture changes. It reads the current UI culture, renames row i
        /// from property entry i, and asks each combo converter and the advanced table to refresh
        /// their own text.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                string category = "";

                switch (_type)
                {
                    case 0:
                        category = _Resource.GetString("IDS_CHT_X", _cultureInfo);
                        break;

                    case 1:
                        category = _Resource.GetString("IDS_CHT_Y", _cultureInfo);
                        break;
                }
                // This relies on the rows being in property-list order, which is how the
                // constructor added them.
                for (int i = 0; i < base.Count; i++)
                {
                    base.ChangeLanguage(i, category, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }

                alignment.ChangeItems();
                majorGridStyle.ChangeItems();
                minorGridStyle.ChangeItems();
                majorTick.ChangeItems();
                minorTick.ChangeItems();
                advStyle.ChangeLanguage();
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show("ChartAxisAttr.ChangeLanguage" + err.Message);
            }
        }


        /// <summary>
        /// Each field goes to the row whose name matches under the stored culture, and rows that
        /// are not found are skipped. The advanced style is passed on to the nested table, and the
        /// input is remembered only at the end.
        /// </summary>
        public  void SetData(ChartAxis value)
        {
            try
            {

                int index = -1;
                // One buffer is reused for all three colors. Its three slots are read back as red,
                // green and blue.
                int[] _colorArray = new int[3];
                Color _drawingColor = System.Drawing.Color.White;
           
                // Raw values are assigned here. The converters on these rows only affect how the
                // values are shown and edited.
                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TITLE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.titleText;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TITLE_F", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.titleFont;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TITLE_C", _cultureInfo));
                if (index != -1)
                {
                    // Known colors are stored as they are. For any other color, ColorNameToRGB
                    // fills the three parts from the color's name, and FromArgb builds an opaque
                    // color from them with alpha 255.
                    if (value.titleColor.IsKnownColor)
                    {
                        this[index].Value = value.titleColor;
                    }
                    else
                    {
                        Report.ColorNameToRGB(value.titleColor.Name, _colorArray);
                        _drawingColor = Color.FromArgb(_colorArray[0], _colorArray[1], _colorArray[2]);
                        this[index].Value = _drawingColor;
                    }
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TITLE_A", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.titleAlign;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_SHOW_LAB", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.showLabel;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_I", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.majorGridInterval;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_S", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.majorGridStyle;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_W", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.majorGridWidth;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_C", _cultureInfo));
                if (index != -1)
                {
                    if (value.majorGridColor.IsKnownColor)
                    {
                        this[index].Value = value.majorGridColor;
                    }
                    else
                    {
                        Report.ColorNameToRGB(value.majorGridColor.Name, _colorArray);
                        _drawingColor = Color.FromArgb(_colorArray[0], _colorArray[1], _colorArray[2]);
                        this[index].Value = _drawingColor;
                    }
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_V", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.majorGridVisible;
                }


                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_I", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.minorGridInterval;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_S", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.minorGridStyle;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_W", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.minorGridWidth;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_C", _cultureInfo));
                if (index != -1)
                {
                    if (value.minorGridColor.IsKnownColor)
                    {
                        this[index].Value = value.minorGridColor;
                    }
                    else
                    {
                        Report.ColorNameToRGB(value.minorGridColor.Name, _colorArray);
                        _drawingColor = Color.FromArgb(_colorArray[0], _colorArray[1], _colorArray[2]);
                        this[index].Value = _drawingColor;
                    }
                }
                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_V", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.minorGridVisible;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TICK_MAJOR", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.majorTick;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TICK_MINOR", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.minorTick;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MARK_MAX", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.maxMark;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MARK_MIN", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.minMark;
                }

                advStyle.SetData(value.advancedStyle);
                // lastValue is stored only after every row is set, so a failure partway keeps the
                // previous value for GetData's min/max fallback.
                lastValue = value;
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show("ChartAxisAttr.SetData" + err.Message);
            }

           

        }

        /// <summary>
        /// Passing true locks both mark rows and zeroes them. Passing false only unlocks them and
        /// keeps their values. This method has no catch block, so exceptions reach the caller.
        /// </summary>
        public void SetMaxMinTickState(bool state)
        {
            int index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MARK_MAX", _cultureInfo));
            if (index != -1)
            {
                this[index].ReadOnly = state;
                if (state)
                {
                    // Zero is written as an int, which matches the cast GetData applies to these
                    // rows.
                    this[index].Value = 0;
                }
            }

            index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MARK_MIN", _cultureInfo));
            if (index != -1)
            {
                this[index].ReadOnly = state;
                if (state)
                {
                    this[index].Value = 0;
                }
            }
        }

        /// <summary>
        /// Builds a fresh ChartAxis from the rows. A row that is not found leaves that field at the
        /// ChartAxis default, and a null row value falls back to a fixed default per field. Errors
        /// are reported, and the partly filled value is still returned.
        /// </summary>
        public ChartAxis GetData()
        {
            ChartAxis value = new ChartAxis();
            Color _drawingColor = System.Drawing.Color.White;
            try
            {
                string widthText = ""; 
                int index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TITLE", _cultureInfo));
                if (index != -1)
                {
                    value.titleText = (this[index].Value == null) ? "" : (string)this[index].Value;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TITLE_F", _cultureInfo));
                if (index != -1)
                {
                    // A null font falls back to the Windows Forms default control font.
                    value.titleFont = (this[index].Value == null) ? System.Windows.Forms.Control.DefaultFont : (Font)this[index].Value;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TITLE_C", _cultureInfo));
                if (index != -1)
                {
                    // A null color reads as black. A color that is not a known color is turned
                    // into a name with RGBToColorName and rebuilt with Color.FromName, which
                    // mirrors the conversion in SetData.
                    _drawingColor = (this[index].Value == null) ? Color.Black : (Color)this[index].Value;

                    if (_drawingColor.IsKnownColor)
                    {
                        value.titleColor = _drawingColor;
                    }
                    else
                    {
                        value.titleColor = Color.FromName(Report.RGBToColorName(_drawingColor));
                    }
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TITLE_A", _cultureInfo));
                if (index != -1)
                {
                    // A null alignment falls back to 1 and a null grid style to 2. Null intervals,
                    // ticks and marks fall back to 0, and null booleans to false.
                    value.titleAlign = (this[index].Value == null) ? 1 : (int)this[index].Value;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_SHOW_LAB", _cultureInfo));
                if (index != -1)
                {
                    value.showLabel = (this[index].Value == null) ? false : (bool)(this[index].Value);
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_I", _cultureInfo));
                if (index != -1)
                {
                    value.majorGridInterval = (this[index].Value == null) ? 0 : (int)this[index].Value;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_S", _cultureInfo));
                if (index != -1)
                {
                    value.majorGridStyle = (this[index].Value == null) ? 2 : (int)this[index].Value;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_W", _cultureInfo));
                if (index != -1)
                {
                    // The width row is declared as a string. It is turned into text and parsed
                    // with the current culture's format; an unset width falls back to 1.
                    widthText = (this[index].Value == null) ? "1" : Convert.ToString(this[index].Value);
                    value.majorGridWidth = float.Parse(widthText);
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_C", _cultureInfo));
                if (index != -1)
                {
                    _drawingColor = (this[index].Value == null) ? Color.Black : (Color)this[index].Value;

                    if (_drawingColor.IsKnownColor)
                    {
                        value.majorGridColor = _drawingColor;
                    }
                    else
                    {
                        value.majorGridColor = Color.FromName(Report.RGBToColorName(_drawingColor));
                    }
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MAJOR_V", _cultureInfo));
                if (index != -1)
                {
                    value.majorGridVisible = (this[index].Value == null) ? false : (bool)this[index].Value;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_I", _cultureInfo));
                if (index != -1)
                {
                    value.minorGridInterval = (this[index].Value == null) ? 0 : (int)this[index].Value;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_S", _cultureInfo));
                if (index != -1)
                {
                    value.minorGridStyle = (this[index].Value == null) ? 2 : (int)this[index].Value;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_W", _cultureInfo));
                if (index != -1)
                {
                    widthText = (this[index].Value == null) ? "1" : Convert.ToString(this[index].Value);
                    value.minorGridWidth = float.Parse(widthText);
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_C", _cultureInfo));
                if (index != -1)
                {
                    _drawingColor = (this[index].Value == null) ? Color.Black : (Color)this[index].Value;

                    if (_drawingColor.IsKnownColor)
                    {
                        value.minorGridColor = _drawingColor;
                    }
                    else
                    {
                        value.minorGridColor = Color.FromName(Report.RGBToColorName(_drawingColor));
                    }
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MINOR_V", _cultureInfo));
                if (index != -1)
                {
                    value.minorGridVisible = (this[index].Value == null) ? false : (bool)this[index].Value;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TICK_MAJOR", _cultureInfo));
                if (index != -1)
                {
                    value.majorTick = (this[index].Value == null) ? 0 : (int)this[index].Value;
                }

                index = IndexOf(_Resource.GetString("IDS_CHT_AXIS_TICK_MINOR", _cultureInfo));
                if (index != -1)
                {
                    value.minorTick = (this[index].Value == null) ? 0 : (int)this[index].Value;
                }

                // The indexes are kept in maxI and minI because the range check below writes back
                // to these same rows.
                int maxI = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MARK_MAX", _cultureInfo));
                if (maxI != -1)
                {
                    value.maxMark = (this[maxI].Value == null) ? 0 : (int)this[maxI].Value;
                }

                int minI = IndexOf(_Resource.GetString("IDS_CHT_AXIS_MARK_MIN", _cultureInfo));
                if (minI != -1)
                {
                    value.minMark = (this[minI].Value == null) ? 0 : (int)this[minI].Value;
                }

                // The advanced style is read before the range check, so it is returned even when
                // the marks are rolled back.
                value.advancedStyle = advStyle.GetData();

                // Example: min 10 and max 5 gives 10 > 5, so both rows and both returned marks
                // revert to lastValue and the shared error flag is set. Equal marks pass. Marks
                // that SetMaxMinTickState zeroed give 0 > 0, which is false.
                if (value.minMark > value.maxMark)
                {
                    this[maxI].Value = lastValue.maxMark;
                    this[minI].Value = lastValue.minMark;
                    value.maxMark = lastValue.maxMark;
                    value.minMark = lastValue.minMark;
                    System.Windows.Forms.MessageBox.Show("MinTick must not larger than MaxTick!");
                    // This method only ever sets the form-wide error flag. It never clears it.
                    FmReportProperties.haveError = true;
                }
            }
            catch (Exception err)
            {
                // A failed cast or parse is reported. Fields read before the failure keep their
                // values, and the rest stay at the ChartAxis defaults.
                System.Windows.Forms.MessageBox.Show("ChartAxisAttr.GetData" + err.Message);
            }
            return value;
        }

    }

}
