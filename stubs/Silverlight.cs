// Stand-in for the Silverlight 5 runtime and its browser plug-in: only the members this project calls.
// Nothing is drawn; the page tree is built from the embedded XAML and the plug-in's events run here.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public event StartupEventHandler Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string name = resourceLocator.OriginalString.Substring(resourceLocator.OriginalString.LastIndexOf('/') + 1);
            // Only the text after the last '/' of the URI picks the embedded resource, unlike
            // Silverlight, which resolves the whole component URI.
            using (var stream = component.GetType().Assembly.GetManifestResourceStream(name))
            {
                new XamlReader(component).Load(Xml.Linq.XElement.Load(stream));
            }
        }

        // The plug-in's start.
        public void Run()
        {
            Deployment.Current.Dispatcher.BeginInvoke(() => this.Startup?.Invoke(this, new StartupEventArgs()));
        }

        internal bool Report(Exception exception)
        {
            var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            this.UnhandledException?.Invoke(this, e);
            return e.Handled;
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> NameScope = new Dictionary<string, object>();
        internal readonly List<Action<object>> Bindings = new List<Action<object>>();
        private object dataContext;

        public string Name { get; set; }

        public object DataContext
        {
            get { return this.dataContext; }
            set { this.dataContext = value; this.Bindings.ForEach(binding => binding(value)); }
        }

        public object FindName(string name)
        {
            object found;
            return this.NameScope.TryGetValue(name, out found) ? found : null;
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        // Runs the action now; what it throws goes to the application's UnhandledException.
        public void BeginInvoke(Action action)
        {
            // Silverlight queues the action for the UI thread and returns at once. Here it runs
            // before BeginInvoke returns, so Run raises Startup synchronously.
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (!Application.Current.Report(e))
                {
                    throw;
                }
            }
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // The hosting page's script console.
        public object Eval(string code)
        {
            // Silverlight runs the script in the browser and returns its result, while this stub
            // only writes the text to standard error and gives null.
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    }

    public class RowDefinition
    {
        public string Height { get; set; }
    }

    public class StackPanel : Panel
    {
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        // The host's click.
        public void OnClick()
        {
            this.Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class ItemsControl : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public List<object> Items { get; } = new List<object>();
    }
}
