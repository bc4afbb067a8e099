/*
 * Picks a colour per DistribucionTipoEn: green for Sin_Distribucion, olive-green for
 * Culpa_Distribucion_Compañia, blue for Culpa_Distribucion_Exclusiva, teal for
 * Culpa_Distribuidora, and black for any other value.
 */
using System;
using System.Globalization;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    class TxcColorConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Each branch unboxes the value again, so a null value throws on the first cast.
            if ((DistribucionTipoEn)value == DistribucionTipoEn.Sin_Distribucion)
            {
                return Color.FromRgb(0, 128, 0);
            }

            if ((DistribucionTipoEn)value == DistribucionTipoEn.Culpa_Distribucion_Compañia)
            {
                return Color.FromRgb(99, 128, 0);
            }

            if ((DistribucionTipoEn)value == DistribucionTipoEn.Culpa_Distribucion_Exclusiva)
            {
                return Color.FromRgb(0, 115, 204);
            }

            if ((DistribucionTipoEn)value == DistribucionTipoEn.Culpa_Distribuidora)
            {
                return Color.FromRgb(0, 157, 176);
            }
            // Black also covers any value outside the four listed members.
            return Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
