using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Linq;
using RDL2010;
using Xunit;

namespace ReportGenerator40.Tests
{
    // PmRdlReportManager is called the way the host calls it through COM: strings from
    // StringToHGlobalAuto with lengths in characters, InputDataSetInfo copied with StructureToPtr,
    // column types as System.Data.DbType numbers (16 String, 6 DateTime, 11 Int32, 8 Double, 3 Boolean).
    public class PmRdlReportManagerTests : IDisposable
    {
        static readonly XNamespace Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition";
        static readonly XNamespace Rd = "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner";

        // xunit makes a new instance for each test, so each test writes into a folder of its own.
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rdltest-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        static IntPtr Str(string s)
        {
            return Marshal.StringToHGlobalAuto(s);
        }

        static IntPtr Info(string name, string columns, string types, string title = "")
        {
            InputDataSetInfo info = new InputDataSetInfo
            {
                DataSourceNamePtr = Str("Source"), DataSourceNameLength = 6,
                DataSetNamePtr = Str(name), DataSetNameLength = name.Length,
                DataSetColumnsNamePtr = Str(columns), DataSetColumnsNameLength = columns.Length,
                DataSetColumnsTypePtr = Str(types), DataSetColumnsTypeLength = types.Length,
                TableTitlePtr = Str(title), TableTitleLength = title.Length
            };
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(InputDataSetInfo)));
            Marshal.StructureToPtr(info, ptr, false);
            return ptr;
        }

        static PmRdlReportManager ManagerFor(string folder)
        {
            PmRdlReportManager manager = new PmRdlReportManager();
            Assert.Equal(0, manager.SetRdlFilePath(Str(folder)));
            return manager;
        }

        static string[] Values(XElement e)
        {
            return e.Descendants(Rdl + "Value").Select(v => v.Value).ToArray();
        }

        [Fact]
        public void CreateReportFile_TwoDataSets_WritesRdlIntoFolder()
        {
            PmRdlReportManager manager = ManagerFor(folder);
            Assert.True(manager.AddDataSet(Info("Orders", "OrderNo;Placed", "16;6", "All orders")));
            Assert.True(manager.AddDataSet(Info("Items", "ItemNo;Qty;Price", "11;11;8", "Order items")));

            Assert.Equal(0, manager.CreateReportFile(Str("out.rdl")));

            XElement report = XDocument.Load(Path.Combine(folder, "out.rdl")).Root;
            Assert.Equal(Rdl + "Report", report.Name);
            XElement dataSource = report.Element(Rdl + "DataSources").Element(Rdl + "DataSource");
            Assert.Equal("DummyDataSource", dataSource.Attribute("Name").Value);
            Assert.Equal("Integrated", dataSource.Element(Rd + "SecurityType").Value);
            Assert.True(Guid.TryParse(dataSource.Element(Rd + "DataSourceID").Value, out _));
            XElement[] dataSets = report.Element(Rdl + "DataSets").Elements(Rdl + "DataSet").ToArray();
            Assert.Equal(new[] { "Orders", "Items" }, dataSets.Select(d => d.Attribute("Name").Value));
            Assert.Equal(new[] { "true", "true" }, dataSets.Select(d => d.Element(Rdl + "Query").Element(Rd + "UseGenericDesigner").Value));
            Assert.Equal(new[] { "ItemNo", "Qty", "Price" }, dataSets[1].Descendants(Rdl + "Field").Select(f => f.Attribute("Name").Value));
            Assert.Contains("<ElementPath>Items {@ItemNo(Integer), @Qty(Integer), @Price(Float) }", dataSets[1].Descendants(Rdl + "CommandText").Single().Value);

            XElement items = report.Descendants(Rdl + "ReportItems").Single();
            Assert.Equal(new[] { "All orders", "Order items" }, items.Elements(Rdl + "Textbox").Select(t => Values(t).Single()));
            XElement[] tablixes = items.Elements(Rdl + "Tablix").ToArray();
            Assert.Equal(new[] { "Orders", "Items" }, tablixes.Select(t => t.Element(Rdl + "DataSetName").Value));
            XElement[] rows = tablixes[0].Descendants(Rdl + "TablixRow").ToArray();
            Assert.Equal(new[] { "OrderNo", "Placed" }, Values(rows[0]));
            Assert.Equal(new[] { "=Fields!OrderNo.Value", "=Fields!Placed.Value" }, Values(rows[1]));
            Assert.Equal(3, tablixes[1].Descendants(Rdl + "TablixColumn").Count());

            XElement page = report.Descendants(Rdl + "Page").Single();
            Assert.Equal("297mm", page.Element(Rdl + "PageHeight").Value);
            Assert.Equal("210mm", page.Element(Rdl + "PageWidth").Value);
            Assert.Equal("1.6cm", page.Element(Rdl + "LeftMargin").Value);
        }

        // RdlGenerator written the way PmRdlReportManager writes it.
        static XElement Write(RdlGenerator generator, string file)
        {
            Stream stream = new FileStream(file, FileMode.Create);
            generator.WriteXml(ref stream, generator.CreateReport(), file);
            return XDocument.Load(file).Root;
        }

        static RdlGenerator OrdersGenerator()
        {
            Dictionary<string, DbType> columns = new Dictionary<string, DbType> { { "OrderNo", DbType.String }, { "Placed", DbType.DateTime } };
            return new RdlGenerator(new List<ReportDataSet> { new ReportDataSet("Source", "Orders", "All orders", columns) });
        }

        [Fact]
        public void RdlGenerator_WithHeaderAndFooter_WritesSectionsWithHeight()
        {
            RdlGenerator generator = OrdersGenerator();
            generator.WithHeader = true;
            generator.WithFooter = true;

            XElement page = Write(generator, Path.Combine(folder, "page.rdl")).Descendants(Rdl + "Page").Single();
            Assert.Equal("11.43mm", page.Element(Rdl + "PageHeader").Element(Rdl + "Height").Value);
            Assert.Equal("14.6mm", page.Element(Rdl + "PageFooter").Element(Rdl + "Height").Value);
            Assert.Null(page.Element(Rdl + "PageHeader").Element(Rdl + "ReportItems"));
        }

        [Fact]
        public void RdlGenerator_FractionalSizesUnderCommaCulture_WritesPoint()
        {
            RdlGenerator generator = OrdersGenerator();
            generator.MarginLeft = 12.5;
            generator.ReportWidth = 210.5;
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            XElement report;
            try
            {
                report = Write(generator, Path.Combine(folder, "sizes.rdl"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            XElement items = report.Descendants(Rdl + "Body").Single().Element(Rdl + "ReportItems");
            Assert.Equal("12.5mm", items.Element(Rdl + "Textbox").Element(Rdl + "Left").Value);
            Assert.Equal("12.5mm", items.Element(Rdl + "Tablix").Element(Rdl + "Left").Value);
            Assert.Equal("210.5mm", report.Descendants(Rdl + "PageWidth").Single().Value);
            Assert.Equal("210.5mm", report.Descendants(Rdl + "ReportSection").Single().Element(Rdl + "Width").Value);
        }

        [Fact]
        public void TextboxGenerator_SameNameThreeTimes_GivesThreeNames()
        {
            string name = "Title" + Guid.NewGuid().ToString("N");
            string[] names = new[]
            {
                new TextboxGenerator(name).CreateTextbox().Name,
                new TextboxGenerator(name, "All orders", StringWithDataTypeAttributeDataType.String).CreateTextbox().Name,
                new TextboxGenerator(name).CreateTextbox().Name
            };
            Assert.Equal(new[] { name, name + "x1", name + "x1x1" }, names);
        }

        [Fact]
        public void CreateReport_OneDataSet_WritesRdlIntoFolder()
        {
            PmRdlReportManager manager = ManagerFor(folder);

            Assert.Equal(0, manager.CreateReport(Info("Orders", "OrderNo;Placed", "16;6", "All orders"), Str("one.rdl")));

            XElement report = XDocument.Load(Path.Combine(folder, "one.rdl")).Root;
            Assert.Equal("Orders", report.Descendants(Rdl + "DataSet").Single().Attribute("Name").Value);
            Assert.Equal("All orders", Values(report.Descendants(Rdl + "ReportItems").Single().Element(Rdl + "Textbox")).Single());
            Assert.Equal(new[] { "OrderNo", "Placed" }, Values(report.Descendants(Rdl + "TablixRow").First()));
        }

        [Fact]
        public void FileNameOutsideTheFolder_ReturnsMinus5()
        {
            string name = "rdltest-" + Guid.NewGuid().ToString("N") + ".rdl";
            string outside = Path.Combine(Path.GetDirectoryName(folder), name);
            try
            {
                PmRdlReportManager manager = ManagerFor(folder);
                Assert.Equal(-5, manager.CreateReport(Info("Orders", "OrderNo", "16"), Str(@"..\" + name)));
                manager.AddDataSet(Info("Orders", "OrderNo", "16"));
                Assert.Equal(-5, manager.CreateReportFile(Str(@"..\" + name)));
                Assert.False(File.Exists(outside));
            }
            finally
            {
                File.Delete(outside);
            }
        }

        [Fact]
        public void RemoveDataSetAndClear_ShowInNextReportFile()
        {
            PmRdlReportManager manager = ManagerFor(folder);
            manager.AddDataSet(Info("Orders", "OrderNo", "16"));
            manager.AddDataSet(Info("Items", "ItemNo", "11"));

            Assert.True(manager.RemoveDataSet(Str("Orders")));
            Assert.Equal(0, manager.CreateReportFile(Str("removed.rdl")));
            Assert.Equal(new[] { "Items" }, XDocument.Load(Path.Combine(folder, "removed.rdl")).Descendants(Rdl + "DataSet").Select(d => d.Attribute("Name").Value));

            Assert.True(manager.Clear());
            Assert.Equal(-2, manager.CreateReportFile(Str("cleared.rdl")));
            Assert.False(File.Exists(Path.Combine(folder, "cleared.rdl")));
        }

        [Theory]
        [InlineData(null, -1)]
        [InlineData("", -2)]
        [InlineData("/no/such/folder", -3)]
        public void SetRdlFilePath_BadPath_ReturnsCode(string path, int expected)
        {
            Assert.Equal(expected, new PmRdlReportManager().SetRdlFilePath(path == null ? IntPtr.Zero : Str(path)));
        }

        [Fact]
        public void CreateReportFile_NoDataSet_ReturnsMinus2()
        {
            Assert.Equal(-2, ManagerFor(folder).CreateReportFile(Str("none.rdl")));
        }

        [Fact]
        public void ColumnNamesAndTypesOfDifferentCounts_ReturnMinus4()
        {
            PmRdlReportManager manager = ManagerFor(folder);
            Assert.Equal(-4, manager.CreateReport(Info("Orders", "OrderNo;Placed", "16"), Str("one.rdl")));
            manager.AddDataSet(Info("Orders", "OrderNo;Placed", "16"));
            Assert.Equal(-4, manager.CreateReportFile(Str("out.rdl")));
        }

        [Fact]
        public void RemoveDataSet_UnknownName_ReturnsFalse()
        {
            PmRdlReportManager manager = new PmRdlReportManager();
            manager.AddDataSet(Info("Orders", "OrderNo", "16"));
            Assert.False(manager.RemoveDataSet(Str("Items")));
        }

        [Fact]
        public void ObjectSafety_AnswersForIDispatchAndUnknownInterface()
        {
            IObjectSafety safety = new PmRdlReportManager();
            Guid dispatch = new Guid("00020400-0000-0000-C000-000000000046");
            Guid unknown = Guid.NewGuid();
            int supported = 0, enabled = 0;

            Assert.Equal(0, safety.GetInterfaceSafetyOptions(ref dispatch, ref supported, ref enabled));
            Assert.Equal(3, supported);
            Assert.Equal(1, enabled);
            Assert.Equal(0, safety.SetInterfaceSafetyOptions(ref dispatch, 1, 1));
            Guid propertyBag = new Guid("37D84F60-42CB-11CE-8135-00AA004BB851");
            Assert.Equal(0, safety.GetInterfaceSafetyOptions(ref propertyBag, ref supported, ref enabled));
            Assert.Equal(2, enabled);
            Assert.Equal(unchecked((int)0x80004002), safety.GetInterfaceSafetyOptions(ref unknown, ref supported, ref enabled));
            Assert.Equal(unchecked((int)0x80004002), safety.SetInterfaceSafetyOptions(ref unknown, 1, 1));
        }
    }
}
