using System;
using System.Globalization;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    /// <summary>
    /// Yellow background for a rejected item (Rechazo true), transparent otherwise.
    /// </summary>
    class BgColorAmarilloConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
            {
                // Same yellow as the incidence rows of BgColorConvert2.
                return Color.FromRgb(255, 232, 123); //#FFE87B
            }

            return Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
