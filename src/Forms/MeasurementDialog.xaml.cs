/*
 * Code-behind for a window whose OK handler reports acceptance to its caller.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfElraRiaDemo.Forms
{
    /// <summary>
    /// Interaction logic for MeasurementDialog.xaml
    /// </summary>
    public partial class MeasurementDialog : Window
    {
        public MeasurementDialog()
        {
            InitializeComponent();
        }

        private void PartButtonOk_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, and ShowDialog then
            // returns true.
            DialogResult = true;
        }
    }
}
