// Stands in for the native host program: its part in the run-time viewer, PEReportManager
// (ReportManager40), called as the host calls it through COM. It creates reports with
// PmReportManager as the designer does, hands PEReportManager.Read the XML of Write, opens the
// viewer with its own window as main handle and answers the viewer's data requests (10005) with
// rows. A user's clicks are scripted: toolbar items and tree nodes are found in the viewer
// window's controls and clicked, modal dialogs are answered from a timer.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using ReportManager40;
using WeifenLuo.WinFormsUI.Docking;

namespace ReportHost
{
    /// <summary>
    /// The host window as the viewer's main handle: while handling 10005 (wParam: rptId @0,
    /// dataSource @1, dataSourceId @2) it hands over the rows of that report with SetData. The
    /// base prints and keeps 5026 (report shown).
    /// </summary>
    public class ViewerHost : HostWindow
    {
        public readonly PEReportManager Runtime = new PEReportManager();
        /// <summary>
        /// Report ids of the data requests, in order.
        /// </summary>
        public readonly List<byte> Requests = new List<byte>();
        /// <summary>
        /// Rows of the first answer for a report; each later answer adds Grow rows (the log grew).
        /// </summary>
        public int Rows = 100;
        public int Grow = 40;

        // One table per report: the viewer renames its columns in place, and a refresh re-renders
        // the table handed over before, so a later answer refills the same table.
        private readonly Dictionary<byte, DataTable> tables = new Dictionary<byte, DataTable>();

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == PmReportManager.UM_REFRESH_DATA)
            {
                byte rptId = Marshal.ReadByte(m.WParam, 0);
                byte dataSource = Marshal.ReadByte(m.WParam, 1);
                byte dataSourceId = Marshal.ReadByte(m.WParam, 2);
                Requests.Add(rptId);
                DataTable table;
                if (!tables.TryGetValue(rptId, out table))
                {
                    table = new DataTable();
                    foreach (string name in ViewerCommand.ColumnNames(dataSource))
                    {
                        table.Columns.Add(name);
                    }
                    tables[rptId] = table;
                }
                int rows = table.Rows.Count == 0 ? Rows : table.Rows.Count + Grow;
                table.Rows.Clear();
                for (int i = 1; i <= rows; i++)
                {
                    table.Rows.Add(ViewerCommand.Row(dataSource, i));
                }
                Console.WriteLine("  message {0} data request for report #{1} (data source {2}, id {3}): SetData {4} rows", m.Msg, rptId, dataSource, dataSourceId, rows);
                Runtime.SetData(table);
                return;
            }
            base.WndProc(ref m);
        }
    }

    public static class ViewerCommand
    {
        static readonly string[] loggerColumns = { "Temp", "Pressure" };

        /// <summary>
        /// Action for the next modal dialog, run by the timer of Start.
        /// </summary>
        static Action<Form> answer;

        // viewer all
        // viewer one <id> | pages <id> | print <id> | export <id> <folder>
        public static int Run(string[] args)
        {
            ViewerHost host = Start();
            string job = args[1];
            if (job == "all")
            {
                Console.WriteLine("OpenAll = {0}", host.Runtime.OpenAll(host.Handle));
                TreeView tree = Tree();
                Console.WriteLine("tree: {0}", string.Join(" | ", Nodes(tree)));
                Print("opened");
                for (int i = tree.Nodes.Count - 1; i >= 0; i--)
                {
                    Console.WriteLine("choose {0}", tree.Nodes[i].Text);
                    tree.SelectedNode = tree.Nodes[i];
                    Print("chosen");
                }
            }
            else
            {
                byte id = byte.Parse(args[2]);
                Console.WriteLine("Open({0}) = {1}", id, host.Runtime.Open(id, host.Handle));
                if (Window() == null)
                {
                    return 1;
                }
                Print("opened");
                if (job == "pages")
                {
                    Navigate();
                }
                else if (job == "print")
                {
                    Printing();
                }
                else if (job == "export" && args.Length > 3)
                {
                    Export(args[3]);
                }
            }
            host.Runtime.Close();
            Console.WriteLine("Close");
            return 0;
        }

        static void Navigate()
        {
            foreach (string name in new[] { "toolStripButton_next", "toolStripButton_last", "toolStripButton_prev", "toolStripButton_first" })
            {
                Click(name);
                Print(name);
            }
            // Not 0: it is refused with a message box (under Mono twice), which needs a click.
            foreach (string page in new[] { "3", "9" })
            {
                Console.WriteLine("type page {0}", page);
                Item("toolStripTextBox_current").Text = page;
                Print("typed");
            }
            ToolStripComboBox zoom = (ToolStripComboBox)Item("toolStripComboBox_zoom");
            Console.WriteLine("zoom {0}", zoom.Items[3]);
            zoom.SelectedIndex = 3;
            Print("zoomed");
            Console.WriteLine("search 'Alarm 5'");
            Item("toolStripTextBox_surch").Text = "Alarm 5";
            Click("toolStripLabel_surch");
            Print("found");
            Click("toolStripLabel_next");
            Print("found next");
            Click("toolStripButton_refresh");
            Print("refreshed");
            Click("toolStripButton_stop");
            Print("stopped");
        }

        static void Printing()
        {
            Click("toolStripButton_priview");
            Wait(() => Item("toolStripButton_priview").Owner.Enabled);
            Print("print preview");
            Click("toolStripButton_priview");
            Print("normal view");
            Answer(Cancel);
            Click("toolStripButton_print");
            Answer(PageSize("A5"));
            Click("toolStripButton_pageset");
            Print("page setup");
        }

        static void Export(string folder)
        {
            string[] items = { "excelToolStripMenuItem", "pDFToolStripMenuItem" };
            string[] files = { "report.xls", "report.pdf" };
            for (int i = 0; i < items.Length; i++)
            {
                string path = Path.Combine(folder, files[i]);
                File.Delete(path);
                Answer(SaveAs(path));
                Click(items[i]);
                string text = File.ReadAllText(path);
                string[] lines = text.Split('\n');
                Console.WriteLine("{0}: {1} bytes, {2} lines, {3} page objects; {4} / {5}", path, new FileInfo(path).Length,
                    lines.Length - 1, Regex.Matches(text, @"/Type\s*/Page[^s]").Count, lines[0].TrimEnd(), lines[1].TrimEnd());
            }
        }

        /// <summary>
        /// Creates an alarms report (data source 0) and a data logger report (source 2) with
        /// PmReportManager, shows the host window and hands the XML of Write to PEReportManager.
        /// </summary>
        public static ViewerHost Start()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && answer != null)
                    {
                        Action<Form> pending = answer;
                        answer = null;
                        pending(f);
                        break;
                    }
                }
            };
            timer.Start();
            ViewerHost host = new ViewerHost();
            host.Disposed += delegate { timer.Dispose(); };

            PmReportManager designer = new PmReportManager();
            // As the native host does at start (see ManagerCommand.Run).
            designer.ChangeLanguage(0x0409);
            byte id = designer.NewReportId();
            Console.WriteLine("CreateReport({0}, Alarms) = {1}", id, designer.CreateReport(NativeBlocks.Attr(id, "Alarms", 0, 1, 0xB0), NativeBlocks.Names(ManagerCommand.AlarmNames)));
            id = designer.NewReportId();
            Console.WriteLine("CreateReport({0}, Logger) = {1}", id, designer.CreateReport(NativeBlocks.Attr(id, "Logger", 2, 1, 0xB0),
                NativeBlocks.Columns(new Column(loggerColumns[0]), new Column(loggerColumns[1]))));
            byte[] xml = designer.Write();
            host.Show();
            Console.WriteLine("Read({0} bytes) = {1}", xml.Length, host.Runtime.Read(xml));
            return host;
        }

        public static string[] ColumnNames(byte dataSource)
        {
            return dataSource == 0 ? ManagerCommand.AlarmNames : loggerColumns;
        }

        /// <summary>
        /// Row i: alarms "TimeStamp i", "Value i", ...; logger values i and 10 i.
        /// </summary>
        public static object[] Row(byte dataSource, int i)
        {
            if (dataSource != 0)
            {
                return new object[] { i, 10 * i };
            }
            object[] row = new object[ManagerCommand.AlarmNames.Length];
            for (int c = 0; c < row.Length; c++)
            {
                row[c] = ManagerCommand.AlarmNames[c] + " " + i;
            }
            return row;
        }

        /// <summary>
        /// The viewer window, or null.
        /// </summary>
        public static Form Window()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType().Name == "FmReportManager")
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// A toolbar item of the viewer window, also one of a drop-down.
        /// </summary>
        public static ToolStripItem Item(string name)
        {
            foreach (Control c in Window().Controls)
            {
                if (c is ToolStrip)
                {
                    foreach (ToolStripItem item in ((ToolStrip)c).Items)
                    {
                        if (item.Name == name)
                        {
                            return item;
                        }
                        ToolStripDropDownItem menu = item as ToolStripDropDownItem;
                        if (menu != null && menu.DropDownItems.ContainsKey(name))
                        {
                            return menu.DropDownItems[name];
                        }
                    }
                }
            }
            return null;
        }

        public static void Click(string name)
        {
            Console.WriteLine("click {0}", name);
            Item(name).PerformClick();
            Application.DoEvents();
        }

        public static DockPanel Dock()
        {
            foreach (Control c in Window().Controls)
            {
                if (c is DockPanel)
                {
                    return (DockPanel)c;
                }
            }
            return null;
        }

        /// <summary>
        /// The tree of the report list.
        /// </summary>
        public static TreeView Tree()
        {
            foreach (Control c in Dock().Controls)
            {
                if (c.GetType().Name == "FmReportsList")
                {
                    return (TreeView)c.Controls[0];
                }
            }
            return null;
        }

        public static List<string> Nodes(TreeView tree)
        {
            List<string> nodes = new List<string>();
            foreach (TreeNode node in tree.Nodes)
            {
                nodes.Add(node.Text);
            }
            return nodes;
        }

        /// <summary>
        /// The pages shown: those of the active document, or of the one report's viewer.
        /// </summary>
        public static ReportViewer Pages()
        {
            return HostWindow.Viewer(Dock().ActiveDocument as Form ?? Window());
        }

        static void Print(string what)
        {
            Application.DoEvents();
            ReportViewer pages = Pages();
            IDockContent shown = Dock().ActiveDocument;
            Console.WriteLine("  {0}: '{1}'{12} page box {2} of {3} (first {4} prev {5} next {6} last {7}), viewer page {8} of {9}, zoom {10} {11}%",
                what, Window().Text, Item("toolStripTextBox_current").Text, Item("toolStripLabel_totalpage").Text,
                On("toolStripButton_first"), On("toolStripButton_prev"), On("toolStripButton_next"), On("toolStripButton_last"),
                pages.CurrentPage, pages.LocalReport.GetTotalPages(), pages.ZoomMode, pages.ZoomPercent,
                shown == null ? "" : " showing '" + shown.DockHandler.TabText + "',");
        }

        static int On(string name)
        {
            return Item(name).Enabled ? 1 : 0;
        }

        /// <summary>
        /// Runs the message loop until the condition holds, for at most 10 seconds.
        /// </summary>
        public static bool Wait(Func<bool> until)
        {
            for (int i = 0; i < 200 && !until(); i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            return until();
        }

        /// <summary>
        /// The next modal dialog gets this answer.
        /// </summary>
        public static void Answer(Action<Form> dialog)
        {
            answer = dialog;
        }

        public static void Cancel(Form dialog)
        {
            Console.WriteLine("dialog '{0}': Cancel", dialog.Text);
            ((Button)dialog.CancelButton).PerformClick();
        }

        /// <summary>
        /// Page setup dialog: chooses this paper size and confirms.
        /// </summary>
        public static Action<Form> PageSize(string size)
        {
            return dialog =>
            {
                Console.WriteLine("dialog '{0}': paper {1}, OK", dialog.Text, size);
                foreach (Control c in dialog.Controls)
                {
                    if (c is ComboBox)
                    {
                        ((ComboBox)c).SelectedItem = size;
                    }
                }
                ((Button)dialog.AcceptButton).PerformClick();
            };
        }

        /// <summary>
        /// Save file dialog: types the file name into its editable box and confirms.
        /// </summary>
        public static Action<Form> SaveAs(string path)
        {
            return dialog =>
            {
                Console.WriteLine("dialog '{0}': {1}, Save", dialog.Text, path);
                foreach (Control c in dialog.Controls)
                {
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        c.Text = path;
                    }
                }
                ((Button)dialog.AcceptButton).PerformClick();
            };
        }
    }
}
