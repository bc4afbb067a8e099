using System;
using System.Globalization;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    /// <summary>
    /// Icon for a distribution state, by the state groups of EsEstadoTipoServicioDistConvert (the
    /// same icons as the card header); a state outside every group has no icon.
    /// </summary>
    class EstadoDistribucionImagenConvert : IValueConverter
    {
        static readonly string[] Iconos = { "@mipmap/en_reparto_icon.png", "@mipmap/incidencia_paquete_icon.png", "@mipmap/entregado_recogido_ok_icon.png", "@mipmap/entregado_recogido_ok_icon.png", "@mipmap/mensajero_asignado_icon.png" };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var grupo = new EsEstadoTipoServicioDistConvert();
            for (int i = 0; i < Iconos.Length; i++)
            {
                if ((bool)grupo.Convert(value, targetType, i + 1, culture))
                {
                    return ImageSource.FromFile(Iconos[i]);
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
