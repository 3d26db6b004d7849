using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightWithUserControls
{
    public partial class Three : UserControl
    {
        public Three()
        {
            InitializeComponent();
        }

    }
}
