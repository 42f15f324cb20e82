/*
 * Builds a three-row property-grid table for the point markers of a chart value (shown, size,
 * marker type) and moves those settings between the grid and a ChartValue. The constructor adds
 * the rows, reading their names and descriptions from the parent type's resources in the current
 * UI culture. It then attaches converters to the size and type rows. SetData and GetData find each
 * row by its name in the stored culture, so after the UI culture changes, ChangeLanguage has to
 * rename the rows before those lookups match. Each public method catches its own exceptions and
 * reports them in a message box.
 */
using System;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace ReportManager40
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this table as a nested row that opens
    /// into its own rows, and ToString below keeps the collapsed row's text empty.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), CategoryAttribute()]
    class ChartPointMarkerAttr : PropertyTable
    {
        #region 变量

        /// <summary>
        /// Built from the parent's type, so every row name and description comes from that type's
        /// resources; it stays null when the constructor gets a null parent.
        /// </summary>
        private System.Resources.ResourceManager _Resource;
        private System.Globalization.CultureInfo _cultureInfo;

        /// <summary>
        /// Converter for the type row, kept as a field so ChangeLanguage can re-localize its items.
        /// </summary>
        CBPointMarkerType markerType;                                    //标记-类型-combobox
        CheckIntVlaue pointSizeChk = new CheckIntVlaue(2,10);             //标记 -大小
        /// <summary>
        /// Rows are added in this order, and ChangeLanguage relies on row i still matching entry i.
        /// The size row is typed String, so SetData writes text and GetData parses it back.
        /// </summary>
        RptProp[] _ProArray = new RptProp[] {new RptProp{name="IDS_CHT_VALUE_PM_VISIBLE",Description="IDS_CHT_VALUE_PM_VISIBLE_DSC",dataType=typeof(System.Boolean),visible=true},
												new RptProp{name="IDS_CHT_VALUE_PM_SIZE",Description="IDS_CHT_VALUE_PM_SIZE_DSC",dataType=typeof(System.String),visible=true},
												new RptProp{name="IDS_CHT_VALUE_PM_TYPE",Description="IDS_CHT_VALUE_PM_TYPE_DSC",dataType=typeof(System.Int32),visible=true} }; 
        #endregion
        #region 方法
        //构造函数
        public ChartPointMarkerAttr(object parent)
        {
            try
            {
                // With a null parent no rows are added and the table stays empty.
                if (parent != null)
                {
                    _Resource = new System.Resources.ResourceManager(parent.GetType());
                    _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                    //类型
                    markerType = new CBPointMarkerType(parent, null);

                    String propertyName = "";
                    propertyName = _Resource.GetString("IDS_CHT_VALUE_PM", _cultureInfo);
                    // Every row gets the same category name, so the grid groups them together.
                    for (int i = 0; i < _ProArray.Length; i++)
                    {
                        Add(new PropertySpec(propertyName, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo), _ProArray[i].dataType, _ProArray[i].visible));
                    }

                    //                调整大小 
                    int tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PM_SIZE", _cultureInfo));
                    // IndexOf returns -1 when no row has that name, and the step is then skipped.
                    if (tableIdx != -1)
                    {
                        this[tableIdx].Converter = this.pointSizeChk;
                    }

                    tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PM_TYPE", _cultureInfo));
                    if (tableIdx != -1)
                    {
                        this[tableIdx].Converter = this.markerType;
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show("ChartPointMarkerAttr.ChartPointMarkerAttr" + ex.Message); }
        }

        #region 重载函数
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
                _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                //属性名
                String propertyName = "";
                propertyName = _Resource.GetString("IDS_CHT_VALUE_PM", _cultureInfo);
                for (int i = 0; i < this.Count; i++)
                {
                    ChangeLanguage(i, propertyName, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }

                // The type converter's item list also follows the new culture.
                this.markerType.ChangeItems();
            }
            catch (Exception ex)
            { MessageBox.Show("ChartPointMarkerAttr.ChangeLanguage" + ex.Message); }

        }


        /// <summary>
        /// 设置chart属性的参数值 
        /// </summary>
        /// <param name="value"></param>
        public void SetData(ChartValue value)
        {
            try
            {
                int tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PM_VISIBLE", _cultureInfo));
                if (tableIdx != -1)
                {
                    this[tableIdx].Value = value.pointMarkerVisibel;
                }
                //标记-大小
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PM_SIZE", _cultureInfo));
                if (tableIdx != -1)
                {
                    // The size is stored as text, so 6 becomes "6", matching the String row type.
                    this[tableIdx].Value = value.pointMarkerSize.ToString();
                }

                //标记-类型
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PM_TYPE", _cultureInfo));
                if (tableIdx != -1)
                {
                    this[tableIdx].Value = value.pointMarkerType;
                }
            }
            catch (Exception ex)
            { MessageBox.Show("ChartPointMarkerAttr.SetData" + ex.Message); }
        }

        /// <summary>
        /// 取得chart属性的参数值 
        /// </summary>
        /// <returns></returns>
        public ChartValue GetData()
        {
            ChartValue value = new ChartValue();
            try
            {
                int tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PM_VISIBLE", _cultureInfo));
                if (tableIdx != -1)
                {
                    value.pointMarkerVisibel = this[tableIdx].Value == null ? false : (Boolean)this[tableIdx].Value;
                }
                //标记-大小
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PM_SIZE", _cultureInfo));
                if (tableIdx != -1)
                {
                    // A null value falls back to 6, and "8" parses to 8. Text that is not a number
                    // throws, so the type row is not read and is left at the ChartValue default
                    // after the exception is caught.
                    value.pointMarkerSize = this[tableIdx].Value == null ? 6 : Convert.ToInt32((String)this[tableIdx].Value);
                }

                //标记-类型
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PM_TYPE", _cultureInfo));
                if (tableIdx != -1)
                {
                    // Null falls back to type 1; otherwise the value must be a boxed int for this
                    // cast.
                    value.pointMarkerType = this[tableIdx].Value == null ? 1 : (int)this[tableIdx].Value;
                }
            }
            catch (Exception ex)
            { MessageBox.Show("ChartPointMarkerAttr.GetData" + ex.Message); }
            return value;
        }
        #endregion

    }
}
