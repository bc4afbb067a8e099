using System;
using System.Globalization;

using Solsarex.FACT.WebApi2.VO;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    /// <summary>
    /// True when an urban address's Info is Incidencia, to show its incidence icon.
    /// </summary>
    class TieneIncidenciaUrbano : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (UrbaDirInfoEn)value == UrbaDirInfoEn.Incidencia;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
