/*
 * Formats a DateTime as day, month and two-digit year, and shows nothing for years up to 1960.
 */
using System;
using System.Globalization;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    class FechaConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime fecha = (DateTime)value;

            // DateTime.MinValue (year 1) and any other early placeholder date therefore display
            // blank.
            if (fecha.Year <= 1960)
            {
                return "";
            }

            return fecha.ToString("dd/MM/yy");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
