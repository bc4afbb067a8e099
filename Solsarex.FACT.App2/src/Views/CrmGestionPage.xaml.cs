/*
 * Shows a page for editing one CRM record of a company, bound to a CrmGestionPageVM that the
 * constructor creates and loads from the company's Id and the record Id. The two select buttons
 * open picker pages and copy the chosen Codigo and Nombre into vm.V. Saving calls vm.Grabar and
 * closes the page only when it reports success. Cancelling closes the page without saving.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CrmGestionPage : ContentPage
	{
        CrmGestionPageVM vm;
        CrmEmpresaVO Emp { get; set; }
        long GId { get; set; }

        public CrmGestionPage(CrmEmpresaVO _Emp, long _Id)
        {
            InitializeComponent();

            vm = new CrmGestionPageVM();
            this.BindingContext = vm;

            GId = _Id;
            Emp = _Emp;

            // Emp must not be null, since its Id is read here.
            vm.Datos(Emp.Id, GId);

        }

        void ContentPage_Appearing(object sender, EventArgs e)
        {
        }


        private async void ButtonSeleccionarGestion_Clicked(object sender, EventArgs e)
        {
            CrmGestionTiposPage p = new CrmGestionTiposPage();
            // The handler is attached before the push, so a choice made on the picker page is
            // written straight into vm.V.
            p.AlSeleccionar += _o =>
            {
                vm.V.GestionCodigo = _o.Codigo;
                vm.V.GestionNombre = _o.Nombre;
            };
            await Navigation.PushAsync(p);
        }

        private async void ButtonSeleccionarGestionResultado_Clicked(object sender, EventArgs e)
        {
            CrmGestionResultadoTiposPage p = new CrmGestionResultadoTiposPage();
            p.AlSeleccionar += _o =>
            {
                vm.V.GestionResultadoCodigo = _o.Codigo;
                vm.V.GestionResultadoNombre = _o.Nombre;
            };
            await Navigation.PushAsync(p);
        }


        private async void ButtonGrabar_Clicked(object sender, EventArgs e)
        {
            var r = await vm.Grabar();
            // When Ok is false the page stays open, so the user can change the data and save
            // again.
            if (r.Ok)
            {
                await Navigation.PopAsync();
            }
        }

        private async void ButtonCancelar_Clicked(object sender, EventArgs e)
        {
            // Leaves without calling Grabar.
            await Navigation.PopAsync();
        }
    }

}
