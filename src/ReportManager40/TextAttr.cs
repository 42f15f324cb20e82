using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace ReportManager40
{
    /// <summary>
    /// 附加文本属性：FmEditExtraTexts 中一条页眉、标题、尾注或页脚附加文本的属性表。
    /// Names and descriptions come from the resources of the FmReportProperties passed in.
    /// </summary>
    internal class TextAttr : PropertyTable
    {
        /// <summary>
        /// 报表属性面板
        /// TextCaptionEditor sends message 10001 to its handle after a caption edit.
        /// </summary>
        public FmReportProperties _parent;

        private ResourceManager _Resource;
        private CultureInfo _cultureInfo;
        private SectionType _type;
        private string _category = "";
        /// <summary>
        /// The style last set. GetData starts from a copy of it, so the ID, type, location and
        /// every field without a row come back unchanged.
        /// </summary>
        private TextStyle _data = new TextStyle();
        private CBAlignment textAlignment;
        private CBLineType borderStyle;

        private RptProp[] _ProArray =
        {
            new RptProp{name = "IDS_TEXT_CAPTION", Description = "IDS_TEXT_CAPTION_DSC", dataType = typeof(string), visible = true},
            new RptProp{name = "IDS_TEXT_COLOR", Description = "IDS_TEXT_COLOR_DSC", dataType = typeof(Color), visible = true},
            new RptProp{name = "IDS_TEXT_FONT", Description = "IDS_TEXT_FONT_DSC", dataType = typeof(Font), visible = true},
            new RptProp{name = "IDS_TEXT_ALIGN", Description = "IDS_TEXT_ALIGN_DSC", dataType = typeof(int), visible = true},
            new RptProp{name = "IDS_TEXT_SPACE", Description = "IDS_TEXT_SPACE_DSC", dataType = typeof(int), visible = true},
            new RptProp{name = "IDS_TEXT_POSITION", Description = "IDS_TEXT_POSITION_DSC", dataType = typeof(bool), visible = true},
            new RptProp{name = "IDS_TEXT_BGCOLOR", Description = "IDS_TEXT_BGCOLOR_DSC", dataType = typeof(Color), visible = true},
            new RptProp{name = "IDS_TEXT_BORDER", Description = "IDS_TEXT_BORDER_DSC", dataType = typeof(int), visible = true},
        };

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent">报表属性面板</param>
        /// <param name="type">文本所在的段</param>
        public TextAttr(FmReportProperties parent, SectionType type)
        {
            try
            {
                if (parent != null)
                {
                    _parent = parent;
                    _type = type;
                    _Resource = new ResourceManager(parent.GetType());
                    _cultureInfo = CultureInfo.CurrentUICulture;
                    textAlignment = new CBAlignment(parent, null);
                    borderStyle = new CBLineType(parent, null);

                    // The rows are grouped under the section's name, with the tab markers of the
                    // resource text removed.
                    string key = "IDS_RPT_HEADER";
                    switch (type)
                    {
                        case SectionType.Title:
                            key = "IDS_RPT_TITLE";
                            break;
                        case SectionType.Tail:
                            key = "IDS_RPT_TAIL";
                            break;
                        case SectionType.Footer:
                            key = "IDS_RPT_FOOTER";
                            break;
                    }
                    _category = _Resource.GetString(key, _cultureInfo).Replace(@"\t", "");

                    for (int i = 0; i < _ProArray.Length; i++)
                    {
                        Add(new PropertySpec(_category,
                            _Resource.GetString(_ProArray[i].name, _cultureInfo),
                            _Resource.GetString(_ProArray[i].Description, _cultureInfo),
                            _ProArray[i].dataType,
                            _ProArray[i].visible));
                    }
                    int index = IndexOf(_Resource.GetString("IDS_TEXT_CAPTION", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Editor = new EditorAttribute(typeof(TextCaptionEditor), typeof(UITypeEditor));
                    }
                    index = IndexOf(_Resource.GetString("IDS_TEXT_ALIGN", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = textAlignment;
                    }
                    index = IndexOf(_Resource.GetString("IDS_TEXT_BORDER", _cultureInfo));
                    if (index != -1)
                    {
                        this[index].Converter = borderStyle;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("TextAttr.TextAttr:" + e.Message);
            }
        }

        /// <summary>
        /// 设置文本数据
        /// </summary>
        public void SetData(TextStyle value)
        {
            try
            {
                _data = value;
                int index = IndexOf(_Resource.GetString("IDS_TEXT_CAPTION", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.caption;
                    // Five digits, as TextCaptionEditor reads them: date, time, page number and
                    // total-page formats, then the section type.
                    this[index].ExtendData = value.dateFormat.ToString() +
                                             value.timeFormat.ToString() +
                                             value.pageNumFormat.ToString() +
                                             value.totalPageFormat.ToString() +
                                             ((int)_type).ToString();
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_COLOR", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = ToGridColor(value.color);
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_FONT", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.font;
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_ALIGN", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.align;
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_SPACE", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.space;
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_POSITION", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.position;
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_BGCOLOR", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = ToGridColor(value.bgColor);
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_BORDER", _cultureInfo));
                if (index != -1)
                {
                    this[index].Value = value.borderStyle;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("TextAttr.SetData:" + e.Message);
            }
        }

        /// <summary>
        /// 取得文本数据
        /// A new TextStyle, so edits reach the report only through the caller.
        /// </summary>
        public TextStyle GetData()
        {
            TextStyle value = new TextStyle();
            try
            {
                value.ID = _data.ID;
                value.caption = _data.caption;
                value.color = _data.color;
                value.font = _data.font;
                value.align = _data.align;
                value.dateFormat = _data.dateFormat;
                value.timeFormat = _data.timeFormat;
                value.location = _data.location;
                value.size = _data.size;
                value.bgColor = _data.bgColor;
                value.borderStyle = _data.borderStyle;
                value.borderColor = _data.borderColor;
                value.borderWidth = _data.borderWidth;
                value.space = _data.space;
                value.type = _data.type;
                value.pageNumFormat = _data.pageNumFormat;
                value.totalPageFormat = _data.totalPageFormat;
                value.tbVisible = _data.tbVisible;
                value.position = _data.position;

                int index = IndexOf(_Resource.GetString("IDS_TEXT_CAPTION", _cultureInfo));
                if (index != -1)
                {
                    value.caption = this[index].Value == null ? "" : (string)this[index].Value;
                    string extData = (string)this[index].ExtendData;
                    if (extData != null && extData.Length > 3)
                    {
                        value.dateFormat = Convert.ToInt32(extData.Substring(0, 1));
                        value.timeFormat = Convert.ToInt32(extData.Substring(1, 1));
                        value.pageNumFormat = Convert.ToInt32(extData.Substring(2, 1));
                        value.totalPageFormat = Convert.ToInt32(extData.Substring(3, 1));
                    }
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_COLOR", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.color = FromGridColor((Color)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_FONT", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.font = (Font)this[index].Value;
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_ALIGN", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.align = (int)this[index].Value;
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_SPACE", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.space = Convert.ToInt32(this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_POSITION", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.position = (bool)this[index].Value;
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_BGCOLOR", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.bgColor = FromGridColor((Color)this[index].Value);
                }
                index = IndexOf(_Resource.GetString("IDS_TEXT_BORDER", _cultureInfo));
                if (index != -1 && this[index].Value != null)
                {
                    value.borderStyle = (int)this[index].Value;
                }

                // The layout places texts by their size, so it is measured again from the
                // caption and font, as ReportAttr does for the primary texts.
                Graphics gh = _parent.CreateGraphics();
                gh.PageUnit = GraphicsUnit.Pixel;
                SizeF siz = gh.MeasureString(value.caption, value.font);
                value.size.Width = (int)(siz.Width);
                value.size.Height = (int)(siz.Height);
                gh.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show("TextAttr.GetData:" + e.Message);
            }
            return value;
        }
    }
}
