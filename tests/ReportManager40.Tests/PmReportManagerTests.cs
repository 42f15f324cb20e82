using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using ReportHost;
using Xunit;

namespace ReportManager40.Tests
{
    // PmReportManager called as the native host calls it through COM, with the host's own
    // structures (stubs/Host NativeBlocks): ReportInputAttr copied with StructureToPtr, column blocks
    // of packed bytes. The blocks come from AllocHGlobal, above 4 GB on these 64-bit machines, so
    // every create also reads through a full 64-bit pointer.
    public class PmReportManagerTests : IDisposable
    {
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rmtest-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        internal static int Create(PmReportManager manager, byte id, string name, byte source, byte sourceId, byte layout, params string[] columns)
        {
            IntPtr block = source < 2 ? NativeBlocks.Names(columns) : NativeBlocks.Columns(columns.Select(c => new Column(c)).ToArray());
            return manager.CreateReport(NativeBlocks.Attr(id, name, source, sourceId, layout), block);
        }

        // Gamma #1 (source 2:1), Alpha #2 (source 0:0), Beta #3 (source 2:1); tables only.
        static PmReportManager ThreeReports()
        {
            PmReportManager manager = new PmReportManager();
            Create(manager, 1, "Gamma", 2, 1, 0xB0, "Temp");
            Create(manager, 2, "Alpha", 0, 0, 0xB0, ManagerCommand.AlarmNames);
            Create(manager, 3, "Beta", 2, 1, 0xB0, "Flow");
            return manager;
        }

        static string[] Names(PmReportManager manager)
        {
            return Enumerable.Range(0, manager.GetCount()).Select(i => manager.GetNameAt((byte)i)).ToArray();
        }

        internal static ReportInputAttr Attr(PmReportManager manager, byte id)
        {
            IntPtr attr = NativeBlocks.Attr(0, "", 0, 0, 0);
            Assert.True(manager.GetReportAttr(id, attr));
            return NativeBlocks.ReadAttr(attr);
        }

        // The report's element in Write().
        static XmlElement Saved(PmReportManager manager, byte id)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(manager.Write()));
            return (XmlElement)doc.SelectSingleNode("Report/ReportInfor/Rpt[@ID='" + id + "']");
        }

        static string[] Attributes(XmlElement element, string path, string attribute)
        {
            return element.SelectNodes(path).Cast<XmlElement>().Select(e => e.GetAttribute(attribute)).ToArray();
        }

        [Fact]
        public void CreateReport_Layouts0xF8And0xB0_TakeTheIdsOfNewReportId()
        {
            PmReportManager manager = new PmReportManager();

            Assert.Equal(1, manager.NewReportId());
            Assert.Equal(1, Create(manager, 1, "Trend", 2, 1, 0xF8, "Temp", "Pressure"));
            Assert.Equal(2, manager.NewReportId());
            Assert.Equal(2, Create(manager, 2, "Alarms", 0, 0, 0xB0, ManagerCommand.AlarmNames));

            Assert.Equal(new[] { "Trend", "Alarms" }, Names(manager));
            Assert.Equal(3, manager.NewReportId());
        }

        [Fact]
        public void CreateReport_UsedNameIdOutOfTurnOrTooFewNames_IsRefused()
        {
            PmReportManager manager = new PmReportManager();
            Create(manager, 1, "Trend", 2, 1, 0xF8, "Temp");

            Assert.Equal(-1, Create(manager, 2, "Trend", 2, 2, 0xF8, "Flow"));
            Assert.Equal(-3, Create(manager, 5, "Late", 2, 2, 0xF8, "Flow"));
            Assert.Equal(-5, Create(manager, 2, "Short", 0, 0, 0xB0, ManagerCommand.AlarmNames.Take(5).ToArray()));
            // Rebuilding report 1 from too few names is refused and keeps it.
            Assert.Equal(-5, Create(manager, 1, "Trend", 0, 0, 0xB0, ManagerCommand.AlarmNames.Take(5).ToArray()));

            Assert.Equal(new[] { "Trend" }, Names(manager));
            Assert.Equal(new byte[] { 1, 2, 0xF8 }, new[] { manager.GetIdAt(0), Attr(manager, 1).dataSource, Attr(manager, 1).layout });
            Assert.Equal(2, manager.NewReportId());
        }

        [Fact]
        public void CreateReport_Source1_ReadsTheNamesAsUtf16()
        {
            PmReportManager manager = new PmReportManager();

            Assert.Equal(1, Create(manager, 1, "Events", 1, 0, 0x80, "时间", "事件"));

            Assert.Equal(new[] { "时间", "事件" }, Attributes(Saved(manager, 1), "DataSet/Fields/Field", "Name"));
        }

        [Fact]
        public void CreateReportFromTemplate_TakesTheSectionsOfTheTemplateFile()
        {
            PmReportManager manager = new PmReportManager();
            Create(manager, 1, "Base", 2, 1, 0x90, "Temp");
            string template = Path.Combine(folder, "base.xml");
            ManagerCommand.WriteTemplate(manager, 1, template);

            Assert.True(manager.CreateReportFromTemplate(NativeBlocks.Attr(2, "FromTemplate", 2, 1, 0xF8), template, NativeBlocks.Columns(new Column("Flow"))));

            XmlElement report = Saved(manager, 2);
            Assert.Equal(new[] { "DataSet", "PageSetup", "Title", "Table" }, report.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
            Assert.Equal(new[] { "Flow" }, Attributes(report, "DataSet/Fields/Field", "Name"));
        }

        [Fact]
        public void Read_OfWrite_RestoresNamesIdsLayoutsAndSettings()
        {
            PmReportManager manager = new PmReportManager();
            Create(manager, 1, "Trend", 2, 1, 0xF8, "Temp", "Pressure");
            Create(manager, 2, "Alarms", 0, 0, 0xB0, ManagerCommand.AlarmNames);
            // A chart on the alarms, whose fields are plain names.
            Create(manager, 3, "Alarm chart", 0, 0, 0xF8, ManagerCommand.AlarmNames);
            byte[] saved = manager.Write();

            PmReportManager restored = new PmReportManager();
            Assert.True(restored.Read(saved));

            Assert.Equal(new[] { "Trend", "Alarms", "Alarm chart" }, Names(restored));
            Assert.Equal(new byte[] { 1, 2, 3 }, new[] { restored.GetIdAt(0), restored.GetIdAt(1), restored.GetIdAt(2) });
            Assert.Equal(new byte[] { 0xF8, 0xB0, 0xF8 }, new[] { Attr(restored, 1).layout, Attr(restored, 2).layout, Attr(restored, 3).layout });
            Assert.Equal(saved, restored.Write());
            Assert.Equal(4, restored.NewReportId());
        }

        [Fact]
        public void Read_OfWrite_WithACommaAsDecimalSeparator_KeepsTheFontSizes()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                PmReportManager manager = new PmReportManager();
                Create(manager, 1, "Trend", 2, 1, 0xF8, "Temp", "Pressure");
                byte[] saved = manager.Write();

                PmReportManager restored = new PmReportManager();
                Assert.True(restored.Read(saved));

                // The default fonts are 8.25 points.
                Assert.Equal(saved, restored.Write());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void GetCountNameIdAttrCheckNameFind_DescribeTheReports()
        {
            PmReportManager manager = ThreeReports();

            Assert.Equal(3, manager.GetCount());
            Assert.Equal(new[] { "Gamma", "Alpha", "Beta" }, Names(manager));
            Assert.Equal(new byte[] { 1, 2, 3 }, new[] { manager.GetIdAt(0), manager.GetIdAt(1), manager.GetIdAt(2) });
            Assert.Null(manager.GetNameAt(3));
            ReportInputAttr beta = Attr(manager, 3);
            Assert.Equal("Beta", beta.name);
            Assert.Equal(new byte[] { 2, 1, 0xB0 }, new[] { beta.dataSource, beta.dataSourceId, beta.layout });
            Assert.False(manager.GetReportAttr(9, NativeBlocks.Attr(0, "", 0, 0, 0)));
            Assert.Equal(-1, manager.CheckName(0, "Beta"));
            Assert.Equal(0, manager.CheckName(3, "Beta"));
            Assert.Equal(1, manager.Find(2, 1));
            Assert.Equal(0, manager.Find(3, 0));
        }

        [Fact]
        public void FindNextAndSortReportByName_FollowTheManagersOrder()
        {
            PmReportManager manager = ThreeReports();

            Assert.Equal(3, manager.FindNext(1, 2, 1));
            Assert.Equal(0, manager.FindNext(3, 2, 1));

            Assert.True(manager.SortReportByName());
            Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, Names(manager));
            Assert.Equal(1, manager.FindNext(3, 2, 1));
        }

        [Fact]
        public void RemoveAndClear_FreeTheIds()
        {
            PmReportManager manager = ThreeReports();
            Assert.Equal(4, manager.NewReportId());

            Assert.True(manager.Remove(2));
            Assert.False(manager.Remove(2));
            Assert.Equal(new[] { "Gamma", "Beta" }, Names(manager));
            Assert.Equal(2, manager.NewReportId());

            manager.Clear();
            Assert.Equal(0, manager.GetCount());
            Assert.Equal(1, manager.NewReportId());
        }

        [Fact]
        public void ImportReport_OfAnExportedReport_NamesTheCopies()
        {
            PmReportManager manager = new PmReportManager();
            Create(manager, 1, "Cost", 2, 1, 0xB0, "Temp");
            string file = folder + "\\Cost.xml";
            IntPtr attr = NativeBlocks.Attr(0, "", 0, 0, 0);

            Assert.True(manager.ExportReport(1, file));
            Assert.True(manager.ImportReport(file, attr));
            Assert.Equal("Cost -copy ", NativeBlocks.ReadAttr(attr).name);
            Assert.True(manager.ImportReport(file, attr));

            ReportInputAttr second = NativeBlocks.ReadAttr(attr);
            Assert.Equal("Cost -copy (2)", second.name);
            Assert.Equal(3, second.rptId);
            Assert.Equal(new[] { "Cost", "Cost -copy ", "Cost -copy (2)" }, Names(manager));
        }
    }
}
