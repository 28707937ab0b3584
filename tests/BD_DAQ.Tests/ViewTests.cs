/*
 * Hosts the device view in a shown form and feeds it sessions through the shared dl01 instance in
 * the order the PC list's loader uses. It then checks the captions after a language switch, the
 * text boxes after a later session, and the files the grid and chart export to a per-test temp
 * folder. Dispose strips the disposed view's handlers from dl01's private delegate fields, so the
 * shared instance carries no dead controls into later tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BD_DAQ.GUI;
using Beldazo.Datalogger;
using Beldazo.Helpers;
using Beldazo.PressureDevices;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PdfSharp.Pdf.IO;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// The device view as the main window holds it, with a session shown from the PC list.
    /// </summary>
    public class ViewTests : IDisposable
    {
        private readonly ClassDl01 dl01 = ProgramServices.Dl01;
        private readonly Form form = new Form();
        private readonly UCDm01 view;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "BD_DAQ.Tests." + Guid.NewGuid().ToString("N"));

        public ViewTests()
        {
            view = new UCDm01();
            form.Controls.Add(view);
            // Shown so the view and its controls get their windows, as when the main window holds
            // the view.
            form.Show();
            Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// Takes the handlers of the disposed view off the shared device, so that later tests do
        /// not reach them; the program keeps its one view for its whole run.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
            // LoadedData is shared across tests, so the option is switched back off for the tests
            // that follow.
            dl01.LoadedData.ShowExtraOptions = false;
            // Private delegate fields declared on ClassDm01, which include the backing fields of
            // field-like events; they are read from dl01, so dl01 must be a ClassDm01.
            foreach (FieldInfo field in typeof(ClassDm01).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
            {
                var handler = (Delegate)field.GetValue(dl01);
                // A null field gives an empty list here and is written back as null.
                foreach (Delegate single in handler?.GetInvocationList() ?? new Delegate[0])
                {
                    if (single.Target is Control control && control.IsDisposed)
                    {
                        // Delegate.Remove returns a new delegate while the loop still walks the
                        // original list, so each disposed control's handler is removed in turn.
                        handler = Delegate.Remove(handler, single);
                    }
                }
                field.SetValue(dl01, handler);
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The first control with that name anywhere below the view; indexing throws if there is
        /// none.
        /// </summary>
        private string Text(string spezName) => view.Controls.Find(spezName, true)[0].Text;

        /// <summary>
        /// Shows a session as the PC list's loader does: the entry, its values, then Loaded.
        /// </summary>
        private void Show(string spezTag, float spezUpperRange, DateTime spezStart, int spezCount)
        {
            // For example, i = 8 gives pressure 6 − 1 = 5 and temperature 21.5 + 2 = 23.5.
            var values = Enumerable.Range(0, spezCount).Select(i => new DataloggerValue(FakeLogger.Value(spezStart.AddSeconds(i), 6f - i % 7, 21.5f + i % 3), 0)).ToList();
            // With one value, the start and end address are both 0x200.
            var entry = new DataloggerLeakageTableEntry(0x200, (uint)(0x200 + 12 * (spezCount - 1)), 4711230, values[0], values.Last(), 7, 32, 7, 0, 0f,
                spezUpperRange, 6f, 0.5f, 2f, spezTag, true, 1f, 6f);
            dl01.LoadedData.Data.Clear();
            dl01.LoadedEntry = entry;
            values.ForEach(v => dl01.AddLoadedValue(v));
            entry.Loaded = true;
        }

        [Fact]
        public void LanguageSwitchTranslatesTheDeviceView()
        {
            // Index 1 gives the German captions the assertions expect and 0 gives English; the
            // TestPoint option caption follows the same switch.
            UILanguageFormatter.Instance.ChangeLanguage(1, view);
            Assert.Equal("Geräte- u. Modulinformationen", Text("groupBoxModuleInfo"));
            Assert.Equal("Messstelle:", Text("labelTestPoint"));
            Assert.Equal("Messstelle:", UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.TestPoint));

            UILanguageFormatter.Instance.ChangeLanguage(0, view);
            Assert.Equal("Device And Module Information", Text("groupBoxModuleInfo"));
            Assert.Equal("Test point:", UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.TestPoint));
        }

        [Fact]
        public void SecondSessionShownFillsTheBoxesAnew()
        {
            Show("VALVE.07", 10f, new DateTime(2025, 5, 12, 9, 15, 0), 3);
            view.Controls.Find("textBoxUserName", true)[0].Text = "Jo";

            Show("PUMP.012", 16f, new DateTime(2025, 6, 1, 8, 0, 0), 3);

            Assert.Equal("PUMP.012", Text("textBoxTestPoint"));
            Assert.Equal(string.Format("{0:d}", new DateTime(2025, 6, 1)), Text("textBoxTestDate"));
            // The lower range of 0 and the upper range of 16 are shown with four decimals.
            Assert.Equal("0.0000..16.0000 bar", Text("textBoxRangeCaption"));
            // The user name typed for the first session is cleared once the second is shown.
            Assert.Equal("", Text("textBoxUserName"));

            // A session of one value without a test point is followed by one with it.
            Show(null, 10f, new DateTime(2025, 5, 12, 9, 15, 0), 1);
            Show("VALVE.07", 10f, new DateTime(2025, 5, 12, 9, 15, 0), 3);
            Assert.Equal("VALVE.07", Text("textBoxTestPoint"));
        }

        [Fact]
        public void TableIsExportedAsPdfPagesWithHeaderAndFooter()
        {
            Show("VALVE.07", 10f, new DateTime(2025, 5, 12, 9, 15, 0), 101);
            string path = Path.Combine(folder, "table.pdf");

            StorageJobsTests.Field<GridView>(view, "gridViewLoadedValues").ExportToPdf(path);

            // Header and footer take their room on each page: 50 rows are left, so 101 rows
            // need a third page.
            using (var pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                Assert.Equal(3, pdf.PageCount);
            }
        }

        [Fact]
        public void ChartIsSavedAsLandscapeImageAndPdfWithItsHeader()
        {
            var chartView = StorageJobsTests.Field<UCChartView>(view, "ucChartView");
            // The time slider takes the chart as its client with the first session.
            Assert.Null(StorageJobsTests.Field<RangeControl>(chartView, "rangeControlValues").Client);
            Show("VALVE.07", 10f, new DateTime(2025, 5, 12, 9, 15, 0), 120);
            ((CheckBox)view.Controls.Find("checkBoxShowInChart", true)[0]).Checked = true;
            ((CheckBox)view.Controls.Find("checkBoxShowTestPointInHeader", true)[0]).Checked = true;
            var chart = StorageJobsTests.Field<ChartControl>(chartView, "chartControlView");
            // Captured before the colour and thickness changes so it can be compared after them.
            string[] header = chart.Titles.Select(t => t.Text).ToArray();
            int thickness = ((SwiftPlotSeriesView)chart.Series[0].View).LineStyle.Thickness;

            // A new curve colour keeps the header; an emptied thickness box keeps the thickness.
            StorageJobsTests.Field<ToolStripComboBox>(chartView, "tscbPCColor").SelectedItem = "Blue";
            StorageJobsTests.Field<ToolStripTextBox>(chartView, "tstbPCThickness").Text = "";
            // The Leave handler is called directly, because focus never moves in the test.
            StorageJobsTests.Call(chartView, "TstbPCThicknessLeave", null, EventArgs.Empty);
            chartView.SaveAs(Path.Combine(folder, "chart.png"));
            chartView.SaveAs(Path.Combine(folder, "chart.pdf"));

            Assert.Equal(new[] { "Test point: VALVE.07" }, header);
            Assert.Equal(header, chart.Titles.Select(t => t.Text));
            Assert.Equal(thickness, ((SwiftPlotSeriesView)chart.Series[0].View).LineStyle.Thickness);
            using (var image = Image.FromFile(Path.Combine(folder, "chart.png")))
            {
                // Wider than high, so the image is saved in landscape.
                Assert.Equal(new Size(1123, 794), image.Size);
            }
            using (var pdf = PdfReader.Open(Path.Combine(folder, "chart.pdf"), PdfDocumentOpenMode.Import))
            {
                Assert.Equal(1, pdf.PageCount);
                Assert.True(pdf.Pages[0].Width.Point > pdf.Pages[0].Height.Point);
            }
        }
    }
}
