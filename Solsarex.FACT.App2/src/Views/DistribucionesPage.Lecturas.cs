/*
 * Filters scanned barcode and reference text before passing it to the page's loaders, dropping
 * blank input and turning the no-connection marker into an alert.
 */
using System;

using Solsarex.Comun2.VO;
using Xamarin.Forms;

using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.App2.Models;
using Solsarex.FACT.WebApi2.VO;
using System.Drawing;
using Color = Xamarin.Forms.Color;
using Solsarex.FACT.App2;

namespace Solsarex.FACT.App2.Views
{
    public partial class DistribucionesPage : ContentPage
    {
        async void LeerCodigoBarra(string _CodigoBarra)
        {
            // This marker is checked before the blank check, so it never reaches
            // CargarPorCodigoBarra.
            if (_CodigoBarra == "---SIN CONEXION---")
            {
                // The alert is queued on the UI thread and not awaited, so the outer return ends
                // the method immediately.
                Device.BeginInvokeOnMainThread(async () =>
                {

                    await DisplayAlert("Operación no permitida", "Sin conexión con el servidor", "Aceptar");
                    return;
                });
                return;
            }
            if (String.IsNullOrWhiteSpace(_CodigoBarra))
            {
                return;
            }

            CargarPorCodigoBarra(_CodigoBarra);


        }

        void LeerReferencia1(string _Referencia1)
        {
            // Blank references are ignored without an alert.
            if (String.IsNullOrWhiteSpace(_Referencia1))
            {
                return;
            }

            CargarPorReferencia1(_Referencia1);
        }

    }
}
