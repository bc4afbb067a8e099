using System;
using System.Globalization;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    /// <summary>
    /// Row background for a flag such as Activo or ProximaGestionFinalizada: light green when
    /// true, white when false.
    /// </summary>
    class CliColorConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
            {
                return Color.FromHex("#E8F3DD");
            }

            return Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
