/*
 * Builds the drop-down body of a property editor and records which position the user picks. On
 * Load, _type chooses the layout: 0 gives three stacked check boxes, 1 a three-by-three grid of
 * buttons, and 2 a ring of twelve buttons around an empty middle. For both button layouts, the
 * starting text goes through StrPositionToByte to SetBtnBgColor, which paints the matching button
 * green and rewrites selectType in the UI language. Each button click repeats that step with its
 * own code and then closes the drop-down.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing;

namespace ReportManager40
{
	/// <summary>
	/// Summary description for ConverterForm.
	/// </summary>
	internal class ConverterForm : UserControl
	{
		/// <summary>
		/// Service whose CloseDropDown every button click calls; it is used without a null check,
		/// so the button layouts need a non-null service.
		/// </summary>
		IWindowsFormsEditorService _edSvc;
		/// <summary>
		/// Layout code read on Load and in SetBtnBgColor. It also decides which button fields get
		/// created, so it tells SetBtnBgColor which buttons are safe to touch.
		/// </summary>
		byte _type;
		CheckBox margin;
		CheckBox reverse;
		CheckBox interlaced;
		/// <summary>
		/// Y position for the next check box; CreateCheckedListBox moves it down by each box's
		/// height plus 2 after placing that box.
		/// </summary>
		int checkBoxY=4;
		/// <summary>
		/// Buttons are created on Load only for the layout in use: the left and right columns serve
		/// both layouts, the center column only the grid, and the top and bottom rows only the
		/// ring.
		/// </summary>
		Button leftTop;
		Button leftCenter;
		Button leftBottom;
		Button rightTop;
		Button rightCenter;
		Button rightBottom;
		Button centerTop;
		Button centerCenter;
		Button centerBottom;
		Button topLeft;
		Button topCenter;
		Button topRight;
		Button bottomLeft;
		Button bottomCenter;
		Button bottomRight;
		IContainer components;
		/// <summary>
		/// Position name the editor starts from, and after SetBtnBgColor the localized name of the
		/// highlighted button. A name StrPositionToByte does not know leaves every button white and
		/// this field unchanged.
		/// </summary>
		public string selectType="";
		
		/// <summary>
		/// The fields are set after InitializeComponent but before Load fires, which is the first
		/// point where _type and selectType are read.
		/// </summary>
		public ConverterForm(byte type,IWindowsFormsEditorService edSvc,string initSel)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_type=type;
			_edSvc=edSvc;
			selectType=initSel;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ConverterForm
			// 
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ConverterForm";
			this.Size = new System.Drawing.Size(224, 118);
			this.Load += new System.EventHandler(this.ConverterForm_Load);
			this.ClientSizeChanged += new System.EventHandler(this.ConverterForm_ClientSizeChanged);
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Maps an English or Chinese position name to the code used by SetBtnBgColor and the click
		/// handlers: 0-2 left column, 3-5 middle column, 6-8 right column (each top to bottom),
		/// 9-11 top row and 12-14 bottom row (each left to right). The top-row names also accept
		/// the traditional-character form. For example, "右中" and "RightCenter" both give 7.
		/// Anything else gives 128, which no case in SetBtnBgColor matches.
		/// </summary>
		public byte StrPositionToByte(string type)
		{
			switch(type)
			{
				case "LeftTop":
				case "左上":	return 0;
				case "LeftCenter":
				case "左中":	return 1;
				case "LeftBottom":
				case "左下":	return 2;
				case "CenterTop":
				case "中上":	return 3;
				case "CenterCenter":
				case "正中":	return 4;
				case "CenterBottom":
				case "中下":	return 5;
				case "RightTop":
				case "右上":	return 6;
				case "RightCenter":
				case "右中":	return 7;
				case "RightBottom":
				case "右下":	return 8;
				case "TopLeft":
				case "顶部居左":
				case "頂部居左":	return 9;
				case "TopCenter":
				case "顶部居中":
				case "頂部居中":	return 10;
				case "TopRight":
				case "顶部居右":
				case "頂部居右":	return 11;
				case "BottomLeft":
				case "底部居左":	return 12;
				case "BottomCenter":
				case "底部居中":	return 13;
				case "BottomRight":
				case "底部居右":	return 14;
				default:		return 128;
			}
		}
		
		private void ConverterForm_ClientSizeChanged(object sender, EventArgs e)
		{
			int width=this.Width;
		}
		
		private void ConverterForm_Load(object sender, EventArgs e)
		{
			// A code other than 0, 1 or 2 leaves the control empty.
			switch(_type)
			{
				case 0:CreateCheckedListBox();break;
				case 1:CreatePointMarker();break;
				case 2:CreateLegendLocation();break;
				default:break;
			}
		}
		
		/// <summary>
		/// Places three check boxes at x=10 from y=4, each one below the previous by that box's
		/// Height plus 2, tracked through checkBoxY.
		/// </summary>
		private void CreateCheckedListBox()
		{
			margin=new CheckBox();
			reverse=new CheckBox();
			interlaced=new CheckBox();
			margin.Location=new Point(10,checkBoxY);
			margin.Text="侧边距";
			this.Controls.Add(margin);
			checkBoxY+=margin.Height+2;
			reverse.Location=new Point(10,checkBoxY);
			reverse.Text="反转";
			this.Controls.Add(reverse);
			checkBoxY+=reverse.Height+2;
			interlaced.Location=new Point(10,checkBoxY);
			interlaced.Text="交错带";
			this.Controls.Add(interlaced);
			checkBoxY+=interlaced.Height+2;
		}
		
		/// <summary>
		/// Creates the nine grid buttons, positions them, adds them, and sets the height to 68
		/// (three 20-pixel rows at y=2, 24 and 46 end at 66). It then wires each click and finally
		/// highlights the starting value. SetBtnBgColor must come last because it writes to every
		/// one of these buttons.
		/// </summary>
		private void CreatePointMarker()
		{			
			leftTop=new Button();
			leftCenter=new Button();
			leftBottom=new Button();
			centerTop=new Button();
			centerCenter=new Button();
			centerBottom=new Button();
			rightTop=new Button();
			rightCenter=new Button();
			rightBottom=new Button();
			SetPointMarkerLocationSize();
			this.Controls.Add(leftTop);
			this.Controls.Add(leftCenter);
			this.Controls.Add(leftBottom);
			this.Controls.Add(centerTop);
			this.Controls.Add(centerCenter);
			this.Controls.Add(centerBottom);
			this.Controls.Add(rightTop);
			this.Controls.Add(rightCenter);
			this.Controls.Add(rightBottom);
			this.Height=68;
			this.leftTop.Click += new System.EventHandler(this.leftTop_Click);
			this.leftCenter.Click += new System.EventHandler(this.leftCenter_Click);
			this.leftBottom.Click += new System.EventHandler(this.leftBottom_Click);
			this.centerTop.Click += new System.EventHandler(this.centerTop_Click);
			this.centerCenter.Click += new System.EventHandler(this.centerCenter_Click);
			this.centerBottom.Click += new System.EventHandler(this.centerBottom_Click);
			this.rightTop.Click += new System.EventHandler(this.rightTop_Click);
			this.rightCenter.Click += new System.EventHandler(this.rightCenter_Click);
			this.rightBottom.Click += new System.EventHandler(this.rightBottom_Click);
			SetBtnBgColor(StrPositionToByte(selectType));
		}
		
		/// <summary>
		/// Runs the same sequence for the ring: twelve buttons in five rows from y=2 to y=90, so
		/// the last row ends at 110, inside the 112-pixel height. No center buttons are created
		/// here, which is why SetBtnBgColor touches them only when _type is 1.
		/// </summary>
		private void CreateLegendLocation()
		{
			leftTop=new Button();
			leftCenter=new Button();
			leftBottom=new Button();
			topLeft=new Button();
			topCenter=new Button();
			topRight=new Button();
			rightTop=new Button();
			rightCenter=new Button();
			rightBottom=new Button();
			bottomLeft=new Button();
			bottomCenter=new Button();
			bottomRight=new Button();
			SetLegendLocationSize();
			this.Controls.Add(leftTop);
			this.Controls.Add(leftCenter);
			this.Controls.Add(leftBottom);
			this.Controls.Add(topLeft);
			this.Controls.Add(topCenter);
			this.Controls.Add(topRight);
			this.Controls.Add(rightTop);
			this.Controls.Add(rightCenter);
			this.Controls.Add(rightBottom);
			this.Controls.Add(bottomLeft);
			this.Controls.Add(bottomCenter);
			this.Controls.Add(bottomRight);
			this.Height=112;
			
			this.leftTop.Click += new System.EventHandler(this.leftTop_Click);
			this.leftCenter.Click += new System.EventHandler(this.leftCenter_Click);
			this.leftBottom.Click += new System.EventHandler(this.leftBottom_Click);
			this.topLeft.Click += new System.EventHandler(this.topLeft_Click);
			this.topCenter.Click += new System.EventHandler(this.topCenter_Click);
			this.topRight.Click += new System.EventHandler(this.topRight_Click);
			this.rightTop.Click += new System.EventHandler(this.rightTop_Click);
			this.rightCenter.Click += new System.EventHandler(this.rightCenter_Click);
			this.rightBottom.Click += new System.EventHandler(this.rightBottom_Click);
			this.bottomLeft.Click += new System.EventHandler(this.bottomLeft_Click);
			this.bottomCenter.Click += new System.EventHandler(this.bottomCenter_Click);
			this.bottomRight.Click += new System.EventHandler(this.bottomRight_Click);
			SetBtnBgColor(StrPositionToByte(selectType));
		}
		
		/// <summary>
		/// Centers the grid on the control's width as it is at this moment. With the designer width
		/// of 224, halfWidth is 112 and the columns start at 78, 102 and 126. The 20-pixel buttons
		/// leave 4-pixel gaps, and the middle column spans 102 to 122, centered on 112.
		/// </summary>
		private void SetPointMarkerLocationSize()
		{
			Size size=new Size(20,20);
			int halfWidth=Width/2;
			
			leftTop.Location=new Point(halfWidth-34,2);
			leftTop.Size=size;
			leftCenter.Location=new Point(halfWidth-34,24);
			leftCenter.Size=size;
			leftBottom.Location=new Point(halfWidth-34,46);
			leftBottom.Size=size;
			
			centerTop.Location=new Point(halfWidth-10,2);
			centerTop.Size=size;
			centerCenter.Location=new Point(halfWidth-10,24);
			centerCenter.Size=size;
			centerBottom.Location=new Point(halfWidth-10,46);
			centerBottom.Size=size;
			
			rightTop.Location=new Point(halfWidth+14,2);
			rightTop.Size=size;
			rightCenter.Location=new Point(halfWidth+14,24);
			rightCenter.Size=size;
			rightBottom.Location=new Point(halfWidth+14,46);
			rightBottom.Size=size;
		}
		
		/// <summary>
		/// Lays out the ring around the same center. With halfWidth 112, the side columns sit at
		/// x=56 and x=146, and the top and bottom rows hold buttons at x=80, 102 and 124. The side
		/// columns use only the middle rows (y=24, 46 and 68), which leaves the center empty.
		/// </summary>
		private void SetLegendLocationSize()
		{
			Size size=new Size(20,20);
			int halfWidth=Width/2;
			
			leftTop.Location=new Point(halfWidth-56,24);
			leftTop.Size=size;
			leftCenter.Location=new Point(halfWidth-56,46);
			leftCenter.Size=size;
			leftBottom.Location=new Point(halfWidth-56,68);
			leftBottom.Size=size;
			
			topLeft.Location=new Point(halfWidth-32,2);
			topLeft.Size=size;
			topCenter.Location=new Point(halfWidth-10,2);
			topCenter.Size=size;
			topRight.Location=new Point(halfWidth+12,2);
			topRight.Size=size;
			
			rightTop.Location=new Point(halfWidth+34,24);
			rightTop.Size=size;
			rightCenter.Location=new Point(halfWidth+34,46);
			rightCenter.Size=size;
			rightBottom.Location=new Point(halfWidth+34,68);
			rightBottom.Size=size;
			
			bottomLeft.Location=new Point(halfWidth-32,90);
			bottomLeft.Size=size;
			bottomCenter.Location=new Point(halfWidth-10,90);
			bottomCenter.Size=size;
			bottomRight.Location=new Point(halfWidth+12,90);
			bottomRight.Size=size;
		}
		
		/// <summary>
		/// Each click handler passes its fixed code, which must agree with StrPositionToByte, and
		/// then closes the drop-down. Because selectType is updated before CloseDropDown, code that
		/// reads it after the drop-down closes sees the new name.
		/// </summary>
		private void leftTop_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(0);
			_edSvc.CloseDropDown();
		}
		private void leftCenter_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(1);
			_edSvc.CloseDropDown();
		}
		private void leftBottom_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(2);
			_edSvc.CloseDropDown();
		}
		
		private void centerTop_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(3);
			_edSvc.CloseDropDown();
		}
		private void centerCenter_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(4);
			_edSvc.CloseDropDown();
		}
		private void centerBottom_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(5);
			_edSvc.CloseDropDown();
		}
		
		private void rightTop_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(6);
			_edSvc.CloseDropDown();
		}
		private void rightCenter_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(7);
			_edSvc.CloseDropDown();
		}
		private void rightBottom_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(8);
			_edSvc.CloseDropDown();
		}
		
		private void topLeft_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(9);
			_edSvc.CloseDropDown();
		}
		private void topCenter_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(10);
			_edSvc.CloseDropDown();
		}
		private void topRight_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(11);
			_edSvc.CloseDropDown();
		}
		
		private void bottomLeft_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(12);
			_edSvc.CloseDropDown();
		}
		private void bottomCenter_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(13);
			_edSvc.CloseDropDown();
		}
		private void bottomRight_Click(object sender, EventArgs e)
		{
			SetBtnBgColor(14);
			_edSvc.CloseDropDown();
		}
		
		/// <summary>
		/// Resets the current layout's buttons to white, then colors the button for value green,
		/// gives it focus and sets selectType to its name. Only buttons created for _type are
		/// reset, since the others are null. A value with no case, such as 128, ends with all
		/// buttons white and selectType as it was. For example, value 9 gives "顶部居左" under zh-CN
		/// and "頂部居左" under zh-TW.
		/// </summary>
		private void SetBtnBgColor(byte value)
		{
			leftTop.BackColor=Color.White;
			leftCenter.BackColor=Color.White;
			leftBottom.BackColor=Color.White;
			if(_type==1)
			{
				centerTop.BackColor=Color.White;
				centerCenter.BackColor=Color.White;
				centerBottom.BackColor=Color.White;
			}
			rightTop.BackColor=Color.White;
			rightCenter.BackColor=Color.White;
			rightBottom.BackColor=Color.White;
			if(_type==2)
			{
				topLeft.BackColor=Color.White;
				topCenter.BackColor=Color.White;
				topRight.BackColor=Color.White;
				bottomLeft.BackColor=Color.White;
				bottomCenter.BackColor=Color.White;
				bottomRight.BackColor=Color.White;
			}
			
			// Every case follows the same pattern. The zh-CN and zh-TW names differ only for codes
			// 9 to 11, and every name written here maps back to the same code through
			// StrPositionToByte.
			switch(value)
			{
				case 0:
					// The match is on the exact culture name. Any other culture, such as "en-US",
					// gets the English name, as it gets the English texts.
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="LeftTop";break;
						case "zh-CN":selectType="左上";break;
						case "zh-TW":selectType="左上";break;
						default:selectType="LeftTop";break;
					}
					// Select moves keyboard focus to the chosen button, in addition to the green
					// mark.
					leftTop.Select();
					leftTop.BackColor=Color.Green;
					break;
				case 1:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="LeftCenter";break;
						case "zh-CN":selectType="左中";break;
						case "zh-TW":selectType="左中";break;
						default:selectType="LeftCenter";break;
					}
					leftCenter.Select();
					leftCenter.BackColor=Color.Green;
					break;
				case 2:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="LeftBottom";break;
						case "zh-CN":selectType="左下";break;
						case "zh-TW":selectType="左下";break;
						default:selectType="LeftBottom";break;
					}
					leftBottom.Select();
					leftBottom.BackColor=Color.Green;
					break;
				case 3:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="CenterTop";break;
						case "zh-CN":selectType="中上";break;
						case "zh-TW":selectType="中上";break;
						default:selectType="CenterTop";break;
					}
					centerTop.Select();
					centerTop.BackColor=Color.Green;
					break;
				case 4:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="CenterCenter";break;
						case "zh-CN":selectType="正中";break;
						case "zh-TW":selectType="正中";break;
						default:selectType="CenterCenter";break;
					}
					centerCenter.Select();
					centerCenter.BackColor=Color.Green;
					break;
				case 5:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="CenterBottom";break;
						case "zh-CN":selectType="中下";break;
						case "zh-TW":selectType="中下";break;
						default:selectType="CenterBottom";break;
					}
					centerBottom.Select();
					centerBottom.BackColor=Color.Green;
					break;
				case 6:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="RightTop";break;
						case "zh-CN":selectType="右上";break;
						case "zh-TW":selectType="右上";break;
						default:selectType="RightTop";break;
					}
					rightTop.Select();
					rightTop.BackColor=Color.Green;
					break;
				case 7:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="RightCenter";break;
						case "zh-CN":selectType="右中";break;
						case "zh-TW":selectType="右中";break;
						default:selectType="RightCenter";break;
					}
					rightCenter.Select();
					rightCenter.BackColor=Color.Green;
					break;
				case 8:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="RightBottom";break;
						case "zh-CN":selectType="右下";break;
						case "zh-TW":selectType="右下";break;
						default:selectType="RightBottom";break;
					}
					rightBottom.Select();
					rightBottom.BackColor=Color.Green;
					break;
				case 9:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="TopLeft";break;
						case "zh-CN":selectType="顶部居左";break;
						case "zh-TW":selectType="頂部居左";break;
						default:selectType="TopLeft";break;
					}
					topLeft.Select();
					topLeft.BackColor=Color.Green;
					break;
				case 10:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="TopCenter";break;
						case "zh-CN":selectType="顶部居中";break;
						case "zh-TW":selectType="頂部居中";break;
						default:selectType="TopCenter";break;
					}
					topCenter.Select();
					topCenter.BackColor=Color.Green;
					break;
				case 11:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="TopRight";break;
						case "zh-CN":selectType="顶部居右";break;
						case "zh-TW":selectType="頂部居右";break;
						default:selectType="TopRight";break;
					}
					topRight.Select();
					topRight.BackColor=Color.Green;
					break;
				case 12:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="BottomLeft";break;
						case "zh-CN":selectType="底部居左";break;
						case "zh-TW":selectType="底部居左";break;
						default:selectType="BottomLeft";break;
					}
					bottomLeft.Select();
					bottomLeft.BackColor=Color.Green;
					break;
				case 13:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="BottomCenter";break;
						case "zh-CN":selectType="底部居中";break;
						case "zh-TW":selectType="底部居中";break;
						default:selectType="BottomCenter";break;
					}
					bottomCenter.Select();
					bottomCenter.BackColor=Color.Green;
					break;
				case 14:
					switch(CultureInfo.CurrentUICulture.Name)
					{
						case "en":selectType="BottomRight";break;
						case "zh-CN":selectType="底部居右";break;
						case "zh-TW":selectType="底部居右";break;
						default:selectType="BottomRight";break;
					}
					bottomRight.Select();
					bottomRight.BackColor=Color.Green;break;
			}
			
		}
	}
}
