using System;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Xunit;

namespace SilverlightWithUserControls.Tests
{
    public class AppTests
    {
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
            Assert.Equal(
                Enumerable.Range(0, 20).Select(i => i + " FirstCol " + i + " SecondCol " + i + " ThirdCol"),
                grid.ItemsSource.Cast<GridItem>().Select(r => r.FirstCol + " " + r.SecondCol + " " + r.ThirdCol));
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
            Console.SetError(page);
            try
            {
                Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("no \"data\""));
            }
            finally
            {
                Console.SetError(console);
            }
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application no 'data'", page.ToString());
        }
    }
}
