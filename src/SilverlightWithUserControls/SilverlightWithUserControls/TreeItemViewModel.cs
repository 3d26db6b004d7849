/*
 * Tree node with a header text and a child list; Four builds its tree by adding nodes to Children.
 */
using System.Collections.ObjectModel;

namespace SilverlightWithUserControls
{
    public class TreeItemViewModel
    {
        #region Properties

        private string _header;

        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// Created with the node and exposed without a setter, so children go into this one list
        /// and it is never replaced.
        /// </summary>
        private ObservableCollection<TreeItemViewModel> children = new ObservableCollection<TreeItemViewModel>();

        public ObservableCollection<TreeItemViewModel> Children
        {
            get { return children; }
        }

        #endregion Properties
    }
}
