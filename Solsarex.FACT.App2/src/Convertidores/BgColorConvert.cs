using System;
using System.Globalization;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    /// <summary>
    /// Border colour for a finished flag: light green when finished, light grey otherwise.
    /// </summary>
    class BgColorConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
            {
                return Color.LightGreen;
            }

            return Color.LightGray;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
