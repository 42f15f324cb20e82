using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace ReportManager40
{
    /// <summary>
    /// 表格列属性：FmEditColumns 中一列的属性表。
    /// Names and descriptions come from the resources of the FmReportProperties passed in.
    /// </summary>
    internal class TableColumnsAttr : PropertyTable
    {
        private ResourceManager _Resource;
        private CultureInfo _cultureInfo;
        /// <summary>
        /// The column last set. GetData starts from a copy of it, so the ID and the header text
        /// come back unchanged.
        /// </summary>
        private TableColumnStyle _data = new TableColumnStyle();
        private CBAlignment dataAlignment;
        private CBDate dateFormat;
        private CBTime timeFormat;

        /// <summary>
        /// ChangeLanguage relabels row i from entry i, so the order here is the order of the rows.
        /// </summary>
        private RptProp[] _ProArray =
        {
            new RptProp{name = "IDS_COL_NAME", Description = "IDS_COL_NAME_DSC", dataType = typeof(string), visible = true},
            new RptProp{name = "IDS_COL_CAPTION", Description = "IDS_COL_CAPTION_DSC", dataType = typeof(string), visible = true},
            new RptProp{name = "IDS_COL_WIDTH", Description = "IDS_COL_WIDTH_DSC", dataType = typeof(int), visible = true},
            new RptProp{name = "IDS_COL_HEAD_COLOR", Description = "IDS_COL_HEAD_COLOR_DSC", dataType = typeof(Color), visible = true},
            new RptProp{name = "IDS_COL_HEAD_BGCOLOR", Description = "IDS_COL_HEAD_BGCOLOR_DSC", dataType = typeof(Color), visible = true},
            new RptProp{name = "IDS_COL_DATA_COLOR", Description = "IDS_COL_DATA_COLOR_DSC", dataType = typeof(Color), visible = true},
            new RptProp{name = "IDS_COL_ODD_COLOR", Description = "IDS_COL_ODD_COLOR_DSC", dataType = typeof(Color), visible = true},
            new RptProp{name = "IDS_COL_EVEN_COLOR", Description = "IDS_COL_EVEN_COLOR_DSC", dataType = typeof(Color), visible = true},
            new RptProp{name = "IDS_COL_ALIGN", Description = "IDS_COL_ALIGN_DSC", dataType = typeof(int), visible = true},
            new RptProp{name = "IDS_COL_DATE", Description = "IDS_COL_DATE_DSC", dataType = typeof(int), visible = true},
            new RptProp{name = "IDS_COL_TIME", Description = "IDS_COL_TIME_DSC", dataType = typeof(int), visible = true},
        };

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent">报表属性面板</param>
        public TableColumnsAttr(FmReportProperties parent)
        {
            try
            {
                if (parent != null)
                {
                    _Resource = new ResourceManager(parent.GetType());
                    _cultureInfo = CultureInfo.CurrentUICulture;
                    dataAlignment = new CBAlignment(parent, null);
                    dateFormat = new CBDate();
                    timeFormat = new CBTime();

                    string category = _Resource.GetString("IDS_COL", _cultureInfo);
                    for (int i = 0; i < _ProArray.Length; i++)
                    {
                        Add(new PropertySpec(category,
                            _Resource.GetString(_ProArray[i].name, _cultureInfo),
                            _Resource.GetString(_ProArray[i].Description, _cultureInfo),
                            _ProArray[i].dataType,
                            _ProArray[i].visible));
                    }
                    int index = IndexOf(_Resource.GetString("IDS_COL_NAME", _cultureInfo));
                    if (index != -1)
                    {
                        // The header text is the column's key, so it is shown but not edited.
                        this[index].ReadOnly = true;
                    }
                    index = IndexOf(_Resource.GetString("IDS_COL_ALIGN", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = dataAlignment;
                    }
                    index = IndexOf(_Resource.GetString("IDS_COL_DATE", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = dateFormat;
                    }
                    index = IndexOf(_Resource.GetString("IDS_COL_TIME", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = timeFormat;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("TableColumnsAttr.TableColumnsAttr:" + e.Message);
            }
        }

        /// <summary>
        /// 改变语言
        /// Relabels the rows in the current UI culture, keeping their values.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                _cultureInfo = CultureInfo.CurrentUICulture;
                string category = _Resource.GetString("IDS_COL", _cultureInfo);
                for (int i = 0; i < Count; i++)
                {
                    ChangeLanguage(i, category,
                        _Resource.GetString(_ProArray[i].name, _cultureInfo),
                        _Resource.GetString(_ProArray[i].Description, _cultureInfo));
                }
                dataAlignment.ChangeItems();
            }
            catch (Exception e)
            {
                MessageBox.Show("TableColumnsAttr.ChangeLanguage:" + e.Message);
            }
        }

        /// <summary>
        /// 设置列数据
        /// The date and time format rows are shown only for a column that has them (a format of
        /// -1 means none).
        /// </summary>
        public void SetData(TableColumnStyle value)
        {
            try
            {
                _data = value;
                int index = IndexOf(_Resource.GetString("IDS_COL_NAME", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.headerText;
                }
                index = IndexOf(_Resource.GetString("IDS_COL_CAPTION", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.headerCaption;
                }
                index = IndexOf(_Resource.GetString("IDS_COL_WIDTH", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.width;
                }
                index = IndexOf(_Resource.GetString("IDS_COL_HEAD_COLOR", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = ToGridColor(value.headTextColor);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_HEAD_BGCOLOR", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = ToGridColor(value.headBgColor);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_DATA_COLOR", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = ToGridColor(value.dataGridDataColor);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_ODD_COLOR", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = ToGridColor(value.dataGridForeColor);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_EVEN_COLOR", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = ToGridColor(value.dataGridBackColor);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_ALIGN", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.dataGridAlign;
                }
                index = IndexOf(_Resource.GetString("IDS_COL_DATE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Visible = value.dateFormat != -1;
                    this[index].Value = value.dateFormat;
                }
                index = IndexOf(_Resource.GetString("IDS_COL_TIME", _cultureInfo));
                if (index != -1)
                {
                    this[index].Visible = value.timeFormat != -1;
                    this[index].Value = value.timeFormat;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("TableColumnsAttr.SetData:" + e.Message);
            }
        }

        /// <summary>
        /// 取得列数据
        /// A new TableColumnStyle with the ID and header text of the column set.
        /// </summary>
        public TableColumnStyle GetData()
        {
            TableColumnStyle value = new TableColumnStyle();
            try
            {
                value.ID = _data.ID;
                value.headerText = _data.headerText;
                value.headerCaption = _data.headerCaption;
                value.width = _data.width;
                value.dateFormat = _data.dateFormat;
                value.timeFormat = _data.timeFormat;
                value.headTextColor = _data.headTextColor;
                value.headBgColor = _data.headBgColor;
                value.dataGridDataColor = _data.dataGridDataColor;
                value.dataGridForeColor = _data.dataGridForeColor;
                value.dataGridBackColor = _data.dataGridBackColor;
                value.dataGridAlign = _data.dataGridAlign;

                int index = IndexOf(_Resource.GetString("IDS_COL_CAPTION", _cultureInfo));
                if (index != -1)
                {
                    value.headerCaption = this[index].Value == null ? "" : (string)this[index].Value;
                }
                index = IndexOf(_Resource.GetString("IDS_COL_WIDTH", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.width = Convert.ToInt32(this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_HEAD_COLOR", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.headTextColor = FromGridColor((Color)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_HEAD_BGCOLOR", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.headBgColor = FromGridColor((Color)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_DATA_COLOR", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.dataGridDataColor = FromGridColor((Color)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_ODD_COLOR", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.dataGridForeColor = FromGridColor((Color)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_EVEN_COLOR", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.dataGridBackColor = FromGridColor((Color)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_COL_ALIGN", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.dataGridAlign = (int)this[index].Value;
                }
                index = IndexOf(_Resource.GetString("IDS_COL_DATE", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.dateFormat = (int)this[index].Value;
                }
                index = IndexOf(_Resource.GetString("IDS_COL_TIME", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.timeFormat = (int)this[index].Value;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("TableColumnsAttr.GetData:" + e.Message);
            }
            return value;
        }
    }
}
