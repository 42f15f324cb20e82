using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using ReportHost;
using Xunit;

namespace ReportManager40.Tests
{
    // The run-time viewer that PEReportManager opens from the XML of PmReportManager.Write (two
    // reports: 1 "Alarms" on data source 0, 2 "Logger" on source 2). The host's window answers the
    // viewer's data requests (10005) with 100 rows for a report (host.Rows), then 40 more at each
    // request for it. Toolbar items and tree nodes are clicked as a user would; modal dialogs are
    // answered from the host's timer. 40 rows fill an A4 page.
    public class ViewerTests : IDisposable
    {
        private readonly ViewerHost host = ViewerCommand.Start();

        public void Dispose()
        {
            host.Runtime.Close();
            host.Dispose();
        }

        private static ToolStripItem Item(string name)
        {
            return ViewerCommand.Item(name);
        }

        private static string Total()
        {
            return Item("toolStripLabel_totalpage").Text;
        }

        private static string Shown()
        {
            return ViewerCommand.Dock().ActiveDocument.DockHandler.TabText;
        }

        private static void Choose(TreeView tree, int node)
        {
            tree.SelectedNode = tree.Nodes[node];
            Application.DoEvents();
        }

        // The rows the shown pages are rendered from.
        private static string[] Rows()
        {
            return HostWindow.PreviewRows(ViewerCommand.Pages()).Skip(1).ToArray();
        }

        [Fact]
        public void AllReportsAreListedAndTheChosenOneIsShownFromTheHostsRows()
        {
            Assert.True(host.Runtime.OpenAll(host.Handle));
            TreeView tree = ViewerCommand.Tree();
            Assert.Equal(new[] { "Alarms (#1)", "Logger (#2)" }, ViewerCommand.Nodes(tree));

            host.Rows = 30;
            Choose(tree, 1);
            Assert.Equal(2, host.Requests.Last());
            Assert.Equal("Logger (#2)", Shown());
            Assert.Equal(30, Rows().Length);
            Assert.Equal("1", Total());
        }

        [Fact]
        public void SwitchingBackKeepsEachReportsRowsAndARefreshAsksForTheShownReport()
        {
            host.Runtime.OpenAll(host.Handle);
            TreeView tree = ViewerCommand.Tree();
            Choose(tree, 0);
            host.Rows = 30;
            Choose(tree, 1);
            int requests = host.Requests.Count;

            Choose(tree, 0);
            Assert.Equal(requests, host.Requests.Count);
            Assert.Equal("Alarms (#1)", Shown());
            Assert.Equal(100, Rows().Length);
            Assert.Equal("3", Total());

            ViewerCommand.Click("toolStripButton_refresh");
            Assert.Equal(1, host.Requests.Last());
            Assert.Equal(140, Rows().Length);
            Assert.Equal("4", Total());

            Choose(tree, 1);
            ViewerCommand.Click("toolStripButton_refresh");
            Assert.Equal(2, host.Requests.Last());
            Assert.Equal("Logger (#2)", Shown());
            Assert.Equal(70, Rows().Length);
        }

        [Fact]
        public void ClosingTheFirstReportsTabShowsThePagesOfTheNextOne()
        {
            host.Runtime.OpenAll(host.Handle);
            TreeView tree = ViewerCommand.Tree();
            Choose(tree, 0);
            host.Rows = 30;
            Choose(tree, 1);
            Choose(tree, 0);
            Assert.Equal("3", Total());

            // The user closes the tab of "Alarms"; the tab of "Logger" becomes the active one.
            ((Form)ViewerCommand.Dock().ActiveDocument).Close();
            Application.DoEvents();
            Assert.Equal("Logger (#2)", Shown());
            Assert.Equal("1", Total());
            Assert.Equal("Logger (#2)", tree.SelectedNode.Text);
            ViewerCommand.Click("toolStripButton_refresh");
            Assert.Equal(2, host.Requests.Last());
            Assert.Equal("Logger (#2)", Shown());
            Assert.Equal(70, Rows().Length);
        }

        [Fact]
        public void OneReportIsShownTitledWithItsNameAndAnUnknownIdIsRefused()
        {
            Assert.False(host.Runtime.Open(9, host.Handle));
            Assert.Null(ViewerCommand.Window());
            Assert.Empty(host.Requests);

            Assert.True(host.Runtime.Open(2, host.Handle));
            Assert.Equal("Logger (#2)", ViewerCommand.Window().Text);
            Assert.Equal(new byte[] { 2 }, host.Requests);
            Assert.Equal(100, Rows().Length);
            Assert.Equal("3", Total());
        }

        [Fact]
        public void PagesZoomSearchRefreshAndStop()
        {
            host.Runtime.Open(1, host.Handle);
            ReportViewer pages = ViewerCommand.Pages();
            ToolStripItem box = Item("toolStripTextBox_current");
            string[] moves = { "toolStripButton_next", "toolStripButton_last", "toolStripButton_prev", "toolStripButton_first" };
            int[] expected = { 2, 3, 2, 1 };
            for (int i = 0; i < moves.Length; i++)
            {
                ViewerCommand.Click(moves[i]);
                Assert.Equal(expected[i], pages.CurrentPage);
                Assert.Equal(expected[i].ToString(), box.Text);
            }
            Assert.False(Item("toolStripButton_prev").Enabled);
            box.Text = "3";
            Assert.Equal(3, pages.CurrentPage);
            Assert.False(Item("toolStripButton_next").Enabled);
            // A page beyond the last is put back without a move.
            box.Text = "9";
            Assert.Equal(3, pages.CurrentPage);
            Assert.Equal("3", box.Text);

            ((ToolStripComboBox)Item("toolStripComboBox_zoom")).SelectedIndex = 3;
            Assert.Equal(ZoomMode.Percent, pages.ZoomMode);
            Assert.Equal(200, pages.ZoomPercent);

            // "Alarm 5" is in row 5 (page 1), then in row 50 (page 2 of 40 rows each).
            Item("toolStripTextBox_surch").Text = "Alarm 5";
            ViewerCommand.Click("toolStripLabel_surch");
            Assert.Equal(1, pages.CurrentPage);
            ViewerCommand.Click("toolStripLabel_next");
            Assert.Equal(2, pages.CurrentPage);
            Assert.Equal("2", box.Text);

            ViewerCommand.Click("toolStripButton_refresh");
            Assert.Equal(new byte[] { 1, 1 }, host.Requests);
            Assert.Equal(140, Rows().Length);
            Assert.Equal("4", Total());
            Assert.Equal(1, pages.CurrentPage);

            ViewerCommand.Click("toolStripButton_last");
            ViewerCommand.Click("toolStripButton_stop");
            Assert.Equal("4", box.Text);
            Assert.Equal(2, host.Requests.Count);
        }

        [Fact]
        public void PrintPreviewCountsThePrintedPagesPrintAsksAndPageSetupLaysOutAgain()
        {
            host.Runtime.Open(1, host.Handle);
            ToolStrip toolbar = Item("toolStripButton_priview").Owner;
            int shown = host.Received.Count;
            ViewerCommand.Click("toolStripButton_priview");
            // The pages are counted in the background; the host then hears 5026.
            Assert.True(ViewerCommand.Wait(() => toolbar.Enabled));
            Assert.Equal(PmReportManager.UM_RPT_SHOWED, host.Received.Skip(shown).Single());
            Assert.Equal("3", Total());
            ViewerCommand.Click("toolStripButton_priview");

            string asked = null;
            ViewerCommand.Answer(dialog => { asked = dialog.Text; ViewerCommand.Cancel(dialog); });
            ViewerCommand.Click("toolStripButton_print");
            Assert.Equal("Print", asked);

            // A5 holds fewer rows a page than A4.
            ViewerCommand.Answer(ViewerCommand.PageSize("A5"));
            ViewerCommand.Click("toolStripButton_pageset");
            Assert.Equal("4", Total());
            Assert.Equal(4, ViewerCommand.Pages().LocalReport.GetTotalPages());
        }

        [Fact]
        public void ExportWritesExcelAndPdfFiles()
        {
            host.Runtime.Open(1, host.Handle);
            string folder = Path.Combine(Path.GetTempPath(), "ViewerTests");
            Directory.CreateDirectory(folder);
            string xls = Path.Combine(folder, "report.xls");
            string pdf = Path.Combine(folder, "report.pdf");
            File.Delete(xls);
            File.Delete(pdf);

            ViewerCommand.Answer(ViewerCommand.SaveAs(xls));
            ViewerCommand.Click("excelToolStripMenuItem");
            string[] lines = File.ReadAllLines(xls);
            Assert.Equal(101, lines.Length);
            Assert.StartsWith("TimeStamp 1\tValue 1\t", lines[1]);

            ViewerCommand.Answer(ViewerCommand.SaveAs(pdf));
            ViewerCommand.Click("pDFToolStripMenuItem");
            Assert.Equal(3, Regex.Matches(File.ReadAllText(pdf), @"/Type\s*/Page[^s]").Count);
        }
    }
}
