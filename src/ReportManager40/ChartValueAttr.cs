/*
 * Builds the top-level property-grid table for one chart value and ties together three nested
 * tables: the connecting-line style, the point markers and the point-value labels. The constructor
 * creates the nested tables from the same parent and adds five rows. It stores each nested table
 * as the value of its own row, with a UIConverter editor. SetData, GetData and ChangeLanguage each
 * handle this table's own rows and then pass the call on to the nested tables, and GetData merges
 * their results into one ChartValue. Rows are found by their name in the stored culture, as in the
 * nested tables.
 */
using System;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;


namespace ReportManager40
{
    class ChartValueAttr : PropertyTable
    {
      
        #region 变量

        /// <summary>
        /// Read from the parent type's resources; null when the constructor gets a null parent,
        /// like the nested tables.
        /// </summary>
        private System.Resources.ResourceManager _Resource;
        private System.Globalization.CultureInfo _cultureInfo;
        #region 
        /// <summary>
        /// The three nested tables are created once in the constructor and then shown as row
        /// values, so edits in the grid land in these objects.
        /// </summary>
        private ChartConnectLineAttr connectedLine;//折线数据点连接线风格
        private ChartPointMarkerAttr pointMarker;//值格式-标记
        private ChartPointValueAttr pointValue;//值格式-显示数值
        #endregion
        /// <summary>
        /// Rows are added in this order, and ChangeLanguage expects row i to match entry i. The
        /// last three rows hold the nested table objects rather than numbers.
        /// </summary>
        RptProp[] _ProArray = new RptProp[] {new RptProp{name="IDS_CHT_VALUE_ITEM",Description="IDS_CHT_VALUE_ITEM_DSC",dataType=typeof(System.String),visible=true},
												new RptProp{name="IDS_CHT_VALUE_FORMAT",Description="IDS_CHT_VALUE_FORMAT_DSC",dataType=typeof(System.String),visible=true},
                                                new RptProp{name="IDS_CHT_CL_STYLE",Description="IDS_CHT_CL_STYLE_DSC",dataType=typeof(System.Int32),visible=true},
                                                new RptProp{name="IDS_CHT_VALUE_PM",Description="IDS_CHT_VALUE_PM_DSC",dataType=typeof(System.Int32),visible=true},
                                                new RptProp{name="IDS_CHT_VALUE_PV",Description="IDS_CHT_VALUE_PV_DSC",dataType=typeof(System.Int32),visible=true} }; 
        #endregion


        #region 方法
        //构造函数
        public ChartValueAttr(object parent)
        {
            try
            {
                // A null parent leaves this table and its nested tables uncreated.
                if (parent != null)
                {
                    _Resource = new System.Resources.ResourceManager(parent.GetType());
                    _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                   
                    connectedLine = new ChartConnectLineAttr(parent, 3);
                    pointMarker = new ChartPointMarkerAttr(parent);
                    pointValue = new ChartPointValueAttr(parent);
                    
                   
                    #region 更改
                    //属性名
                    String propertyName = "";
                    propertyName = _Resource.GetString("IDS_CHT_VALUE", _cultureInfo);
                    for (int i = 0; i < _ProArray.Length; i++)
                    {
                        Add(new PropertySpec(propertyName, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo), _ProArray[i].dataType, _ProArray[i].visible));
                    }

                    //设置是否可以编辑
                    int tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_ITEM", _cultureInfo));
                    if (tableIdx != -1)
                    {
                        // The data item row is read-only in the grid, so only SetData fills it.
                        this[tableIdx].ReadOnly = true;
                    }
                    //折线数据点连线风格
                    tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_CL_STYLE", _cultureInfo));
                    if(tableIdx != -1)
                    {
                        // Using the nested table object as the row value lets the grid list its
                        // rows under this one; the same UIConverter editor is attached to all
                        // three nested rows.
                        this[tableIdx].Value = connectedLine;
                        this[tableIdx].Editor = new EditorAttribute(typeof(UIConverter), typeof(System.Drawing.Design.UITypeEditor));
                    }
                        //值格式-标记
                    tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PM", _cultureInfo));
                    if (tableIdx != -1)
                    {
                        this[tableIdx].Value = pointMarker;
                        this[tableIdx].Editor = new EditorAttribute(typeof(UIConverter), typeof(System.Drawing.Design.UITypeEditor));
                    }
                        //   值格式-显示数值
                    tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_PV", _cultureInfo));
                    if (tableIdx != -1)
                    {
                        this[tableIdx].Value = pointValue;
                        this[tableIdx].Editor = new EditorAttribute(typeof(UIConverter), typeof(System.Drawing.Design.UITypeEditor));
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            { MessageBox.Show("ChartValueAttr.ChartValueAttr" + ex.Message); }
        }
        //重载函数
        public override String ToString()
        {
            return "";
        }
        
        //更新语言
        public void ChangeLanguage()
        {
            try
            {
                _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                #region
                //属性名
                String propertyName = "";
                propertyName = _Resource.GetString("IDS_CHT_VALUE", _cultureInfo);
                // Renames this table's own rows first; each nested table then refreshes its own
                // culture and rows.
                for (int i = 0; i < this.Count; i++)
                {
                    ChangeLanguage(i, propertyName, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }
                #endregion

                // Every nested table reads CurrentUICulture itself, so the three calls need no
                // culture passed in.
                connectedLine.ChangeLanguage();
                pointMarker.ChangeLanguage();
                pointValue.ChangeLanguage();
            }
            catch (Exception ex)
            { MessageBox.Show("ChartValueAttr.ChangeLanguage" + ex.Message); }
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
                int tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_ITEM", _cultureInfo));
                if (tableIdx != -1)
                {
                    this[tableIdx].Value = value.dataItem;
                }

                //格式
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_FORMAT", _cultureInfo));
                if (tableIdx != -1)
                {
                    this[tableIdx].Value = value.format ;
                }
                // The line table gets only the connectedLine part, while the marker and label
                // tables get the whole value and each reads its own fields.
                this.connectedLine.SetData(value.connectedLine);
                this.pointMarker.SetData(value);
                this.pointValue.SetData(value);
                
            }
            catch (Exception ex)
            { MessageBox.Show("ChartValueAttr.SetData" + ex.Message); }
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
                //数据
                int tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_ITEM", _cultureInfo));
                if (tableIdx != -1)
                {
                    // A null data item or format reads as an empty string.
                    value.dataItem =this[tableIdx].Value == null ? "" : (String)this[tableIdx].Value ;
                }
                               
                //格式
                tableIdx = this.IndexOf(_Resource.GetString("IDS_CHT_VALUE_FORMAT", _cultureInfo));
                if (tableIdx != -1)
                {
                    value.format =this[tableIdx].Value  == null ? "" :(String) this[tableIdx].Value ;
                }
                // The nested results are copied field by field; a field added to a nested GetData
                // stays at the ChartValue default here unless it is copied too.
                value.connectedLine=connectedLine.GetData();
                ChartValue markerData=pointMarker.GetData();
                value.pointMarkerVisibel = markerData.pointMarkerVisibel;
                value.pointMarkerSize = markerData.pointMarkerSize;
                value.pointMarkerType = markerData.pointMarkerType;
                ChartValue labelData=pointValue.GetData();
                value.pointValueAngle = labelData.pointValueAngle;
                value.pointValueColor = labelData.pointValueColor;
                value.pointValueFont = labelData.pointValueFont;
                value.pointValueLocation = labelData.pointValueLocation;
                value.pointValueVisible = labelData.pointValueVisible;
            }
            catch (Exception ex)
            { MessageBox.Show("ChartValueAttr.GetData" + ex.Message); }
            // Returned even if an exception cut the copying short, with unread fields left at
            // their defaults.
            return value;
        }

        #endregion

    }
}
