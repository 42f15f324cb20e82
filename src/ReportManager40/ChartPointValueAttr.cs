/*
 * Builds a five-row property-grid table for the value labels drawn at chart points (shown,
 * position, angle, font, colour) and moves those settings between the grid and a ChartValue. The
 * position row opens a drop-down editor, the nested CBChartValuePosition, and the angle row uses a
 * converter. Rows are found by their name in the stored culture, so ChangeLanguage renames them
 * first and then rewrites a stored position between its English and Chinese text. Colours that are
 * not known colours travel in ChartValue as a colour name. SetData turns that name into RGB, and
 * GetData turns the RGB back into a name, both through Report helpers.
 */
using System;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ReportManager40
{
    /// <summary>
    /// ExpandableObjectConverter lets the grid open this table as a nested row, and ToString keeps
    /// that row's own text empty.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), CategoryAttribute()]
    class ChartPointValueAttr : PropertyTable
    {
        /// <summary>
        /// Comes from the parent's type, so row names, descriptions and the category are read from
        /// that type's resources; it stays null for a null parent.
        /// </summary>
        private System.Resources.ResourceManager _Resource;
        private System.Globalization.CultureInfo _cultureInfo;

        ChartValue lastValue = new ChartValue();
        #region
        //位置下拉选择
        internal class CBChartValuePosition : System.Drawing.Design.UITypeEditor
        {
            /// <summary>
            /// DropDown makes the grid show an arrow button on the position row, and that button
            /// calls EditValue.
            /// </summary>
            public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
            {
                return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
            }
            public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // The editor service is what lets a control open as the grid's drop-down; without
                // it no form is shown.
                System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)
                           provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
                if (edSvc != null)
                {
                    // The current value is cast to String, so the position row holds a string or
                    // null, as its row type String says.
                    ConverterForm chartValueForm = new ConverterForm(1, edSvc, (String)value);
                    // DropDownControl returns once the drop-down closes, and the form's selectType
                    // then becomes the new row value.
                    edSvc.DropDownControl(chartValueForm);
                    return chartValueForm.selectType;
                }
                // With no editor service the row receives null, which GetData later reads as
                // "Auto".
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Converter for the angle row, created with -90 and 90 and attached in the constructor.
        /// </summary>
        CheckIntVlaue pvAngleChk = new CheckIntVlaue(-90,90);
        /// <summary>
        /// Rows are added in this order, and ChangeLanguage expects row i to match entry i. Typing
        /// the font and colour rows as Font and Color lets the grid use its standard editors for
        /// those types.
        /// </summary>
        RptProp[] _ProArray = new RptProp[] {new RptProp{name="IDS_CHT_VALUE_PV_VISIBLE",Description="IDS_CHT_VALUE_PV_VISIBLE_DSC",dataType=typeof(System.Boolean),visible=true},
                                            new RptProp{name="IDS_CHT_VALUE_PV_LOCATION",Description="IDS_CHT_VALUE_PV_LOCATION_DSC",dataType=typeof(System.String),visible=true},
												new RptProp{name="IDS_CHT_VALUE_PV_ANGLE",Description="IDS_CHT_VALUE_PV_ANGLE_DSC",dataType=typeof(System.String),visible=true},
												new RptProp{name="IDS_CHT_VALUE_PV_FONT",Description="IDS_CHT_VALUE_PV_FONT_DSC",dataType=typeof(System.Drawing.Font),visible=true},
                                                new RptProp{name="IDS_CHT_VALUE_PV_COLOR",Description="IDS_CHT_VALUE_PV_COLOR_DSC",dataType=typeof(System.Drawing.Color),visible=true} }; 

        #region
        //构造函数
        public ChartPointValueAttr(object parent)
        {
            try
            {
                // A null parent leaves the table without rows.
                if (parent != null)
                {
                    _Resource = new System.Resources.ResourceManager(parent.GetType());
                    _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                    
                    #region 

                    String propertyName = "";
                    // One shared category name groups all five rows in the grid.
                    propertyName = _Resource.GetString("IDS_CHT_VALUE_PV", _cultureInfo);
                    for (int i = 0; i < _ProArray.Length; i++)
                    {
                        // Each row is added under its localized name, so the lookups below must
                        // use the same culture to find it.
                        Add(new PropertySpec(propertyName, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo), _ProArray[i].dataType, _ProArray[i].visible));
                    }

                    //位置
                    int tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_LOCATION", _cultureInfo));
                    if (tableIdx != -1)
                    {
                        // The position row gets a drop-down editor rather than a converter, so its
                        // value is whatever text the drop-down form returns.
                        this[tableIdx].Editor = new EditorAttribute(typeof(ChartPointValueAttr.CBChartValuePosition), typeof(System.Drawing.Design.UITypeEditor));
                    }
                    //角度
                    tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_ANGLE", _cultureInfo));
                    if (tableIdx != -1)
                    {
                        this[tableIdx].Converter =this.pvAngleChk;
                    }
                    #endregion

                }
            }
            catch (Exception ex)
            {  MessageBox.Show("ChartPointValueAttr.ChartPointValueAttr" + ex.Message);}
        }
        //重载函数
        public override String ToString()
        {
            return "";
        }
        #endregion
        //更新语言
        public void ChangeLanguage()
        {
            try
            {
                // The culture is refreshed first because both the row names and the position text
                // below depend on it.
                _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                String propertyName = "";
                propertyName = _Resource.GetString("IDS_CHT_VALUE_PV", _cultureInfo);
                // Renames each row for the new culture; this has to finish before the lookup
                // below, which searches by the new name.
                for (int i = 0; i < this.Count; i++)
                {
                    ChangeLanguage(i, propertyName, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }
                int tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_LOCATION", _cultureInfo));
                if (tableIdx != -1)
                {
                    // A null position matches no case in the switch and is written back as null.
                    String strLocation = (String)this[tableIdx].Value;
                    // Either text form of a position is accepted and rewritten for the new
                    // culture: with "zh-CN", "LeftTop" becomes "左上", and with "en" the reverse.
                    // Text that matches no case, such as "Auto", is left as it is.
                    switch (strLocation)
                    {
                        case "LeftTop"://"左上"
                        case "左上":
                            // Only the exact names "en", "zh-CN" and "zh-TW" change the text; a
                            // culture such as "en-US" or "ja" leaves it unchanged.
                            switch (_cultureInfo.Name)
                            {
                                case "en":
                                    strLocation = "LeftTop"; break;
                                case "zh-CN":
                                case "zh-TW":
                                    strLocation = "左上"; break;
                            }
                            break;
                        case "LeftCenter"://"左中"
                        case "左中":
                            switch (_cultureInfo.Name)
                            {
                                case "en":
                                    strLocation = "LeftCenter"; break;
                                case "zh-CN":
                                case "zh-TW":
                                    strLocation = "左中"; break;
                            }
                            break;
                        case "LeftBottom"://"左下"
                        case "左下":
                            switch (_cultureInfo.Name)
                            {
                                case "en":
                                    strLocation = "LeftBottom"; break;
                                case "zh-CN":
                                case "zh-TW":
                                    strLocation = "左下"; break;
                            }
                            break;
                        case "CenterTop"://"中上"
                        case "中上":
                            switch (_cultureInfo.Name)
                            {
                                case "en":
                                    strLocation = "CenterTop"; break;
                                case "zh-CN":
                                case "zh-TW":
                                    strLocation = "中上"; break;
                            }
                            break;
                        case "CenterCenter"://"正中"
                        case "正中":
                            switch (_cultureInfo.Name)
                            {
                                case "en":
                                    strLocation = "CenterCenter"; break;
                                case "zh-CN":
                                case "zh-TW":
                                    strLocation = "正中"; break;
                            }
                            break;
                        case "CenterBottom"://"中下"
                        case "中下":
                            switch (_cultureInfo.Name)
                            {
                                case "en":
                                    strLocation = "CenterBottom"; break;
                                case "zh-CN":
                                case "zh-TW":
                                    strLocation = "中下"; break;
                            }
                            break;
                        case "RightTop"://"右上"
                        case "右上":
                            switch (_cultureInfo.Name)
                            {
                                case "en":
                                    strLocation = "RightTop"; break;
                                case "zh-CN":
                                case "zh-TW":
                                    strLocation = "右上"; break;
                            }
                            break;
                        case "RightCenter"://"右中"
                        case "右中":
                            switch (_cultureInfo.Name)
                            {
                                case "en":
                                    strLocation = "RightCenter"; break;
                                case "zh-CN":
                                case "zh-TW":
                                    strLocation = "右中"; break;
                            }
                            break;
                        case "RightBottom"://"右下"
                        case "右下":
                            switch (_cultureInfo.Name)
                            {
                                case "en":
                                    strLocation = "RightBottom"; break;
                                case "zh-CN":
                                case "zh-TW":
                                    strLocation = "右下"; break;
                            }
                            break;
                    }
                    // The row is written back even when the text did not change.
                    this[tableIdx].Value = strLocation;
                }
            }
            catch (Exception ex)
            { MessageBox.Show("ChartPointValueAttr.ChangeLanguage" + ex.Message); }
        }
        /// <summary>
        /// 设置chart属性的参数值 
        /// </summary>
        /// <param name="value"></param>
        public void SetData(ChartValue value)
        {
            try
            {
                //数据
                int tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_VISIBLE", _cultureInfo));
                if (tableIdx != -1)
                {
                    this[tableIdx].Value = value.pointValueVisible;
                }

                //位置
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_LOCATION", _cultureInfo));
                if (tableIdx != -1)
                {
                    // The position text is stored as given and only changes form on the next
                    // ChangeLanguage.
                    this[tableIdx].Value = value.pointValueLocation;
                }
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_ANGLE", _cultureInfo));
                if (tableIdx != -1)
                {
                    this[tableIdx].Value = value.pointValueAngle;
                }
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_FONT", _cultureInfo));
                if (tableIdx != -1)
                {
                    this[tableIdx].Value = value.pointValueFont;
                }
                
                //颜色
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_COLOR", _cultureInfo));
                if (tableIdx != -1)
                {
                    // Colours from the KnownColor list go straight into the row.
                    if (value.pointValueColor.IsKnownColor)
                    {
                        this[tableIdx].Value = value.pointValueColor;
                    }
                    else
                    {
                        int[] outRGB = new int[3];
                        // Other colours arrive as a name that Report.ColorNameToRGB splits into
                        // red, green and blue. Color.FromArgb then builds an opaque colour that
                        // the grid's colour editor can show.
                        if (value.pointValueColor.Name != null)
                        {//如果传神的颜色值与系统内置的相同，则选择该值。否则将RGB分离后,创建为新的颜色
                            Report.ColorNameToRGB(value.pointValueColor.Name, outRGB);
                            this[tableIdx].Value = Color.FromArgb(outRGB[0], outRGB[1], outRGB[2]);
                        }
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show("ChartPointValueAttr.SetData" + ex.Message); }
        }
        /// <summary>
        /// 取得chart属性的参数值 
        /// </summary>
        /// <returns></returns>
        public ChartValue GetData()
        {
            // A fresh ChartValue is filled; fields whose row is missing keep ChartValue's
            // defaults.
            ChartValue value = new ChartValue();
            try
            {
                //数据
                int tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_VISIBLE", _cultureInfo));
                if (tableIdx != -1)
                {
                    // A null row reads as hidden.
                    value.pointValueVisible = this[tableIdx].Value == null ? false : (Boolean)this[tableIdx].Value;
                }
                //位置
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_LOCATION", _cultureInfo));
                if (tableIdx != -1)
                {
                    // A null position, for instance from a drop-down opened without an editor
                    // service, becomes "Auto".
                    value.pointValueLocation = this[tableIdx].Value == null ? "Auto" : (String)this[tableIdx].Value;
                }
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_ANGLE", _cultureInfo));
                if (tableIdx != -1)
                {
                    // The row holds an int from SetData, or the text the angle converter leaves
                    // after an edit in the grid.
                    value.pointValueAngle = this[tableIdx].Value == null ? 0 : Convert.ToInt32(this[tableIdx].Value);
                }
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_FONT", _cultureInfo));
                if (tableIdx != -1)
                {
                    value.pointValueFont = this[tableIdx].Value == null ? Control.DefaultFont : (Font)this[tableIdx].Value;
                }
                
                //颜色
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV_COLOR", _cultureInfo));
                if (tableIdx != -1)
                {
                    // A null colour reads as black before the known-colour test.
                    Color color = this[tableIdx].Value == null ? Color.Black : (Color)this[tableIdx].Value;
                    if (color.IsKnownColor)
                    {
                        value.pointValueColor = color;
                    }
                    else
                    {
                        // A custom colour is turned into a name by Report.RGBToColorName.
                        // Color.FromName keeps that name even when it is not a predefined colour,
                        // and SetData later decodes that same name back to RGB.
                        value.pointValueColor = Color.FromName(Report.RGBToColorName(color));
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show("ChartPointValueAttr.GetData" + ex.Message); }
            // Returned even after an exception, holding the fields read up to that point and
            // ChartValue defaults for the rest.
            return value;
        }
    }
}
