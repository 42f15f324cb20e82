namespace ReportManager40
{
    /// <summary>
    /// 列属性的编号：数据类型、日期/时间格式、是否换算和显示类型。
    /// The values are the numbers carried in ColumnAttr and in the format fields of the report.
    /// </summary>
    internal static class ConfigHelper
    {
        /// <summary>
        /// 数据类型，与 ColunmDataType 的常量相同
        /// </summary>
        public enum EnumDataType : byte
        {
            UnsignedInt16 = 0,
            UnsignedInt32 = 1,
            SignedInt16 = 2,
            SignedInt32 = 3,
            BcdInt16 = 4,
            BcdInt32 = 5,
            Float = 6,
            ASCIIString = 7,
            Bit = 8,
            UnicodeString = 13
        }

        /// <summary>
        /// 日期格式，one 为 0，依次递增
        /// </summary>
        public enum EnumDateFormat
        {
            one,
            two,
            three,
            four,
            five,
            six,
            seven,
            eight,
            nine,
            ten,
            eleven,
            twelve,
            thirteen,
            fourteen,
            fiveteen,
            sixteen,
            seventeen
        }

        /// <summary>
        /// 时间格式，one 为 0，依次递增
        /// </summary>
        public enum EnumTimeFormat
        {
            one,
            two,
            three
        }

        /// <summary>
        /// 是否按增益和偏移换算（ColumnAttr.scaling）
        /// </summary>
        public enum EnumTranslation
        {
            no = 0,
            yes = 1
        }

        /// <summary>
        /// 显示类型（ColumnAttr.displayType）
        /// </summary>
        public enum EnumDisplayType : byte
        {
            dec16 = 0,
            dec32 = 1,
            bcd16 = 4,
            bcd32 = 5,
            float32 = 6,
            ASCII = 7,
            hex16 = 8,
            hex32 = 9,
            oct16 = 10,
            oct32 = 11,
            UNICODE = 13
        }
    }

    /// <summary>
    /// 报表属性的分类，取值与 ReportAttr._Category 中的位置一致（0 到 7）
    /// </summary>
    internal enum ReportAttrType
    {
        RAT_General,
        RAT_Header,
        RAT_Title,
        RAT_Table,
        RAT_Chart,
        RAT_Tail,
        RAT_Footer,
        RAT_Page
    }
}
