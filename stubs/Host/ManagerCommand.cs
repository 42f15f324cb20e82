// Stands in for the native host program: its part with PmReportManager (ReportManager40), called
// as the host calls it through COM. The host hands over the structures of NativeBlocks, gives Open
// a panel of its own window and the window itself, prints every value returned and every message
// received (5024 need save, 5025 renamed, 5026 shown), and closes its window by itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Reporting.WinForms;
using ReportManager40;

namespace ReportHost
{
    // The host's main window: Open embeds a report's designer into Panel.
    public class HostWindow : Form
    {
        public readonly Panel Panel = new Panel { Dock = DockStyle.Fill };
        public readonly List<int> Received = new List<int>();
        public string RenamedTo;

        public HostWindow()
        {
            Text = "ReportHost";
            ClientSize = new System.Drawing.Size(1000, 700);
            Controls.Add(Panel);
        }

        protected override void WndProc(ref Message m)
        {
            string text = null;
            switch (m.Msg)
            {
                case PmReportManager.UM_NEED_SAVE:
                    text = "need save";
                    break;
                case PmReportManager.UM_MODIFY_RPT_NAME:
                    // lParam is freed when SendMessage returns: the name is copied now.
                    RenamedTo = Marshal.PtrToStringUni(m.LParam);
                    text = "renamed #" + m.WParam + " to \"" + RenamedTo + "\"";
                    break;
                case PmReportManager.UM_RPT_SHOWED:
                    text = "shown";
                    break;
            }
            if (text != null)
            {
                Received.Add(m.Msg);
                Console.WriteLine("  message {0} {1}", m.Msg, text);
            }
            base.WndProc(ref m);
        }

        // Shows a window, runs script once it is shown and closes the window after some seconds.
        public static void Run(int seconds, Action<HostWindow> script)
        {
            HostWindow window = new HostWindow();
            window.Shown += delegate
            {
                script(window);
                Timer timer = new Timer { Interval = seconds * 1000 };
                timer.Tick += delegate { timer.Stop(); window.Close(); };
                timer.Start();
            };
            Application.Run(window);
        }

        // The designer of report id inside Panel. Under Mono the native parent set by SetParent
        // cannot be read back, so it is found among the open forms by its caption "name (#id)".
        public static Form Designer(byte id)
        {
            return Application.OpenForms.Cast<Form>().First(f => f.Name == "FmPmReportManager" && f.Text.EndsWith("(#" + id + ")"));
        }

        public static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child))
                {
                    yield return c;
                }
            }
        }

        public static PropertyGrid Grid(Form designer)
        {
            return Descendants(designer).OfType<PropertyGrid>().First();
        }

        public static ReportViewer Viewer(Form designer)
        {
            return Descendants(designer).OfType<ReportViewer>().First();
        }

        // The row label (e.g. "Caption") under the top category whose label, tabs trimmed, is
        // category (e.g. "Title"), or among the top rows when category is null (a grid without
        // categories).
        public static GridItem Row(PropertyGrid grid, string category, string label)
        {
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            GridItem section = category == null ? root : root.GridItems.Cast<GridItem>().First(g => g.Label.Trim() == category);
            return section.GridItems.Cast<GridItem>().First(g => g.Label == label);
        }

        // A value typed into a row: the grid entry sets it and raises PropertyValueChanged.
        public static bool Edit(GridItem row, object value)
        {
            object[] args = { value, null };
            return (bool)row.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() }).Invoke(row, args);
        }

        // The row's "..." button: the grid entry runs the row's editor, whose modal dialog
        // (dialogType, e.g. "FmTextCaption") is handed to fill as soon as it is open; fill
        // closes it as a user does.
        public static bool EditWithDialog(PropertyGrid grid, GridItem row, string dialogType, Action<Form> fill)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == dialogType && f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    fill(dialog);
                }
            };
            timer.Start();
            IWindowsFormsEditorService service = Descendants(grid).OfType<IWindowsFormsEditorService>().First();
            bool changed = (bool)row.GetType().GetMethod("EditValue").Invoke(row, new object[] { service });
            timer.Dispose();
            return changed;
        }

        // The preview's texts (header, title, column headers, tail, footer) as the ReportViewer
        // stand-in paints them.
        public static List<string> PreviewTexts(ReportViewer viewer)
        {
            return (List<string>)typeof(LocalReport).GetMethod("Texts", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewer.LocalReport, null);
        }

        // The preview's page width and height as the definition the ReportViewer stand-in
        // loaded gives them (e.g. "21cm x 29.7cm").
        public static string PreviewPageSize(ReportViewer viewer)
        {
            XDocument definition = (XDocument)typeof(LocalReport).GetField("definition", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer.LocalReport);
            XNamespace rdl = definition.Root.Name.Namespace;
            return definition.Root.Element(rdl + "PageWidth").Value + " x " + definition.Root.Element(rdl + "PageHeight").Value;
        }

        // The preview's data: the column names, then one tab-separated line per row.
        public static string[] PreviewRows(ReportViewer viewer)
        {
            string mimeType, encoding, extension;
            string[] streams;
            Warning[] warnings;
            byte[] text = viewer.LocalReport.Render("Excel", null, out mimeType, out encoding, out extension, out streams, out warnings);
            return System.Text.Encoding.UTF8.GetString(text).TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }
    }

    public static class ManagerCommand
    {
        public static readonly string[] AlarmNames = { "TimeStamp", "Value", "Alarm", "Unit", "State", "Description" };

        public static int Run(string[] args)
        {
            PmReportManager manager = new PmReportManager();
            // As the native host does at start: the code knows only the cultures "en", "zh-CN"
            // and "zh-TW", and only ChangeLanguage sets them.
            manager.ChangeLanguage(0x0409);
            switch (args[0])
            {
                case "create":
                    // Then the checked mistakes: a name already used (-1), an id out of turn (-3),
                    // too few names for source 0 (-5; the id is free again).
                    CreateReports(manager);
                    Create(manager, 3, "Trend", 2, 2, 0xF8, NativeBlocks.Columns(new Column("Flow")), "Flow");
                    Create(manager, 5, "Late", 2, 2, 0xF8, NativeBlocks.Columns(new Column("Flow")), "Flow");
                    Create(manager, 3, "Short", 0, 0, 0xB0, NativeBlocks.Names(AlarmNames.Take(5).ToArray()), "5 names");
                    Console.WriteLine("NewReportId() = {0}", manager.NewReportId());
                    return 0;
                case "template":
                    Create(manager, 1, "Base", 2, 1, 0x90, NativeBlocks.Columns(new Column("Temp"), new Column("Pressure")), "Temp;Pressure");
                    WriteTemplate(manager, 1, args[1]);
                    Console.WriteLine("template of #1 written to {0}", args[1]);
                    Console.WriteLine("CreateReportFromTemplate(#2 \"FromTemplate\", source 2, layout 0xF8, {0}, columns Flow) = {1}", args[1],
                        manager.CreateReportFromTemplate(NativeBlocks.Attr(2, "FromTemplate", 2, 1, 0xF8), args[1], NativeBlocks.Columns(new Column("Flow"))));
                    PrintSections(manager.Write());
                    return 0;
                case "save":
                    CreateReports(manager);
                    byte[] saved = manager.Write();
                    Console.WriteLine("Write() = {0} bytes of XML", saved.Length);
                    PmReportManager restored = new PmReportManager();
                    Console.WriteLine("Read() in a new manager = {0}", restored.Read(saved));
                    PrintList(restored);
                    PrintSections(restored.Write());
                    Console.WriteLine("Write() of the new manager equals the saved bytes: {0}", restored.Write().SequenceEqual(saved));
                    return 0;
                case "list":
                    List(manager);
                    return 0;
                case "export":
                    Export(manager, args[1]);
                    return 0;
                case "remove":
                case "open":
                case "edit":
                case "language":
                case "columns":
                    // The window stays open for the seconds given (1 by default).
                    HostWindow.Run(args.Length > 1 ? int.Parse(args[1]) : 1, delegate(HostWindow window) { Designer(args[0], manager, window); });
                    return 0;
            }
            return 1;
        }

        static int Create(PmReportManager manager, byte id, string name, byte source, byte sourceId, byte layout, IntPtr columns, string columnsText)
        {
            int result = manager.CreateReport(NativeBlocks.Attr(id, name, source, sourceId, layout), columns);
            Console.WriteLine("CreateReport(#{0} \"{1}\", source {2}:{3}, layout 0x{4:X2}, columns {5}) = {6}", id, name, source, sourceId, layout, columnsText, result);
            return result;
        }

        // Two reports with the ids NewReportId gives: "Trend" (source 2, layout 0xF8: table,
        // chart, header and footer, title, tail) and "Alarms" (source 0,
        // layout 0xB0: table, header and footer, title).
        static void CreateReports(PmReportManager manager)
        {
            byte id = manager.NewReportId();
            Console.WriteLine("NewReportId() = {0}", id);
            Create(manager, id, "Trend", 2, 1, 0xF8, NativeBlocks.Columns(new Column("Temp"), new Column("Pressure")), "Temp;Pressure");
            id = manager.NewReportId();
            Console.WriteLine("NewReportId() = {0}", id);
            Create(manager, id, "Alarms", 0, 0, 0xB0, NativeBlocks.Names(AlarmNames), string.Join(";", AlarmNames));
        }

        // The host writes a template file in the format that ReadRDFromTmpFile reads: the sections
        // of a report under a "ReportTemplate" root, without a DataSet. Taken from the report's own
        // element in Write().
        public static void WriteTemplate(PmReportManager manager, byte id, string file)
        {
            XmlDocument saved = new XmlDocument();
            saved.Load(new MemoryStream(manager.Write()));
            XmlDocument template = new XmlDocument();
            XmlElement root = template.CreateElement("ReportTemplate");
            foreach (XmlNode section in saved.SelectSingleNode("Report/ReportInfor/Rpt[@ID='" + id + "']").ChildNodes)
            {
                if (section.Name != "DataSet")
                {
                    root.AppendChild(template.ImportNode(section, true));
                }
            }
            template.AppendChild(root);
            template.Save(file);
        }

        static void PrintList(PmReportManager manager)
        {
            Console.WriteLine("GetCount() = {0}", manager.GetCount());
            for (byte i = 0; i < manager.GetCount(); i++)
            {
                Console.WriteLine("GetNameAt({0}) = \"{1}\", GetIdAt({0}) = {2}", i, manager.GetNameAt(i), manager.GetIdAt(i));
            }
        }

        // Each report of Write(): id, name, source, layout, its sections and table columns.
        static void PrintSections(byte[] saved)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(saved));
            foreach (XmlElement rpt in doc.SelectNodes("Report/ReportInfor/Rpt"))
            {
                Console.WriteLine("  #{0} \"{1}\" source {2} layout {3}: {4}; table columns {5}", rpt.GetAttribute("ID"), rpt.GetAttribute("Name"),
                    rpt.GetAttribute("DataType"), rpt.GetAttribute("Layout"), string.Join(" ", rpt.ChildNodes.Cast<XmlNode>().Select(n => n.Name)),
                    string.Join(";", rpt.SelectNodes("Table/Column").Cast<XmlElement>().Select(c => c.GetAttribute("HText"))));
            }
        }

        static void List(PmReportManager manager)
        {
            Create(manager, 1, "Gamma", 2, 1, 0xB0, NativeBlocks.Columns(new Column("Temp")), "Temp");
            Create(manager, 2, "Alpha", 0, 0, 0xB0, NativeBlocks.Names(AlarmNames), string.Join(";", AlarmNames));
            Create(manager, 3, "Beta", 2, 1, 0xB0, NativeBlocks.Columns(new Column("Flow")), "Flow");
            PrintList(manager);
            IntPtr attr = NativeBlocks.Attr(0, "", 0, 0, 0);
            Console.WriteLine("GetReportAttr(3) = {0}", manager.GetReportAttr(3, attr));
            ReportInputAttr read = NativeBlocks.ReadAttr(attr);
            Console.WriteLine("  #{0} \"{1}\" source {2}:{3} \"{4}\" layout 0x{5:X2}", read.rptId, read.name, read.dataSource, read.dataSourceId, read.dataSourceIdStr, read.layout);
            Console.WriteLine("CheckName(0, \"Beta\") = {0}", manager.CheckName(0, "Beta"));
            Console.WriteLine("CheckName(3, \"Beta\") = {0}", manager.CheckName(3, "Beta"));
            Console.WriteLine("Find(2, 1) = {0}", manager.Find(2, 1));
            Console.WriteLine("FindNext(1, 2, 1) = {0}", manager.FindNext(1, 2, 1));
            Console.WriteLine("FindNext(3, 2, 1) = {0}", manager.FindNext(3, 2, 1));
            Console.WriteLine("SortReportByName() = {0}", manager.SortReportByName());
            PrintList(manager);
            Console.WriteLine("FindNext(3, 2, 1) = {0}", manager.FindNext(3, 2, 1));
        }

        // Export, then import the file twice; the name comes from the file name after the last
        // "\" (MONO_IOMAP=all maps the backslash).
        static void Export(PmReportManager manager, string folder)
        {
            Create(manager, 1, "Cost", 2, 1, 0xB0, NativeBlocks.Columns(new Column("Temp")), "Temp");
            string file = folder + "\\Cost.xml";
            Console.WriteLine("ExportReport(1, {0}) = {1}", file, manager.ExportReport(1, file));
            IntPtr attr = NativeBlocks.Attr(0, "", 0, 0, 0);
            for (int i = 0; i < 2; i++)
            {
                Console.WriteLine("ImportReport({0}) = {1}", file, manager.ImportReport(file, attr));
                ReportInputAttr read = NativeBlocks.ReadAttr(attr);
                Console.WriteLine("  #{0} \"{1}\" source {2}:{3} layout 0x{4:X2}", read.rptId, read.name, read.dataSource, read.dataSourceId, read.layout);
            }
            PrintList(manager);
        }

        static void Open(PmReportManager manager, HostWindow window, byte id)
        {
            Console.WriteLine("Open({0}, panel, window) = {1}", id, manager.Open(id, window.Panel.Handle, window.Handle));
            manager.SetSize(id, window.Panel.ClientSize.Width, window.Panel.ClientSize.Height);
            Console.WriteLine("SetSize({0}, {1}, {2})", id, window.Panel.ClientSize.Width, window.Panel.ClientSize.Height);
        }

        static void PrintPreview(byte id)
        {
            ReportViewer viewer = HostWindow.Viewer(HostWindow.Designer(id));
            Console.WriteLine("  preview texts: {0}", string.Join(" | ", HostWindow.PreviewTexts(viewer)));
            string[] rows = HostWindow.PreviewRows(viewer);
            Console.WriteLine("  preview data: {0} rows of {1}; pages {2}", rows.Length - 1, rows[0].Replace('\t', ';'), viewer.LocalReport.GetTotalPages());
        }

        static void PrintRow(byte id, string category, string label)
        {
            Console.WriteLine("  grid {0}/{1} = {2}", category, label, HostWindow.Row(HostWindow.Grid(HostWindow.Designer(id)), category, label).Value);
        }

        // The rows of the first category (General), labelled in the current language.
        static void PrintGeneral(byte id)
        {
            GridItem root = HostWindow.Grid(HostWindow.Designer(id)).SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            GridItem general = root.GridItems[0];
            Console.WriteLine("  grid {0}: {1}", general.Label.Trim(), string.Join("; ", general.GridItems.Cast<GridItem>().Select(g => g.Label + " = " + g.Value)));
        }

        static void Designer(string command, PmReportManager manager, HostWindow window)
        {
            CreateReports(manager);
            switch (command)
            {
                case "open":
                    Open(manager, window, 1);
                    PrintPreview(1);
                    PrintRow(1, "General", "Report Name");
                    PrintRow(1, "Title", "Caption");
                    PrintRow(1, "PageSetup", "Paper Size");
                    break;
                case "edit":
                    Open(manager, window, 1);
                    PropertyGrid grid = HostWindow.Grid(HostWindow.Designer(1));
                    Console.WriteLine("edit Title/Caption to \"Monthly report\" = {0}", HostWindow.Edit(HostWindow.Row(grid, "Title", "Caption"), "Monthly report"));
                    PrintPreview(1);
                    Console.WriteLine("edit General/Report Name to \"Trend 2010\" = {0}", HostWindow.Edit(HostWindow.Row(grid, "General", "Report Name"), "Trend 2010"));
                    Console.WriteLine("  GetNameAt(0) = \"{0}\"", manager.GetNameAt(0));
                    // The caption editor's dialog: the [Date] button inserts the placeholder, OK.
                    Console.WriteLine("caption editor on Tail/Caption, [Date] then OK = {0}", HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "Tail", "Caption"), "FmTextCaption", delegate(Form dialog)
                    {
                        HostWindow.Descendants(dialog).OfType<Button>().First(b => b.Text == "[Date]").PerformClick();
                        ((Button)dialog.AcceptButton).PerformClick();
                    }));
                    PrintRow(1, "Tail", "Caption");
                    PrintPreview(1);
                    // The columns editor: "Pressure" unchecked, "Temp" selected and its header
                    // text set in the dialog's grid, OK. This editor and the extra texts editor
                    // hand the grid back the same value (their dialog writes the report and sends
                    // 10001 itself), so the grid reports no change (False).
                    Console.WriteLine("columns editor on Table/Columns, uncheck Pressure, Temp header text \"Temperature\", OK = {0}", HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "Table", "Columns"), "FmEditColumns", delegate(Form dialog)
                    {
                        CheckedListBox list = HostWindow.Descendants(dialog).OfType<CheckedListBox>().First();
                        list.SetItemChecked(list.Items.IndexOf("Pressure"), false);
                        list.SelectedIndex = list.Items.IndexOf("Temp");
                        HostWindow.Edit(HostWindow.Row(HostWindow.Descendants(dialog).OfType<PropertyGrid>().First(), "Column", "Header Text"), "Temperature");
                        ((Button)dialog.AcceptButton).PerformClick();
                    }));
                    PrintPreview(1);
                    // The extra texts editor: Add, the new text's caption set in the dialog's grid, OK.
                    Console.WriteLine("extra texts editor on Title/More Texts, Add, caption \"Plant 2\", OK = {0}", HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "Title", "More Texts"), "FmEditExtraTexts", delegate(Form dialog)
                    {
                        HostWindow.Descendants(dialog).OfType<Button>().First(b => b.Name == "_btnAdd").PerformClick();
                        HostWindow.Edit(HostWindow.Row(HostWindow.Descendants(dialog).OfType<PropertyGrid>().First(), null, "Caption"), "Plant 2");
                        ((Button)dialog.AcceptButton).PerformClick();
                    }));
                    PrintPreview(1);
                    // The page setup editor: paper A5 chosen from the list, OK.
                    Console.WriteLine("  preview page: {0}", HostWindow.PreviewPageSize(HostWindow.Viewer(HostWindow.Designer(1))));
                    Console.WriteLine("page setup editor on PageSetup/Paper Size, A5, OK = {0}", HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "PageSetup", "Paper Size"), "FmPageSetup", delegate(Form dialog)
                    {
                        HostWindow.Descendants(dialog).OfType<ComboBox>().First().SelectedItem = "A5";
                        ((Button)dialog.AcceptButton).PerformClick();
                    }));
                    PrintRow(1, "PageSetup", "Paper Size");
                    Console.WriteLine("  preview page: {0}", HostWindow.PreviewPageSize(HostWindow.Viewer(HostWindow.Designer(1))));
                    break;
                case "language":
                    Open(manager, window, 1);
                    Open(manager, window, 2);
                    foreach (ushort language in new ushort[] { 0x0804, 0x0404, 0x0409 })
                    {
                        Console.WriteLine("ChangeLanguage(0x{0:X4}) = {1}; UI culture {2}", language, manager.ChangeLanguage(language), System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
                        PrintGeneral(1);
                        PrintGeneral(2);
                    }
                    break;
                case "columns":
                    Open(manager, window, 1);
                    Console.WriteLine("ModifyColumnsAttr(2, 1, 5, \"Source 5\", columns Flow;Level;Speed) = {0}",
                        manager.ModifyColumnsAttr(2, 1, 5, "Source 5", NativeBlocks.Columns(new Column("Flow"), new Column("Level"), new Column("Speed"))));
                    PrintRow(1, "General", "Data Source");
                    PrintPreview(1);
                    Console.WriteLine("ModifyColumnsAttr(0, 0, 0, \"\", names Time;Val;Alm;Unt;Sta;Desc) = {0}", manager.ModifyColumnsAttr(0, 0, 0, "", NativeBlocks.Names("Time", "Val", "Alm", "Unt", "Sta", "Desc")));
                    Open(manager, window, 2);
                    PrintPreview(2);
                    break;
                case "remove":
                    Open(manager, window, 1);
                    manager.Close(0);
                    Console.WriteLine("Close(0); designer visible: {0}", HostWindow.Designer(1).Visible);
                    Console.WriteLine("Open(1, panel, window) = {0}; designer visible: {1}", manager.Open(1, window.Panel.Handle, window.Handle), HostWindow.Designer(1).Visible);
                    Console.WriteLine("Remove(1) = {0}", manager.Remove(1));
                    Console.WriteLine("NewReportId() = {0}", manager.NewReportId());
                    PrintList(manager);
                    manager.Clear();
                    Console.WriteLine("Clear()");
                    PrintList(manager);
                    Console.WriteLine("NewReportId() = {0}", manager.NewReportId());
                    break;
            }
        }
    }
}
