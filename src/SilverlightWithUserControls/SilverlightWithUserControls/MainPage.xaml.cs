/*
 * Code-behind for the page that App sets as its root visual.
 */
using System.Windows;
using System.Windows.Controls;

namespace SilverlightWithUserControls
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }

    }
}
