using System.Drawing;
using System.Windows.Forms;

namespace ReportManager40
{
    /// <summary>
    /// 坐标轴样式
    /// </summary>
    internal class ChartAxis
    {
        //标题
        public string titleText="";						//轴标题文字
        /// <summary>
        /// Every axis starts with the same shared default font object, so replace the font rather
        /// than change or dispose it.
        /// </summary>
        public Font titleFont=Control.DefaultFont;						//字体
        public Color titleColor=Color.Black;					//颜色
        public int titleAlign = 1;				//对齐方式，BottomCenter
        public bool showLabel = true;				//是否显示刻度文本


        //刻度线
        public int majorGridInterval=10;		//主刻度线间隔大小
        /// <summary>
        /// The major and minor grid lines start with different style codes so they can be told
        /// apart.
        /// </summary>
        public int majorGridStyle=2;			//主刻度线样式
        public float majorGridWidth=1;				//主刻度线宽度
        public Color majorGridColor=Color.Black;				//主刻度线颜色
        public bool majorGridVisible=true;			//是否显示主刻度线

        /// <summary>
        /// Left at zero and hidden by default; only the major grid lines show at first.
        /// </summary>
        public int minorGridInterval;			//次刻度线间隔大小
        public int minorGridStyle = 3;			//次刻度线样式
        public float minorGridWidth = 1;				//次刻度线宽度
        public Color minorGridColor = Color.Black;				//次刻度线颜色
        public bool minorGridVisible;				//是否显示次刻度线

        public int majorTick;				//主刻度线间隔大小
        public int minorTick;				//次刻度线间隔大小

        /// <summary>
        /// Both limits default to zero, so a range is only defined once they are set.
        /// </summary>
        public int maxMark;				//最大值
        public int minMark;				//最小值

        //自定义样式
        public ChartAxisAdvStyle advancedStyle = new ChartAxisAdvStyle();
    };
}
