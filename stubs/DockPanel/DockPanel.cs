// Stand-in for DockPanel Suite (WeifenLuo.WinFormsUI.Docking). The real 3.1.1 package refuses
// to dock anything without a theme package that is not served here. Only the members
// ReportManager40 calls: no tabs, splitters or floating windows. A document fills the panel and
// the one brought to front is the active document; a side content is docked to the left edge.
using System;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public enum DockState
    {
        Unknown = 0,
        Document,
        DockLeft
    }

    [Flags]
    public enum DockAreas
    {
        Float = 1,
        DockLeft = 2,
        DockRight = 4,
        DockTop = 8,
        DockBottom = 16
    }

    public interface IDockContent
    {
        DockContentHandler DockHandler { get; }
    }

    public class DockContentHandler
    {
        private Form form;
        private string tabText;

        public DockContentHandler(Form form)
        {
            this.form = form;
        }

        /// <summary>
        /// Falls back to the form's Text when no tab text is set.
        /// </summary>
        public string TabText
        {
            get { return string.IsNullOrEmpty(tabText) ? form.Text : tabText; }
            set { tabText = value; }
        }
    }

    public class DockPanel : Panel
    {
        private IDockContent activeDocument;

        public IDockContent ActiveDocument
        {
            get { return activeDocument; }
        }

        /// <summary>
        /// Raised synchronously inside the Show, Activate, Hide or Dispose call that changes the
        /// active document.
        /// </summary>
        public event EventHandler ActiveDocumentChanged;

        internal void SetActiveDocument(IDockContent content)
        {
            if (activeDocument == content)
            {
                return;
            }
            activeDocument = content;
            if (ActiveDocumentChanged != null)
            {
                ActiveDocumentChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A hidden or disposed active document hands over to the front-most visible document left.
        /// </summary>
        internal void RemoveDocument(DockContent content)
        {
            if (activeDocument != content)
            {
                return;
            }
            IDockContent next = null;
            foreach (Control c in Controls)
            {
                DockContent d = c as DockContent;
                if (d != null && d != content && d.Visible && !d.IsDisposed && d.Dock == DockStyle.Fill)
                {
                    next = d;
                    break;
                }
            }
            SetActiveDocument(next);
        }
    }

    public class DockContent : Form, IDockContent
    {
        private DockContentHandler dockHandler;
        private DockPanel dockPanel;
        private DockState dockState = DockState.Unknown;

        public DockContent()
        {
            dockHandler = new DockContentHandler(this);
            Disposed += delegate
            {
                if (dockPanel != null)
                {
                    dockPanel.RemoveDocument(this);
                }
            };
        }

        public DockContentHandler DockHandler
        {
            get { return dockHandler; }
        }

        /// <summary>
        /// Read it through DockHandler.TabText, which falls back to Text.
        /// </summary>
        public string TabText
        {
            set { dockHandler.TabText = value; }
        }

        public string ToolTipText { get; set; }

        public DockAreas DockAreas { get; set; }

        /// <summary>
        /// Shows the content as a document that fills the panel and makes it the active document.
        /// DockAreas is not checked.
        /// </summary>
        public void Show(DockPanel dockPanel)
        {
            Show(dockPanel, DockState.Document);
        }

        /// <summary>
        /// DockLeft docks the content to the left edge of the panel, a quarter of the panel wide
        /// (the real suite's default portion); any other state shows it as a document.
        /// </summary>
        public void Show(DockPanel dockPanel, DockState dockState)
        {
            this.dockPanel = dockPanel;
            this.dockState = dockState;
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            if (Parent != dockPanel)
            {
                dockPanel.Controls.Add(this);
            }
            if (dockState == DockState.DockLeft)
            {
                Dock = DockStyle.Left;
                Width = dockPanel.Width / 4;
            }
            else
            {
                Dock = DockStyle.Fill;
            }
            base.Show();
            if (Dock == DockStyle.Fill)
            {
                // Docking runs from the back of the z-order, so an edge content stays behind the
                // documents and a document at the front gets the space it leaves.
                BringToFront();
                dockPanel.SetActiveDocument(this);
            }
            else
            {
                SendToBack();
            }
        }

        /// <summary>
        /// Without a panel this is Form.Show; otherwise it shows the content again where it was.
        /// </summary>
        public new void Show()
        {
            if (dockPanel == null)
            {
                base.Show();
            }
            else
            {
                Show(dockPanel, dockState);
            }
        }

        /// <summary>
        /// Without a panel this is Form.Activate; a document is brought to front and made the
        /// active document.
        /// </summary>
        public new void Activate()
        {
            if (dockPanel == null)
            {
                base.Activate();
                return;
            }
            if (Dock == DockStyle.Fill)
            {
                BringToFront();
                dockPanel.SetActiveDocument(this);
            }
            Focus();
        }

        public new void Hide()
        {
            base.Hide();
            if (dockPanel != null)
            {
                dockPanel.RemoveDocument(this);
            }
        }
    }
}
