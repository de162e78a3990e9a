using System.Windows;


namespace WpfElraRiaDemo {
    
    
    /// <summary>
    /// App
    /// </summary>
    public partial class App : Application {
    }
}
