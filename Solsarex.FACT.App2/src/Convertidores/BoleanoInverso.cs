using System;
using System.Globalization;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    /// <summary>
    /// Negates a bool, in both directions; used to show an element while a flag is false.
    /// </summary>
    class BoleanoInverso : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
