using System;
using System.Globalization;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    /// <summary>
    /// Text colour for the self-assignment message: green when it reports "ASIGNADO!!!", red for
    /// every other message (not assigned, cancelled, errors, no connection).
    /// </summary>
    class ColorSegunMensaje : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value.ToString().StartsWith("ASIGNADO"))
            {
                return Color.FromRgb(0, 128, 0);
            }

            return Color.Red;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
