/*
 * Returns true when an EstadoPropioEn is one of six states (open, certified, cancelled, finished,
 * supervised or reopened) and false otherwise, for use as a boolean binding flag.
 */
using System;
using System.Globalization;

using Solsarex.FACT.WebApi2.VO;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    class EstadoFinalConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Plain Anulado is included, but AnuladoPorIncidencia is not, so that status returns
            // false.
            if (((EstadoPropioEn)value == EstadoPropioEn.Abierto) || ((EstadoPropioEn)value == EstadoPropioEn.Certificado) || ((EstadoPropioEn)value == EstadoPropioEn.Anulado) || ((EstadoPropioEn)value == EstadoPropioEn.Finalizado) || ((EstadoPropioEn)value == EstadoPropioEn.Supervisado) || ((EstadoPropioEn)value == EstadoPropioEn.Re_APertura))
            {
                return true;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
