/*
 * Shows a bound value as text, or "Pendiente" when it is null, empty or "0"; converting back
 * always yields null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
  class AlbaranPuntoControlConvert : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (!string.IsNullOrEmpty(value == null ? string.Empty : value.ToString()) && value.ToString() != "0")
        return value.ToString();
      else
        return "Pendiente";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return null; // No necesita trabajar de vuelta
    }
  }
}
