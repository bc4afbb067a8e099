/*
 * Turns a value into display text and blanks out zero: 0 gives an empty string, 12 gives "12".
 */
using System;
using System.Globalization;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    class EnteroVacioConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string valorStr = value.ToString();
            // The comparison is on text, so only a value that prints exactly "0" is blanked.
            if (valorStr == "0") return "";
            return valorStr;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
