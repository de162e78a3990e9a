using System.Windows;
using System.Windows.Controls;

namespace WpfElraRiaDemo.Forms
{
    /// <summary>
    /// A result group. Expanding is raised as the item starts to expand, before its content is
    /// laid out.
    /// </summary>
    class ArcticTreeViewItem : TreeViewItem
    {
        public event RoutedEventHandler Expanding;

        protected override void OnExpanded(RoutedEventArgs e)
        {
            Expanding?.Invoke(this, e);
            base.OnExpanded(e);
        }
    }
}
