/*
 * Tints incidence rows. Ten EstadoPropioEn states, in-process plus nine incidence kinds, return a
 * yellow highlight. Every other status returns transparent, so the element adds no colour of its
 * own.
 */
using System;
using System.Globalization;

using Solsarex.FACT.WebApi2.VO;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    class IncidenciaColorConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // These are the same ten states and the same yellow as the middle group of
            // BgColorConvert2. Other incidence members, such as Incidencia_Permisos or
            // Incidencia_Obra, are not listed and get transparent.
            if (((EstadoPropioEn)value == EstadoPropioEn.EnProceso)
                || (EstadoPropioEn)value == EstadoPropioEn.Incidencia_CondicionesTecnicas
                || (EstadoPropioEn)value == EstadoPropioEn.Incidencia_ContratoNoResuelto
                || (EstadoPropioEn)value == EstadoPropioEn.Incidencia_ContratoResuelto
                || (EstadoPropioEn)value == EstadoPropioEn.Incidencia_Error_Direccion
                || (EstadoPropioEn)value == EstadoPropioEn.Incidencia_Error_PartesNuevos
                || (EstadoPropioEn)value == EstadoPropioEn.Incidencia_MaterialesNoResuelto
                || (EstadoPropioEn)value == EstadoPropioEn.Incidencia_MaterialesResuelto
                || (EstadoPropioEn)value == EstadoPropioEn.Incidencia_MaterialesGenerar1
                || (EstadoPropioEn)value == EstadoPropioEn.Incidencia_Error_ServicioCompatible)
            {
                return Color.FromRgb(255, 232, 123); //#FFE87B
            }

            return Color.Transparent;
        }

        /// <summary>
        /// One-way only: writing back yields null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
