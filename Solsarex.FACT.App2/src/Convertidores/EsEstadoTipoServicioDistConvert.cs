/*
 * Answers whether a service's EstadoPropioEn belongs to the group named by the binding parameter.
 * Statuses fall into five numbered groups: 1 closed and pending, 2 incidences, 3 minutes, 4 open
 * and reopened, 5 new. The result is true only when the status's group number equals the
 * parameter. Unlisted statuses are never true.
 */
using System;
using System.Globalization;

using Solsarex.FACT.WebApi2.VO;

using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    //Este Convertidos nos sirve para saber que debemos mostrar y que no dependiento del tipo de 
    //distribucion el estado de los servicios

    class EsEstadoTipoServicioDistConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is converted to a number, so a string "3" in XAML works. A null
            // parameter becomes 0, which matches no group, and non-numeric text throws a
            // FormatException.
            int numTipoBuscar = System.Convert.ToInt16(parameter);

            // Example: Minuta with parameter 3 lands in the third group and returns true. The same
            // status with parameter 2 returns false.
            switch ((EstadoPropioEn)value)
            {
                case EstadoPropioEn.Cerrado:
                case EstadoPropioEn.Pendiente:
                case EstadoPropioEn.PendienteMenor25:
                case EstadoPropioEn.Incidencia_Error_DistribuidoraNoInformada:
                    if (1 == numTipoBuscar)
                    {
                        return true;
                    }

                    return false;

                case EstadoPropioEn.Incidencia_ContratoNoResuelto:
                case EstadoPropioEn.Incidencia_CondicionesTecnicas:
                case EstadoPropioEn.Incidencia_MaterialesGenerar1:
                case EstadoPropioEn.Incidencia_Error_Direccion:
                case EstadoPropioEn.Incidencia_MaterialesNoResuelto:
                case EstadoPropioEn.Incidencia_MaterialesResuelto:
                case EstadoPropioEn.Incidencia_Error_PartesNuevos:
                case EstadoPropioEn.Incidencia_Error_ServicioCompatible:
                case EstadoPropioEn.Incidencia_ContratoResuelto:
                case EstadoPropioEn.Incidencia_OtrasIncidencias:
                case EstadoPropioEn.Incidencia_Cerradas:
                case EstadoPropioEn.Incidencia_Error_Cliente:
                case EstadoPropioEn.Incidencia_Error_Acceso:
                case EstadoPropioEn.Incidencia_Permisos:
                case EstadoPropioEn.Incidencia_Obra:
                case EstadoPropioEn.Incidencia_Climatologia:
                case EstadoPropioEn.Incidencia_Seguridad:
                    if (2 == numTipoBuscar)
                    {
                        return true;
                    }

                    return false;

                case EstadoPropioEn.Minuta:
                case EstadoPropioEn.Minuta_Retenida_Ext4:
                case EstadoPropioEn.Minuta_Cdo_Toma:
                case EstadoPropioEn.Minuta_Cdo_Toma_Ext4:
                    if (3 == numTipoBuscar)
                    {
                        return true;
                    }

                    return false;

                case EstadoPropioEn.Abierto:
                case EstadoPropioEn.Re_APertura:
                    if (4 == numTipoBuscar)
                    {
                        return true;
                    }

                    return false;

                // Nuevo is the only member of group 5.
                case EstadoPropioEn.Nuevo:
                    if (5 == numTipoBuscar)
                    {
                        return true;
                    }

                    return false;
                // Statuses outside every group, such as EnProceso or PtePlani, give false for any
                // parameter.
                default:
                    return false;
            }
        }

        /// <summary>
        /// The binding is one-way: ConvertBack gives null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
