/*
 * Generates a synthetic hourly temperature series over twelve years and exposes it as Data for
 * binding. The constructor fills the list once; each value is a yearly sine curve scaled to
 * degrees plus random integer noise.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Controls;

namespace SilverlightWithUserControls
{
    public class TwoViewModel : ViewModelBase
    {
        public TwoViewModel()
        {
            this.FillSampleChartData();
        }

        #region Data

        /// <summary>
        /// One generator shared by every point, so the noise varies per reading.
        /// </summary>
        private Random random = new Random();

        private List<TemperatureData> _data;

        public List<TemperatureData> Data
        {
            get
            {
                return this._data;
            }
            set
            {
                // Notifies only when a different list reference is assigned.
                if (this._data != value)
                {
                    this._data = value;
                    this.OnPropertyChanged("Data");
                }
            }
        }

        private void FillSampleChartData()
        {
            var data = new List<TemperatureData>();

            var date = new DateTime(2000, 1, 1);
            // 12 years of 365 days of 24 hours gives 105,120 points; each year covers its first
            // 365 days, so a leap year's last day is left out.
            for (int year = 0; year < 12; ++year)
            {
                for (int day = 0; day < 365; ++day)
                {
                    for (int hour = 0; hour < 24; ++hour)
                    {
                        var item = new TemperatureData();
                        item.Temperature = this.TranslateTemperatureValue(CalculateBaseTemperatureValue(day));
                        item.Date = date.AddYears(year).AddDays(day).AddHours(hour);

                        data.Add(item);
                    }
                }
            }

            this.Data = data;
        }

        private static double CalculateBaseTemperatureValue(int day)
        {
            // Sine shifted back a quarter period: day 0 gives -1 and day 182.5 gives +1, so the
            // curve bottoms at the year start and peaks mid-year.
            return Math.Sin((day / 365.0 * 2.0 * Math.PI) - (0.5 * Math.PI));
        }

        private double TranslateTemperatureValue(double baseTemperatureValue)
        {
            // Maps -1..1 onto -10..30, then adds Next(-5, 5), an integer from -5 to 4; day 0 thus
            // yields -15 to -6.
            return ((baseTemperatureValue + 1.0) * 20.0) - 10.0 + random.Next(-5, 5);
        }

        #endregion
    }

    public class TemperatureData
    {
        private DateTime _date;
        private double _temperature;

        public DateTime Date
        {
            get
            {
                return _date;
            }
            set
            {
                this._date = value;
            }
        }

        public double Temperature
        {
            get
            {
                return _temperature;
            }
            set
            {
                _temperature = value;
            }
        }
    }
}
