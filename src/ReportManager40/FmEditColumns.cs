/*
 * Lets the user pick and order the columns of a table section, or pick the data series of a chart
 * section, from the columns held in parentWnd.columnList. Load builds one editable wrapper per
 * column in DataItems and one row per column in the checked list, at the same indices, so
 * selecting a row shows its wrapper in the property grid. For tables, the up and down buttons swap
 * rows, wrappers and the matching tableValues entries together. OK writes the checked rows back to
 * tableValues or chartValues, rebuilds columnList in row order for tables, then notifies the
 * parent form; closing any other way restores the tableValues snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace ReportManager40
{
	internal class FmEditColumns : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set by the caller before the form loads, because Load reads its _parent,
		/// columnList and value lists.
		/// </summary>
		public ReportAttr parentWnd;
		/// <summary>
		/// One wrapper per row of checkedListBox_col at the same index; every move and every lookup
		/// by selected index depends on the two staying aligned.
		/// </summary>
		public ArrayList DataItems = new ArrayList();
		/// <summary>
		/// Chooses between the table and chart paths in Load, OK and selection handling; it is read
		/// at Load, so it must be set before the form is shown.
		/// </summary>
		public SectionType _type;
		public FmReportProperties fmParentWnd;

		private List<string> itemSelect = new List<string>();
		// The saved table styles as they were when the dialog opened; Cancel puts them back.
		private ArrayList savedTableValues;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private CheckedListBox checkedListBox_col;
        private Button button_ok;
        private Button button_cancel;
        private PropertyGrid propertyGrid_col;
        private Button button_up;
        private Button button_down;
        

		public FmEditColumns()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Categorized sorting here replaces the NoSort value that InitializeComponent sets.
			propertyGrid_col.PropertySort = PropertySort.Categorized;
			propertyGrid_col.ExpandAllGridItems();
			
			// Both buttons also carry a DialogResult, so either one closes the dialog and
			// FormClosed can tell which was used.
			this.AcceptButton = this.button_ok;
			this.CancelButton = this.button_cancel;
			this.CenterToParent();

            propertyGrid_col.SelectedObject = null;			
		}

		private void FmEditColumns_Load(object sender, System.EventArgs e)
		{
			this.fmParentWnd = parentWnd._parent;

			switch(this._type) 
			{
				case SectionType.Table:
					button_up.Enabled  = true;
					button_down.Enabled = true;
					// Copied into a new list, so the later Clear and in-place swaps on tableValues
					// leave the snapshot intact.
					savedTableValues = new ArrayList(parentWnd.tableValues);
					InitTableProperty();
					break;
				case SectionType.Chart:
					InitChartProperty();
					// Chart series are not reordered, so the move buttons are hidden.
					button_up.Hide();
					button_down.Hide();
					break;
			}
		}

		/// <summary>
		/// Builds a row and a default wrapper for every column in columnList order, then checks the
		/// rows whose name matches a saved style and loads that saved style over the defaults.
		/// </summary>
		private void InitTableProperty() 
		{
			foreach (object key in this.parentWnd.columnList.Keys)
			{
				string cName = "";

				// Keys in columnList are either plain names or ColumnAttr objects; both give the
				// row text.
				if (key is string)
				{
					cName = (string)key;
				}
				else
				{
					cName = ((ColumnAttr)(key)).name;
				}

				TableColumnStyle cst = new TableColumnStyle();
				cst.ID				= this.parentWnd.columnList[key];
				// An ID of 0 gets date and time format 0 and a width of 100; other IDs keep the
				// values a new style starts with.
				if (cst.ID == 0)
				{
					cst.dateFormat		= 0;
					cst.timeFormat		= 0;
					cst.width			= 100;				
				}
				cst.headerText		= cName;

				TableColumnsAttr tca = new TableColumnsAttr(fmParentWnd);
				tca.SetData(cst);
				tca.ChangeLanguage();
				this.DataItems.Add(tca);

				this.checkedListBox_col.Items.Add(cName);
			}
		
			// Matching is by header text, and only the first row with that text is checked; a
			// saved style whose name has no row is ignored. For example, columns A, B, C with
			// saved styles for A and C leave A and C checked and B unchecked with defaults.
			for (int i = 0; i < parentWnd.tableValues.Count; i++)
			{
				TableColumnStyle cst = new TableColumnStyle();
				cst = (TableColumnStyle)parentWnd.tableValues[i];

				for (int j = 0; j < this.checkedListBox_col.Items.Count; j++)
				{
					string cName;
					cName = (string)this.checkedListBox_col.Items[j];

					if (cst.headerText.Equals(cName))
					{						
						this.checkedListBox_col.SetItemChecked(j, true);
						TableColumnsAttr tca = (TableColumnsAttr)this.DataItems[j];
						tca.SetData(cst);
						tca.ChangeLanguage();
						break;
					}
				}
			}

			// Assumes at least one column; changing the index from -1 runs the selection handler,
			// which shows the wrapper and sets the move buttons.
			this.checkedListBox_col.SelectedIndex = 0;
			propertyGrid_col.SelectedObject = (TableColumnsAttr)this.DataItems[0];
			this.button_up.Enabled = false;
		}

		/// <summary>
		/// Lists every column except the two axis names and the column already used as the x axis;
		/// keys are cast to ColumnAttr, so string keys are not accepted on this path.
		/// </summary>
		private void InitChartProperty() 
		{
			string cName = "";			
			foreach (object key in this.parentWnd.columnList.Keys)
			{
				cName = ((ColumnAttr)(key)).name;
				if ((!cName.Equals(Report.xAxis))
					&& (!cName.Equals(Report.yAxis))
					&& (!cName.Equals(this.parentWnd.xAxisItem)))
				{
					this.checkedListBox_col.Items.Add(cName);
					ChartValue cv = new ChartValue();			
					cv.dataItem = cName;
					cv.ID		= this.parentWnd.columnList[key];

					ChartValueAttr cva = new ChartValueAttr(fmParentWnd);
					cva.SetData(cv);
					cva.ChangeLanguage();
					this.DataItems.Add(cva);
				}
			}
		
			// As for tables, a saved chart value checks the first row whose name equals its
			// dataItem and replaces that row's defaults.
			for (int i = 0; i < parentWnd.chartValues.Count; i++)
			{
				ChartValue cv = new ChartValue();
				cv = (ChartValue)parentWnd.chartValues[i];

				for (int j = 0; j < this.checkedListBox_col.Items.Count; j++)
				{
					cName = (string)this.checkedListBox_col.Items[j];

					if (cv.dataItem.Equals(cName))
					{						
						this.checkedListBox_col.SetItemChecked(j, true);
						ChartValueAttr cva = (ChartValueAttr)this.DataItems[j];
						cva.SetData(cv);
						cva.ChangeLanguage();
						break;
					}
				}
			}

			this.checkedListBox_col.SelectedIndex = 0;
			propertyGrid_col.SelectedObject = (ChartValueAttr)this.DataItems[0];
		}

		/// <summary>
		/// Closing without OK puts back the table styles that the moves swapped in place.
		/// </summary>
		private void FmEditColumns_FormClosed(object sender, FormClosedEventArgs e)
		{
			// savedTableValues stays null in chart mode, so only table styles are ever restored
			// here.
			if (this.DialogResult != DialogResult.OK && savedTableValues != null)
			{
				parentWnd.tableValues.Clear();
				parentWnd.tableValues.AddRange(savedTableValues);
			}
		}

		private void button_ok_Click(object sender, System.EventArgs e)
		{
			switch(this._type) 
			{
				case SectionType.Table:
					// Rebuilt from scratch in row order, so earlier swaps of tableValues no longer
					// matter once OK is pressed.
					parentWnd.tableValues.Clear();
					for (int i = 0; i < this.DataItems.Count; i++)
					{
						TableColumnStyle style = ((TableColumnsAttr)this.DataItems[i]).GetData();
					
						// The ID is looked up again by name in columnList, so each stored style
						// carries the column's current ID.
						foreach (object key in this.parentWnd.columnList.Keys)
						{
							string cName = "";
							if (key is string)
							{
								cName = (string)key;
							}
							else
							{
								cName = ((ColumnAttr)(key)).name;
							}
							
							if (cName.Equals(style.headerText))
							{
								style.ID = this.parentWnd.columnList[key];
								break;
							}
						}

						String rowText = (string)this.checkedListBox_col.Items[i];
						// Only checked rows become styles, and the wrapper's header must also
						// equal the row text at the same index.
						if (style.headerText.Equals(rowText)
							&& this.checkedListBox_col.GetItemChecked(i))
						{
							parentWnd.tableValues.Add(style);
						}
					}
				
					// Collects each column key in the order its name appears in the list, reusing
					// the original key object so string keys and ColumnAttr keys both survive. For
					// rows A, C, B, columnList is refilled with A, then C, then B.
					Dictionary<object, int> reorderedColumns = new Dictionary<object, int>();
					for (int i = 0; i < this.checkedListBox_col.Items.Count; i++)
					{
						foreach (object key in this.parentWnd.columnList.Keys)
						{
							string cName = "";
							if (key is string)
							{
								cName = (string)key;
								if (cName.Equals(this.checkedListBox_col.Items[i]))
								{
									reorderedColumns.Add(cName, this.parentWnd.columnList[key]);
									break;
								}
								continue;
							}
							
							ColumnAttr column = (ColumnAttr)key;
							cName = column.name;
							if (cName.Equals(this.checkedListBox_col.Items[i]))
							{
								reorderedColumns.Add(column, this.parentWnd.columnList[key]);
								break;
							}
						}
					}
					this.parentWnd.columnList.Clear();
                    // Values were gathered in reorderedColumns first because columnList is cleared before it
                    // is refilled.
                    foreach (object key in reorderedColumns.Keys)
					{
						this.parentWnd.columnList.Add(key, reorderedColumns[key]);
					}
					break;
				case SectionType.Chart:
					// Chart values are rebuilt from checked rows in list order, with IDs refreshed
					// by name as for tables.
					parentWnd.chartValues.Clear();
					for (int i = 0; i < this.DataItems.Count; i++)
					{
						ChartValue cv = ((ChartValueAttr)this.DataItems[i]).GetData();
						foreach (object key in this.parentWnd.columnList.Keys)
						{
							ColumnAttr  attr = (ColumnAttr)key;
							if (attr.name.Equals(cv.dataItem))
							{
								
								cv.ID = this.parentWnd.columnList[key];
								break;
							}
						}
					
						String rowText = (string)this.checkedListBox_col.Items[i];
						if (cv.dataItem.Equals(rowText)
							&& this.checkedListBox_col.GetItemChecked(i))
						{
							parentWnd.chartValues.Add(cv);
						}
					}
					break;
			}//switch
			// Sends UM_GET_DATA to the window of the form that contains fmParentWnd, after all
			// lists have been rewritten.
			PmReportManager.SendMessage(fmParentWnd.ParentForm.Handle, PmReportManager.UM_GET_DATA, 0, 0);
		}

		/// <summary>
		/// Keeps the property grid on the wrapper of the selected row; in table mode it also turns
		/// Up off on the first row and Down off on the last.
		/// </summary>
		private void checkedListBox_col_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index = this.checkedListBox_col.SelectedIndex;
			
			switch(this._type) 
			{
				case SectionType.Table:
					// -1 occurs when the selection is cleared; no wrapper is shown then.
					if (index == -1)
					{
						return;
					}

					if (index == 0 || index == this.checkedListBox_col.Items.Count - 1)
					{
						if (index == 0)
						{
							this.button_up.Enabled = false;
							this.button_down.Enabled = true;
						}
						if (index == this.checkedListBox_col.Items.Count - 1)
						{
							this.button_up.Enabled = true;
							this.button_down.Enabled = false;
						}
					}
					else
					{
						this.button_up.Enabled = true;
						this.button_down.Enabled = true;
					}
					this.propertyGrid_col.SelectedObject = this.DataItems[index];
					break;
				case SectionType.Chart:
					if (index != -1)
					{
						this.propertyGrid_col.SelectedObject = this.DataItems[index];
					}

					break;
			}
		}

		private void checkedListBox_col_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
		
		}

		private void propertyGrid_col_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			
		}

		/// <summary>
		/// Moves the selected table row one place up, swapping its wrapper, text and checked state
		/// with the row above so all three stay aligned.
		/// </summary>
		private void button_up_Click(object sender, System.EventArgs e)
		{
			int index = this.checkedListBox_col.SelectedIndex;
			if (index == 0 || index >= this.checkedListBox_col.Items.Count)
			{
				return;
			}
			
			// tableValues is swapped at the same positions, but only while both indices fall
			// inside it. OK rebuilds it in row order, and Cancel puts back the order it had.
			if (((index - 1) > -1) && (index < this.parentWnd.tableValues.Count))
			{
				TableColumnStyle movedStyle = (TableColumnStyle)this.parentWnd.tableValues[index];				
				this.parentWnd.tableValues[index] = this.parentWnd.tableValues[index - 1];
				this.parentWnd.tableValues[index - 1] = movedStyle;
			}
			if (((index - 1) > -1) && (index < this.DataItems.Count))
			{
				TableColumnsAttr movedItem = (TableColumnsAttr)this.DataItems[index];
				this.DataItems[index] = this.DataItems[index - 1];
				this.DataItems[index - 1] = movedItem;
			}

			
			// Checked state is held by position in the list, so it is swapped by hand along with
			// the text.
			String movedText = (string)this.checkedListBox_col.Items[index];
			bool isChecked = this.checkedListBox_col.GetItemChecked(index);
			this.checkedListBox_col.Items[index] = this.checkedListBox_col.Items[index - 1];
			this.checkedListBox_col.SetItemChecked(index, this.checkedListBox_col.GetItemChecked(index - 1));
			this.checkedListBox_col.Items[index - 1] = movedText;
			this.checkedListBox_col.SetItemChecked(index - 1, isChecked);
			if (index > 0)
			{
				// Following the moved row keeps it selected; the selection handler then updates
				// the grid and the buttons.
				this.checkedListBox_col.SelectedIndex = index - 1;
			}
			else
			{
				this.checkedListBox_col.SelectedIndex = 0;
			}

			this.checkedListBox_col.Refresh();
		}

		/// <summary>
		/// Mirror of the Up handler, moving the selected row one place down.
		/// </summary>
		private void button_down_Click(object sender, System.EventArgs e)
		{
			int index = this.checkedListBox_col.SelectedIndex;
			if (index == (this.checkedListBox_col.Items.Count - 1) || index <= -1)
			{
				return;
			}			
			
			// Here index is tested against Count - 1 so that index + 1 stays inside tableValues.
			// With two saved styles, moving row 0 down swaps them; moving row 1 down leaves
			// tableValues unchanged.
			if ((index > -1) && (index < (this.parentWnd.tableValues.Count - 1)))
			{
				TableColumnStyle movedStyle = (TableColumnStyle)this.parentWnd.tableValues[index];
				this.parentWnd.tableValues[index] = this.parentWnd.tableValues[index + 1];
				this.parentWnd.tableValues[index + 1] = movedStyle;
			}
			if ((index > -1) && (index < (this.DataItems.Count - 1)))
			{
				TableColumnsAttr movedItem = (TableColumnsAttr)this.DataItems[index];
				this.DataItems[index] = this.DataItems[index + 1];
				this.DataItems[index + 1] = movedItem;
			}

			String movedText = (string)this.checkedListBox_col.Items[index];
			bool isChecked = this.checkedListBox_col.GetItemChecked(index);
			this.checkedListBox_col.Items[index] = this.checkedListBox_col.Items[index + 1];
			this.checkedListBox_col.SetItemChecked(index, this.checkedListBox_col.GetItemChecked(index + 1));
			this.checkedListBox_col.Items[index + 1] = movedText;
			this.checkedListBox_col.SetItemChecked(index + 1, isChecked);
			if (index < this.checkedListBox_col.Items.Count - 1)
			{
				this.checkedListBox_col.SelectedIndex = index + 1;
			}
			else
			{
				this.checkedListBox_col.SelectedIndex = this.checkedListBox_col.Items.Count;
			}

			this.checkedListBox_col.Refresh();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmEditColumns));
            this.checkedListBox_col = new System.Windows.Forms.CheckedListBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.propertyGrid_col = new System.Windows.Forms.PropertyGrid();
            this.button_up = new System.Windows.Forms.Button();
            this.button_down = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkedListBox_col
            // 
            this.checkedListBox_col.FormattingEnabled = true;
            resources.ApplyResources(this.checkedListBox_col, "checkedListBox_col");
            this.checkedListBox_col.Name = "checkedListBox_col";
            this.checkedListBox_col.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_col_SelectedIndexChanged);
            this.checkedListBox_col.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_col_ItemCheck);
            // 
            // button_ok
            // 
            this.button_ok.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.button_ok.AllowDrop = true;
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // propertyGrid_col
            // 
            resources.ApplyResources(this.propertyGrid_col, "propertyGrid_col");
            this.propertyGrid_col.Name = "propertyGrid_col";
            this.propertyGrid_col.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid_col.ToolbarVisible = false;
            this.propertyGrid_col.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_col_PropertyValueChanged);
            // 
            // button_up
            // 
            resources.ApplyResources(this.button_up, "button_up");
            this.button_up.BackgroundImage = global::ReportManager40.Properties.Resources.up;
            this.button_up.Name = "button_up";
            this.button_up.UseVisualStyleBackColor = true;
            this.button_up.Click += new System.EventHandler(this.button_up_Click);
            // 
            // button_down
            // 
            this.button_down.BackgroundImage = global::ReportManager40.Properties.Resources.down;
            resources.ApplyResources(this.button_down, "button_down");
            this.button_down.Name = "button_down";
            this.button_down.UseVisualStyleBackColor = true;
            this.button_down.Click += new System.EventHandler(this.button_down_Click);
            // 
            // FmEditColumns
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_down);
            this.Controls.Add(this.button_up);
            this.Controls.Add(this.propertyGrid_col);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.checkedListBox_col);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmEditColumns";
            this.Load += new System.EventHandler(this.FmEditColumns_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FmEditColumns_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
