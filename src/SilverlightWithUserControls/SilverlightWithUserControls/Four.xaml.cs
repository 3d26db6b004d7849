/*
 * Builds a fixed sample hierarchy of TreeItemViewModel nodes in the constructor and hands it to
 * myTreeView as its items source.
 */
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightWithUserControls
{
    public partial class Four : UserControl
    {
        public Four()
        {
            InitializeComponent();
            // Holds the five top-level nodes "1" to "5"; only node "1" gets children.
            ObservableCollection<TreeItemViewModel> treeData = new ObservableCollection<TreeItemViewModel>();

            TreeItemViewModel item0 = new TreeItemViewModel();
            item0.Header = "1"; 

            TreeItemViewModel item0_0 = new TreeItemViewModel();
            item0_0.Header = "1.1"; 
            // Node "1.1" gets the single grandchild "1.1.1", so the tree is three levels deep at
            // its deepest, and "1.1" is then added to "1" ahead of "1.2" to "1.5".
            item0_0.Children.Add(new TreeItemViewModel { Header = "1.1.1" });
            
            item0.Children.Add(item0_0);
            item0.Children.Add(new TreeItemViewModel { Header = "1.2" });
            item0.Children.Add(new TreeItemViewModel { Header = "1.3" });
            item0.Children.Add(new TreeItemViewModel { Header = "1.4" });
            item0.Children.Add(new TreeItemViewModel { Header = "1.5" });
 
            treeData.Add(item0);
            treeData.Add(new TreeItemViewModel { Header = "2" });
            treeData.Add(new TreeItemViewModel { Header = "3" });
            treeData.Add(new TreeItemViewModel { Header = "4" });
            treeData.Add(new TreeItemViewModel { Header = "5" });
            
            // Assigned only after the whole tree is built, so the control receives it complete.
            myTreeView.ItemsSource = treeData;
        }


    }
}
