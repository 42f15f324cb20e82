/*
 * Supplies the localized choice lists and the page-margin property group used by a report property
 * grid. Each ComboBoxItemTypeConvert subclass fills the inherited _hash with integer codes mapped
 * to display text. The general lists read their text from the resources of the parent object's
 * type in the current UI culture, while CBDate and CBTime use fixed format patterns.
 * PageMarginAttr adds four float properties under one margin heading and keeps the last applied
 * PageSetup in _data. When SetData or GetData sees the margins change, it asks the owning
 * FmReportProperties to refresh its grid.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Design;

namespace ReportManager40 
{
    #region 一般规则

    /// <summary>
    /// Maps the alignment codes 0 = right, 1 = center and 2 = left to their localized labels, so
    /// the stored integer and the shown text stay paired.
    /// </summary>
    internal class CBAlignment : ComboBoxItemTypeConvert
    {
        /// <summary>
        /// Kept from the first GetConvertHash call so ChangeItems can reload the labels after the
        /// UI culture changes, without needing the parent again.
        /// </summary>
        private System.Resources.ResourceManager _resManager;
        
        /// <summary>
        /// The items argument is passed on but ignored; the labels come only from the parent's
        /// resources.
        /// </summary>
        public CBAlignment(Object parent, string[] items)
        {
            GetConvertHash(parent , items);
        }
        public override void GetConvertHash(object parent, string[] items)
        {
            // Clearing first lets a repeat call rebuild the list without adding duplicate keys.
            _hash.Clear();
            // With a null parent no resource source exists, so the list stays empty and
            // _resManager stays unset.
            if (parent != null)
            {
                // Resources are looked up by the parent's runtime type, so the IDS_ALIGN_* strings
                // must exist in that type's resource set.
                ResourceManager resource = new ResourceManager(parent.GetType());
                _resManager = resource;
                _hash.Add(0, resource.GetString("IDS_ALIGN_RIGHT", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(1, resource.GetString("IDS_ALIGN_CENTER", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(2, resource.GetString("IDS_ALIGN_LEFT", System.Globalization.CultureInfo.CurrentUICulture));
            }
        }
        /// <summary>
        /// Rebuilds the same three codes in the current UI culture after a language switch; this
        /// requires an earlier GetConvertHash call that had a non-null parent.
        /// </summary>
        public void ChangeItems()
        {
            _hash.Clear();
            _hash.Add(0, _resManager.GetString("IDS_ALIGN_RIGHT", System.Globalization.CultureInfo.CurrentUICulture));
            _hash.Add(1, _resManager.GetString("IDS_ALIGN_CENTER", System.Globalization.CultureInfo.CurrentUICulture));
            _hash.Add(2, _resManager.GetString("IDS_ALIGN_LEFT", System.Globalization.CultureInfo.CurrentUICulture));
        }
    }

    /// <summary>
    /// 刻度线位置
    /// </summary>
    internal class CBTickLocation : ComboBoxItemTypeConvert
    {
        /// <summary>
        /// Holds the resource source from construction so ChangeItems can relocalize the tick
        /// labels 0 = inside, 1 = outside and 2 = none.
        /// </summary>
        private System.Resources.ResourceManager _resManager;

        public CBTickLocation(Object parent, string[] items)
        {
            GetConvertHash(parent, items);
        }
        public override void GetConvertHash(object parent, string[] items)
        {
            _hash.Clear();
            if (parent != null)
            {
                ResourceManager resource = new ResourceManager(parent.GetType());
                _resManager = resource;
                _hash.Add(0, resource.GetString("IDS_TICK_INSIDE", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(1, resource.GetString("IDS_TICK_OUTSIDE", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(2, resource.GetString("IDS_TICK_NONE", System.Globalization.CultureInfo.CurrentUICulture));
            }
        }
        /// <summary>
        /// Same rebuild pattern as CBAlignment.ChangeItems, and it depends on _resManager in the
        /// same way.
        /// </summary>
        public void ChangeItems()
        {
            _hash.Clear();
            _hash.Add(0, _resManager.GetString("IDS_TICK_INSIDE", System.Globalization.CultureInfo.CurrentUICulture));
            _hash.Add(1, _resManager.GetString("IDS_TICK_OUTSIDE", System.Globalization.CultureInfo.CurrentUICulture));
            _hash.Add(2, _resManager.GetString("IDS_TICK_NONE", System.Globalization.CultureInfo.CurrentUICulture));
        }
    }

    /// <summary>
    /// 点标类型
    /// </summary>
    internal class CBPointMarkerType : ComboBoxItemTypeConvert
    {
        private System.Resources.ResourceManager _resManager;

        public CBPointMarkerType(Object parent, string[] items)
        {
            GetConvertHash(parent, items);
        }
        /// <summary>
        /// Fills six marker codes from 0 to 5, with code 5 mapped to the automatic choice, taken
        /// from the IDS_PMT_* resources of the parent's type.
        /// </summary>
        public override void GetConvertHash(object parent, string[] items)
        {
            _hash.Clear();
            if (parent != null)
            {
                ResourceManager resource = new ResourceManager(parent.GetType());
                _resManager = resource;
                _hash.Add(0, resource.GetString("IDS_PMT_TRIANGLE", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(1, resource.GetString("IDS_PMT_CIRCLE", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(2, resource.GetString("IDS_PMT_SQUARE", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(3, resource.GetString("IDS_PMT_DIAMOND", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(4, resource.GetString("IDS_PMT_CROSS", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(5, resource.GetString("IDS_PMT_AUTO", System.Globalization.CultureInfo.CurrentUICulture));
               
            }
        }

        /// <summary>
        /// Reloads all six marker labels in the current UI culture, using the keys and numbering
        /// that GetConvertHash used.
        /// </summary>
        public void ChangeItems()
        {
            _hash.Clear();
            _hash.Add(0, _resManager.GetString("IDS_PMT_TRIANGLE", System.Globalization.CultureInfo.CurrentUICulture));
            _hash.Add(1, _resManager.GetString("IDS_PMT_CIRCLE", System.Globalization.CultureInfo.CurrentUICulture));
            _hash.Add(2, _resManager.GetString("IDS_PMT_SQUARE", System.Globalization.CultureInfo.CurrentUICulture));
            _hash.Add(3, _resManager.GetString("IDS_PMT_DIAMOND", System.Globalization.CultureInfo.CurrentUICulture));
            _hash.Add(4, _resManager.GetString("IDS_PMT_CROSS", System.Globalization.CultureInfo.CurrentUICulture));
            _hash.Add(5, _resManager.GetString("IDS_PMT_AUTO", System.Globalization.CultureInfo.CurrentUICulture));
        }
    }

    internal class CBPageDirection : ComboBoxItemTypeConvert
    {
        private System.Resources.ResourceManager _resManager;

        public CBPageDirection(Object parent, string[] items)
        {
            GetConvertHash(parent, items);
        }
        /// <summary>
        /// 分页方向转换
        /// </summary>
        public override void GetConvertHash(object parent, string[] items)
        {
            _hash.Clear();
            if (parent != null)
            {
                ResourceManager resource = new ResourceManager(parent.GetType());
                _resManager = resource;
                // The keys are added in the order 1 then 0, but each label is tied to its key and
                // not to its position: 1 is the infeed direction and 0 is the endwise one.
                _hash.Add(1, resource.GetString("IDS_PAG_INFEED", System.Globalization.CultureInfo.CurrentUICulture));
                _hash.Add(0, resource.GetString("IDS_PAG_ENDWISE", System.Globalization.CultureInfo.CurrentUICulture));
            }

        }
        public void ChangeItems()
        {
            _hash.Clear();
            // Keeps the same key-to-label pairing as GetConvertHash, so a value saved before a
            // language switch still selects the same direction.
            _hash.Add(1, _resManager.GetString("IDS_PAG_INFEED", System.Globalization.CultureInfo.CurrentUICulture));
            _hash.Add(0, _resManager.GetString("IDS_PAG_ENDWISE", System.Globalization.CultureInfo.CurrentUICulture));
        }
    }
    #endregion


    #region  编辑报表采用一般规则
    /// <summary>
    /// 日期格式
    /// </summary>
    internal class CBDate : ComboBoxItemTypeConvert
    {
        public CBDate()
        {
            GetConvertHash(null, null);
        }
        /// <summary>
        /// Both arguments are ignored; codes 0 to 9 map to fixed date patterns that stay the same
        /// in every culture, so no ChangeItems method is needed.
        /// </summary>
        public override void GetConvertHash(object parent, string[] items)
        {
            _hash.Clear();
            _hash.Add(0, "YYYY-MM-DD");
            _hash.Add(1, "YY-MM-DD");
            _hash.Add(2, "MM-DD-YY");
            _hash.Add(3, "DD-MM-YY");
            _hash.Add(4, "YY.MM.DD");
            _hash.Add(5, "MM.DD.YY");
            _hash.Add(6, "DD.MM.YY");  
            _hash.Add(7, "YY/MM/DD");
            _hash.Add(8, "MM/DD/YY");
            _hash.Add(9, "DD/MM/YY");
        }
    }

    /// <summary>
    /// 时间格式
    /// </summary>
    internal class CBTime : ComboBoxItemTypeConvert
    {
        public CBTime()
        {
            GetConvertHash(null,null);
        }
        /// <summary>
        /// Code 0 gives hours and minutes, and code 1 adds seconds; the parameters are unused, as
        /// in CBDate.
        /// </summary>
        public override void GetConvertHash(object parent, string[] items)
        {
            _hash.Clear();
            _hash.Add(0, "HH:MM");
            _hash.Add(1, "HH:MM:SS");
        }
    }
    #endregion


    /// <summary>
    /// 页边距
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Category]
    internal class PageMarginAttr : PropertyTable
    {
        /// <summary>
        /// Set only when the constructor receives a non-null parent; every later lookup of names
        /// and descriptions goes through it.
        /// </summary>
        private System.Resources.ResourceManager _Resource;
        /// <summary>
        /// The culture used for name lookups is refreshed by ChangeLanguage and SetData. GetData
        /// reuses whatever value was stored last.
        /// </summary>
        private System.Globalization.CultureInfo _cultureInfo;
        private FmReportProperties _parent;
        /// <summary>
        /// The last margins applied or read back; it is compared against new values to decide
        /// whether the grid needs a refresh.
        /// </summary>
        private PageSetup _data = new PageSetup();

        /// <summary>
        /// One entry per margin side, each holding the resource keys for its name and description.
        /// The order here is the order of the properties, which ChangeLanguage depends on.
        /// </summary>
        private RptProp[] _ProArray = 
        {
              new RptProp(){ name= "IDS_MGN_LEFT",Description="IDS_MGN_LEFT_DSC",dataType=typeof(float),visible=true},
              new RptProp(){ name= "IDS_MGN_TOP",Description="IDS_MGN_TOP_DSC",dataType=typeof(float),visible=true},
              new RptProp(){ name= "IDS_MGN_RIGHT",Description="IDS_MGN_RIGHT_DSC",dataType=typeof(float),visible=true},
              new RptProp(){ name= "IDS_MGN_BOTTOM",Description="IDS_MGN_BOTTOM_DSC",dataType=typeof(float),visible=true},
        };     
        /// <summary>
        /// 构造函数
        /// </summary>
        public PageMarginAttr(Object parent)
        {
            try
            {
                // A null parent leaves the table with no properties, and the resource and parent
                // fields stay unset.
                if (parent != null)
                {
                    _Resource = new ResourceManager(parent.GetType());
                    _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                    // The cast throws if the parent is not an FmReportProperties; the catch below
                    // reports this in a message box.
                    _parent = (FmReportProperties)parent;

                    if (_Resource != null)
                    {
                        // All four properties share this localized heading as their category, so
                        // the grid shows them together.
                        string strBody = _Resource.GetString("IDS_PAG_MARGIN", _cultureInfo);
                        for (int i = 0; i < _ProArray.Length; i++)
                        {
                            Add(new PropertySpec(strBody,
                                                _Resource.GetString(_ProArray[i].name, _cultureInfo),
                             _Resource.GetString(_ProArray[i].Description, _cultureInfo),
                             _ProArray[i].dataType, _ProArray[i].visible));
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("PageMarginAttr.PageMarginAttr:" + ex.Message);
            }
        }
        /// <summary>
        /// 界面显示的内容
        /// </summary>
        public override string ToString()
        {
            string s = "";
            // Each margin is written in the current culture's number format followed by "cm"; for
            // example margins of 2, 2.5, 2 and 2 give "2cm,2.5cm,2cm,2cm".
            s = _data.leftMargin.ToString() + "cm," +
                               _data.topMargin.ToString() + "cm," +
                               _data.rightMargin.ToString() + "cm," +
                               _data.bottomMargin.ToString() + "cm";
            if (s.Equals(""))
            {
                return base.ToString();
            }
            return s;
        }
        /// <summary>
        /// 语言转换
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                 string strBody = _Resource.GetString("IDS_PAG_MARGIN", _cultureInfo);
                // Entry i is relabelled from _ProArray[i], so the table must still hold exactly
                // the four properties in the order the constructor added them.
                for (int i = 0; i < Count; i++)
                {
                    ChangeLanguage(i, strBody, _Resource.GetString(_ProArray[i].name, _cultureInfo),
                                        _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("PageMarginAttr.ChangeLanguage:" + ex.Message);
            }
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetData(PageSetup data)
        {
            try
            {
                // Each property is found by its localized display name; if a name is not found,
                // IndexOf gives -1 and that side is left unchanged.
                int index = -1;
                _cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
                index = IndexOf(_Resource.GetString("IDS_MGN_LEFT", _cultureInfo));
                if (index != -1)
                    this[index].Value = data.leftMargin;
                index = IndexOf(_Resource.GetString("IDS_MGN_TOP", _cultureInfo));
                if (index != -1)
                    this[index].Value = data.topMargin;
                index = IndexOf(_Resource.GetString("IDS_MGN_RIGHT", _cultureInfo));
                if (index != -1)
                   this[index].Value = data.rightMargin;
                index = IndexOf(_Resource.GetString("IDS_MGN_BOTTOM", _cultureInfo));
                if (index != -1)
                    this[index].Value = data.bottomMargin;
                // The cells are always overwritten, but the stored copy and the grid refresh
                // change only when a side differs. For example, stored margins of 2,2,2,2 with a
                // new left margin of 2.5 lead to a refresh.
                if (_data.leftMargin != data.leftMargin || _data.topMargin != data.topMargin
                   || _data.rightMargin != data.rightMargin || _data.bottomMargin != data.bottomMargin)
                {
                    // Stores the caller's PageSetup object itself, so later comparisons are made
                    // against that same instance.
                    _data = data;
                    this.ToString();
                    _parent.RefreshPropertyGrid();
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("PageSizeMarginAttr.SetData:" + ex.Message);
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public PageSetup GetData()
        {
            // Starts from a new PageSetup, so any side whose property is missing keeps that
            // object's initial value.
            int index = -1;
            PageSetup data = new PageSetup();

            try
            {
                index = IndexOf(_Resource.GetString("IDS_MGN_LEFT", _cultureInfo));
                if (index != -1)
                    data.leftMargin = (float)this[index].Value;
                index = IndexOf(_Resource.GetString("IDS_MGN_TOP", _cultureInfo));
                if (index != -1)
                    data.topMargin = (float)this[index].Value;
                index = IndexOf(_Resource.GetString("IDS_MGN_RIGHT", _cultureInfo));
                if (index != -1)
                    data.rightMargin = (float)this[index].Value;
                index = IndexOf(_Resource.GetString("IDS_MGN_BOTTOM", _cultureInfo));
                if (index != -1)
                    data.bottomMargin = (float)this[index].Value;
            }
            catch (Exception ex)
            {
                MessageBox.Show("PageMarginAttr.GetData:" + ex.Message);
            }
            // This runs even after a caught error, so partly read margins can still replace _data
            // and trigger a refresh.
            if (_data.leftMargin != data.leftMargin || _data.topMargin != data.topMargin
                 || _data.rightMargin != data.rightMargin || _data.bottomMargin != data.bottomMargin)
            {
                _data = data;

                this.ToString();
                _parent.RefreshPropertyGrid();
            }
            // Returns the values read from the grid and not _data, although the two are equal
            // after a change is detected.
            return data;
        }
    }
}
