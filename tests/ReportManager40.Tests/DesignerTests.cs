using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml;
using Microsoft.Reporting.WinForms;
using ReportHost;
using Xunit;

namespace ReportManager40.Tests
{
    // The designer opened inside the host's window (stubs/Host HostWindow) as the native host
    // opens it; edits go through the property grid as a user's do, and the host's window keeps the
    // messages it receives (delivered by the user32 stand-in).
    public class DesignerTests : IDisposable
    {
        readonly HostWindow window = new HostWindow();
        readonly PmReportManager manager = new PmReportManager();

        public DesignerTests()
        {
            window.Show();
            // As the host does at start; the rows below are found by their English labels.
            manager.ChangeLanguage(0x0409);
            PmReportManagerTests.Create(manager, 1, "Trend", 2, 1, 0xF8, "Temp", "Pressure");
        }

        public void Dispose()
        {
            foreach (Form designer in Application.OpenForms.Cast<Form>().Where(f => f.Name == "FmPmReportManager").ToList())
            {
                designer.Dispose();
            }
            window.Dispose();
        }

        Form Open(byte id)
        {
            Assert.True(manager.Open(id, window.Panel.Handle, window.Handle));
            manager.SetSize(id, window.Panel.Width, window.Panel.Height);
            return HostWindow.Designer(id);
        }

        [Fact]
        public void Open_ShowsThePreviewAndTheSettings_AndTellsTheHost()
        {
            Form designer = Open(1);

            Assert.True(designer.Visible);
            Assert.Equal(window.Panel.Size, designer.Size);
            Assert.Equal(new[] { PmReportManager.UM_RPT_SHOWED }, window.Received);
            ReportViewer viewer = HostWindow.Viewer(designer);
            Assert.Superset(new HashSet<string> { "Header", "Title", "Temp", "Pressure", "Tail", "Footer" }, new HashSet<string>(HostWindow.PreviewTexts(viewer)));
            Assert.DoesNotContain("FE12C322_B900_47ee_9029_99AAAF1CA37C", HostWindow.PreviewTexts(viewer));
            Assert.True(HostWindow.PreviewRows(viewer).Length > 1);
            PropertyGrid grid = HostWindow.Grid(designer);
            Assert.Equal("Trend", HostWindow.Row(grid, "General", "Report Name").Value);
            Assert.Equal("Title", HostWindow.Row(grid, "Title", "Caption").Value);
        }

        [Fact]
        public void GridEdits_RefreshThePreview_AndRenameTellsTheHostTheNewName()
        {
            Form designer = Open(1);
            PropertyGrid grid = HostWindow.Grid(designer);
            window.Received.Clear();

            Assert.True(HostWindow.Edit(HostWindow.Row(grid, "Title", "Caption"), "Monthly report"));
            Assert.Contains("Monthly report", HostWindow.PreviewTexts(HostWindow.Viewer(designer)));
            Assert.Contains(PmReportManager.UM_NEED_SAVE, window.Received);

            Assert.True(HostWindow.Edit(HostWindow.Row(grid, "General", "Report Name"), "Trend 2010"));
            Assert.Contains(PmReportManager.UM_MODIFY_RPT_NAME, window.Received);
            Assert.Equal("Trend 2010", window.RenamedTo);
            Assert.Equal("Trend 2010", manager.GetNameAt(0));
        }

        // A row of the chart section's part (e.g. "XDataSet"), expanded as a user does.
        static GridItem ChartRow(PropertyGrid grid, string part, string label)
        {
            GridItem row = HostWindow.Row(grid, "Chart", part);
            row.Expanded = true;
            return row.GridItems.Cast<GridItem>().First(g => g.Label == label);
        }

        // Stands in for the grid's drop-down, which Mono does not open for the designer inside the
        // host's panel: the editor's control is shown, and pick clicks in it as a user does.
        class DropDown : IWindowsFormsEditorService
        {
            readonly Action<Control> pick;
            public DropDown(Action<Control> pick) { this.pick = pick; }
            public void DropDownControl(Control control)
            {
                using (Form form = new Form())
                {
                    form.Controls.Add(control);
                    form.Show();
                    pick(control);
                    form.Controls.Remove(control);
                }
            }
            public void CloseDropDown() { }
            public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
        }

        [Fact]
        public void ChartRows_KeepWhatTheUserPicks()
        {
            Form designer = Open(1);
            PropertyGrid grid = HostWindow.Grid(designer);
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // A regional English culture, as a host that sets none of its three languages has.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                GridItem location = ChartRow(grid, "Legend", "Location");
                // The legend position drop-down; its first button is the left-top position.
                location.GetType().GetMethod("EditValue").Invoke(location, new object[] { new DropDown(c => ((Button)c.Controls[0]).PerformClick()) });
                Assert.Equal("LeftTop", ChartRow(grid, "Legend", "Location").Value);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }

            // The Y values editor: each value's line style, marker and label rows open into their own rows.
            Assert.True(HostWindow.Edit(ChartRow(grid, "XDataSet", "Data Item"), "Temp"));
            string[] parts = null;
            HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "Chart", "YDataSet"), "FmEditColumns", delegate(Form dialog)
            {
                PropertyGrid values = HostWindow.Descendants(dialog).OfType<PropertyGrid>().First();
                parts = new[] { "Line Style", "Point Marker", "Point Value" }.Select(p => HostWindow.Row(values, "Value", p))
                    .Where(row => row.Expandable && row.GridItems.Count > 0).Select(row => row.Label).ToArray();
                ((Button)dialog.CancelButton).PerformClick();
            });
            Assert.Equal(new[] { "Line Style", "Point Marker", "Point Value" }, parts);

            // New columns from the host: the rebuilt report has no X item, and the row shows none.
            Assert.Equal(0, manager.ModifyColumnsAttr(2, 1, 5, "Source 5", NativeBlocks.Columns(new Column("Flow"), new Column("Level"))));
            Assert.Null(ChartRow(grid, "XDataSet", "Data Item").Value);
        }

        [Fact]
        public void CaptionEditor_InsertsAPlaceholderThatThePreviewShowsAsADate()
        {
            Form designer = Open(1);
            PropertyGrid grid = HostWindow.Grid(designer);
            window.Received.Clear();

            Assert.True(HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "Tail", "Caption"), "FmTextCaption", delegate(Form dialog)
            {
                HostWindow.Descendants(dialog).OfType<Button>().First(b => b.Text == "[Date]").PerformClick();
                ((Button)dialog.AcceptButton).PerformClick();
            }));

            Assert.Equal("[Date]", HostWindow.Row(grid, "Tail", "Caption").Value);
            Assert.Contains(HostWindow.PreviewTexts(HostWindow.Viewer(designer)), t => t.Contains("Year(Globals!ExecutionTime)"));
            Assert.Contains(PmReportManager.UM_NEED_SAVE, window.Received);
        }

        [Fact]
        public void ACaptionWithTheWordDateAndQuotes_IsPreviewedWithItsPlaceholders()
        {
            Form designer = Open(1);
            PropertyGrid grid = HostWindow.Grid(designer);

            Assert.True(HostWindow.Edit(HostWindow.Row(grid, "Title", "Caption"), "Date: [Date] \"Plant\" [Page#]"));

            Assert.Contains("= \"Date: \"& Year(Globals!ExecutionTime) & \"-\" & Month(Globals!ExecutionTime) & \"-\" & Day(Globals!ExecutionTime)& \" \"\"Plant\"\" \"& (Globals!PageNumber)",
                HostWindow.PreviewTexts(HostWindow.Viewer(designer)));
        }

        [Fact]
        public void CaptionEditor_OfAnExtraText_OpensAgainAfterOK()
        {
            Form designer = Open(1);
            PropertyGrid grid = HostWindow.Grid(designer);
            int opened = 0;

            HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "Title", "More Texts"), "FmEditExtraTexts", delegate(Form dialog)
            {
                HostWindow.Descendants(dialog).OfType<Button>().First(b => b.Name == "_btnAdd").PerformClick();
                PropertyGrid texts = HostWindow.Descendants(dialog).OfType<PropertyGrid>().First();
                for (int i = 0; i < 2; i++)
                {
                    HostWindow.EditWithDialog(texts, HostWindow.Row(texts, null, "Caption"), "FmTextCaption", delegate(Form caption)
                    {
                        opened++;
                        HostWindow.Descendants(caption).OfType<Button>().First(b => b.Text == "[Date]").PerformClick();
                        ((Button)caption.AcceptButton).PerformClick();
                    });
                }
                ((Button)dialog.AcceptButton).PerformClick();
            });

            Assert.Equal(2, opened);
            Assert.Contains(HostWindow.PreviewTexts(HostWindow.Viewer(designer)), t => t.Contains("Year(Globals!ExecutionTime)"));
        }

        [Fact]
        public void ColumnsExtraTextsAndPageSetupEditors_ChangeThePreview()
        {
            Form designer = Open(1);
            PropertyGrid grid = HostWindow.Grid(designer);
            ReportViewer viewer = HostWindow.Viewer(designer);
            window.Received.Clear();

            HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "Table", "Columns"), "FmEditColumns", delegate(Form dialog)
            {
                CheckedListBox list = HostWindow.Descendants(dialog).OfType<CheckedListBox>().First();
                list.SetItemChecked(list.Items.IndexOf("Pressure"), false);
                list.SelectedIndex = list.Items.IndexOf("Temp");
                HostWindow.Edit(HostWindow.Row(HostWindow.Descendants(dialog).OfType<PropertyGrid>().First(), "Column", "Header Text"), "Temperature");
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Assert.Contains("Temperature", HostWindow.PreviewTexts(viewer));
            Assert.DoesNotContain("Pressure", HostWindow.PreviewTexts(viewer));
            Assert.Contains(PmReportManager.UM_NEED_SAVE, window.Received);

            window.Received.Clear();
            HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "Title", "More Texts"), "FmEditExtraTexts", delegate(Form dialog)
            {
                HostWindow.Descendants(dialog).OfType<Button>().First(b => b.Name == "_btnAdd").PerformClick();
                HostWindow.Edit(HostWindow.Row(HostWindow.Descendants(dialog).OfType<PropertyGrid>().First(), null, "Caption"), "Plant 2");
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Assert.Contains("Plant 2", HostWindow.PreviewTexts(viewer));
            Assert.Contains(PmReportManager.UM_NEED_SAVE, window.Received);

            window.Received.Clear();
            Assert.True(HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "PageSetup", "Paper Size"), "FmPageSetup", delegate(Form dialog)
            {
                HostWindow.Descendants(dialog).OfType<ComboBox>().First().SelectedItem = "A5";
                ((Button)dialog.AcceptButton).PerformClick();
            }));
            Assert.Equal("14.8cm x 21cm", HostWindow.PreviewPageSize(viewer));
            Assert.Contains(PmReportManager.UM_NEED_SAVE, window.Received);
        }

        [Fact]
        public void ColumnsEditor_AMoveIsKeptOnOkOnly()
        {
            PmReportManagerTests.Create(manager, 2, "Plain", 2, 1, 0xB0, "Temp", "Pressure");
            PropertyGrid grid = HostWindow.Grid(Open(2));

            foreach (bool ok in new[] { false, true })
            {
                HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "Table", "Columns"), "FmEditColumns", delegate(Form dialog)
                {
                    CheckedListBox list = HostWindow.Descendants(dialog).OfType<CheckedListBox>().First();
                    list.SelectedIndex = list.Items.IndexOf("Pressure");
                    HostWindow.Descendants(dialog).OfType<Button>().First(b => b.Name == "button_up").PerformClick();
                    ((Button)(ok ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
                });

                XmlDocument doc = new XmlDocument();
                doc.Load(new MemoryStream(manager.Write()));
                Assert.Equal(ok ? new[] { "Pressure", "Temp" } : new[] { "Temp", "Pressure" },
                    doc.SelectNodes("//Rpt[@ID='2']/Table/Column").Cast<XmlElement>().Select(c => c.GetAttribute("HText")));
            }
        }

        [Fact]
        public void ExtraTextsEditor_NumbersTheItemAfter255()
        {
            PropertyGrid grid = HostWindow.Grid(Open(1));

            Exception thrown = null;
            string last = null;
            HostWindow.EditWithDialog(grid, HostWindow.Row(grid, "Title", "More Texts"), "FmEditExtraTexts", delegate(Form dialog)
            {
                Button add = HostWindow.Descendants(dialog).OfType<Button>().First(b => b.Name == "_btnAdd");
                try
                {
                    for (int i = 0; i < 256; i++)
                    {
                        add.PerformClick();
                    }
                }
                catch (Exception e)
                {
                    thrown = e;
                }
                CheckedListBox list = HostWindow.Descendants(dialog).OfType<CheckedListBox>().First();
                last = (string)list.Items[list.Items.Count - 1];
                ((Button)dialog.CancelButton).PerformClick();
            });

            Assert.Null(thrown);
            Assert.Equal("Title256", last);
        }

        [Fact]
        public void AnExtraTextWithAnEmptyCaption_IsPreviewed()
        {
            // A saved report whose title has a second text with its caption cleared.
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(manager.Write()));
            XmlElement text = (XmlElement)doc.SelectSingleNode("//Title/TextItem").CloneNode(true);
            text.SetAttribute("ID", "1");
            text.SetAttribute("TCaption", "");
            doc.SelectSingleNode("//Title").AppendChild(text);
            MemoryStream saved = new MemoryStream();
            doc.Save(saved);
            PmReportManager restored = new PmReportManager();
            Assert.True(restored.Read(saved.ToArray()));

            Assert.True(restored.Open(1, window.Panel.Handle, window.Handle));

            Assert.Equal(new[] { PmReportManager.UM_RPT_SHOWED }, window.Received);
            Assert.Contains("Title", HostWindow.PreviewTexts(HostWindow.Viewer(HostWindow.Designer(1))));
        }

        [Fact]
        public void CloseAll_ThenOpen_ShowsTheReportAgain()
        {
            Form designer = Open(1);

            manager.Close(0);
            Assert.False(designer.Visible);

            Assert.True(manager.Open(1, window.Panel.Handle, window.Handle));
            Assert.True(designer.Visible);
        }

        [Fact]
        public void Read_ReleasesTheReportsShownBefore()
        {
            Form designer = Open(1);

            Assert.True(manager.Read(manager.Write()));

            Assert.True(designer.IsDisposed);
            Assert.True(manager.Open(1, window.Panel.Handle, window.Handle));
            Assert.True(HostWindow.Designer(1).Visible);
        }

        [Fact]
        public void ChangeLanguage_SwitchesTheThreadAndEveryOpenReport()
        {
            PmReportManagerTests.Create(manager, 2, "Alarms", 0, 0, 0xB0, ManagerCommand.AlarmNames);
            PropertyGrid trend = HostWindow.Grid(Open(1));
            PropertyGrid alarms = HostWindow.Grid(Open(2));
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // The rows are found by their labels in that language: General, Report Name, Data Type.
                foreach (var language in new[] {
                    Tuple.Create((ushort)0x0804, "zh-CN", new[] { "常规", "报表名称", "数据类型" }, "数据收集器", "警报"),
                    Tuple.Create((ushort)0x0404, "zh-TW", new[] { "一般", "報表名稱", "資料類型" }, "数据收集器", "警报"),
                    Tuple.Create((ushort)0x0409, "en", new[] { "General", "Report Name", "Data Type" }, "DataLoggers", "Alarms") })
                {
                    Assert.True(manager.ChangeLanguage(language.Item1));
                    Assert.Equal(language.Item2, Thread.CurrentThread.CurrentUICulture.Name);
                    string[] labels = language.Item3;
                    Assert.Equal("Trend", HostWindow.Row(trend, labels[0], labels[1]).Value);
                    Assert.Equal(language.Item4, HostWindow.Row(trend, labels[0], labels[2]).Value);
                    Assert.Equal(language.Item5, HostWindow.Row(alarms, labels[0], labels[2]).Value);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void ModifyColumnsAttr_RebuildsTheReportsOfThatSource()
        {
            PmReportManagerTests.Create(manager, 2, "Other", 2, 2, 0xF8, "Temp");
            Form designer = Open(1);

            Assert.Equal(0, manager.ModifyColumnsAttr(2, 1, 5, "Source 5", NativeBlocks.Columns(new Column("Flow"), new Column("Level"))));

            Assert.Equal(new byte[] { 5, 2 }, new[] { PmReportManagerTests.Attr(manager, 1).dataSourceId, PmReportManagerTests.Attr(manager, 2).dataSourceId });
            Assert.Equal("Source 5", PmReportManagerTests.Attr(manager, 1).dataSourceIdStr);
            string[] texts = HostWindow.PreviewTexts(HostWindow.Viewer(designer)).ToArray();
            Assert.Contains("Level", texts);
            Assert.DoesNotContain("Temp", texts);
            Assert.Equal(1, manager.ModifyColumnsAttr(4, 0, 0, "", IntPtr.Zero));
        }
    }
}
