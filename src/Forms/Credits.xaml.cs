using System.Windows;

namespace WpfElraRiaDemo.Forms
{
    /// <summary>
    /// Interaction logic for Credits.xaml
    /// </summary>
    public partial class Credits : Window
    {
        public Credits()
        {
            // OK is also the cancel button, so a click or Esc closes the modal dialog.
            InitializeComponent();
        }
    }
}
