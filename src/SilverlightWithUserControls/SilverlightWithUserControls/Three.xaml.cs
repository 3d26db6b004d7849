/*
 * Code-behind whose constructor only loads the control's markup-defined content.
 */
using System.Windows;
using System.Windows.Controls;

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
