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
            if (RadChart1 == null) return;

            double range = (sender as ZoomScrollSettings).Range;
            if (range > 0.7)
            {
                RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "yyyy";
                RadChart1.DefaultView.ChartArea.AxisX.StepLabelLevelCount = 1;
            }
            else if (range > 0.08333333333333333)
            {
                RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "MMMM yyyy";
                RadChart1.DefaultView.ChartArea.AxisX.StepLabelLevelCount = 2;
            }
            else if (range > 0.0027777777777777775)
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
            SetRange(0.08333333333333333); 
        }

        private void SixMonths_Click(object sender, RoutedEventArgs e)
        {
            SetRange(0.041666666666666664);
        }

        private void OneMonth_Click(object sender, RoutedEventArgs e)
        {
            SetRange(0.006944444444444444);
        }

        private void OneWeek_Click(object sender, RoutedEventArgs e)
        {
            SetRange(0.0016);
        }

        private void SetRange(double newRange)
        {
            if (RadChart1.DefaultView.ChartArea.ZoomScrollSettingsX.RangeEnd + newRange > 1.0)
                RadChart1.DefaultView.ChartArea.ZoomScrollSettingsX.SetSelectionRange(1.0 - newRange, 1.0);
            else
                RadChart1.DefaultView.ChartArea.ZoomScrollSettingsX.RangeEnd = RadChart1.DefaultView.ChartArea.ZoomScrollSettingsX.RangeStart + newRange;
        }
    }
}
