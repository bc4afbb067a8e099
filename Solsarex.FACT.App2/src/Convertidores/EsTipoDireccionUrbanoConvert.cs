/*
 * Tells whether a LLamadaTipoEn value is Acceso or Pendiente and its numeric value equals the
 * binding parameter. Any other member or a mismatch gives false.
 */
using System;
using System.Globalization;

using Solsarex.FACT.WebApi2.VO;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    class EsTipoDireccionUrbanoConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null parameter converts to 0, and non-numeric text throws.
            int numTipoBuscar = System.Convert.ToInt16(parameter);

            switch ((LLamadaTipoEn)value)
            {
                case LLamadaTipoEn.Acceso:
                    // The parameter has to be the enum's underlying number, not its name. Both
                    // cases run the same comparison.
                    if ((int)value == numTipoBuscar)
                    {
                        return true;
                    }
                    return false;
                case LLamadaTipoEn.Pendiente:

                    if ((int)value == numTipoBuscar)
                    {
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
