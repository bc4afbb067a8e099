using System;
using System.Collections.Generic;
using System.Globalization;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    /// <summary>
    /// Chains the converters it holds, in order: each one converts the result of the one before,
    /// all with the same parameter. XAML adds them as child elements.
    /// </summary>
    class MultipleConverterGroup : List<IValueConverter>, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            foreach (var convertidor in this)
            {
                value = convertidor.Convert(value, targetType, parameter, culture);
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
