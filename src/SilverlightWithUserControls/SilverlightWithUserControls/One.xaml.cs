/*
 * Fills the gridView control with twenty generated rows when the control is built; GridItem is the
 * plain row type whose three string properties hold each row's cells.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightWithUserControls
{
    public partial class One : UserControl
    {
        public One()
        {
            InitializeComponent();
            this.LoadData();
        }

        private void LoadData()
        {
            List<GridItem> items = new List<GridItem>();
            // Row i gets "i FirstCol", "i SecondCol" and "i ThirdCol", so the rows run from "0
            // FirstCol" to "19 ThirdCol".
            for (int i = 0; i < 20; i++)
            {
                items.Add(new GridItem { FirstCol = i + " FirstCol"
                                        ,SecondCol = i + " SecondCol"
                                        ,ThirdCol = i + " ThirdCol" });
            }
            this.gridView.ItemsSource = items;
        }
    }

    /// <summary>
    /// Plain holder with backing fields that raises no change notification, so a value changed
    /// after binding is not announced to the grid.
    /// </summary>
    public class GridItem
    {

        #region Properties

        private string _firstCol;

        public string FirstCol
        {
            get { return _firstCol; }
            set { _firstCol = value; }
        }

        private string _secondCol;

        public string SecondCol
        {
            get { return _secondCol; }
            set { _secondCol = value; }
        }

        private string _thirdCol;

        public string ThirdCol
        {
            get { return _thirdCol; }
            set { _thirdCol = value; }
        }
        #endregion Properties
    }
}
