// Stand-in for Telerik RadControls for Silverlight: only the members this project calls.
// The controls hold their items and settings; nothing is drawn.
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class RadGridView : ItemsControl
    {
    }

    public class RadTreeView : ItemsControl
    {
    }

    public class RadTileView : ItemsControl
    {
    }

    public class RadChart : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public ChartDefaultView DefaultView { get; } = new ChartDefaultView();
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartDefaultView
    {
        public ChartArea ChartArea { get; } = new ChartArea();
    }

    public class ChartArea
    {
        public AxisX AxisX { get; } = new AxisX();

        public ZoomScrollSettings ZoomScrollSettingsX { get; } = new ZoomScrollSettings();
    }

    public class AxisX
    {
        public string DefaultLabelFormat { get; set; }

        public int StepLabelLevelCount { get; set; }
    }

    // The zoomed part of the axis, as fractions of the whole: 0 to 1 at first.
    public class ZoomScrollSettings : INotifyPropertyChanged
    {
        private double rangeStart;
        private double rangeEnd = 1.0;

        public event PropertyChangedEventHandler PropertyChanged;

        public double RangeStart
        {
            get { return this.rangeStart; }
            set { this.rangeStart = value; this.OnPropertyChanged("RangeStart"); }
        }

        public double RangeEnd
        {
            get { return this.rangeEnd; }
            set { this.rangeEnd = value; this.OnPropertyChanged("RangeEnd"); }
        }

        public double Range
        {
            get { return this.RangeEnd - this.RangeStart; }
        }

        public void SetSelectionRange(double start, double end)
        {
            this.RangeStart = start;
            this.RangeEnd = end;
        }

        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
