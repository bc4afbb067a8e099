/*
 * A Xamarin.Forms page that records an incident against an address object. The constructor saves
 * the address's current incident code and description, blanks them and hands the object to the
 * view model, which Go() starts. Accepting validates, fills in GPS position and user code, calls
 * the view model's update, then raises AlAceptar with the address and pops the page. Cancelling
 * puts the saved values back and pops.
 */
using System;
using Acr.UserDialogs;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Datos.Remoto;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.App2.Views;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class UrbanoDireccionIncidenciaPage : ContentPage
	{
        private UrbanoDireccionIncidenciaVM vm;

        public event Action<UrbanoDireccionVO> AlAceptar;


        /// <summary>
        /// These hold the incoming values so Cancel can restore them after the constructor clears
        /// the fields.
        /// </summary>
        public string UltimoTipoIncidencia = string.Empty;
        public string UltimoTextoIncidencia = string.Empty;
        
		public UrbanoDireccionIncidenciaPage (UrbanoDireccionVO _Dir)
		{
			InitializeComponent ();
            vm = new UrbanoDireccionIncidenciaVM();

            // A null code or description is stored as an empty string, so Cancel writes back empty
            // rather than null.
            UltimoTipoIncidencia = _Dir.IncidenciaCodigo??string.Empty;
            UltimoTextoIncidencia = _Dir.IncidenciaDescripcion??string.Empty;
            _Dir.IncidenciaCodigo = string.Empty;
            _Dir.IncidenciaDescripcion = string.Empty;
            
            vm.Dir = _Dir;
            BindingContext = vm;
            vm.Go();
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            InciDescripEditor.Focus();
        }

        private async void IncidenciaButton_Clicked(object sender, EventArgs e)
        {
            // A failed validation returns without any dialog here; reporting is left to Validar.
            if (!vm.Validar()){
                return;
            }

            try{
                UserDialogs.Instance.ShowLoading("Registrando incidencia...");

                DistribucionGpsVO m = await DeviceDAL.GpsDistriInfo();
                vm.Dir.Altitud = m.Altitud; 
                vm.Dir.Latitud = m.Latitud; 
                vm.Dir.Longitud = m.Longitud;
                vm.Dir.UsuarioCodigo = Settings.UsuarioCodigo;

                Solsarex.Comun2.VO.ResultVO r = await vm.IncidenciaActualizar();
                // On failure the page stays open and shows the returned message through
                // vm.Mensaje; every exit hides the loading dialog first.
                if (!r.Ok)
                {
                    UserDialogs.Instance.HideLoading();
                    vm.Mensaje = r.Message;
                    return;
                }
                UserDialogs.Instance.HideLoading(); 
                
            }
            catch (Exception ex) { UserDialogs.Instance.HideLoading(); vm.Mensaje = ex.Message; return; }
            

            // Subscribers are notified only after a successful update, before navigation.
            AlAceptar?.Invoke(vm.Dir);

            vm.Ocupado = true;
            await Navigation.PopAsync();
        }


        private void FiltroPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vm == null){return;}

            CodNomVO m = vm.Seleccion;
            // Choosing an entry with an empty code leaves the incident code and the accept state
            // unchanged.
            if (m.Codigo.Length > 0)
            {
                vm.Dir.IncidenciaCodigo = m.Codigo;
                vm.AceptarActivo = true;
            }
        }

        private async void CancelarButton_Clicked(object sender, EventArgs e)
        {
            // Cancel makes no remote call; it only puts back the values the constructor saved.
            vm.Dir.IncidenciaCodigo = UltimoTipoIncidencia;
            vm.Dir.IncidenciaDescripcion = UltimoTextoIncidencia;

            vm.Ocupado = true;
            await Navigation.PopAsync();
        }

        private void imgCombo_Clicked(object sender, EventArgs e)
        {
            FiltroPicker.Focus();
        }

        
    }
}
