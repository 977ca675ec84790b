/*
 * Empty view model whose PropertyChanged starts with a no-op handler, so RaisePropertyChanged can
 * invoke it without a null check.
 */
using System.ComponentModel;

namespace BuildDeployer.ViewModel
{
    class MainViewModel : INotifyPropertyChanged
    {
        public MainViewModel()
        {
            
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        private void RaisePropertyChanged(string PropertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

    }
}
