/*
 * Colours a cell by its UrbaDirInfoEn state: yellow for Incidencia, light green for Finalizada,
 * and white for Sin_Informacion and for any other value.
 */
using System;
using System.Globalization;

using Solsarex.FACT.App2.Model;
using Solsarex.FACT.WebApi2.VO;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    class BgColorConvert3 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Sin_Informacion is tested explicitly, yet it gives the same white as the fallback at
            // the end.
            if ((UrbaDirInfoEn)value == UrbaDirInfoEn.Sin_Informacion)
            {
                return Color.White;
            }

            if ((UrbaDirInfoEn)value == UrbaDirInfoEn.Incidencia)
            {
                return Color.FromRgb(255, 232, 123); //#FFE87B
            }

            if ((UrbaDirInfoEn)value == UrbaDirInfoEn.Finalizada)
            {
                return Color.LightGreen;
            }

            return Color.White;
        }

        /// <summary>
        /// One-way only: returns null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
