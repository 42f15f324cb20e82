/*
 * Plain data classes that hold one report's layout settings: page setup, title text styles, table
 * columns and grid lines, and the chart's general, plot-area, legend and axis options. Their field
 * initializers supply the values a new report starts with. The file also holds a static run-mode
 * flag and a message filter. GlobalClass.RunTimeMode is the only shared state; the PmReportManager
 * constructor sets it to true.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using ReportManager40;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.Reporting.WinForms;

namespace ReportManager40
{
	/// <summary>
	/// Static holder only. RunTimeMode starts false, and PmReportManager's constructor sets it to
	/// true when the report interface module is created.
	/// </summary>
	internal class GlobalClass
	{
		/// <summary>
		/// The private constructor stops instances, so RunTimeMode is read and written only through
		/// the class name.
		/// </summary>
		private GlobalClass(){}
		//报表运行状态，值为TRUE表示报表接口模块运行，为FALSE表示报表设计工具独立运行
		public static bool RunTimeMode = false;
	}

	/// <summary>
	/// 消息过滤，在描绘报表时获取不到右键消息，原因MDI子窗口屏蔽了该信息
	/// </summary>
	class UserMessageFilter: IMessageFilter
	{
		private const int WM_RBUTTONDBLCLK = 0x0206;//右键双击消息
		private const int WM_RBUTTONDOWN = 0x0204;//右键按下
		private const int WM_RBUTTONUP = 0x0205;//右键抬起
		private const int WM_KEYDOWN = 0x100;//键盘按下
		private const int WM_LBUTTONDOWN = 0x201;//左键按下
		private const int WM_LBUTTONUP = 0x202;//左键抬起
		private const int WM_LBUTTONDBLCLK = 0x203;//左键双击消息
		private const int WM_MOUSEMOVE = 0x200;//鼠标移动
		private const int WM_MOUSEWHEEL = 0x020A;//鼠标滚动
		/// <summary>
		/// Once registered with Application.AddMessageFilter, returning true swallows a message
		/// before it reaches any control. Mouse move, left-button down, right-button down, up and
		/// double-click, wheel and key-down messages all return true. Every other message,
		/// including left-button up and double-click, returns false and is dispatched normally.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_MOUSEMOVE:
				case WM_LBUTTONDOWN:
				case WM_RBUTTONDOWN:
				case WM_RBUTTONUP:
				case WM_RBUTTONDBLCLK:
				case WM_MOUSEWHEEL:
					return true;
				case WM_KEYDOWN:
					return true;
				default:
					break;
			}
			return false;
		}
	}

	/// <summary>
	/// 报表数据类型
	/// </summary>
	class ColunmDataType
	{
		/// <summary>
		/// Byte codes for a column's data type. The values run 0 to 8, then jump to 13, so no code
		/// from 9 to 12 exists here.
		/// </summary>
		public const byte N_UNSIGNED_INT_16 = 0;
		public const byte N_UNSIGNED_INT_32 = 1;
		public const byte N_SIGNED_INT_16 = 2;
		public const byte N_SIGNED_INT_32 = 3;
		public const byte N_BCD_INT_16 = 4;
		public const byte N_BCD_INT_32 = 5;
		public const byte N_FLOATING_PT_32 = 6;
		public const byte N_BYTE_ARRAY = 7;
		public const byte N_BIT = 8;
		public const byte N_WORD_ARRAY = 13;
	}


	/// <summary>
	/// 报表输入属性集合
	/// </summary>
	class ReportInputSets
	{
		/// <summary>
		/// Each ReportInputSets gets its own empty columnsAttr dictionary. It is keyed by object
		/// with int values.
		/// </summary>
		public ReportInputAttr inputAttr;
		public Dictionary<object, int> columnsAttr = new Dictionary<object,int>();
	}
	#region 报表属性数据结构
	#region 页设置
	/// <summary>
	/// 页设置
	/// </summary>
	class PageSetup
	{
		/// <summary>
		/// The default size 3 is the A4 case in ToString, and it agrees with the 21 x 29.7 width
		/// and height defaults.
		/// </summary>
		public int size = 3;//纸张类型
		public int direction = 1;//方向
		public float width = 21f;//宽
		public float height = 29.7f;//高
		public float leftMargin = 0.5f;//左边距
		public float topMargin = 0.5f;//顶边距
		public float rightMargin = 0.5f;//右边距
		public float bottomMargin = 0.5f;//底边距

		/// <summary>
		/// Only size 0 uses the width and height fields, for example "Custom 21cm x 29.7cm". Those
		/// floats are formatted with the current culture, so the decimal mark may differ. Sizes 1
		/// to 3 give fixed strings, and any other value gives an empty string.
		/// </summary>
		public override string ToString()
		{
			string str = "";
			switch(size)
			{
				case 0:
					str = "Custom " + width.ToString() + "cm x " + height.ToString() + "cm";
					break;
				case 1:
					str = "Letter 21.59cm x 27.94cm";
					break;
				case 2:
					str = "A5 14.8cm x 21.0cm";
					break;
				case 3:
					str = "A4 21.0cm x 29.7cm";
					break;
				default:
					break;
			}
			return str;
		}
	}
	#endregion

	#region 标题类
	//文本样式
	class TextStyle
	{
		public int ID = -1;
		public string caption = "";
		public Color color = Color.Black;
		public Font font = Control.DefaultFont;
		public int align = (int)ContentAlignment.TopLeft;
		public int dateFormat = 9;
		public int timeFormat = 1;
		public Point location = new Point(0,0);
		public Size size = new Size(0,0);
		public Color bgColor = Color.White;
		public int borderStyle = 2;
		public Color borderColor = Color.Black;
		public float borderWidth = 1.0f;
		public int space = 4;
		public SectionType type;
		public int pageNumFormat;
		public int totalPageFormat;
		public bool tbVisible;
		public bool position = true;//TRUE为浮动定位

		/// <summary>
		/// A non-empty caption is returned as the display text. An empty caption falls back to
		/// object.ToString, which gives the type name.
		/// </summary>
		public override string ToString()
		{
			if(!caption.Equals(""))
				return caption;
			else
				return base.ToString();
		}
	};
	//报表标题
	class ReportText
	{
		public bool visible;
		public int height = 30;	
		/// <summary>
		/// The primary style is a single TextStyle. Extra texts go into the untyped ArrayList, so
		/// any code reading them must cast each item.
		/// </summary>
		public TextStyle primary = new TextStyle();
		public ArrayList texts = new ArrayList();
	};
	#endregion

	#region 报表生成模块
	//报表表格列属性
	class TableColumnStyle
	{
		public int ID = -1;
		public int width = 60;
		public int dateFormat = -1;
		public int timeFormat = -1;		
		public string headerText = "";
		public string headerCaption = "";

		public Color headTextColor = Color.Black;
		public Color headBgColor = Color.LightBlue;
		public Color dataGridDataColor = Color.Black;
		public Color dataGridForeColor = Color.AliceBlue;
		public Color dataGridBackColor = Color.White;
		public int dataGridAlign = 1;
	};
	
	class TableGrids
	{
		public int borderStyle = 2;//表格边框类型
		public Color borderColor = Color.Black;//表格边框颜色
		public float borderWidth = 1.0f;//表格边框宽度
		public int headerGridStyle = 2;//标题栏网格类型
		public Color headerGridColor = Color.Black;//标题栏网格颜色
		public float headerGridWidth = 1.0f;//标题栏网格宽度
		public int dataGridStyle = 2;//数据栏网格类型
		public Color dataGridColor = Color.Black;//数据栏网格颜色
		public float dataGridWidth = 1.0f;//数据栏网格宽度
	};
	
	//报表表格
	class ReportTable
	{
		public int autoFormat = 0;
		public bool showTable;
		public Point location = new Point(0,0);
		public Font headerFont = Control.DefaultFont;
		public int headerHeight = 20;
		public int headerAlignment = 1;
		public Font dataFont = Control.DefaultFont;
		public int dataRowHeight = 20;
		public TableGrids grids = new TableGrids();
		/// <summary>
		/// The column styles are held in an untyped ArrayList, so a reader must cast each entry.
		/// </summary>
		public ArrayList columnsStyle = new ArrayList();
	};
	#endregion

	#region 图表生成模块
	//图表整体属性
	class ChartGeneral
	{
		public int chartWidth = 0;//图表宽度
		public int chartHeight = 0;//图表高度
		public Point location = new Point(0,0);//图表位置
		public int chartType = 0;//图表类型
		public int chartSubType = 0;//图表子类型
		public string titleText = "";//标题文字
		public Font titleFont = Control.DefaultFont;//标题字体
		public Color titleColor = Color.Black;//标题颜色
	}

	//图表绘图区属性
	class ChartArea
	{
		public int borderStyle = 2;//边框类型
		public float borderWidth = 1.0f;//边框宽度
		public Color borderColor = Color.Black;//边框颜色
		public Color fillColor = Color.White;//颜色填充
		public int gradientType = 7;//渐变类型
		public Color gradientEndColor = Color.White;//渐变颜色
	};

	//图表图例坐标字符常量
	class LegendLocationStr
	{
		//英文图例坐标
		public const string EN_LEFT_TOP = "LeftTop";
		public const string EN_LEFT_CENTER = "LeftCenter";
		public const string EN_LEFT_BOTTOM = "LeftBottom";
		public const string EN_RIGHT_TOP = "RightTop";
		public const string EN_RIGHT_CENTER = "RightCenter";
		public const string EN_RIGHT_BOTTOM = "RightBottom";
		public const string EN_TOP_LEFT = "TopLeft";
		public const string EN_TOP_CENTER = "TopCenter";
		public const string EN_TOP_RIGHT = "TopRight";
		public const string EN_BOTTOM_LEFT = "BottomLeft";
		public const string EN_BOTTOM_CENTER = "BottomCenter";
		public const string EN_BOTTOM_RIGHT = "BottomRight";
		//简体中文图例坐标
		public const string CN_LEFT_TOP = "左上";
		public const string CN_LEFT_CENTER = "左中";
		public const string CN_LEFT_BOTTOM = "左下";
		public const string CN_RIGHT_TOP = "右上";
		public const string CN_RIGHT_CENTER = "右中";
		public const string CN_RIGHT_BOTTOM = "右下";
		public const string CN_TOP_LEFT = "顶部居左";
		public const string CN_TOP_CENTER = "顶部居中";
		public const string CN_TOP_RIGHT = "顶部居右";
		public const string CN_BOTTOM_LEFT = "底部居左";
		public const string CN_BOTTOM_CENTER = "底部居中";
		public const string CN_BOTTOM_RIGHT = "底部居右";
		//繁体中文图例坐标
		public const string TW_TOP_LEFT = "頂部居左";
		public const string TW_TOP_CENTER = "頂部居中";
		public const string TW_TOP_RIGHT = "頂部居右";
	}

	//数据点标记坐标字符常量
	class PointMarkerStr
	{
		public const string EN_CENTER_TOP = "CenterTop";
		public const string EN_CENTER_CENTER = "CenterCenter";
		public const string EN_CENTER_BOTTOM = "CenterBottom";
		public const string CN_CENTER_TOP = "中上";
		public const string CN_CENTER_CENTER = "正中";
		public const string CN_CENTER_BOTTOM = "中下";
	};

	//图表图例属性
	class ChartLegend
	{
		public int layout; 
		public bool showInPlotArea;
		public bool visible;
		/// <summary>
		/// The legend position is kept as one of the English LegendLocationStr strings, so a new
		/// legend starts at "RightCenter".
		/// </summary>
		public string location = LegendLocationStr.EN_RIGHT_CENTER;
		/// <summary>
		/// The legend box reuses ChartArea for its border, fill and gradient. It starts with the
		/// same defaults as the plot area: style 2, width 1, black border, white fill and gradient
		/// type 7.
		/// </summary>
		public ChartArea style = new ChartArea();
		public Font labelFont = Control.DefaultFont;
		public Color lableColor = Color.Black;
	};

	//图表坐标轴属性
	class ChartAxisAdvStyle
	{
		public bool reverse = false;//反向布局
		public bool interlaced = false;//交错背景纹理
		public bool margin = true;//图表边界周围空白
	};
	#endregion
	#endregion
}
