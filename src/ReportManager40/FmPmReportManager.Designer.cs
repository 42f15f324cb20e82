namespace ReportManager40
{
	partial class FmPmReportManager
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this._splitContainerManager = new System.Windows.Forms.SplitContainer();
            this._splitContainerManager.SuspendLayout();
            this.SuspendLayout();
            // 
            // _splitContainerManager
            // 
            this._splitContainerManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainerManager.Location = new System.Drawing.Point(0, 0);
            this._splitContainerManager.Name = "_splitContainerManager";
            this._splitContainerManager.Size = new System.Drawing.Size(981, 658);
            this._splitContainerManager.SplitterDistance = 700;
            this._splitContainerManager.TabIndex = 0;
            // 
            // FmPmReportManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 658);
            this.Controls.Add(this._splitContainerManager);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FmPmReportManager";
            this.Text = "FmPmReportManager";
            this.Load += new System.EventHandler(this.FmPmReportManager_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmReportManager_FormClosing);
            this.Resize += new System.EventHandler(this.FmPmReportManager_Resize);
            this._splitContainerManager.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.SplitContainer _splitContainerManager;
	}
}
