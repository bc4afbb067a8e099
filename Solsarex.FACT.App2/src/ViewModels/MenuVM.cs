/*
 * Menu view model that exposes only the application version text, which notifies on change and
 * stays unset until a caller assigns it.
 */
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    class MenuVM : BaseVM
    {
        private string _appVersion;

        public string AppVersion
        {
            get { return _appVersion; }
            set
            {
                _appVersion = value;
                OnPropertyChanged("AppVersion");
            }
        }
        public MenuVM()
        {
        }
     
    }
}
