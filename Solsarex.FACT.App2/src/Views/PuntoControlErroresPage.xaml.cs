/*
 * Builds a page bound to a PuntoControlPageVM made from its navigation and a true flag, then
 * creates a PuntoControlBLL and calls Ini.
 */
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.App2.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PuntoControlErroresPage : ContentPage
    {
        PuntoControlPageVM vm;
        PuntoControlBLL bl;
        public PuntoControlErroresPage()
        {
            // An exception at any step is caught and dropped, so the later steps are skipped but
            // the page is still constructed.
            try
            {
                InitializeComponent();
                vm = new PuntoControlPageVM(this.Navigation, true);
                BindingContext = vm;
                bl = new PuntoControlBLL();
                bl.Ini();
            }
            catch
            {

            }
        }
    }
}
