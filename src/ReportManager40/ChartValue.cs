/*
 * Holds the drawing settings for one chart data series: its label, data content and display
 * format, the line style that connects its points, the point markers, and the text that shows
 * point values. Each new instance starts with the defaults below.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ReportManager40
{
    /// <summary>
    /// 图表值样式
    /// </summary>
    internal class ChartValue
    {
        public ChartValue()
        {
        }

        public int ID = -1;						//标识
        public string seriesLabel = "";					//数据系列名
        public string dataItem = "";					//单列数据内容
        public string format = "";                  //数据显示格式
        /// <summary>
        /// Each series gets its own ChartArea instance, so changing one series' line style leaves
        /// the others unchanged.
        /// </summary>
        public ChartArea connectedLine = new ChartArea();//连线样式

        public int pointMarkerSize = 6;				//标记大小
        public int pointMarkerType = 1;		//标记类型
        public bool pointMarkerVisibel = false;     //是否在点上显示标记
        public int pointValueAngle=0;				//值显示角度
        /// <summary>
        /// Position is given as a text name such as "CenterCenter", not as a number.
        /// </summary>
        public string pointValueLocation = "CenterCenter";   //值显示位置

        public bool pointValueVisible = false;		//是否显示点值
        public Font pointValueFont = Control.DefaultFont;				//值显示字体
        public Color pointValueColor = Color.Black;					//值显示颜色
        public string pointValue = "";				//转递进来的点值，跳过comdata装载此值
    };
}
