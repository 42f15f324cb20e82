/*
 * Edits the extra text items of one report section, chosen by the type passed to the constructor:
 * header, title, tail or footer. Each item is a TextStyle wrapped in a TextAttr in DataItems and
 * shown as a row named with the section's localized name plus its numeric ID, rows and wrappers
 * kept at the same indices. IDs come from NewItemId, which reuses the smallest free ID in
 * unusedItemID or else goes one past maxID; whoever takes an ID must then remove it from
 * unusedItemID or raise maxID. OK copies the items, in list order, back into the section's list
 * and notifies the parent form.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Globalization;

namespace ReportManager40
{
	internal class FmEditExtraTexts : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form loads; Load takes fmParentWnd and the section lists from it.
		/// </summary>
		public ReportAttr parentWnd;
		public ArrayList DataItems = new ArrayList();
		public FmReportProperties fmParentWnd;
		/// <summary>
		/// Free IDs below maxID, from gaps found at load and from deleted items; NewItemId sorts it
		/// before taking the smallest.
		/// </summary>
		private List<int> unusedItemID = new List<int>();
		private ResourceManager _Resource;
		private CultureInfo _cultureInfo;
		private SectionType _type;
		/// <summary>
		/// Largest ID handed out so far; it starts at 0, so a section with no numbered items gives
		/// 1, 2, 3 to new ones.
		/// </summary>
		private int maxID;
		/// <summary>
		/// Localized section name used as the prefix of every row label; set in Load before any row
		/// is built.
		/// </summary>
		private string _name = "";
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FmEditExtraTexts(
			SectionType type)
		{
			//
			// Required for Windows Form Designer support
			//
		
			InitializeComponent();
			// The culture is captured at construction and used for the resource lookups in Load.
			_cultureInfo = Thread.CurrentThread.CurrentUICulture;
			_type = type;
			// Delete and move buttons stay off until Load finds at least one item.
			_btnDel.Enabled = false;
			_btnup.Enabled = false;
			_btndown.Enabled = false;
		}

        private Button _btndown;
        private Button _btnup;
        private PropertyGrid propertyGrid_items;
        private Button _btncancel;
        private Button _btnok;
        private CheckedListBox _clbItems;
        private Button _btnAdd;
        private Button _btnDel;

		/// <summary>
		/// Only picks an ID and does not reserve it, so two calls before the bookkeeping step
		/// return the same value. Returns -1 once maxID has reached 65535 and no free ID is left.
		/// </summary>
		private int NewItemId()
		{
			int id = -1;
			if (unusedItemID.Count > 0)
			{
				this.unusedItemID.Sort();
				id = this.unusedItemID[0];
			} else if (maxID < 65535)
			{
				id = maxID + 1;
			} else {
				return -1;
			}
			return id;
		}
		/// <summary>
		/// Lists the items that already have an ID in their given order, derives the free IDs and
		/// maxID from them, then gives IDs to the items marked -1 and lists those last.
		/// </summary>
		private void InitTextBoxItems(
			ArrayList items,
			SectionType type)
		{
			List<int> usedItemID   = new List<int>();
			List<TextStyle> usedNewItem = new List<TextStyle>();
			for (int i = 0; i < items.Count; i ++)
			{
				TextStyle ts = new TextStyle();
				ts = (TextStyle)items[i];
				if (ts.ID != -1)
				{
					this._clbItems.Items.Add(this._name + ts.ID.ToString());
					usedItemID.Add(ts.ID);
					TextAttr ta = new TextAttr(fmParentWnd,type);
					ta.SetData(ts);
					this.DataItems.Add(ta);
					continue;
				}
				usedNewItem.Add(ts);
			}
			// Gaps become free IDs. For used IDs 3, 5 and 6, 1 and 2 come from below the minimum
			// and 4 from the middle, maxID is 6, and new items then receive 1, 2, 4 and 7.
			if (usedItemID.Count > 0)
			{
				usedItemID.Sort();
				int minID = usedItemID[0];
				this.maxID = usedItemID[usedItemID.Count - 1];
				for (int k = 1; k < minID; k++)
				{
					this.unusedItemID.Add(k);
				}
				minID++;
				for (int j = minID; j < this.maxID; j++)
				{
					if (!usedItemID.Contains(j))
					{
						this.unusedItemID.Add(j);
					}
				}
			}

			for (int i = 0; i < usedNewItem.Count; i ++)
			{
				int newID = this.NewItemId();
				if (newID == -1)
				{
					// If IDs run out, the remaining unnumbered items are not listed, so OK, which
					// rewrites the section list from DataItems, leaves them out.
					return;
				}
				// The ID is written onto the style object taken from the section's list, which the
				// wrapper then receives.
				usedNewItem[i].ID = newID;
				this._clbItems.Items.Add(this._name + newID.ToString());
				TextAttr ta = new TextAttr(fmParentWnd,type);
				ta.SetData(usedNewItem[i]);
				this.DataItems.Add(ta);
				
				int firstUnusedID = 0;
				if (this.unusedItemID.Count > 0)
				{
					firstUnusedID = this.unusedItemID[0];
				}
				// The taken ID is either the first free one, which is removed, or maxID + 1, which
				// becomes the new maxID.
				if ((newID == firstUnusedID) && (this.unusedItemID.Count > 0))
				{
					this.unusedItemID.RemoveAt(0);
				}
				else if (newID == (this.maxID+1))
				{
					this.maxID++;
				}
			}
		}

		private void FmEditExtraTexts_Load(object sender, System.EventArgs e)
		{
			this.fmParentWnd = parentWnd._parent;
			// Resources are looked up by the parent form's type, so section names come from that
			// form's resource set.
			_Resource = new System.Resources.ResourceManager(fmParentWnd.GetType());

			this.CenterToParent();
			
			this.AcceptButton = this._btnok;
			this.CancelButton = this._btncancel;
			this._clbItems.Items.Clear();
			switch(this._type)
			{
				case SectionType.Header:
					// The verbatim pattern removes the two characters backslash and t, not a tab
					// character.
					_name = _Resource.GetString("IDS_RPT_HEADER", _cultureInfo).Replace(@"\t","");
					InitTextBoxItems(this.parentWnd.headerMore, this._type);
					break;
				case SectionType.Title:
					_name = _Resource.GetString("IDS_RPT_TITLE", _cultureInfo).Replace(@"\t","");
					InitTextBoxItems(this.parentWnd.titleMore, this._type);
					break;
				case SectionType.Tail:
					_name = _Resource.GetString("IDS_RPT_TAIL", _cultureInfo).Replace(@"\t","");
					InitTextBoxItems(this.parentWnd.tailMore, this._type);
					break;
				case SectionType.Footer:
					_name = _Resource.GetString("IDS_RPT_FOOTER", _cultureInfo).Replace(@"\t","");
					InitTextBoxItems(this.parentWnd.footerMore, this._type);
					break;
			}
            if (this._clbItems.Items.Count > 0)
            {
				this._clbItems.SelectedIndex = 0;
				this.propertyGrid_items.SelectedObject = (TextAttr)this.DataItems[0];
				this._btnDel.Enabled = true;
				if (this._clbItems.Items.Count > 1)
				{
					this._btndown.Enabled = true;
				}
            }
		}

		/// <summary>
		/// Adds a new item with the next ID and a caption equal to its row name, and selects it;
		/// when no ID is left the Add button is turned off instead.
		/// </summary>
		private void _btnAdd_Click(object sender, System.EventArgs e)
		{
			int newID = this.NewItemId();
			if (newID == -1)
			{
				this._btnAdd.Enabled = false;
				return;
			}

			string sName = _name + newID.ToString();
			this._clbItems.Items.Add(sName);
			TextStyle ts = new TextStyle();
			ts.ID = newID;
			ts.caption = sName;
			TextAttr ta = new TextAttr(fmParentWnd,this._type);
			
			ta.SetData(ts);			
			this.propertyGrid_items.SelectedObject = ta;	
			this.DataItems.Add(ta);
			if (this._clbItems.Items.Count > 0)
			{
				// Selecting the new last row runs the selection handler, which sets the move
				// buttons.
				this._clbItems.SelectedIndex = this.DataItems.Count - 1;
			}

			int firstUnusedID = 0;
			if (this.unusedItemID.Count > 0)
			{
				firstUnusedID = this.unusedItemID[0];
			}
			if ((newID == firstUnusedID) && (this.unusedItemID.Count > 0))
			{
				this.unusedItemID.RemoveAt(0);
			}
			else if (newID == (this.maxID+1))
			{
				this.maxID++;
			}
			
			this._btnDel.Enabled = true;
		}

		/// <summary>
		/// Deletes every checked row, or the selected row if none is checked; each freed ID goes
		/// back into unusedItemID for reuse.
		/// </summary>
		private void _btnDel_Click(object sender, System.EventArgs e)
		{
			bool nothingChecked = true;
			for (int i = 0; i < this._clbItems.Items.Count; i ++)
			{
				if (this._clbItems.GetItemChecked(i))
				{
					TextAttr ta = (TextAttr)this.DataItems[i];
					TextStyle ts = ta.GetData();
					// Row names are unique because IDs are, so removing by value removes row i.
					this._clbItems.Items.Remove(this._clbItems.Items[i]);
					if (ts.ID != -1)
					{
						this.unusedItemID.Add(ts.ID);
					}
					this.DataItems.Remove(ta);
					this._clbItems.Refresh();
					// Rows after a removal shift down by one, so the same index is tested again.
					// With checked rows 1 and 2, row 2 moves to index 1 and is removed on the next
					// pass.
					i --;
					nothingChecked = false;
				}
			}
			if (nothingChecked)
			{
				int nIndex = this._clbItems.SelectedIndex;
				if (nIndex > -1 && nIndex < this._clbItems.Items.Count)
				{
					TextAttr ta = (TextAttr)this.DataItems[nIndex];
					TextStyle ts = ta.GetData();
					this._clbItems.Items.Remove(this._clbItems.Items[nIndex]);
					if (ts.ID != -1)
					{
						this.unusedItemID.Add(ts.ID);
					}
					this.DataItems.Remove(ta);
					this._clbItems.Refresh();
				}
			}
			if (this._clbItems.Items.Count == 0)
			{
				this.propertyGrid_items.SelectedObject = null;
				this._btnDel.Enabled = false;
				this._btnup.Enabled = false;
				this._btndown.Enabled = false;
				return;
			}

			this._clbItems.SelectedIndex = 0;
		}

		/// <summary>
		/// Moves the selected item one place up, swapping wrapper, text and checked state with the
		/// row above so they stay aligned.
		/// </summary>
		private void _btnup_Click(object sender, System.EventArgs e)
		{
			int index = this._clbItems.SelectedIndex;
			if (index == 0 || index >= this._clbItems.Items.Count)
			{
				return;
			}
			
			if (((index - 1) > -1) && (index < this.DataItems.Count))
			{
				TextAttr movedItem = (TextAttr)this.DataItems[index];
				this.DataItems[index] = this.DataItems[index - 1];
				this.DataItems[index - 1] = movedItem;
			}
			
			String movedText = (string)this._clbItems.Items[index];
			bool isChecked = this._clbItems.GetItemChecked(index);
			this._clbItems.Items[index] = this._clbItems.Items[index - 1];
			this._clbItems.SetItemChecked(index, this._clbItems.GetItemChecked(index - 1));
			this._clbItems.Items[index - 1] = movedText;
			this._clbItems.SetItemChecked(index - 1, isChecked);
			if (index > 0)
			{
				this._clbItems.SelectedIndex = index - 1;
			}
			else
			{
				this._clbItems.SelectedIndex = 0;
			}

			this._clbItems.Refresh();
		}

		/// <summary>
		/// Mirror of the Up handler, moving the selected item one place down.
		/// </summary>
		private void _btndown_Click(object sender, System.EventArgs e)
		{
			int index = this._clbItems.SelectedIndex;
			if (index == (this._clbItems.Items.Count - 1) || index <= -1)
			{
				return;
			}			
			
			if ((index > -1) && (index < (this.DataItems.Count - 1)))
			{
				TextAttr movedItem = (TextAttr)this.DataItems[index];
				this.DataItems[index] = this.DataItems[index + 1];
				this.DataItems[index + 1] = movedItem;
			}

			String movedText = (string)this._clbItems.Items[index];
			bool isChecked = this._clbItems.GetItemChecked(index);
			this._clbItems.Items[index] = this._clbItems.Items[index + 1];
			this._clbItems.SetItemChecked(index, this._clbItems.GetItemChecked(index + 1));
			this._clbItems.Items[index + 1] = movedText;
			this._clbItems.SetItemChecked(index + 1, isChecked);
			if (index < this._clbItems.Items.Count - 1)
			{
				this._clbItems.SelectedIndex = index + 1;
			}
			else
			{
				this._clbItems.SelectedIndex = this._clbItems.Items.Count;
			}
			
			this._clbItems.Refresh();
		}

		/// <summary>
		/// Check marks only choose what Delete removes; every remaining item is written back in
		/// list order, replacing the section's previous list.
		/// </summary>
		private void _btnok_Click(object sender, System.EventArgs e)
		{
			switch(this._type)
			{
				case SectionType.Header:
					parentWnd.headerMore.Clear();
					for (int i = 0; i < this.DataItems.Count; i ++)
					{
						TextAttr ta = (TextAttr)this.DataItems[i];
						parentWnd.headerMore.Add(ta.GetData());
					}
					break;
				case SectionType.Title:
					parentWnd.titleMore.Clear();
					for (int i = 0; i < this.DataItems.Count; i ++)
					{
						TextAttr ta = (TextAttr)this.DataItems[i];
						parentWnd.titleMore.Add(ta.GetData());
					}
					break;
				case SectionType.Tail:
					parentWnd.tailMore.Clear();
					for (int i = 0; i < this.DataItems.Count; i ++)
					{
						TextAttr ta = (TextAttr)this.DataItems[i];
						parentWnd.tailMore.Add(ta.GetData());
					}
					break;
				case SectionType.Footer:
					parentWnd.footerMore.Clear();
					for (int i = 0; i < this.DataItems.Count; i ++)
					{
						TextAttr ta = (TextAttr)this.DataItems[i];
						parentWnd.footerMore.Add(ta.GetData());
					}
					break;
			}

			// Sent after the lists are written so the parent form re-reads the report data; the
			// working state is then cleared.
			PmReportManager.SendMessage(fmParentWnd.ParentForm.Handle, PmReportManager.UM_GET_DATA, 0, 0);
			this.DataItems.Clear();
			this.unusedItemID.Clear();
		}

		private void _btncancel_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Shows the selected wrapper in the grid; Up is off on the first row, Down off on the
		/// last, and both on in between.
		/// </summary>
		private void _clbItems_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index = this._clbItems.SelectedIndex;
			if (index != -1)
			{
				this.propertyGrid_items.SelectedObject = this.DataItems[index];
				if (index == 0)
				{
					this._btnup.Enabled = false;
					if (this._clbItems.Items.Count > 1)
					{
						this._btndown.Enabled = true;
					}
				}
				else if (index == this._clbItems.Items.Count - 1)
				{
					this._btndown.Enabled = false;
					if (this._clbItems.Items.Count > 1)
					{
						this._btnup.Enabled = true;
					}
				}
				else
				{
					this._btnup.Enabled = true;
					this._btndown.Enabled = true;
				}
			}
            else
            {
				this.propertyGrid_items.SelectedObject = null;
            }
		}

		private void propertyGrid_items_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			int index = this._clbItems.SelectedIndex;
			if (index != -1)
			{
				TextAttr ta = (TextAttr)this.DataItems[index];
				TextStyle ts = ta.GetData();			
			}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmEditExtraTexts));
            this._btndown = new System.Windows.Forms.Button();
            this._btnup = new System.Windows.Forms.Button();
            this.propertyGrid_items = new System.Windows.Forms.PropertyGrid();
            this._btncancel = new System.Windows.Forms.Button();
            this._btnok = new System.Windows.Forms.Button();
            this._clbItems = new System.Windows.Forms.CheckedListBox();
            this._btnAdd = new System.Windows.Forms.Button();
            this._btnDel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _btndown
            // 
            this._btndown.BackgroundImage = global::ReportManager40.Properties.Resources.down;
            resources.ApplyResources(this._btndown, "_btndown");
            this._btndown.Name = "_btndown";
            this._btndown.UseVisualStyleBackColor = true;
            this._btndown.Click += new System.EventHandler(this._btndown_Click);
            // 
            // _btnup
            // 
            resources.ApplyResources(this._btnup, "_btnup");
            this._btnup.BackgroundImage = global::ReportManager40.Properties.Resources.up;
            this._btnup.Name = "_btnup";
            this._btnup.UseVisualStyleBackColor = true;
            this._btnup.Click += new System.EventHandler(this._btnup_Click);
            // 
            // propertyGrid_items
            // 
            resources.ApplyResources(this.propertyGrid_items, "propertyGrid_items");
            this.propertyGrid_items.Name = "propertyGrid_items";
            this.propertyGrid_items.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid_items.ToolbarVisible = false;
            this.propertyGrid_items.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_items_PropertyValueChanged);
            // 
            // _btncancel
            // 
            this._btncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btncancel, "_btncancel");
            this._btncancel.Name = "_btncancel";
            this._btncancel.UseVisualStyleBackColor = true;
            this._btncancel.Click += new System.EventHandler(this._btncancel_Click);
            // 
            // _btnok
            // 
            this._btnok.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this._btnok.AllowDrop = true;
            this._btnok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._btnok, "_btnok");
            this._btnok.Name = "_btnok";
            this._btnok.UseVisualStyleBackColor = true;
            this._btnok.Click += new System.EventHandler(this._btnok_Click);
            // 
            // _clbItems
            // 
            this._clbItems.FormattingEnabled = true;
            resources.ApplyResources(this._clbItems, "_clbItems");
            this._clbItems.Name = "_clbItems";
            this._clbItems.SelectedIndexChanged += new System.EventHandler(this._clbItems_SelectedIndexChanged);
            // 
            // _btnAdd
            // 
            this._btnAdd.Image = global::ReportManager40.Properties.Resources.btn_addItem;
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.UseVisualStyleBackColor = true;
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // _btnDel
            // 
            this._btnDel.Image = global::ReportManager40.Properties.Resources.btn_delItem;
            resources.ApplyResources(this._btnDel, "_btnDel");
            this._btnDel.Name = "_btnDel";
            this._btnDel.UseVisualStyleBackColor = true;
            this._btnDel.Click += new System.EventHandler(this._btnDel_Click);
            // 
            // FmEditExtraTexts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnDel);
            this.Controls.Add(this._btnAdd);
            this.Controls.Add(this._clbItems);
            this.Controls.Add(this._btndown);
            this.Controls.Add(this._btnup);
            this.Controls.Add(this.propertyGrid_items);
            this.Controls.Add(this._btncancel);
            this.Controls.Add(this._btnok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmEditExtraTexts";
            this.Load += new System.EventHandler(this.FmEditExtraTexts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
