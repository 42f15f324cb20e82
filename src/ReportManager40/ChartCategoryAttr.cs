/*
 * Shows a chart's category setting as a two-row localized property table: which data item supplies
 * the categories, and a format index. The item row is a combo keyed by position, listing the
 * caller's data items followed by fixed Time and Date entries. The format row switches between a
 * date list and a time list, and is read-only for any other item. SetData fills the combo and rows
 * from a ChartCategory, and GetData reads them back. Both send UM_SET_XAXISTICK to the parent
 * form, with 1 for Date or Time and 0 otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Collections;
using System.Collections.Generic;

namespace ReportManager40
{
    /// <summary>
    /// Like the axis table, this one expands in a grid and shows no summary text. The parent must
    /// be an FmReportProperties, because its window handle receives the axis-tick messages.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category("Category")]
    internal class ChartCategoryAttr : PropertyTable
    {
        private ResourceManager _Resource;
        private System.Globalization.CultureInfo _cultureInfo;
        private ChartCategoryAttr.CBChartCategoryItems itemsConvertor = null;
        private ChartCategoryAttr.CBDateTimeForChart dateTimeConvertor = null;
        /// <summary>
        /// This is the window owner for the messages sent from SetData and GetData.
        /// </summary>
        private FmReportProperties _parent = null;
        /// <summary>
        /// The date list holds seventeen patterns and the time list three. The format row stores an
        /// index into whichever list is active.
        /// </summary>
        private List<string> dateFormat = new List<string>();
        private List<string> timeFormat = new List<string>();
        /// <summary>
        /// Holds the data item seen by the last SetData, or by the last GetData that found a
        /// change. GetData compares against it to detect a newly chosen item.
        /// </summary>
        private string lastDataItem = "";

        /// <summary>
        /// Both rows hold ints. The item row holds a key into the item combo, and the format row
        /// holds an index into the active format list.
        /// </summary>
        private RptProp[] _ProArray = new RptProp[] 
        {
           new RptProp{name = "IDS_CHT_CAT_ITEM", Description = "IDS_CHT_CAT_ITEM_DSC", dataType = typeof(int), visible = true },
           new RptProp{name = "IDS_CHT_CAT_FORMAT", Description = "IDS_CHT_CAT_FORMAT_DSC", dataType = typeof(int), visible = true }

        };

        public ChartCategoryAttr(object parent)
        {
            try
            {
                 if (parent != null)
                {
                    _Resource = new ResourceManager(parent.GetType());
                    _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                    
                    // The cast runs before any row is added, so a parent of another type leaves
                    // the table empty and the failure is only reported.
                    _parent = (FmReportProperties)parent;
                    dateFormat.Add("YYYY-MM-DD");
                    dateFormat.Add("MM-DD");
                    dateFormat.Add("DD-MM");
                    dateFormat.Add("MM.DD");
                    dateFormat.Add("DD.MM");
                    dateFormat.Add("MM/DD");
                    dateFormat.Add("DD/MM");
                    dateFormat.Add("MMMDD");
                    dateFormat.Add("YY-MM-DD");
                    dateFormat.Add("MM-DD-YY");
                    dateFormat.Add("DD-MM-YY");
                    dateFormat.Add("YY.MM.DD");
                    dateFormat.Add("MM.DD.YY");
                    dateFormat.Add("DD.MM.YY");
                    dateFormat.Add("YY/MM/DD");
                    dateFormat.Add("MM/DD/YY");
                    dateFormat.Add("DD/MM/YY");

                    timeFormat.Add("HH:MM");
                    timeFormat.Add("HH:MM:SS");
                    timeFormat.Add("MM:SS");
                    if (_Resource != null)
                    {
                        string category = "";
                        category = _Resource.GetString("IDS_CHT_CATEGORY", _cultureInfo);

                        for (int i = 0; i < _ProArray.Length; i++)
                        {
                            Add(new PropertySpec(category,
                              _Resource.GetString(_ProArray[i].name, _cultureInfo),
                              _Resource.GetString(_ProArray[i].Description, _cultureInfo),
                            _ProArray[i].dataType, _ProArray[i].visible));
                        }

                        //region 指定菜单

                        itemsConvertor = new ChartCategoryAttr.CBChartCategoryItems(null, null);
                        // Both converters start with no entries. They get entries only through
                        // SetItems, called from SetData and GetData.
                        int index = -1;
                        index = IndexOf(_Resource.GetString("IDS_CHT_CAT_ITEM", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = itemsConvertor;
                        }

                        dateTimeConvertor = new ChartCategoryAttr.CBDateTimeForChart(null, null);
                        index = IndexOf(_Resource.GetString("IDS_CHT_CAT_FORMAT", _cultureInfo));
                        if (index != -1)
                        {
                            this[index].Converter = dateTimeConvertor;
                        }
                    }

                }

            }

            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show("ChartCategoryAttr.ChartCategoryAttr" + err.Message);
            }
        }


        public override string ToString()
        {
          
            return "";

        }//显示字符串

        /// <summary>
        /// Only row names and the category are renamed. The converters keep their current entries.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                string category = "";

                category = _Resource.GetString("IDS_CHT_CATEGORY", _cultureInfo);

                for (int i = 0; i < base.Count; i++)
                {
                    base.ChangeLanguage(i, category, _Resource.GetString(_ProArray[i].name, _cultureInfo), _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }

                
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show("ChartCategoryAttr.ChangeLanguage" + err.Message);
            }
        }

        /// <summary>
        /// The item combo is refilled first, so the lookup below sees the new keys. The items must
        /// be passed in display order, because entry i becomes key i.
        /// </summary>
        public  void SetData(ChartCategory value,System.Collections.ArrayList  items)
        {
            try
            {
                itemsConvertor.SetItems(items);
                int tableIdx = IndexOf(_Resource.GetString("IDS_CHT_CAT_ITEM", _cultureInfo));
                lastDataItem = value.dataItem;
                // Stops at the first match. If no name matches, the item row is left empty, which
                // GetData reads as an empty data item.
                if (tableIdx != -1)
                {
                    this[tableIdx].Value = null;
                }
                // Example: items A and B give keys 0 A, 1 B, 2 Time, 3 Date, so the loop runs j =
                // 0 to 3, and a data item of Date stores 3.
                for (int j = 0; j < items.Count + 2; j++)
                {
                    if (value.dataItem.Equals(itemsConvertor._hash[j]))
                    {
                        if (tableIdx == -1)
                        {
                            break;
                        }
                        else
                        {
                            this[tableIdx].Value = j;
                            break;
                        }
                    }
                }
                
                // Format
                tableIdx = IndexOf(_Resource.GetString("IDS_CHT_CAT_FORMAT", _cultureInfo));
                if (tableIdx != -1)
                {
                    // The format list is chosen from the item's text, not from the row key. A
                    // caller data item whose name is Date or Time also gets that list. For other
                    // items the format combo keeps its previous entries and the row is locked.
                    switch (value.dataItem)
                    {
                        case "Date":
                            PmReportManager.SendMessage(this._parent.Handle, PmReportManager.UM_SET_XAXISTICK, 1, 0);
                            this[tableIdx].ReadOnly = false;
                            dateTimeConvertor.SetItems(dateFormat);
                            break;
                        case "Time":
                            PmReportManager.SendMessage(_parent.Handle, PmReportManager.UM_SET_XAXISTICK, 1, 0);
                            this[tableIdx].ReadOnly = false;
                            dateTimeConvertor.SetItems(timeFormat);
                            break;
                        default:
                            PmReportManager.SendMessage(_parent.Handle, PmReportManager.UM_SET_XAXISTICK, 0, 0);
                            this[tableIdx].ReadOnly = true;
                            break;
                    }
                   
                    // The stored format index is written in every case, even when the row is
                    // locked.
                    this[tableIdx].Value = value.format;
                }
        
               

            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show("ChartCategoryAttr.SetData" + err.Message);
            }

            
        }

        public ChartCategory  GetData()
        {
          
            ChartCategory value = new ChartCategory();
            try
            {
                int tableIdx = IndexOf(_Resource.GetString("IDS_CHT_CAT_ITEM", _cultureInfo));
                if (tableIdx != -1)
                {
                    // A null row, which is left when SetData found no match, maps to -1 and then
                    // to an empty data item.
                    int itemKey = this[tableIdx].Value==null?-1:(int)this[tableIdx].Value;
                    if (itemKey != -1)
                    {
                        value.dataItem = (string)itemsConvertor._hash[itemKey];
                    }
                    else
                    {
                        value.dataItem = "";
                    }
                }

                tableIdx = IndexOf(_Resource.GetString("IDS_CHT_CAT_FORMAT", _cultureInfo));
                if (tableIdx != -1)
                {
                    // The format row is reconfigured only when the item changed since the last
                    // call, so a format choice survives repeated reads. For Date or Time the index
                    // resets to 0, which keeps it valid when switching from seventeen date
                    // patterns to three time patterns. For other items the stored index is kept.
                    if (!value.dataItem.Equals(lastDataItem))
                    {
                        this.lastDataItem = value.dataItem;
                        switch (value.dataItem)
                        {
                            case "Date":
                                PmReportManager.SendMessage(this._parent.Handle, PmReportManager.UM_SET_XAXISTICK, 1, 0);
                                this[tableIdx].ReadOnly = false;
                                dateTimeConvertor.SetItems(dateFormat);
                                this[tableIdx].Value = 0;
                                break;
                            case "Time":
                                PmReportManager.SendMessage(this._parent.Handle, PmReportManager.UM_SET_XAXISTICK, 1, 0);
                                this[tableIdx].ReadOnly = false;
                                dateTimeConvertor.SetItems(timeFormat);
                                this[tableIdx].Value = 0;
                                break;
                            default:
                                PmReportManager.SendMessage(_parent.Handle, PmReportManager.UM_SET_XAXISTICK, 0, 0);
                                this[tableIdx].ReadOnly = true;
                                break;
                        }
                    }
                     // The null check reads row tableIdx, but the value is read from row 1. These are the
                     // same only while the format row is second.
                     value.format = (this[tableIdx].Value == null) ? 0 : (int)this[1].Value;
                }
                
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show("ChartCategoryAttr.GetData" + err.Message);
            }
            return value;
        }

        /// <summary>
        /// This is the combo of data items, where each position key maps to an item name.
        /// </summary>
        internal class CBChartCategoryItems : ComboBoxItemTypeConvert
        {
            public CBChartCategoryItems(object parent, string[] items)
            {
                GetConvertHash(parent, items);

            }
            public override void GetConvertHash(object parent, string[] items)
            {
                _hash.Clear();
                if (items != null && items.Length != 0)
                {

                    for (int i = 0; i < items.Length; i++)
                    {
                        _hash.Add(i, items[i]);
                    }
                }

            }

            /// <summary>
            /// Clears the combo, then gives key i to items[i]. The loop runs backward, but the keys
            /// still match positions. Time is then added at key Count and Date at key Count + 1.
            /// </summary>
            public void SetItems(System.Collections.ArrayList items)
            {
                _hash.Clear();
                if (items != null && items.Count > 0)
                {
                    for (int i = items.Count - 1; i > -1; i--)
                    {
                        _hash.Add(i, items[i]);
                    }
                }

                _hash.Add(items.Count, "Time");
                _hash.Add(items.Count + 1, "Date");
            }
        }

        /// <summary>
        /// This is the format combo, whose keys are indexes into the active date or time pattern
        /// list.
        /// </summary>
        internal class CBDateTimeForChart : ComboBoxItemTypeConvert
        {
            public CBDateTimeForChart(object parent, string[] items)
            {
                GetConvertHash(parent, items);

            }

            public override void GetConvertHash(object parent, string[] items)
            {
                _hash.Clear();
                if (items != null && items.Length != 0)
                {

                    for (int i = 0; i < items.Length; i++)
                    {
                        _hash.Add(i, items[i]);
                    }
                }

            }

            /// <summary>
            /// Unlike the item combo, it adds no fixed entries. A null or empty list leaves the
            /// combo empty.
            /// </summary>
            public void SetItems(List<string> items)
            {
                _hash.Clear();
                if (items != null && items.Count > 0)
                {
                    for (int i = items.Count - 1; i > -1; i--)
                    {
                        _hash.Add(i, items[i]);
                    }
                }
            }
        }
    }

  

}
