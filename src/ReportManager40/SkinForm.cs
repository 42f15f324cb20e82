using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ReportManager40
{
    /// <summary>
    /// Borderless base form that draws its own frame: a title bar with icon, caption and the
    /// minimize, maximize/restore and close buttons, 4 px borders left, right and bottom, and the
    /// dock panel for the content. The title bar is 29 px high and the content starts at y 58,
    /// below the 29 px toolbar a derived form puts at (4, 29).
    /// </summary>
    class SkinForm : Form
    {
        #region 字段

        protected System.Windows.Forms.Panel _panelTitle;
        protected System.Windows.Forms.PictureBox _pictureBoxIcon;
        protected System.Windows.Forms.Label _labelTitleBar;
        protected System.Windows.Forms.MenuStrip _menuStripTitle;
        protected System.Windows.Forms.ToolStripMenuItem _menuItemMin;
        protected System.Windows.Forms.ToolStripMenuItem _menuItemFullScreen;
        protected System.Windows.Forms.ToolStripMenuItem _menuItemClose;
        protected WeifenLuo.WinFormsUI.Docking.DockPanel _dockPanelDocument;
        protected System.Windows.Forms.Panel panel_left;
        protected System.Windows.Forms.Panel panel_right;
        protected System.Windows.Forms.Panel panel_bottom;

        private Image backGroundImage;
        private bool isMaximum = false;
        private Rectangle defaultBounds;

        #endregion

        public SkinForm()
        {
            this._panelTitle = new System.Windows.Forms.Panel();
            this._pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this._labelTitleBar = new System.Windows.Forms.Label();
            this._menuStripTitle = new System.Windows.Forms.MenuStrip();
            this._menuItemMin = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this._dockPanelDocument = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.panel_left = new System.Windows.Forms.Panel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(800, 600);
            // 
            // _pictureBoxIcon
            // 
            this._pictureBoxIcon.Location = new Point(4, 6);
            this._pictureBoxIcon.Size = new Size(16, 16);
            this._pictureBoxIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            this._pictureBoxIcon.Name = "_pictureBoxIcon";
            // 
            // _labelTitleBar
            // 
            this._labelTitleBar.AutoSize = true;
            this._labelTitleBar.BackColor = Color.Transparent;
            this._labelTitleBar.Location = new Point(24, 8);
            this._labelTitleBar.Name = "_labelTitleBar";
            // 
            // _menuStripTitle: the buttons stay hidden until the derived form shows them, except close.
            // 
            this._menuItemMin.Text = "_";
            this._menuItemMin.Visible = false;
            this._menuItemMin.Name = "_menuItemMin";
            this._menuItemMin.Click += new EventHandler(this._menuItemMin_Click);
            this._menuItemFullScreen.Text = "[ ]";
            this._menuItemFullScreen.Visible = false;
            this._menuItemFullScreen.Name = "_menuItemFullScreen";
            this._menuItemFullScreen.Click += new EventHandler(this._menuItemFullScreen_Click);
            this._menuItemClose.Text = "X";
            this._menuItemClose.Name = "_menuItemClose";
            this._menuItemClose.Click += new EventHandler(this._menuItemClose_Click);
            this._menuStripTitle.Items.AddRange(new ToolStripItem[] {
            this._menuItemMin,
            this._menuItemFullScreen,
            this._menuItemClose});
            this._menuStripTitle.Dock = DockStyle.Right;
            this._menuStripTitle.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this._menuStripTitle.BackColor = Color.Transparent;
            this._menuStripTitle.Name = "_menuStripTitle";
            // 
            // _panelTitle
            // 
            this._panelTitle.Controls.Add(this._pictureBoxIcon);
            this._panelTitle.Controls.Add(this._labelTitleBar);
            this._panelTitle.Controls.Add(this._menuStripTitle);
            this._panelTitle.BackgroundImageLayout = ImageLayout.Stretch;
            this._panelTitle.Dock = DockStyle.Top;
            this._panelTitle.Height = 29;
            this._panelTitle.Name = "_panelTitle";
            // 
            // panel_left, panel_right, panel_bottom
            // 
            this.panel_left.Dock = DockStyle.Left;
            this.panel_left.Width = 4;
            this.panel_left.Name = "panel_left";
            this.panel_right.Dock = DockStyle.Right;
            this.panel_right.Width = 4;
            this.panel_right.Name = "panel_right";
            this.panel_bottom.Dock = DockStyle.Bottom;
            this.panel_bottom.Height = 4;
            this.panel_bottom.Name = "panel_bottom";
            // 
            // _dockPanelDocument: not docked, because the derived form's toolbar docks below the title.
            // 
            this._dockPanelDocument.Location = new Point(4, 58);
            this._dockPanelDocument.Size = new Size(this.ClientSize.Width - 8, this.ClientSize.Height - 62);
            this._dockPanelDocument.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._dockPanelDocument.Name = "_dockPanelDocument";
            // 
            // SkinForm
            // 
            this.Controls.Add(this._dockPanelDocument);
            this.Controls.Add(this._panelTitle);
            this.Controls.Add(this.panel_left);
            this.Controls.Add(this.panel_right);
            this.Controls.Add(this.panel_bottom);
            this.ResumeLayout(false);
        }

        #region 自定义属性

        /// <summary>
        /// The frame bitmap, drawn stretched over the title bar.
        /// </summary>
        public Image BackGroundImage
        {
            get { return backGroundImage; }
            set
            {
                backGroundImage = value;
                _panelTitle.BackgroundImage = value;
            }
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// 0 shows the system frame; any other style draws the form's own frame.
        /// </summary>
        public void SetSkinStyle(int style)
        {
            this.FormBorderStyle = (style == 0) ? FormBorderStyle.Sizable : FormBorderStyle.None;
        }

        public void SetIcon(Icon icon)
        {
            _pictureBoxIcon.Image = icon.ToBitmap();
        }

        /// <summary>
        /// Fills the working area of the primary screen; the bounds before are kept for restore.
        /// </summary>
        protected virtual void SetFormMaximumSize()
        {
            defaultBounds = this.Bounds;
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            isMaximum = true;
        }

        protected virtual void SetFormDefaultSize()
        {
            this.Bounds = defaultBounds;
            isMaximum = false;
        }

        private void _menuItemMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void _menuItemFullScreen_Click(object sender, EventArgs e)
        {
            if (isMaximum)
            {
                SetFormDefaultSize();
            }
            else
            {
                SetFormMaximumSize();
            }
        }

        private void _menuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
