using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ReportManager40
{
    /// <summary>
    /// Report tree of the run-time viewer, docked in the viewer window's dock panel. Each node's
    /// text is "name (#id)". The owner finds it by its type name "FmReportsList".
    /// </summary>
    class FmReportsList : DockContent
    {
        #region 字段

        private DockPanel dockPanel;
        private System.Windows.Forms.TreeView treeView_reports;

        /// <summary>
        /// True while SetCurrentNode selects a node, so that selection is not reported.
        /// </summary>
        private bool isSetting = false;

        #endregion

        public FmReportsList(DockPanel panel)
        {
            this.dockPanel = panel;
            this.treeView_reports = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            this.treeView_reports.Dock = DockStyle.Fill;
            this.treeView_reports.HideSelection = false;
            this.treeView_reports.Name = "treeView_reports";
            this.treeView_reports.AfterSelect += new TreeViewEventHandler(this.treeView_reports_AfterSelect);
            this.Controls.Add(this.treeView_reports);
            this.Name = "FmReportsList";
            this.ResumeLayout(false);
        }

        #region 自定义属性

        /// <summary>
        /// Text of the selected node, or "" when none is selected.
        /// </summary>
        public string CurrentNodeName
        {
            get
            {
                if (treeView_reports.SelectedNode == null)
                {
                    return "";
                }
                return treeView_reports.SelectedNode.Text;
            }
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// Replaces all nodes with the given texts.
        /// </summary>
        public void AddItems(string[] items)
        {
            isSetting = true;
            treeView_reports.Nodes.Clear();
            for (int i = 0; i < items.Length; i++)
            {
                treeView_reports.Nodes.Add(items[i]);
            }
            isSetting = false;
        }

        /// <summary>
        /// Selects the node with this text without telling the owner.
        /// </summary>
        public void SetCurrentNode(string name)
        {
            isSetting = true;
            foreach (TreeNode node in treeView_reports.Nodes)
            {
                if (node.Text.Equals(name))
                {
                    treeView_reports.SelectedNode = node;
                    break;
                }
            }
            isSetting = false;
        }

        // A node chosen by the user makes the viewer window show that report.
        private void treeView_reports_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!isSetting)
            {
                PmReportManager.SendMessage(dockPanel.FindForm().Handle, PmReportManager.UM_RPT_NODE_CLICK, 0, 0);
            }
        }

        #endregion
    }
}
