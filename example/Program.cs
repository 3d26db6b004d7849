// The browser plug-in's part: starts the App, writes its page tree, then clicks the button of each caption read from the input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SilverlightWithUserControls;
using Telerik.Windows.Controls;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Run must come first: the stub dispatcher raises Startup before Run returns, so
        /// RootVisual can be read right after it. Input is read one caption per line until end of
        /// stream, and a caption with no matching button is reported and skipped.
        /// </summary>
        public static void Main()
        {
            var app = new App();
            app.Run();
            Write(app.RootVisual, "");

            string caption;
            while ((caption = Console.ReadLine()) != null)
            {
                // The tree is searched again for each caption, depth first with parents before
                // children, so the first matching button in document order is clicked and elements
                // added by an earlier click are included.
                var button = Elements(app.RootVisual).OfType<Button>().FirstOrDefault(b => (string)b.Content == caption);
                if (button == null)
                {
                    Console.WriteLine("No button \"" + caption + "\" on the page");
                    continue;
                }
                Console.WriteLine("Click \"" + caption + "\"");
                button.OnClick();
                // Charts are described again after each click so that their changed label format
                // and zoom range show in the output.
                foreach (var chart in Elements(app.RootVisual).OfType<RadChart>())
                {
                    Console.WriteLine(Describe(chart));
                }
            }
        }

        /// <summary>
        /// UserControl is tested before Panel and ItemsControl. An ItemsControl gives its Items,
        /// not its ItemsSource, whose data WriteItems prints instead. Any other element, a RadChart
        /// included, is a leaf.
        /// </summary>
        private static IEnumerable<object> Children(object element)
        {
            if (element is UserControl control)
            {
                return new object[] { control.Content };
            }
            if (element is Panel panel)
            {
                return panel.Children;
            }
            return (element as ItemsControl)?.Items ?? Enumerable.Empty<object>();
        }

        /// <summary>
        /// Lazy pre-order walk: the element itself, then each child's whole subtree in turn.
        /// </summary>
        private static IEnumerable<object> Elements(object element)
        {
            return new[] { element }.Concat(Children(element).SelectMany(Elements));
        }

        private static void Write(object element, string indent)
        {
            // TrimEnd drops the space left by an empty or null Name, so an unnamed StackPanel
            // prints as "StackPanel" and a Grid named LayoutRoot prints as "Grid LayoutRoot".
            string line = (element.GetType().Name + " " + ((FrameworkElement)element).Name).TrimEnd();
            if (element is Button button)
            {
                line += " \"" + button.Content + "\"";
            }
            Console.WriteLine(indent + (element is RadChart chart ? Describe(chart) : line));
            foreach (var child in Children(element))
            {
                Write(child, indent + "  ");
            }
            WriteItems((element as ItemsControl)?.ItemsSource, indent + "  ");
        }

        // Each item's string properties on a line, the items of its collections under it.
        private static void WriteItems(IEnumerable items, string indent)
        {
            foreach (var item in items ?? new object[0])
            {
                var properties = item.GetType().GetProperties();
                Console.WriteLine(indent + string.Join(" | ", properties.Where(p => p.PropertyType == typeof(string)).Select(p => p.GetValue(item))));
                // Strings are left out here because a string is itself IEnumerable and would
                // otherwise be walked as characters.
                foreach (var property in properties.Where(p => p.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(p.PropertyType)))
                {
                    WriteItems((IEnumerable)property.GetValue(item), indent + "  ");
                }
            }
        }

        private static string Describe(RadChart chart)
        {
            var area = chart.DefaultView.ChartArea;
            // Invariant culture keeps '.' as the decimal mark, and 0.#### shows at most four
            // decimals: a range from 0.1 to 0.1016 prints as "0.1 to 0.1016", and 1.0 prints as
            // "1". A null ItemsSource counts as 0 items.
            return string.Format(CultureInfo.InvariantCulture, "RadChart {0} with {1} items, labels \"{2}\" every {3}, range {4:0.####} to {5:0.####}",
                chart.Name, chart.ItemsSource?.Cast<object>().Count() ?? 0, area.AxisX.DefaultLabelFormat, area.AxisX.StepLabelLevelCount,
                area.ZoomScrollSettingsX.RangeStart, area.ZoomScrollSettingsX.RangeEnd);
        }
    }
}
