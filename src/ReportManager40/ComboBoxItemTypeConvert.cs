using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace ReportManager40
{
    /// <summary>
    /// 下拉框控件关联数据类型转换的基类。
    /// A row's value is an int key of _hash; the grid shows the text stored under that key and
    /// offers the keys, in ascending order, as its drop-down list.
    /// </summary>
    internal abstract class ComboBoxItemTypeConvert : TypeConverter
    {
        /// <summary>
        /// 键为保存的整数值，值为显示的文字
        /// </summary>
        public Hashtable _hash = new Hashtable();

        /// <summary>
        /// 得到下拉框控件关联数据类型转换的Hash表
        /// </summary>
        /// <param name="parent">组织资源管理器(this指针)</param>
        /// <param name="items">项目</param>
        public abstract void GetConvertHash(object parent, string[] items);

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Hashtable order is arbitrary, so the keys are sorted before they are offered.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList keys = new ArrayList(_hash.Keys);
            keys.Sort();
            return new StandardValuesCollection(keys);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// 显示文字转换为整数键
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                foreach (DictionaryEntry entry in _hash)
                {
                    if (value.Equals(entry.Value))
                    {
                        return entry.Key;
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// 整数键转换为显示文字
        /// A key that is not in the list is shown as it is.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && _hash.ContainsKey(value))
            {
                object text = _hash[value];
                return text == null ? "" : text.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
