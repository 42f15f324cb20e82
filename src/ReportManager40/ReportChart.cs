/*
 * Gathers every part of one report chart: general settings, background and plot areas, category
 * data, value series, both axes and the legend.
 */
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ReportManager40
{
    /// <summary>
    /// 图表信息类
    /// </summary>
    internal class ReportChart
    {
        public ReportChart()
        {		
        }
        public bool visible; 					
        public ChartGeneral general = new ChartGeneral();	//常规信息
        public ChartArea bgArea = new ChartArea();			//背景信息
        public ChartArea plotArea = new ChartArea();		//绘图区信息
        public ChartCategory xDataSet = new ChartCategory();//横坐标信息
        /// <summary>
        /// The series list starts empty and holds untyped items, so any reader must cast each item
        /// back to its type.
        /// </summary>
        public ArrayList yDataSets = new ArrayList();		//纵坐标信息
        /// <summary>
        /// The two axes are separate ChartAxis objects, so their styles change independently.
        /// </summary>
        public ChartAxis xAxis = new ChartAxis();			//横坐标轴样式
        public ChartAxis yAxis = new ChartAxis();			//纵坐标轴样式
        public ChartLegend legend = new ChartLegend();		//图例信息
    }
}
