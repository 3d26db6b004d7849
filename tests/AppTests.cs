/*
 * Starts the App as the plug-in would and checks the four tiles of the main page's tile view: the
 * grid rows of One, the chart data and zoom buttons of Two, and the tree of Four. Each test builds
 * a new App and reaches controls by x:Name through FindName, and zoom buttons are clicked by their
 * caption. The last test captures what the page's script receives when a dispatched action throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Xunit;

namespace SilverlightWithUserControls.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Application's constructor makes this app the Current one, so later unhandled errors go
        /// to it. Run raises Startup before it returns, so RootVisual is already the MainPage here.
        /// </summary>
        private static RadTileView StartTiles()
        {
            var app = new App();
            app.Run();
            return (RadTileView)((MainPage)app.RootVisual).FindName("radTileView1");
        }

        [Fact]
        public void StartShowsMainPageWithTheFourTiles()
        {
            Assert.Equal(new[] { typeof(One), typeof(Two), typeof(Three), typeof(Four) }, StartTiles().Items.Select(t => t.GetType()));
        }

        [Fact]
        public void OneShowsTwentyRows()
        {
            var grid = (RadGridView)((One)StartTiles().Items[0]).FindName("gridView");
            // Row 3, for instance, must join to "3 FirstCol 3 SecondCol 3 ThirdCol".
            Assert.Equal(
                Enumerable.Range(0, 20).Select(i => i + " FirstCol " + i + " SecondCol " + i + " ThirdCol"),
                grid.ItemsSource.Cast<GridItem>().Select(r => r.FirstCol + " " + r.SecondCol + " " + r.ThirdCol));
        }

        private static ChartArea Area(Two two)
        {
            return ((RadChart)two.FindName("RadChart1")).DefaultView.ChartArea;
        }

        private static void Click(Two two, string caption)
        {
            var buttons = (Panel)((Grid)two.FindName("LayoutRoot")).Children[0];
            buttons.Children.Cast<Button>().Single(b => (string)b.Content == caption).OnClick();
        }

        [Fact]
        public void TwoChartsTwelveYearsOfHourlyTemperatures()
        {
            var chart = (RadChart)((Two)StartTiles().Items[1]).FindName("RadChart1");
            var data = chart.ItemsSource.Cast<TemperatureData>().ToList();
            // Twelve years of 365 days of 24 hours gives 105120 points, with no leap days counted.
            Assert.Equal(12 * 365 * 24, data.Count);
            Assert.Equal(new DateTime(2000, 1, 1), data[0].Date);
            Assert.All(data, d => Assert.InRange(d.Temperature, -15, 34));
        }

        /// <summary>
        /// Each expected range is a fraction of the whole axis: 1/12 for one of the 12 years, 1/24
        /// for six months, 1/144 for a month, and 0.0016 for a week, about 168 of the 105120 hours.
        /// </summary>
        [Theory]
        [InlineData("1 Year", 1.0 / 12, "MMMM yyyy")]
        [InlineData("6 Months", 1.0 / 24, "dd MMM yyyy")]
        [InlineData("1 Month", 1.0 / 144, "dd MMM yyyy")]
        [InlineData("1 Week", 0.0016, "dd-MMM (HH:mm)")]
        public void ZoomButtonZoomsToTheEndAndSetsTheLabels(string caption, double range, string format)
        {
            var two = (Two)StartTiles().Items[1];
            var area = Area(two);
            Click(two, caption);
            Assert.Equal(1.0, area.ZoomScrollSettingsX.RangeEnd);
            Assert.Equal(range, area.ZoomScrollSettingsX.Range, 10);
            Assert.Equal(format, area.AxisX.DefaultLabelFormat);
            Assert.Equal(2, area.AxisX.StepLabelLevelCount);
        }

        [Fact]
        public void ZoomButtonMovesOnlyTheEndOfAnEarlierRange()
        {
            var two = (Two)StartTiles().Items[1];
            var area = Area(two);
            area.ZoomScrollSettingsX.SetSelectionRange(0.1, 0.9);
            // Setting the range alone is expected to switch the labels to yearly, one per step,
            // before any click.
            Assert.Equal("yyyy", area.AxisX.DefaultLabelFormat);
            Assert.Equal(1, area.AxisX.StepLabelLevelCount);

            Click(two, "1 Week");
            Assert.Equal(0.1, area.ZoomScrollSettingsX.RangeStart);
            // Start stays at 0.1 and the end becomes 0.1 + 0.0016 = 0.1016, the one-week range
            // measured from the earlier start.
            Assert.Equal(0.1016, area.ZoomScrollSettingsX.RangeEnd, 10);
            Assert.Equal("dd-MMM (HH:mm)", area.AxisX.DefaultLabelFormat);
        }

        [Fact]
        public void FourShowsTheSampleTree()
        {
            var tree = (RadTreeView)((Four)StartTiles().Items[3]).FindName("myTreeView");
            var roots = tree.ItemsSource.Cast<TreeItemViewModel>().ToList();
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, roots.Select(i => i.Header));
            Assert.Equal(new[] { "1.1", "1.2", "1.3", "1.4", "1.5" }, roots[0].Children.Select(i => i.Header));
            Assert.Equal("1.1.1", roots[0].Children[0].Children.Single().Header);
        }

        [Fact]
        public void UnhandledErrorIsReportedToThePage()
        {
            StartTiles();
            var console = Console.Error;
            var page = new StringWriter();
            // Standard error stands in for the page here, since the stub's Eval writes its script
            // there. The finally block restores it even if BeginInvoke rethrows.
            Console.SetError(page);
            try
            {
                Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("no \"data\""));
            }
            finally
            {
                Console.SetError(console);
            }
            // The double quotes of the message come out as single quotes in the script text.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application no 'data'", page.ToString());
        }
    }
}
