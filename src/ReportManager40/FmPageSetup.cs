using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReportManager40
{
	/// <summary>
	/// 页面设置对话框。
	/// Mode 0 (designer grid editor) edits the paper size only; mode 2 (run-time toolbar) also
	/// edits the direction and the margins. Sizes are in centimetres, width and height as for a
	/// portrait page.
	/// </summary>
	internal class FmPageSetup : Form
	{
		private int _mode;
		/// <summary>
		/// The setup loaded by SetData; GetData copies the fields this mode does not edit from it.
		/// </summary>
		private PageSetup _data = new PageSetup();

		private ComboBox comboBox_size;
		private TextBox textBox_width;
		private TextBox textBox_height;
		private RadioButton radioButton_infeed;
		private RadioButton radioButton_endwise;
		private TextBox textBox_left;
		private TextBox textBox_top;
		private TextBox textBox_right;
		private TextBox textBox_bottom;
		private Button button_ok;
		private Button button_cancel;

		/// <summary>
		/// 纸张尺寸(cm)，下标为 PageSetup.size：0 自定义，1 Letter，2 A5，3 A4
		/// </summary>
		private static readonly float[,] paperSizes = { { 0f, 0f }, { 21.59f, 27.94f }, { 14.8f, 21.0f }, { 21.0f, 29.7f } };

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="mode">0: 只设置纸张尺寸; 2: 纸张尺寸、方向和页边距</param>
		public FmPageSetup(int mode)
		{
			_mode = mode;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmPageSetup));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;

			int y = 12;
			AddLabel(resources, "label_size", y);
			comboBox_size = new ComboBox();
			comboBox_size.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_size.Items.AddRange(new object[] { resources.GetString("comboBox_size.Items"), "Letter", "A5", "A4" });
			comboBox_size.SetBounds(110, y, 150, 21);
			comboBox_size.SelectedIndexChanged += new EventHandler(comboBox_size_SelectedIndexChanged);
			this.Controls.Add(comboBox_size);
			y += 30;
			AddLabel(resources, "label_width", y);
			textBox_width = AddTextBox(y);
			y += 30;
			AddLabel(resources, "label_height", y);
			textBox_height = AddTextBox(y);
			y += 30;

			if (_mode == 2)
			{
				AddLabel(resources, "label_direction", y);
				radioButton_infeed = new RadioButton();
				resources.ApplyResources(radioButton_infeed, "radioButton_infeed");
				radioButton_infeed.SetBounds(110, y, 75, 21);
				this.Controls.Add(radioButton_infeed);
				radioButton_endwise = new RadioButton();
				resources.ApplyResources(radioButton_endwise, "radioButton_endwise");
				radioButton_endwise.SetBounds(185, y, 90, 21);
				this.Controls.Add(radioButton_endwise);
				y += 30;
				AddLabel(resources, "label_left", y);
				textBox_left = AddTextBox(y);
				y += 30;
				AddLabel(resources, "label_top", y);
				textBox_top = AddTextBox(y);
				y += 30;
				AddLabel(resources, "label_right", y);
				textBox_right = AddTextBox(y);
				y += 30;
				AddLabel(resources, "label_bottom", y);
				textBox_bottom = AddTextBox(y);
				y += 30;
			}

			button_ok = new Button();
			resources.ApplyResources(button_ok, "button_ok");
			button_ok.DialogResult = DialogResult.OK;
			button_ok.SetBounds(104, y + 8, 75, 23);
			this.Controls.Add(button_ok);
			button_cancel = new Button();
			resources.ApplyResources(button_cancel, "button_cancel");
			button_cancel.DialogResult = DialogResult.Cancel;
			button_cancel.SetBounds(185, y + 8, 75, 23);
			this.Controls.Add(button_cancel);
			this.AcceptButton = button_ok;
			this.CancelButton = button_cancel;
			this.ClientSize = new Size(275, y + 43);
			resources.ApplyResources(this, "$this");
		}

		private void AddLabel(System.ComponentModel.ComponentResourceManager resources, string name, int y)
		{
			Label label = new Label();
			resources.ApplyResources(label, name);
			label.SetBounds(12, y + 3, 95, 18);
			this.Controls.Add(label);
		}

		private TextBox AddTextBox(int y)
		{
			TextBox textBox = new TextBox();
			textBox.SetBounds(110, y, 150, 21);
			textBox.TextChanged += new EventHandler(textBox_TextChanged);
			this.Controls.Add(textBox);
			return textBox;
		}

		/// <summary>
		/// 载入页面设置
		/// </summary>
		public void SetData(PageSetup value)
		{
			_data = value;
			textBox_width.Text = value.width.ToString();
			textBox_height.Text = value.height.ToString();
			if (_mode == 2)
			{
				radioButton_infeed.Checked = value.direction == 1;
				radioButton_endwise.Checked = value.direction != 1;
				textBox_left.Text = value.leftMargin.ToString();
				textBox_top.Text = value.topMargin.ToString();
				textBox_right.Text = value.rightMargin.ToString();
				textBox_bottom.Text = value.bottomMargin.ToString();
			}
			comboBox_size.SelectedIndex = (value.size >= 0 && value.size < 4) ? value.size : 0;
			UpdateControls();
		}

		/// <summary>
		/// 取得页面设置
		/// A new PageSetup, or null when a number cannot be read or the sizes fail the checks
		/// of ReportAttr (0 &lt; width, height &lt;= 406.4; the margins leave room).
		/// Nothing in the dialog changes, so it may be called more than once.
		/// </summary>
		public PageSetup GetData()
		{
			PageSetup value = new PageSetup();
			value.size = comboBox_size.SelectedIndex < 0 ? 0 : comboBox_size.SelectedIndex;
			value.direction = _data.direction;
			value.leftMargin = _data.leftMargin;
			value.topMargin = _data.topMargin;
			value.rightMargin = _data.rightMargin;
			value.bottomMargin = _data.bottomMargin;
			if (!float.TryParse(textBox_width.Text, out value.width)
				|| !float.TryParse(textBox_height.Text, out value.height))
			{
				return null;
			}
			if (_mode == 2)
			{
				value.direction = radioButton_endwise.Checked ? 0 : 1;
				if (!float.TryParse(textBox_left.Text, out value.leftMargin)
					|| !float.TryParse(textBox_top.Text, out value.topMargin)
					|| !float.TryParse(textBox_right.Text, out value.rightMargin)
					|| !float.TryParse(textBox_bottom.Text, out value.bottomMargin))
				{
					return null;
				}
				if (value.leftMargin < 0 || value.topMargin < 0 || value.rightMargin < 0 || value.bottomMargin < 0)
				{
					return null;
				}
			}
			if (value.width < 0.000001 || value.width > 406.4
				|| value.height < 0.000001 || value.height > 406.4
				|| (value.leftMargin + value.rightMargin) >= value.width
				|| (value.topMargin + value.bottomMargin) >= value.height)
			{
				return null;
			}
			return value;
		}

		/// <summary>
		/// A named paper fixes width and height; only Custom lets them be typed.
		/// </summary>
		private void comboBox_size_SelectedIndexChanged(object sender, EventArgs e)
		{
			int size = comboBox_size.SelectedIndex;
			if (size > 0)
			{
				textBox_width.Text = paperSizes[size, 0].ToString();
				textBox_height.Text = paperSizes[size, 1].ToString();
			}
			UpdateControls();
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// OK is offered only while the input is valid, so the callers never get null after OK.
		/// </summary>
		private void UpdateControls()
		{
			bool custom = comboBox_size.SelectedIndex == 0;
			textBox_width.ReadOnly = !custom;
			textBox_height.ReadOnly = !custom;
			button_ok.Enabled = GetData() != null;
		}
	}
}
