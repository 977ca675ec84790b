using RSG.Editor.Controls;

namespace BuildDeployer
{
    /// <summary>
    /// Interaction logic for LoadingWindow.xaml
    /// </summary>
    public partial class LoadingWindow : RsWindow
    {
        /// <summary>
        /// Shown on its own thread while the main window loads data.
        /// </summary>
        public LoadingWindow()
        {
            InitializeComponent();
        }
    }
}
