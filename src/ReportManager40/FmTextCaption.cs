using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReportManager40
{
	/// <summary>
	/// 文字标题编辑对话框。
	/// Edits a caption and the formats of its placeholders ([Date], [Time], [Page#], [Total#];
	/// see Report.ParseTextCaption and Report.Format*). The caller fills TextAttr before
	/// ShowDialog and reads it back after OK.
	/// </summary>
	internal class FmTextCaption : Form
	{
		/// <summary>
		/// 标题及其日期、时间、页码、总页数格式和所在段
		/// </summary>
		public TextStyle TextAttr = new TextStyle();

		private TextBox textBox_caption;
		private ComboBox comboBox_date;
		private ComboBox comboBox_time;
		private ComboBox comboBox_page;
		private ComboBox comboBox_total;
		private Button button_date;
		private Button button_time;
		private Button button_page;
		private Button button_total;
		private Button button_ok;
		private Button button_cancel;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FmTextCaption()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmTextCaption));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;

			Label label = new Label();
			resources.ApplyResources(label, "label_caption");
			label.SetBounds(12, 15, 90, 18);
			this.Controls.Add(label);
			textBox_caption = new TextBox();
			textBox_caption.SetBounds(105, 12, 260, 21);
			this.Controls.Add(textBox_caption);

			// Formats in the order of Report.FormatDate, FormatTime, FormatPageNumber and
			// FormatTotalPages.
			comboBox_date = AddFormat("[Date]", 45, new object[] { "DD/MM/YY", "MM/DD/YY", "YY/MM/DD", "DD.MM.YY", "MM.DD.YY", "YY.MM.DD", "DD-MM-YY", "MM-DD-YY", "YY-MM-DD", "YYYY-MM-DD" }, out button_date);
			comboBox_time = AddFormat("[Time]", 75, new object[] { "HH:MM", "HH:MM:SS" }, out button_time);
			comboBox_page = AddFormat("[Page#]", 105, new object[] { "1", "-1-" }, out button_page);
			comboBox_total = AddFormat("[Total#]", 135, new object[] { "10", "/10" }, out button_total);

			button_ok = new Button();
			resources.ApplyResources(button_ok, "button_ok");
			button_ok.DialogResult = DialogResult.OK;
			button_ok.SetBounds(209, 172, 75, 23);
			button_ok.Click += new EventHandler(button_ok_Click);
			this.Controls.Add(button_ok);
			button_cancel = new Button();
			resources.ApplyResources(button_cancel, "button_cancel");
			button_cancel.DialogResult = DialogResult.Cancel;
			button_cancel.SetBounds(290, 172, 75, 23);
			this.Controls.Add(button_cancel);
			this.AcceptButton = button_ok;
			this.CancelButton = button_cancel;
			this.ClientSize = new Size(377, 207);
			this.Load += new EventHandler(FmTextCaption_Load);
		}

		/// <summary>
		/// One row: a button inserting the placeholder into the caption and the list of its
		/// formats.
		/// </summary>
		private ComboBox AddFormat(string placeholder, int y, object[] formats, out Button button)
		{
			button = new Button();
			button.Text = placeholder;
			button.SetBounds(12, y, 87, 23);
			button.Click += new EventHandler(button_placeholder_Click);
			this.Controls.Add(button);
			ComboBox comboBox = new ComboBox();
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Items.AddRange(formats);
			comboBox.SetBounds(105, y + 1, 150, 21);
			this.Controls.Add(comboBox);
			return comboBox;
		}

		/// <summary>
		/// Page numbers exist only in the page header and footer of a report, so the page
		/// placeholders are offered there only.
		/// </summary>
		private void FmTextCaption_Load(object sender, EventArgs e)
		{
			textBox_caption.Text = TextAttr.caption;
			SelectFormat(comboBox_date, TextAttr.dateFormat, 9);
			SelectFormat(comboBox_time, TextAttr.timeFormat, 0);
			SelectFormat(comboBox_page, TextAttr.pageNumFormat, 0);
			SelectFormat(comboBox_total, TextAttr.totalPageFormat, 0);
			bool pageFields = TextAttr.type == SectionType.Header || TextAttr.type == SectionType.Footer;
			button_page.Enabled = pageFields;
			button_total.Enabled = pageFields;
		}

		/// <summary>
		/// A format out of range shows the entry Report falls back to for it.
		/// </summary>
		private static void SelectFormat(ComboBox comboBox, int format, int fallback)
		{
			comboBox.SelectedIndex = (format >= 0 && format < comboBox.Items.Count) ? format : fallback;
		}

		private void button_placeholder_Click(object sender, EventArgs e)
		{
			textBox_caption.SelectedText = ((Button)sender).Text;
			textBox_caption.Focus();
		}

		private void button_ok_Click(object sender, EventArgs e)
		{
			TextAttr.caption = textBox_caption.Text;
			TextAttr.dateFormat = comboBox_date.SelectedIndex;
			TextAttr.timeFormat = comboBox_time.SelectedIndex;
			TextAttr.pageNumFormat = comboBox_page.SelectedIndex;
			TextAttr.totalPageFormat = comboBox_total.SelectedIndex;
		}
	}
}
