/*
 * Records an incidence against a delivery record passed in by the caller, which this page edits in
 * place. The constructor saves its current Estado and EstadoDetalle, then marks it as Incidencia
 * with empty detail. Accepting builds an EstadoVO, adds the device GPS position, sends it through
 * DistribucionesBLL, copies the result back, raises AlAceptar and closes the page. Cancelling
 * restores the saved values instead.
 */
using System;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solsarex.FACT.App2.Datos.Remoto;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.App2.Datos.Local;
using Acr.UserDialogs;

namespace Solsarex.FACT.App2.Views
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class DistribucionIncidenciaPage : ContentPage
  {

    DistribucionIncidenciaVM vm;
    DistribucionesBLL bl;

    public event Action<DistribucionVO> AlAceptar;

    public EstadoPropioEn UltimoTipoIncidencia { get; set; }
    public string UltimoTextoIncidencia = string.Empty;

    /// <summary>
    /// _Dis is not copied, so the caller sees the Incidencia state set here until Cancel restores
    /// it.
    /// </summary>
    public DistribucionIncidenciaPage(DistribucionVO _Dis)
    {
      InitializeComponent();
      vm = new DistribucionIncidenciaVM();
      vm.Dis = _Dis;
      BindingContext = vm;

      bl = new DistribucionesBLL(); bl.Ini();

      UltimoTipoIncidencia = _Dis.Estado; UltimoTextoIncidencia = _Dis.EstadoDetalle ?? string.Empty;

      _Dis.Estado = EstadoPropioEn.Incidencia;
      _Dis.EstadoDetalle = string.Empty;

      vm.Go();
    }

    private void ContentPage_Appearing(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Blocks a second submit while the first is awaiting the GPS read or the server call.
    /// </summary>
    bool guardando = false;
    private async void Incidencia2Button_Clicked(object sender, EventArgs e)
    {
      try
      {
        if (vm.EstadoSeleccion == null) return;
        // Only picker entries whose Nombre begins with "INCIDENCIA" can be submitted; any other
        // choice does nothing.
        if (!vm.EstadoSeleccion.Nombre.StartsWith("INCIDENCIA")) return;
        if (guardando) return;
        if (!guardando) guardando = true;

        var x = new EstadoVO();
        x.Id = vm.Dis.Id;
        x.Numero = vm.Dis.Albaran; x.Transito = vm.Dis.Transito;
        // The selected entry's Id is taken as the EstadoPropioEn value.
        x.Estado = (EstadoPropioEn)vm.EstadoSeleccion.Id;
        x.UsuarioCodigo = Datos.Local.Settings.UsuarioCodigo;
        x.EstadoFecha = DateTime.Now;
        x.EstadoDetalle = vm.Dis.EstadoDetalle;

        UserDialogs.Instance.ShowLoading("Registrando incidencia...");

        var gps = await DeviceDAL.GpsDistriInfo();

        x.Altitud = gps.Altitud;
        x.Latitud = gps.Latitud;
        x.Longitud = gps.Longitud;

        var res = await bl.DistribucionActualizarEstado(x);

        // On failure the page stays open and the flag is reset, so the user can retry.
        if (!res.Ok)
        {
          vm.Mensaje = res.Message;
          guardando = false;
          UserDialogs.Instance.HideLoading();
          return;
        }

        // The local record changes only after the server accepts the new state.
        vm.Dis.Estado = x.Estado;
        vm.Dis.EstadoFecha = x.EstadoFecha;
        vm.Dis.EstadoDetalle = x.EstadoDetalle;
        vm.Ocupado = true;

        AlAceptar?.Invoke(vm.Dis);

        guardando = false;

        UserDialogs.Instance.HideLoading();

        await Navigation.PopAsync();
      }
      catch (Exception ex)
      {
        // The loading dialog is hidden and the error shown, so the driver can retry.
        UserDialogs.Instance.HideLoading();
        guardando = false;

        vm.Mensaje = ex.Message;
      }
    }

    private void FiltroPicker_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The picker event can fire during InitializeComponent, before vm is assigned.
      if (vm == null) return;

      if (vm.EstadoSeleccion == null)
      {
        vm.AceptarActivo = false;
        return;
      }

      vm.AceptarActivo = true;

    }
    private async void CancelarButton_Clicked(object sender, EventArgs e)
    {
      // Returns the record to the state it had before the page opened.
      vm.Dis.Estado = UltimoTipoIncidencia;
      vm.Dis.EstadoDetalle = UltimoTextoIncidencia;

      vm.Ocupado = true;
      await Navigation.PopAsync();
    }
    private void imgCombo_Clicked(object sender, EventArgs e)
    {
      this.FiltroPicker.Focus();
    }
  }
}
