/*
 * Shows a client's data: the constructor binds a new ClientePageVM and stores the id, and the
 * appearing handler asks the view model to load data for that id.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.App2.Views;
using Plugin.Media.Abstractions;
using Plugin.Media;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClientePage : ContentPage
    {
        ClientePageVM vm;
        long Id { get; set; }

        #region Constructores

        public ClientePage(long _Id)
        {
            InitializeComponent();
            vm = new ClientePageVM();
            BindingContext = vm;
            // The id is only stored here; loading waits until the appearing handler runs.
            Id = _Id;
        }

        #endregion

        #region Metobos

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Reloads from the stored id each time this handler runs.
            vm.Datos(Id);
        }

        #endregion
    }
}
