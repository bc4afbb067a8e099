/*
 * Picks a colour for a LLamadaTipoEn: green for Pendiente, blue for Acceso, and transparent for
 * any other value.
 */
using System;
using System.Globalization;

using Solsarex.FACT.WebApi2.VO;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    class TipoDireccionColorConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Pendiente is tested first, but the two cases are exclusive, so their order does not
            // change the result.
            if ((LLamadaTipoEn)value == LLamadaTipoEn.Pendiente)
            {
                return Color.FromRgb(0, 128, 0);
            }

            if ((LLamadaTipoEn)value == LLamadaTipoEn.Acceso)
            {
                return Color.FromRgb(0, 115, 204);
            }

            return Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
