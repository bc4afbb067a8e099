/*
 * Turns a DistribucionTipoEn into a visibility flag: true only for Culpa_Distribucion_Compañia and
 * Culpa_Distribuidora, and false for every other value.
 */
using System;
using System.Globalization;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    class EsEntregaTipoServicioDistConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if((DistribucionTipoEn)value==DistribucionTipoEn.Culpa_Distribucion_Compañia || ((DistribucionTipoEn)value==DistribucionTipoEn.Culpa_Distribuidora))
            {
                return true;
            }
            // This branch returns the same false as the default below, so
            // Culpa_Distribucion_Exclusiva and Sin_Distribucion behave like any unlisted value.
            if((DistribucionTipoEn)value==DistribucionTipoEn.Culpa_Distribucion_Exclusiva || ((DistribucionTipoEn)value==DistribucionTipoEn.Sin_Distribucion))
            {
                return false;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
