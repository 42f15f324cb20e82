// Stand-in for the ReportViewer control (Microsoft.Reporting.WinForms, Microsoft.ReportViewer.WinForms.dll),
// which no package registry serves. Only the members ReportManager40 calls. It evaluates no
// expressions and lays out no report items: pages come from the rows of the bound tables and the
// page height of the loaded RDL, and a page is painted as the report's textbox texts followed by
// the rows on that page.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public enum ZoomMode
    {
        FullPage,
        PageWidth,
        Percent
    }

    /// <summary>
    /// The stand-in renders without warnings, so the arrays it hands out are empty.
    /// </summary>
    public sealed class Warning
    {
    }

    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    public class RenderingCompleteEventArgs : EventArgs
    {
    }

    public delegate void PageNavigationEventHandler(object sender, PageNavigationEventArgs e);

    public class PageNavigationEventArgs : EventArgs
    {
        public PageNavigationEventArgs(int newPage)
        {
            NewPage = newPage;
        }

        public int NewPage { get; private set; }
    }

    public sealed class ReportDataSource
    {
        internal DataTable Table;

        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Table = dataSourceValue;
        }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>
    /// Touches no control, so Render and GetTotalPages may run on a worker thread.
    /// </summary>
    public sealed class LocalReport
    {
        private static readonly XNamespace Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";

        /// <summary>
        /// Height of one data row on a page: 0.635cm (a quarter inch).
        /// </summary>
        private const double RowHeightCm = 0.635;

        private XDocument definition;
        private ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        public void LoadReportDefinition(Stream report)
        {
            definition = XDocument.Load(report);
        }

        /// <summary>
        /// Rows per page = (PageHeight - TopMargin - BottomMargin) / 0.635cm, at least 1, with an
        /// A4 page (29.7cm, no margins) when the RDL gives none. Pages = the rows of the data
        /// source divided into pages of that size, at least 1.
        /// </summary>
        public int GetTotalPages()
        {
            return Math.Max(1, (Rows().Count + RowsPerPage() - 1) / RowsPerPage());
        }

        internal int RowsPerPage()
        {
            double usable = PageSize("PageHeight", 29.7) - PageSize("TopMargin", 0) - PageSize("BottomMargin", 0);
            return Math.Max(1, (int)(usable / RowHeightCm));
        }

        /// <summary>
        /// A size element of the report root in cm ("29.7cm", also with a decimal comma), or the
        /// default when it is missing or unreadable.
        /// </summary>
        private double PageSize(string element, double defaultCm)
        {
            XElement e = definition == null ? null : definition.Root.Element(Rdl + element);
            if (e == null)
            {
                return defaultCm;
            }
            string text = e.Value.Trim().Replace(',', '.');
            double value;
            if (text.EndsWith("cm") && double.TryParse(text.Substring(0, text.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultCm;
        }

        /// <summary>
        /// The cells of every row of the data source (ReportManager40 adds one after each Reset), as
        /// text, in order; none before it is added.
        /// </summary>
        internal List<string[]> Rows()
        {
            if (dataSources.Count == 0)
            {
                return new List<string[]>();
            }
            return dataSources[0].Table.Rows.Cast<DataRow>().Select(row => row.ItemArray.Select(o => Convert.ToString(o)).ToArray()).ToList();
        }

        /// <summary>
        /// The Value texts of the report's textboxes, except those of table detail rows.
        /// </summary>
        internal List<string> Texts()
        {
            if (definition == null)
            {
                return new List<string>();
            }
            return definition.Descendants(Rdl + "Textbox")
                .Where(t => !t.Ancestors(Rdl + "Details").Any() && t.Element(Rdl + "Value") != null)
                .Select(t => t.Element(Rdl + "Value").Value).ToList();
        }

        /// <summary>
        /// "PDF": a PDF with one page object per page (no page content). "Excel": the column
        /// names and rows as tab-separated UTF-8 text. deviceInfo is not read.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            encoding = null;
            streams = new string[0];
            warnings = new Warning[0];
            if (format == "Excel")
            {
                mimeType = "application/vnd.ms-excel";
                fileNameExtension = "xls";
                StringBuilder text = new StringBuilder();
                text.AppendLine(string.Join("\t", dataSources[0].Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (string[] row in Rows())
                {
                    text.AppendLine(string.Join("\t", row));
                }
                return Encoding.UTF8.GetBytes(text.ToString());
            }
            if (format != "PDF")
            {
                throw new ArgumentException("Format " + format + " is not supported.");
            }
            mimeType = "application/pdf";
            fileNameExtension = "pdf";
            int pages = GetTotalPages();
            string mediaBox = string.Format(CultureInfo.InvariantCulture, "[0 0 {0:0} {1:0}]",
                PageSize("PageWidth", 21) / 2.54 * 72, PageSize("PageHeight", 29.7) / 2.54 * 72);
            List<string> objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(3, pages).Select(n => n + " 0 R")) + "] /Count " + pages + " >>");
            for (int i = 0; i < pages; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox " + mediaBox + " >>");
            }
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }

    public class ReportViewer : UserControl
    {
        private LocalReport localReport = new LocalReport();
        /// <summary>
        /// 0 until RefreshReport, and again after Clear or Reset.
        /// </summary>
        private int currentPage;
        private DisplayMode displayMode = DisplayMode.Normal;
        private ZoomMode zoomMode = ZoomMode.Percent;
        private int zoomPercent = 100;
        private string findText;
        /// <summary>
        /// Index into LocalReport.Rows() of the last match of Find/FindNext.
        /// </summary>
        private int findRow;

        public ReportViewer()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Kept only; the stand-in has neither.
        /// </summary>
        public bool ShowContextMenu { get; set; } = true;

        public bool ShowToolBar { get; set; } = true;

        public event RenderingCompleteEventHandler RenderingComplete;

        public event PageNavigationEventHandler PageNavigation;

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>
        /// Setting another page raises PageNavigation with the new page first.
        /// </summary>
        public int CurrentPage
        {
            get { return currentPage; }
            set
            {
                if (value == currentPage)
                {
                    return;
                }
                PageNavigationEventArgs e = new PageNavigationEventArgs(value);
                if (PageNavigation != null)
                {
                    PageNavigation(this, e);
                }
                currentPage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Percent applies ZoomPercent to the painted text; FullPage and PageWidth paint at 100%.
        /// </summary>
        public ZoomMode ZoomMode
        {
            get { return zoomMode; }
            set { zoomMode = value; Invalidate(); }
        }

        public int ZoomPercent
        {
            get { return zoomPercent; }
            set { zoomPercent = value; Invalidate(); }
        }

        /// <summary>
        /// PrintLayout paints a frame around the page.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
            displayMode = mode;
            Invalidate();
        }

        /// <summary>
        /// Rendering is synchronous: shows page 1 and raises RenderingComplete before returning.
        /// </summary>
        public void RefreshReport()
        {
            currentPage = 1;
            Invalidate();
            if (RenderingComplete != null)
            {
                RenderingComplete(this, new RenderingCompleteEventArgs());
            }
        }

        /// <summary>
        /// Nothing renders in the background, so there is never anything to cancel.
        /// </summary>
        public bool CancelRendering(int millisecondsTimeout)
        {
            return true;
        }

        /// <summary>
        /// Keeps the page number: the caller shows it in its page box right after clearing.
        /// </summary>
        public void Clear()
        {
            Invalidate();
        }

        public void Reset()
        {
            localReport = new LocalReport();
            currentPage = 0;
            findText = null;
            Invalidate();
        }

        /// <summary>
        /// Prints every page, painted as on screen, when the dialog is confirmed.
        /// </summary>
        public DialogResult PrintDialog()
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                int page = 1;
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    PaintPage(e.Graphics, e.MarginBounds, page, 100);
                    e.HasMorePages = ++page <= localReport.GetTotalPages();
                };
                dialog.Document = document;
                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    document.Print();
                }
                return result;
            }
        }

        /// <summary>
        /// Searches the rows (case-insensitive) from the first row of startPage and moves to the
        /// page of the first match; returns that page, or 0 when no row matches.
        /// </summary>
        public int Find(string searchString, int startPage)
        {
            findText = searchString;
            return FindFrom((startPage - 1) * localReport.RowsPerPage());
        }

        /// <summary>
        /// Continues the last Find after its last match; returns the page, or 0 when none is left.
        /// </summary>
        public int FindNext()
        {
            return findText == null ? 0 : FindFrom(findRow + 1);
        }

        private int FindFrom(int row)
        {
            List<string[]> rows = localReport.Rows();
            for (int i = Math.Max(0, row); i < rows.Count; i++)
            {
                if (rows[i].Any(c => c.IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0))
                {
                    findRow = i;
                    CurrentPage = i / localReport.RowsPerPage() + 1;
                    return currentPage;
                }
            }
            return 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (currentPage > 0)
            {
                PaintPage(e.Graphics, ClientRectangle, currentPage, zoomMode == ZoomMode.Percent ? zoomPercent : 100);
            }
        }

        /// <summary>
        /// One line per textbox text, then one line per row of the page, cells separated by gaps.
        /// </summary>
        private void PaintPage(Graphics g, Rectangle bounds, int page, int percent)
        {
            using (Font font = new Font(Font.FontFamily, Math.Max(1f, Font.Size * percent / 100f)))
            {
                if (displayMode == DisplayMode.PrintLayout)
                {
                    g.DrawRectangle(Pens.Gray, bounds.X + 2, bounds.Y + 2, bounds.Width - 5, bounds.Height - 5);
                }
                float y = bounds.Y + 8;
                float line = font.GetHeight(g);
                int rowsPerPage = localReport.RowsPerPage();
                IEnumerable<string> lines = localReport.Texts().Concat(
                    localReport.Rows().Skip((page - 1) * rowsPerPage).Take(rowsPerPage).Select(r => string.Join("    ", r)));
                foreach (string text in lines)
                {
                    g.DrawString(text, font, Brushes.Black, bounds.X + 8, y);
                    y += line;
                }
            }
        }
    }
}
