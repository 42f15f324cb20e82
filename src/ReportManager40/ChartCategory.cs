namespace ReportManager40
{
    /// <summary>
    /// 横坐标信息类
    /// </summary>
    internal class ChartCategory
    {
        public ChartCategory()
        {
        }
        /// <summary>
        /// -1 means no identifier has been assigned yet.
        /// </summary>
        public int ID = -1;			//标识
        /// <summary>
        /// The default is a fixed non-empty field name, not an empty string.
        /// </summary>
        public string xAxis = Report.xAxis; //横坐标数据字段名
        public string dataItem = "";			//横坐标数据内容
        public int format = 0;					//数据显示格式
    };
}
