/*
 * Drives a chart's X-axis date labels from its zoom range and lets buttons set the visible span.
 * The constructor subscribes to the X zoom settings' PropertyChanged, then sets a TwoViewModel as
 * DataContext; the handler picks a label format on each change, and the click handlers go through
 * SetRange.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace SilverlightWithUserControls
{
    public partial class Two : UserControl
    {

        public Two()
        {
            this.InitializeComponent();
            this.RadChart1.DefaultView.ChartArea.ZoomScrollSettingsX.PropertyChanged += this.ZoomScrollSettingsX_PropertyChanged;

            this.DataContext = new TwoViewModel();
        }

        private void ZoomScrollSettingsX_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // No property name is checked, so any change on the zoom settings reruns this mapping.
            if (RadChart1 == null) return;

            // Range is the shown fraction of the axis; over TwoViewModel's twelve years, 0.7 is
            // about 8.4 years, 1/12 one year and 1/360 about 12 days, and each smaller span gets a
            // finer format.
            double range = (sender as ZoomScrollSettings).Range;
            if (range > 0.7)
            {
                RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "yyyy";
                RadChart1.DefaultView.ChartArea.AxisX.StepLabelLevelCount = 1;
            }
            else if (range > 1.0 / 12)
            {
                RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "MMMM yyyy";
                RadChart1.DefaultView.ChartArea.AxisX.StepLabelLevelCount = 2;
            }
            else if (range > 1.0 / 12 / 30)
            {
                RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "dd MMM yyyy";
                RadChart1.DefaultView.ChartArea.AxisX.StepLabelLevelCount = 2;
            }
            else
            {
                RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "dd-MMM (HH:mm)";
                RadChart1.DefaultView.ChartArea.AxisX.StepLabelLevelCount = 2;
            }            
        }

        private void OneYear_Click(object sender, RoutedEventArgs e)
        {
            // Over a twelve-year axis 1/12 is one year; likewise 1/24 is six months, 1/144 one
            // month and 0.0016 about seven days.
            SetRange(1.0 / 12); 
        }

        private void SixMonths_Click(object sender, RoutedEventArgs e)
        {
            SetRange(1.0 / 24);
        }

        private void OneMonth_Click(object sender, RoutedEventArgs e)
        {
            SetRange(1.0 / 144);
        }

        private void OneWeek_Click(object sender, RoutedEventArgs e)
        {
            SetRange(0.0016);
        }

        private void SetRange(double newRange)
        {
            // If the span would run past the axis end, the last newRange is selected; otherwise
            // RangeEnd moves to RangeStart plus newRange, e.g. start 0.5, end 0.6, 1/12 gives
            // about 0.583.
            if (RadChart1.DefaultView.ChartArea.ZoomScrollSettingsX.RangeEnd + newRange > 1.0)
                RadChart1.DefaultView.ChartArea.ZoomScrollSettingsX.SetSelectionRange(1.0 - newRange, 1.0);
            else
                RadChart1.DefaultView.ChartArea.ZoomScrollSettingsX.RangeEnd = RadChart1.DefaultView.ChartArea.ZoomScrollSettingsX.RangeStart + newRange;
        }
    }
}
