/*
 * Maps an EstadoPropioEn status to a row background colour for one-way bindings. The checks run in
 * order, and the first matching group wins: open and reopened, in-process plus a set of incidence
 * states, pending planning, cancelled by incidence, cut, the minute states, and closed. Any other
 * status falls back to light grey.
 */
using System;
using System.Globalization;

using Solsarex.FACT.WebApi2.VO;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    class BgColorConvert2 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Each check unboxes the value again, so a null value throws here before any colour is
            // chosen.
            if (((EstadoPropioEn)value == EstadoPropioEn.Abierto) || ((EstadoPropioEn)value == EstadoPropioEn.Re_APertura))
            {
                return Color.FromRgb(136, 181, 138); //#88B58A
            }

            // Only these ten states share the yellow. Other incidence members of the enum, such as
            // Incidencia_Seguridad, are not listed and fall through to the grey default.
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

            if ((EstadoPropioEn)value == EstadoPropioEn.PtePlani)
            {
                return Color.FromRgb(255, 201, 161); //#FFC9A1
            }

            if ((EstadoPropioEn)value == EstadoPropioEn.AnuladoPorIncidencia)
            {
                return Color.FromRgb(183, 222, 255); //#B7DEFF
            }

            if ((EstadoPropioEn)value == EstadoPropioEn.Cortado)
            {
                return Color.FromRgb(218, 184, 168); //#DAB8A8
            }

            if ((EstadoPropioEn)value == EstadoPropioEn.Minuta
                || (EstadoPropioEn)value == EstadoPropioEn.Minuta_Cdo_Toma
                || (EstadoPropioEn)value == EstadoPropioEn.Minuta_Retenida_Ext4
                || (EstadoPropioEn)value == EstadoPropioEn.Minuta_Cdo_Toma_Ext4)
            {
                return Color.FromRgb(147, 255, 177); //#93FFB1
            }

            if ((EstadoPropioEn)value == EstadoPropioEn.Cerrado)
            {
                return Color.FromRgb(0, 191, 255); //#00BFFF
            }

            // Reached by every status not listed above, for example Nuevo or Pendiente.
            return Color.LightGray;
        }

        /// <summary>
        /// Only Convert does any work. ConvertBack returns null, so the binding cannot write back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
