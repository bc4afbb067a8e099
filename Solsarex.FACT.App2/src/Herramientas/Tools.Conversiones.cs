/*
 * Converts objects between pairs of value-object types, mostly by copying same-named properties
 * one by one, and also builds display lists from enums, turns a numeric state into a fixed text
 * label, checks URI strings and changes messaging topic subscriptions. The methods keep no state
 * and do not call each other, except that both enum-list builders use the private name lookup.
 * Most converters come in forward and reverse pairs, often as extension methods. A property added
 * to one side of a pair must be added to both methods, and to every sibling method over the same
 * type, or it arrives silently at its default value.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using FactApp2;
using Solsarex.FACT.App2.VO;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Herramientas
{
    static partial class Tools
    {
        /// <summary>
        /// Returns true when the text parses either as an absolute URI or as a relative reference.
        /// Because relative forms are accepted, strings such as "clientes/5" also pass, so a true
        /// result does not guarantee a scheme or host.
        /// </summary>
        public static bool IsValidUri(string _uri)
        {
            // The parsed Uri is discarded and only the success flag of TryCreate reaches the
            // caller.
            Uri uriResult;
            return Uri.TryCreate(_uri, UriKind.RelativeOrAbsolute, out uriResult);
        }

        /// <summary>
        /// Builds a bindable list with one ItemVO per distinct value of enum type T, pairing the
        /// integer value with a readable name. T has no constraint, so a non-enum type argument is
        /// not caught at compile time and fails inside Enum.GetValues with an ArgumentException.
        /// Example: an enum declaring Alta = 5, Baja = 1 and Sin_Datos = 3 yields (1, "Baja"), (3,
        /// "Sin Datos"), (5, "Alta").
        /// </summary>
        public static ObservableCollection<ItemVO> Enum2ListEnumVO<T>()
        {
            ObservableCollection<ItemVO> lstItemsVO = new ObservableCollection<ItemVO>();
            // Enum.GetValues returns the values ordered by their unsigned binary magnitude, not by
            // declaration, which is why the example above comes out sorted by number. Distinct
            // keeps that order.
            foreach (T itemEnum in Enum.GetValues(typeof(T)).Cast<T>().Distinct())
            {
                ItemVO ItemVO = new ItemVO();
                // Convert.ToInt32 converts the underlying value. An enum whose underlying type
                // holds values outside the Int32 range, such as a uint member above 2147483647,
                // throws OverflowException here and aborts the whole list.
                ItemVO.Id = Convert.ToInt32(itemEnum);
                // Underscores become spaces for display, e.g. En_Reparto shows as "En Reparto".
                // Names that share a value appear once per value, under the first name declared.
                ItemVO.Nombre = NombreEnum(itemEnum).Replace('_', ' ');
                // The collection is still local, so the change notification raised by each Add has
                // no listener yet.
                lstItemsVO.Add(ItemVO);
            }
            // An enum with no members gives an empty collection, never null.
            return lstItemsVO;
        }

        /// <summary>
        /// Builds the same list as the parameterless overload but keeps only values whose integer
        /// appears in _Codigos. Output order follows the enum's value order, not the order of
        /// _Codigos, and a code repeated in _Codigos still produces one item. Example: with the
        /// enum above and _Codigos = {5, 9, 5}, the result is just (5, "Alta"), because 9 matches
        /// no member and is ignored.
        /// </summary>
        public static ObservableCollection<ItemVO> Enum2ListEnumVO<T>(int[] _Codigos)
        {
            ObservableCollection<ItemVO> lstItemsVO = new ObservableCollection<ItemVO>();
            // An empty _Codigos array yields an empty list, since every value is filtered out.
            foreach (T itemEnum in Enum.GetValues(typeof(T)).Cast<T>().Distinct())
            {
                ItemVO ItemVO = new ItemVO();
                ItemVO.Id = Convert.ToInt32(itemEnum);
                // The name lookup runs for every enum value, including values that the filter
                // below discards.
                ItemVO.Nombre = NombreEnum(itemEnum).Replace('_', ' ');
                // Enumerable.Contains scans _Codigos linearly for each enum value. A null array
                // throws ArgumentNullException here on the first value.
                if (_Codigos.Contains(ItemVO.Id))
                {
                    lstItemsVO.Add(ItemVO);
                }
            }
            return lstItemsVO;
        }


        // Enum.ToString picks any of the names that share a value; the first one declared is the one shown.
        static string NombreEnum<T>(T valor)
        {
            // Scans the public static fields of T, which for an enum are its named constants, and
            // returns the name of the first field whose boxed value equals valor. The instance
            // field that holds the underlying value is excluded by BindingFlags.Static. First
            // throws InvalidOperationException when no field matches; values taken from
            // Enum.GetValues always match, but an undeclared or combined flags value would not.
            // Each call walks the field list, so building a list of n items costs about n squared
            // comparisons.
            return typeof(T).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).First(f => f.GetValue(null).Equals(valor)).Name;
        }

        /// <summary>
        /// Wraps each CliVO in a new FactApp2.VO.CliResuVO through that type's constructor and
        /// returns the wrappers in a new collection, in input order. The input collection is only
        /// read, so adding to or removing from the result does not change it. A null list throws at
        /// the Count read.
        /// </summary>
        internal static ObservableCollection<FactApp2.VO.CliResuVO> CliVO2CliResuVO(ObservableCollection<CliVO> _lst)
        {
            ObservableCollection<FactApp2.VO.CliResuVO> _lstCliResuVO = new ObservableCollection<FactApp2.VO.CliResuVO>();
            // Indexing by position ties output position i to input position i. Count is read again
            // on every pass, so the loop follows the input's current size.
            for (int i = 0; i < _lst.Count; ++i)
            {
                // The CliResuVO constructor decides what the summary keeps of each CliVO. This
                // loop does no filtering, so null entries reach the constructor unchanged.
                _lstCliResuVO.Add(new FactApp2.VO.CliResuVO(_lst[i]));
            }
            return _lstCliResuVO;
        }


        /// <summary>
        /// Extension method that builds a new ServiciosUrbanosAppVO from ten properties of a
        /// ServicioUrbanoVO. ServicioUrb2ServicioUrbApp copies the same ten back, so a round trip
        /// keeps exactly these and sets anything else the types carry to defaults.
        /// </summary>
        public static ServiciosUrbanosAppVO ServicioUrb2ServicioUrbApp(this ServicioUrbanoVO _v)
        {
            // The source is only read, and every call returns a new object. A null source fails at
            // the first property read.
            return new ServiciosUrbanosAppVO
            {
                RazonSocial = _v.RazonSocial,
                Finalizada = _v.Finalizada,
                DirFin = _v.DirFin,
                Numero = _v.Numero,
                ClienteCodigo = _v.ClienteCodigo,
                MensajeroCodigo = _v.MensajeroCodigo,
                Fecha = _v.Fecha,
                ArticuloCodigo = _v.ArticuloCodigo,
                Cantidad = _v.Cantidad,
                Rechazo = _v.Rechazo
            };
        }


        /// <summary>
        /// Mirror of ServicioUrb2ServicioUrbApp, with identical property names on both sides. The
        /// two property lists must stay in step when either type gains a field.
        /// </summary>
        public static ServicioUrbanoVO ServicioUrbApp2ServicioUrb(this ServiciosUrbanosAppVO _v)
        {
            // Object initializer assignments run in the order written. The order matters only if a
            // setter on the target depends on a property set earlier.
            return new ServicioUrbanoVO
            {
                RazonSocial = _v.RazonSocial,
                Finalizada = _v.Finalizada,
                DirFin = _v.DirFin,
                Numero = _v.Numero,
                ClienteCodigo = _v.ClienteCodigo,
                MensajeroCodigo = _v.MensajeroCodigo,
                Fecha = _v.Fecha,
                ArticuloCodigo = _v.ArticuloCodigo,
                Cantidad = _v.Cantidad,
                Rechazo = _v.Rechazo
            };
        }

        /// <summary>
        /// Copies every listed property of a UrbanoDireccionVO into a new UrbanoDireccionAppVO. The
        /// same property list, with the same names on both sides, appears in the five sibling
        /// converters below (reverse, history and state variants). A new address property has to be
        /// added to all six, or it is lost when data passes through the app-side copy.
        /// </summary>
        public static UrbanoDireccionAppVO UrbDireccion2UrbDireccionApp(this UrbanoDireccionVO _v)
        {
            // No value is transformed: geolocation, times, flags such as LLuvia and Sabado, and
            // the Guid pass through as they are. This method enforces no unit or format rule.
            return new UrbanoDireccionAppVO
            {
                Id = _v.Id,
                LLamadaNumero = _v.LLamadaNumero,
                DirTipo = _v.DirTipo,
                ClienteCodigo = _v.ClienteCodigo,
                Nombre = _v.Nombre,
                Contacto = _v.Contacto,
                Provincia = _v.Provincia,
                Poblacion = _v.Poblacion,
                Pais = _v.Pais,
                CodigoPostal = _v.CodigoPostal,
                Via = _v.Via,
                Direccion = _v.Direccion,
                Numero = _v.Numero,
                Piso = _v.Piso,
                Telefono = _v.Telefono,
                Zona = _v.Zona,
                Movil = _v.Movil,
                Km = _v.Km,
                Orden = _v.Orden,
                Observaciones = _v.Observaciones,
                ServicioHora = _v.ServicioHora,
                ServicioHoraLimite = _v.ServicioHoraLimite,
                Finalizada = _v.Finalizada,
                FinalizadaHora = _v.FinalizadaHora,
                TiempoEspera = _v.TiempoEspera,
                ExtraRadio = _v.ExtraRadio,
                LLuvia = _v.LLuvia,
                ExcesoPeso = _v.ExcesoPeso,
                ExcesoVolumen = _v.ExcesoVolumen,
                Sabado = _v.Sabado,
                UsuarioCodigo = _v.UsuarioCodigo,
                IncidenciaCodigo = _v.IncidenciaCodigo,
                IncidenciaDescripcion = _v.IncidenciaDescripcion,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                GeolocalizacionFecha = _v.GeolocalizacionFecha,
                DniRecepcion = _v.DniRecepcion,
                MensajeroObservaciones = _v.MensajeroObservaciones,
                NombreRecepcion = _v.NombreRecepcion,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid
            };
        }



        /// <summary>
        /// Reverse of UrbDireccion2UrbDireccionApp. Converting an address to the app form and back
        /// yields an object whose listed properties equal the original's, while any property
        /// outside the list comes back at its default.
        /// </summary>
        public static UrbanoDireccionVO UrbDireccionApp2UrbDireccion(this UrbanoDireccionAppVO _v)
        {
            // A new UrbanoDireccionVO is created on each call, so a caller holding an earlier
            // instance does not see these values through it.
            return new UrbanoDireccionVO
            {
                Id = _v.Id,
                LLamadaNumero = _v.LLamadaNumero,
                DirTipo = _v.DirTipo,
                ClienteCodigo = _v.ClienteCodigo,
                Nombre = _v.Nombre,
                Contacto = _v.Contacto,
                Provincia = _v.Provincia,
                Poblacion = _v.Poblacion,
                Pais = _v.Pais,
                CodigoPostal = _v.CodigoPostal,
                Via = _v.Via,
                Direccion = _v.Direccion,
                Numero = _v.Numero,
                Piso = _v.Piso,
                Telefono = _v.Telefono,
                Zona = _v.Zona,
                Movil = _v.Movil,
                Km = _v.Km,
                Orden = _v.Orden,
                Observaciones = _v.Observaciones,
                ServicioHora = _v.ServicioHora,
                ServicioHoraLimite = _v.ServicioHoraLimite,
                Finalizada = _v.Finalizada,
                FinalizadaHora = _v.FinalizadaHora,
                TiempoEspera = _v.TiempoEspera,
                ExtraRadio = _v.ExtraRadio,
                LLuvia = _v.LLuvia,
                ExcesoPeso = _v.ExcesoPeso,
                ExcesoVolumen = _v.ExcesoVolumen,
                Sabado = _v.Sabado,
                UsuarioCodigo = _v.UsuarioCodigo,
                IncidenciaCodigo = _v.IncidenciaCodigo,
                IncidenciaDescripcion = _v.IncidenciaDescripcion,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                GeolocalizacionFecha = _v.GeolocalizacionFecha,
                DniRecepcion = _v.DniRecepcion,
                MensajeroObservaciones = _v.MensajeroObservaciones,
                NombreRecepcion = _v.NombreRecepcion,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid
            };
        }

        /// <summary>
        /// Produces the history variant, HistUrbanoDireccionAppVO, from the same source type with
        /// the identical property list. HistUrbanoDireccion2UrbanoDireccion further down is its
        /// inverse. Unlike the public pair above, this method is internal and visible only inside
        /// the assembly.
        /// </summary>
        internal static HistUrbanoDireccionAppVO UrbDireccion2HistUrbanoDireccionApp(this UrbanoDireccionVO _v)
        {
            // Id and Guid are copied as they are, so the history object carries the same identity
            // values as the address it came from.
            return new HistUrbanoDireccionAppVO
            {
                Id = _v.Id,
                LLamadaNumero = _v.LLamadaNumero,
                DirTipo = _v.DirTipo,
                ClienteCodigo = _v.ClienteCodigo,
                Nombre = _v.Nombre,
                Contacto = _v.Contacto,
                Provincia = _v.Provincia,
                Poblacion = _v.Poblacion,
                Pais = _v.Pais,
                CodigoPostal = _v.CodigoPostal,
                Via = _v.Via,
                Direccion = _v.Direccion,
                Numero = _v.Numero,
                Piso = _v.Piso,
                Telefono = _v.Telefono,
                Zona = _v.Zona,
                Movil = _v.Movil,
                Km = _v.Km,
                Orden = _v.Orden,
                Observaciones = _v.Observaciones,
                ServicioHora = _v.ServicioHora,
                ServicioHoraLimite = _v.ServicioHoraLimite,
                Finalizada = _v.Finalizada,
                FinalizadaHora = _v.FinalizadaHora,
                TiempoEspera = _v.TiempoEspera,
                ExtraRadio = _v.ExtraRadio,
                LLuvia = _v.LLuvia,
                ExcesoPeso = _v.ExcesoPeso,
                ExcesoVolumen = _v.ExcesoVolumen,
                Sabado = _v.Sabado,
                UsuarioCodigo = _v.UsuarioCodigo,
                IncidenciaCodigo = _v.IncidenciaCodigo,
                IncidenciaDescripcion = _v.IncidenciaDescripcion,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                GeolocalizacionFecha = _v.GeolocalizacionFecha,
                DniRecepcion = _v.DniRecepcion,
                MensajeroObservaciones = _v.MensajeroObservaciones,
                NombreRecepcion = _v.NombreRecepcion,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid
            };
        }

        /// <summary>
        /// Produces the state variant, EstadoUrbanoDireccionAppVO, copying the full address
        /// property list rather than only state-related fields.
        /// EstadoUrbanoDireccionApp2UrbDireccion is its inverse.
        /// </summary>
        internal static EstadoUrbanoDireccionAppVO UrbDireccion2EstadoUrbanoDireccionApp(this UrbanoDireccionVO _v)
        {
            // Finalizada, FinalizadaHora and the Incidencia fields travel with the rest. This
            // method does not check that they agree with each other.
            return new EstadoUrbanoDireccionAppVO
            {
                Id = _v.Id,
                LLamadaNumero = _v.LLamadaNumero,
                DirTipo = _v.DirTipo,
                ClienteCodigo = _v.ClienteCodigo,
                Nombre = _v.Nombre,
                Contacto = _v.Contacto,
                Provincia = _v.Provincia,
                Poblacion = _v.Poblacion,
                Pais = _v.Pais,
                CodigoPostal = _v.CodigoPostal,
                Via = _v.Via,
                Direccion = _v.Direccion,
                Numero = _v.Numero,
                Piso = _v.Piso,
                Telefono = _v.Telefono,
                Zona = _v.Zona,
                Movil = _v.Movil,
                Km = _v.Km,
                Orden = _v.Orden,
                Observaciones = _v.Observaciones,
                ServicioHora = _v.ServicioHora,
                ServicioHoraLimite = _v.ServicioHoraLimite,
                Finalizada = _v.Finalizada,
                FinalizadaHora = _v.FinalizadaHora,
                TiempoEspera = _v.TiempoEspera,
                ExtraRadio = _v.ExtraRadio,
                LLuvia = _v.LLuvia,
                ExcesoPeso = _v.ExcesoPeso,
                ExcesoVolumen = _v.ExcesoVolumen,
                Sabado = _v.Sabado,
                UsuarioCodigo = _v.UsuarioCodigo,
                IncidenciaCodigo = _v.IncidenciaCodigo,
                IncidenciaDescripcion = _v.IncidenciaDescripcion,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                GeolocalizacionFecha = _v.GeolocalizacionFecha,
                DniRecepcion = _v.DniRecepcion,
                MensajeroObservaciones = _v.MensajeroObservaciones,
                NombreRecepcion = _v.NombreRecepcion,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid
            };
        }

        /// <summary>
        /// Inverse of UrbDireccion2EstadoUrbanoDireccionApp. It returns a plain UrbanoDireccionVO
        /// from the state variant, with every listed property restored by name.
        /// </summary>
        internal static UrbanoDireccionVO EstadoUrbanoDireccionApp2UrbDireccion(this EstadoUrbanoDireccionAppVO _v)
        {
            // All three app-side address types in this file map back to this same
            // UrbanoDireccionVO, which makes it the common form among them here.
            return new UrbanoDireccionVO
            {
                Id = _v.Id,
                LLamadaNumero = _v.LLamadaNumero,
                DirTipo = _v.DirTipo,
                ClienteCodigo = _v.ClienteCodigo,
                Nombre = _v.Nombre,
                Contacto = _v.Contacto,
                Provincia = _v.Provincia,
                Poblacion = _v.Poblacion,
                Pais = _v.Pais,
                CodigoPostal = _v.CodigoPostal,
                Via = _v.Via,
                Direccion = _v.Direccion,
                Numero = _v.Numero,
                Piso = _v.Piso,
                Telefono = _v.Telefono,
                Zona = _v.Zona,
                Movil = _v.Movil,
                Km = _v.Km,
                Orden = _v.Orden,
                Observaciones = _v.Observaciones,
                ServicioHora = _v.ServicioHora,
                ServicioHoraLimite = _v.ServicioHoraLimite,
                Finalizada = _v.Finalizada,
                FinalizadaHora = _v.FinalizadaHora,
                TiempoEspera = _v.TiempoEspera,
                ExtraRadio = _v.ExtraRadio,
                LLuvia = _v.LLuvia,
                ExcesoPeso = _v.ExcesoPeso,
                ExcesoVolumen = _v.ExcesoVolumen,
                Sabado = _v.Sabado,
                UsuarioCodigo = _v.UsuarioCodigo,
                IncidenciaCodigo = _v.IncidenciaCodigo,
                IncidenciaDescripcion = _v.IncidenciaDescripcion,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                GeolocalizacionFecha = _v.GeolocalizacionFecha,
                DniRecepcion = _v.DniRecepcion,
                MensajeroObservaciones = _v.MensajeroObservaciones,
                NombreRecepcion = _v.NombreRecepcion,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid
            };
        }



        /// <summary>
        /// Inverse of UrbDireccion2HistUrbanoDireccionApp. It rebuilds a UrbanoDireccionVO from a
        /// history record using the same property list as its siblings.
        /// </summary>
        internal static UrbanoDireccionVO HistUrbanoDireccion2UrbanoDireccion(this HistUrbanoDireccionAppVO _v)
        {
            // Creado and Modificado are taken from the history record unchanged; nothing here
            // stamps a new time.
            return new UrbanoDireccionVO
            {
                Id = _v.Id,
                LLamadaNumero = _v.LLamadaNumero,
                DirTipo = _v.DirTipo,
                ClienteCodigo = _v.ClienteCodigo,
                Nombre = _v.Nombre,
                Contacto = _v.Contacto,
                Provincia = _v.Provincia,
                Poblacion = _v.Poblacion,
                Pais = _v.Pais,
                CodigoPostal = _v.CodigoPostal,
                Via = _v.Via,
                Direccion = _v.Direccion,
                Numero = _v.Numero,
                Piso = _v.Piso,
                Telefono = _v.Telefono,
                Zona = _v.Zona,
                Movil = _v.Movil,
                Km = _v.Km,
                Orden = _v.Orden,
                Observaciones = _v.Observaciones,
                ServicioHora = _v.ServicioHora,
                ServicioHoraLimite = _v.ServicioHoraLimite,
                Finalizada = _v.Finalizada,
                FinalizadaHora = _v.FinalizadaHora,
                TiempoEspera = _v.TiempoEspera,
                ExtraRadio = _v.ExtraRadio,
                LLuvia = _v.LLuvia,
                ExcesoPeso = _v.ExcesoPeso,
                ExcesoVolumen = _v.ExcesoVolumen,
                Sabado = _v.Sabado,
                UsuarioCodigo = _v.UsuarioCodigo,
                IncidenciaCodigo = _v.IncidenciaCodigo,
                IncidenciaDescripcion = _v.IncidenciaDescripcion,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                GeolocalizacionFecha = _v.GeolocalizacionFecha,
                DniRecepcion = _v.DniRecepcion,
                MensajeroObservaciones = _v.MensajeroObservaciones,
                NombreRecepcion = _v.NombreRecepcion,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid
            };
        }



        /// <summary>
        /// Converts the app-side DistribucionAppVO to DistribucionVO by copying properties by name,
        /// with one rename: the app's EsReferencia becomes SoyReferencia on the target.
        /// Dist2DistApp is the inverse and renames it back, so the pair round-trips every listed
        /// property.
        /// </summary>
        public static DistribucionVO DistApp2Dist(this DistribucionAppVO _v)
        {
            // Values such as BaseImponible and Total are copied as they are. No field is derived
            // from another here, so Total is not recomputed from BaseImponible.
            return new DistribucionVO
            {
                Id = _v.Id,
                Albaran = _v.Albaran,
                Expedicion = _v.Expedicion,
                ClienteCodigo = _v.ClienteCodigo,
                ArticuloCodigo = _v.ArticuloCodigo,
                Transito = _v.Transito,
                Fecha = _v.Fecha,
                RutaCodigo = _v.RutaCodigo,
                MensajeroCodigo = _v.MensajeroCodigo,
                Nombre = _v.Nombre,
                Contacto = _v.Contacto,
                Via = _v.Via,
                Direccion = _v.Direccion,
                Numero = _v.Numero,
                Piso = _v.Piso,
                Poblacion = _v.Poblacion,
                FechaDistribucion = _v.FechaDistribucion,
                CodigoPostal = _v.CodigoPostal,
                Telefono = _v.Telefono,
                Movil = _v.Movil,
                Identificacion = _v.Identificacion,
                Observaciones = _v.Observaciones,
                Bultos = _v.Bultos,
                PortesDebido = _v.PortesDebido,
                Anticipo = _v.Anticipo,
                Reembolso = _v.Reembolso,
                SabadoEntrega = _v.SabadoEntrega,
                AcuseCon = _v.AcuseCon,
                RetornoCon = _v.RetornoCon,
                BaseImponible = _v.BaseImponible,
                Total = _v.Total,
                UsuarioCodigo = _v.UsuarioCodigo,
                Anulado = _v.Anulado,
                Estado = _v.Estado,
                EstadoDetalle = _v.EstadoDetalle,
                EstadoFecha = _v.EstadoFecha,
                EstadoCentral = _v.EstadoCentral,
                EstadoFinal = _v.EstadoFinal,
                Rechazo = _v.Rechazo,
                RechazoFechaHora = _v.RechazoFechaHora,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                GeolocalizacionFecha = _v.GeolocalizacionFecha,
                MensajeroObservaciones = _v.MensajeroObservaciones,
                DniRecepcion = _v.DniRecepcion,
                NombreRecepcion = _v.NombreRecepcion,
                Referencia1 = _v.Referencia1,
                Referencia2 = _v.Referencia2,
                ExpedicionOrigen = _v.ExpedicionOrigen,
                RetornoOpcional = _v.RetornoOpcional,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid,
                Agrupado = _v.Agrupado,
                SoyReferencia = _v.EsReferencia,
                AlbaranDeReferencia = _v.AlbaranDeReferencia
            };
        }


        /// <summary>
        /// Same mapping as DistApp2Dist, including the EsReferencia to SoyReferencia rename, but
        /// from the history type HistDistribucionAppVO. Live and history records both end up as a
        /// DistribucionVO. Dist2DistHistApp is the inverse.
        /// </summary>
        public static DistribucionVO DistHistApp2Dist(this HistDistribucionAppVO _v)
        {
            // The last three assignments are listed in a different order than in DistApp2Dist. The
            // order has no effect on the result unless a target setter reads another property.
            return new DistribucionVO
            {
                Id = _v.Id,
                Albaran = _v.Albaran,
                Expedicion = _v.Expedicion,
                ClienteCodigo = _v.ClienteCodigo,
                ArticuloCodigo = _v.ArticuloCodigo,
                Transito = _v.Transito,
                Fecha = _v.Fecha,
                RutaCodigo = _v.RutaCodigo,
                MensajeroCodigo = _v.MensajeroCodigo,
                Nombre = _v.Nombre,
                Contacto = _v.Contacto,
                Via = _v.Via,
                Direccion = _v.Direccion,
                Numero = _v.Numero,
                Piso = _v.Piso,
                Poblacion = _v.Poblacion,
                FechaDistribucion = _v.FechaDistribucion,
                CodigoPostal = _v.CodigoPostal,
                Telefono = _v.Telefono,
                Movil = _v.Movil,
                Identificacion = _v.Identificacion,
                Observaciones = _v.Observaciones,
                Bultos = _v.Bultos,
                PortesDebido = _v.PortesDebido,
                Anticipo = _v.Anticipo,
                Reembolso = _v.Reembolso,
                SabadoEntrega = _v.SabadoEntrega,
                AcuseCon = _v.AcuseCon,
                RetornoCon = _v.RetornoCon,
                BaseImponible = _v.BaseImponible,
                Total = _v.Total,
                UsuarioCodigo = _v.UsuarioCodigo,
                Anulado = _v.Anulado,
                Estado = _v.Estado,
                EstadoDetalle = _v.EstadoDetalle,
                EstadoFecha = _v.EstadoFecha,
                EstadoCentral = _v.EstadoCentral,
                EstadoFinal = _v.EstadoFinal,
                Rechazo = _v.Rechazo,
                RechazoFechaHora = _v.RechazoFechaHora,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                GeolocalizacionFecha = _v.GeolocalizacionFecha,
                MensajeroObservaciones = _v.MensajeroObservaciones,
                DniRecepcion = _v.DniRecepcion,
                NombreRecepcion = _v.NombreRecepcion,
                Referencia1 = _v.Referencia1,
                Referencia2 = _v.Referencia2,
                ExpedicionOrigen = _v.ExpedicionOrigen,
                RetornoOpcional = _v.RetornoOpcional,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid,
                Agrupado = _v.Agrupado,
                AlbaranDeReferencia = _v.AlbaranDeReferencia,
                SoyReferencia = _v.EsReferencia
            };
        }


        /// <summary>
        /// Builds the app-side DistribucionAppVO from a DistribucionVO, renaming SoyReferencia back
        /// to EsReferencia. Every other listed property keeps its name.
        /// </summary>
        public static DistribucionAppVO Dist2DistApp(this DistribucionVO _v)
        {
            // A DistribucionVO property missing from this list is dropped. A DistribucionVO
            // converted here and back through DistApp2Dist returns with that property at its
            // default.
            return new DistribucionAppVO
            {
                Id = _v.Id,
                Albaran = _v.Albaran,
                Expedicion = _v.Expedicion,
                ClienteCodigo = _v.ClienteCodigo,
                ArticuloCodigo = _v.ArticuloCodigo,
                Transito = _v.Transito,
                Fecha = _v.Fecha,
                RutaCodigo = _v.RutaCodigo,
                MensajeroCodigo = _v.MensajeroCodigo,
                Nombre = _v.Nombre,
                Contacto = _v.Contacto,
                Via = _v.Via,
                Direccion = _v.Direccion,
                Numero = _v.Numero,
                Piso = _v.Piso,
                Poblacion = _v.Poblacion,
                FechaDistribucion = _v.FechaDistribucion,
                CodigoPostal = _v.CodigoPostal,
                Telefono = _v.Telefono,
                Movil = _v.Movil,
                Identificacion = _v.Identificacion,
                Observaciones = _v.Observaciones,
                Bultos = _v.Bultos,
                PortesDebido = _v.PortesDebido,
                Anticipo = _v.Anticipo,
                Reembolso = _v.Reembolso,
                SabadoEntrega = _v.SabadoEntrega,
                AcuseCon = _v.AcuseCon,
                RetornoCon = _v.RetornoCon,
                BaseImponible = _v.BaseImponible,
                Total = _v.Total,
                UsuarioCodigo = _v.UsuarioCodigo,
                Anulado = _v.Anulado,
                Estado = _v.Estado,
                EstadoDetalle = _v.EstadoDetalle,
                EstadoFecha = _v.EstadoFecha,
                EstadoCentral = _v.EstadoCentral,
                EstadoFinal = _v.EstadoFinal,
                Rechazo = _v.Rechazo,
                RechazoFechaHora = _v.RechazoFechaHora,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                GeolocalizacionFecha = _v.GeolocalizacionFecha,
                MensajeroObservaciones = _v.MensajeroObservaciones,
                DniRecepcion = _v.DniRecepcion,
                NombreRecepcion = _v.NombreRecepcion,
                Referencia1 = _v.Referencia1,
                Referencia2 = _v.Referencia2,
                ExpedicionOrigen = _v.ExpedicionOrigen,
                RetornoOpcional = _v.RetornoOpcional,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid,
                EsReferencia = _v.SoyReferencia,
                AlbaranDeReferencia = _v.AlbaranDeReferencia,
                Agrupado = _v.Agrupado
            };
        }


        /// <summary>
        /// Builds the history form HistDistribucionAppVO from a DistribucionVO, using the same list
        /// and the same SoyReferencia to EsReferencia rename as Dist2DistApp. The two methods
        /// differ only in target type and must change together.
        /// </summary>
        public static HistDistribucionAppVO Dist2DistHistApp(this DistribucionVO _v)
        {
            // Anulado and Activo are copied as they stand. The history record is built whether or
            // not the source is marked annulled or inactive.
            return new HistDistribucionAppVO
            {
                Id = _v.Id,
                Albaran = _v.Albaran,
                Expedicion = _v.Expedicion,
                ClienteCodigo = _v.ClienteCodigo,
                ArticuloCodigo = _v.ArticuloCodigo,
                Transito = _v.Transito,
                Fecha = _v.Fecha,
                RutaCodigo = _v.RutaCodigo,
                MensajeroCodigo = _v.MensajeroCodigo,
                Nombre = _v.Nombre,
                Contacto = _v.Contacto,
                Via = _v.Via,
                Direccion = _v.Direccion,
                Numero = _v.Numero,
                Piso = _v.Piso,
                Poblacion = _v.Poblacion,
                FechaDistribucion = _v.FechaDistribucion,
                CodigoPostal = _v.CodigoPostal,
                Telefono = _v.Telefono,
                Movil = _v.Movil,
                Identificacion = _v.Identificacion,
                Observaciones = _v.Observaciones,
                Bultos = _v.Bultos,
                PortesDebido = _v.PortesDebido,
                Anticipo = _v.Anticipo,
                Reembolso = _v.Reembolso,
                SabadoEntrega = _v.SabadoEntrega,
                AcuseCon = _v.AcuseCon,
                RetornoCon = _v.RetornoCon,
                BaseImponible = _v.BaseImponible,
                Total = _v.Total,
                UsuarioCodigo = _v.UsuarioCodigo,
                Anulado = _v.Anulado,
                Estado = _v.Estado,
                EstadoDetalle = _v.EstadoDetalle,
                EstadoFecha = _v.EstadoFecha,
                EstadoCentral = _v.EstadoCentral,
                EstadoFinal = _v.EstadoFinal,
                Rechazo = _v.Rechazo,
                RechazoFechaHora = _v.RechazoFechaHora,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                GeolocalizacionFecha = _v.GeolocalizacionFecha,
                MensajeroObservaciones = _v.MensajeroObservaciones,
                DniRecepcion = _v.DniRecepcion,
                NombreRecepcion = _v.NombreRecepcion,
                Referencia1 = _v.Referencia1,
                Referencia2 = _v.Referencia2,
                ExpedicionOrigen = _v.ExpedicionOrigen,
                RetornoOpcional = _v.RetornoOpcional,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid,
                EsReferencia = _v.SoyReferencia,
                AlbaranDeReferencia = _v.AlbaranDeReferencia,
                Agrupado = _v.Agrupado
            };
        }


        /// <summary>
        /// Copies a state record, EstadoVO, into EstadoDistribucionAppVO using fifteen same-named
        /// properties. EstadoDistApp2Estado is the inverse and uses the same list.
        /// </summary>
        public static EstadoDistribucionAppVO Estado2EstadoDistApp(this EstadoVO _v)
        {
            // Unlike the distribution and address converters, no Guid is carried here. Only Id,
            // Transito, Numero, UsuarioCodigo, the state fields, the coordinates and Activo,
            // Creado and Modificado are copied.
            return new EstadoDistribucionAppVO
            {
                Id = _v.Id,
                Transito = _v.Transito,
                Numero = _v.Numero,
                UsuarioCodigo = _v.UsuarioCodigo,
                Estado = _v.Estado,
                EstadoDetalle = _v.EstadoDetalle,
                EstadoFecha = _v.EstadoFecha,
                EstadoCentral = _v.EstadoCentral,
                EstadoFinal = _v.EstadoFinal,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado
            };
        }


        /// <summary>
        /// Reverse of Estado2EstadoDistApp. A round trip returns these fifteen values unchanged,
        /// and any other EstadoVO property comes back at its default.
        /// </summary>
        public static EstadoVO EstadoDistApp2Estado(this EstadoDistribucionAppVO _v)
        {
            // EstadoCentral and EstadoFinal are copied separately from Estado. This method does
            // not derive any one of them from another.
            return new EstadoVO
            {
                Id = _v.Id,
                Transito = _v.Transito,
                Numero = _v.Numero,
                UsuarioCodigo = _v.UsuarioCodigo,
                Estado = _v.Estado,
                EstadoDetalle = _v.EstadoDetalle,
                EstadoFecha = _v.EstadoFecha,
                EstadoCentral = _v.EstadoCentral,
                EstadoFinal = _v.EstadoFinal,
                Altitud = _v.Altitud,
                Latitud = _v.Latitud,
                Longitud = _v.Longitud,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado
            };
        }


        /// <summary>
        /// Builds a PunContVO from a PuntoAppVO, copying most fields directly and adding
        /// EstadoReportado, an upper-case text label chosen from the numeric EstadoPosible. It is a
        /// plain static method rather than an extension, and a null argument fails at the first
        /// property read.
        /// </summary>
        public static PunContVO PuntoAppVO2PunContVO(PuntoAppVO puntoAppVO)
        {
            // Any field not assigned below keeps whatever the PunContVO constructor set.
            PunContVO punto = new PunContVO();

            // Albaran and Bulto are fixed at 0 instead of being taken from the source, so this
            // conversion never carries those values.
            punto.Albaran = 0;
            punto.CodigoBarra = puntoAppVO.CodigoBarra;
            punto.Bulto = 0;
            // Fecha takes the source's Creado value, not a time generated here.
            punto.Fecha = puntoAppVO.Creado;
            punto.Identificador = puntoAppVO.Identificador;
            punto.EstadoPosible = puntoAppVO.EstadoPosible;
            punto.Altitud = puntoAppVO.Altitud;
            punto.Latitud = puntoAppVO.Latitud;
            punto.Longitud = puntoAppVO.Longitud;
            punto.ForzarAutoAsignacion = puntoAppVO.ForzarAutoAsignacion;
            // The source's UsuarioCodigo is stored under the name CodigoCliente on this target.
            // PuntoAppVO2CodBarUsuVO below keeps the name UsuarioCodigo.
            punto.CodigoCliente = puntoAppVO.UsuarioCodigo;
            punto.EsReferencia = puntoAppVO.EsReferencia;

            // The integer is cast to EstadoPropioEn without validation. A value that no member
            // declares is still a legal enum value in C# and lands in the default branch. The
            // numeric EstadoPosible was already copied above, so the label is stored next to the
            // number, not in its place.
            switch ((EstadoPropioEn)puntoAppVO.EstadoPosible)
            {
                // Labels are fixed strings written here, not derived from enum names. They can
                // differ from the display names that Enum2ListEnumVO produces for the same values.
                case EstadoPropioEn.Documentado:
                    punto.EstadoReportado = "DOCUMENTADO";
                    break;
                case EstadoPropioEn.Cancelado:
                    punto.EstadoReportado = "CANCELADO";
                    break;
                case EstadoPropioEn.Transmitido:
                    punto.EstadoReportado = "TRANSMITIDO";
                    break;
                case EstadoPropioEn.Procesado:
                    punto.EstadoReportado = "PROCESADO";
                    break;
                // Enum2ListEnumVO displays this member as "En Transito", while its label here is
                // in upper case. Code comparing the two must not assume that one is the other's
                // spelling.
                case EstadoPropioEn.En_Transito:
                    punto.EstadoReportado = "EN TRANSITO";
                    break;
                case EstadoPropioEn.En_Reparto:
                    punto.EstadoReportado = "EN REPARTO";
                    break;
                case EstadoPropioEn.Entregado:
                    punto.EstadoReportado = "ENTREGADO";
                    break;
                case EstadoPropioEn.Incidencia:
                    punto.EstadoReportado = "INCIDENCIA";
                    break;
                // Some labels carry accents (EN DEVOLUCIÓN, EN GESTIÓN, RE-EXPEDICIÓN, EN ALMACÉN)
                // and others do not. Any exact-string comparison against these labels must match
                // the spelling used here.
                case EstadoPropioEn.En_Devolucion:
                    punto.EstadoReportado = "EN DEVOLUCIÓN";
                    break;
                case EstadoPropioEn.En_Agencia:
                    punto.EstadoReportado = "EN AGENCIA";
                    break;
                case EstadoPropioEn.En_Gestion:
                    punto.EstadoReportado = "EN GESTIÓN";
                    break;
                case EstadoPropioEn.Recanalizado:
                    punto.EstadoReportado = "RECANALIZADO";
                    break;
                case EstadoPropioEn.Retornado:
                    punto.EstadoReportado = "RETORNADO";
                    break;
                case EstadoPropioEn.En_Aduana:
                    punto.EstadoReportado = "EN ADUANA";
                    break;
                case EstadoPropioEn.Destruido:
                    punto.EstadoReportado = "DESTRUIDO";
                    break;
                case EstadoPropioEn.Devuelto:
                    punto.EstadoReportado = "DEVUELTO";
                    break;
                case EstadoPropioEn.Entrega_Concertada:
                    punto.EstadoReportado = "ENTREGA CONCERTADA";
                    break;
                case EstadoPropioEn.Siniestro:
                    punto.EstadoReportado = "SINIESTRO";
                    break;
                case EstadoPropioEn.Mensajero_Asignado:
                    punto.EstadoReportado = "MENSAJERO ASIGNADO";
                    break;
                case EstadoPropioEn.Recogido:
                    punto.EstadoReportado = "RECOGIDO";
                    break;
                case EstadoPropioEn.En_Recogida:
                    punto.EstadoReportado = "EN RECOGIDA";
                    break;
                // Here and in several cases below, the label is not the member name:
                // Creado_Envio_Generado reports "ENVIO GENERADO", Entregado_En_Almacen reports "EN
                // ALMACÉN" and Procesado_En_Terminal reports "PC APP MENSAJERO".
                case EstadoPropioEn.Creado_Envio_Generado:
                    punto.EstadoReportado = "ENVIO GENERADO";
                    break;
                case EstadoPropioEn.Creado_Reexpedicion:
                    punto.EstadoReportado = "RE-EXPEDICIÓN";
                    break;
                case EstadoPropioEn.Recogida_Concertada:
                    punto.EstadoReportado = "RECOGIDA CONCERTADA";
                    break;
                case EstadoPropioEn.Entregado_En_Almacen:
                    punto.EstadoReportado = "EN ALMACÉN";
                    break;
                case EstadoPropioEn.Procesado_En_Oficina:
                    punto.EstadoReportado = "PC OFICINA";
                    break;
                case EstadoPropioEn.Procesado_En_Terminal:
                    punto.EstadoReportado = "PC APP MENSAJERO";
                    break;
                // The incidence members share the "INC." prefix, and several labels abbreviate
                // further (PEND., DISP., EXC., MERC., REEMB.). Label text therefore can't be
                // turned back into the member name by string rules.
                case EstadoPropioEn.Incidencia_Direccion_Incorrecta:
                    punto.EstadoReportado = "INC. DIRECCION INCORRECTA";
                    break;
                case EstadoPropioEn.Incidencia_Ausente_Cerrado:
                    punto.EstadoReportado = "INC. AUSENTE CERRADO";
                    break;
                case EstadoPropioEn.Incidencia_Rechazado:
                    punto.EstadoReportado = "INC. RECHAZADO";
                    break;
                case EstadoPropioEn.Incidencia_Falta_Mercancia:
                    punto.EstadoReportado = "INC. FALTA MERCANCIA";
                    break;
                case EstadoPropioEn.Incidencia_Mercancia_No_Preparada:
                    punto.EstadoReportado = "INC. MERCANCIA NO PREPARADA";
                    break;
                case EstadoPropioEn.Incidencia_Pendiente_Llegada_Destino:
                    punto.EstadoReportado = "INC. PEND. LLEGADA DESTINO";
                    break;
                case EstadoPropioEn.Incidencia_Mal_Canalizado:
                    punto.EstadoReportado = "INC. MAL CANALIZADO";
                    break;
                case EstadoPropioEn.Incidencia_Reembolso_No_Disponible:
                    punto.EstadoReportado = "INC. REEMBOLSO NO DISP.";
                    break;
                case EstadoPropioEn.Incidencia_Falta_De_Tiempo:
                    punto.EstadoReportado = "INC. FALTA DE TIEMPO";
                    break;
                case EstadoPropioEn.Incidencia_NoEspecificada:
                    punto.EstadoReportado = "INC. NO ESPECIFICADA";
                    break;
                case EstadoPropioEn.Incidencia_Retenido_En_Aduana:
                    punto.EstadoReportado = "INC. RETENIDO EN ADUANA";
                    break;
                case EstadoPropioEn.Incidencia_Excedencia_De_Peso_Volumen:
                    punto.EstadoReportado = "INC. EXC. DE PESO/VOL";
                    break;
                case EstadoPropioEn.Incidencia_Recogida_Fallida:
                    punto.EstadoReportado = "INC. RECOGIDA FALLIDA";
                    break;
                case EstadoPropioEn.Incidencia_Meteorologia_Adversa:
                    punto.EstadoReportado = "INC. METEOROLOGIA ADVERSA";
                    break;
                case EstadoPropioEn.Incidencia_Entrega_Parcial:
                    punto.EstadoReportado = "INC. ENTREGA PARCIAL";
                    break;
                case EstadoPropioEn.Incidencia_No_Acepta_Portes_Reemb:
                    punto.EstadoReportado = "INC. NO ACEPTA PORTES/REEMB.";
                    break;
                case EstadoPropioEn.Incidencia_Merc_En_Mal_Estado:
                    punto.EstadoReportado = "INC. MERC. EN MAL ESTADO";
                    break;
                // Solution members use the "SOL." prefix, except plain Solucion, which reports the
                // full word.
                case EstadoPropioEn.Solucion:
                    punto.EstadoReportado = "SOLUCION";
                    break;
                case EstadoPropioEn.Solucion_Cambio_Fecha:
                    punto.EstadoReportado = "SOL. CAMBIO FECHA";
                    break;
                case EstadoPropioEn.Solucion_Cambio_Direccion:
                    punto.EstadoReportado = "SOL. CAMBIO DIRECCION";
                    break;
                case EstadoPropioEn.Solucion_Cancelacion_Servicio:
                    punto.EstadoReportado = "SOL. CANCELACION SERVICIO";
                    break;
                case EstadoPropioEn.Desconocido:
                    punto.EstadoReportado = "DESCONOCIDO";
                    break;
                case EstadoPropioEn.Info:
                    punto.EstadoReportado = "INFO";
                    break;
                // A value with no case leaves EstadoReportado as the constructor set it. No
                // exception is raised.
                default:
                    break;
            }

            return punto;
        }

        /// <summary>
        /// Builds a CodBarUsuVO from the same PuntoAppVO source as PuntoAppVO2PunContVO, but
        /// without a text label: EstadoPosible is copied only as a number. It also carries
        /// AsignarReparto, which the other method does not.
        /// </summary>
        public static CodBarUsuVO PuntoAppVO2CodBarUsuVO(PuntoAppVO puntoAppVO)
        {
            // Albaran is fixed at 0 here as well, and Fecha again comes from Creado.
            var _v = new CodBarUsuVO
            {
                Albaran = 0,
                CodigoBarra = puntoAppVO.CodigoBarra,
                UsuarioCodigo = puntoAppVO.UsuarioCodigo,
                AsignarReparto = puntoAppVO.AsignarReparto,
                ForzarAutoAsignacion = puntoAppVO.ForzarAutoAsignacion,
                Fecha = puntoAppVO.Creado,
                Altitud = puntoAppVO.Altitud,
                Longitud = puntoAppVO.Longitud,
                Latitud = puntoAppVO.Latitud,
                EsReferencia = puntoAppVO.EsReferencia,
                EstadoPosible = puntoAppVO.EstadoPosible
            };

            return _v;
        }


        /// <summary>
        /// Copies fifteen same-named client properties from CliVO into a new CliAppVO, and
        /// CliAppVO2CliVO is the inverse. Both are plain static methods, so they are called as
        /// Tools.CliVO2CliAppVO(x), not x.CliVO2CliAppVO().
        /// </summary>
        public static CliAppVO CliVO2CliAppVO(CliVO _v)
        {
            // EstatusNombre is copied as stored, next to EstatusCodigo. This method does not look
            // the name up from the code.
            return new CliAppVO
            {
                Id = _v.Id,
                SociedadCodigo = _v.SociedadCodigo,
                Codigo = _v.Codigo,
                Razonsocial = _v.Razonsocial,
                Nombrecomercial = _v.Nombrecomercial,
                Identificacionfiscal = _v.Identificacionfiscal,
                Alta = _v.Alta,
                Visto = _v.Visto,
                EstatusCodigo = _v.EstatusCodigo,
                Baja = _v.Baja,
                Activo = _v.Activo,
                EstatusNombre = _v.EstatusNombre,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid
            };
        }

        /// <summary>
        /// Reverse of CliVO2CliAppVO, using the same fifteen properties. A round trip keeps them
        /// and sets any other CliVO property to its default.
        /// </summary>
        public static CliVO CliAppVO2CliVO(CliAppVO _v)
        {
            // Alta, Baja and Activo are copied independently; nothing here checks how they relate.
            return new CliVO
            {
                Id = _v.Id,
                SociedadCodigo = _v.SociedadCodigo,
                Codigo = _v.Codigo,
                Razonsocial = _v.Razonsocial,
                Nombrecomercial = _v.Nombrecomercial,
                Identificacionfiscal = _v.Identificacionfiscal,
                Alta = _v.Alta,
                Visto = _v.Visto,
                EstatusCodigo = _v.EstatusCodigo,
                Baja = _v.Baja,
                Activo = _v.Activo,
                EstatusNombre = _v.EstatusNombre,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid
            };
        }




        /// <summary>
        /// Copies the full client record from ClienteVO into ClienteAppVO, property by property
        /// with identical names. Its inverse, ClienteAppVO2ClienteVO, uses the same list, and the
        /// two must be edited together when either type changes.
        /// </summary>
        public static ClienteAppVO ClienteVO2ClienteAppVO(ClienteVO _v)
        {
            // The Direccion_ and Direccioncomercial_ groups list the same suffixes in the same
            // order. Comparing the two groups line by line makes a missing entry in either one
            // easy to spot.
            return new ClienteAppVO
            {
                Id = _v.Id,
                SociedadCodigo = _v.SociedadCodigo,
                Codigo = _v.Codigo,
                Razonsocial = _v.Razonsocial,
                Nombrecomercial = _v.Nombrecomercial,
                Identificacionfiscal = _v.Identificacionfiscal,
                ClienteReferencia = _v.ClienteReferencia,
                ArticuloCodigo = _v.ArticuloCodigo,
                Direccion_Codigo = _v.Direccion_Codigo,
                Direccion_Contacto = _v.Direccion_Contacto,
                Direccion_Pais = _v.Direccion_Pais,
                Direccion_Provincia = _v.Direccion_Provincia,
                Direccion_Poblacion = _v.Direccion_Poblacion,
                Direccion_CodigoPostal = _v.Direccion_CodigoPostal,
                Direccion_Via = _v.Direccion_Via,
                Direccion_Direccion = _v.Direccion_Direccion,
                Direccion_Numero = _v.Direccion_Numero,
                Direccion_Piso = _v.Direccion_Piso,
                Direccion_Telefono = _v.Direccion_Telefono,
                Direccion_Fax = _v.Direccion_Fax,
                Direccion_Zona = _v.Direccion_Zona,
                Direccion_Email = _v.Direccion_Email,
                Direccion_Web = _v.Direccion_Web,
                Direccion_BancoContacto = _v.Direccion_BancoContacto,
                Direccion_BancoNombre = _v.Direccion_BancoNombre,
                Direccion_BancoDireccion = _v.Direccion_BancoDireccion,
                Direccion_BancoCuenta = _v.Direccion_BancoCuenta,
                Direccion_BancoPoblacion = _v.Direccion_BancoPoblacion,
                Direccion_Movil = _v.Direccion_Movil,
                Direccion_Referencia1 = _v.Direccion_Referencia1,
                Direccion_Referencia2 = _v.Direccion_Referencia2,
                Direccion_Observaciones = _v.Direccion_Observaciones,
                Direccion_Bancobic = _v.Direccion_Bancobic,
                Direccion_Bancoiban = _v.Direccion_Bancoiban,
                Direccion_Identificacion = _v.Direccion_Identificacion,
                Direccioncomercial_Codigo = _v.Direccioncomercial_Codigo,
                Direccioncomercial_Contacto = _v.Direccioncomercial_Contacto,
                Direccioncomercial_Pais = _v.Direccioncomercial_Pais,
                Direccioncomercial_Provincia = _v.Direccioncomercial_Provincia,
                Direccioncomercial_Poblacion = _v.Direccioncomercial_Poblacion,
                Direccioncomercial_CodigoPostal = _v.Direccioncomercial_CodigoPostal,
                Direccioncomercial_Via = _v.Direccioncomercial_Via,
                Direccioncomercial_Direccion = _v.Direccioncomercial_Direccion,
                Direccioncomercial_Numero = _v.Direccioncomercial_Numero,
                Direccioncomercial_Piso = _v.Direccioncomercial_Piso,
                Direccioncomercial_Telefono = _v.Direccioncomercial_Telefono,
                Direccioncomercial_Fax = _v.Direccioncomercial_Fax,
                Direccioncomercial_Zona = _v.Direccioncomercial_Zona,
                Direccioncomercial_Email = _v.Direccioncomercial_Email,
                Direccioncomercial_Web = _v.Direccioncomercial_Web,
                Direccioncomercial_BancoContacto = _v.Direccioncomercial_BancoContacto,
                Direccioncomercial_BancoNombre = _v.Direccioncomercial_BancoNombre,
                Direccioncomercial_BancoDireccion = _v.Direccioncomercial_BancoDireccion,
                Direccioncomercial_BancoCuenta = _v.Direccioncomercial_BancoCuenta,
                Direccioncomercial_BancoPoblacion = _v.Direccioncomercial_BancoPoblacion,
                Direccioncomercial_Movil = _v.Direccioncomercial_Movil,
                Direccioncomercial_Referencia1 = _v.Direccioncomercial_Referencia1,
                Direccioncomercial_Referencia2 = _v.Direccioncomercial_Referencia2,
                Direccioncomercial_Observaciones = _v.Direccioncomercial_Observaciones,
                Direccioncomercial_Bancobic = _v.Direccioncomercial_Bancobic,
                Direccioncomercial_Bancoiban = _v.Direccioncomercial_Bancoiban,
                Direccioncomercial_Identificacion = _v.Direccioncomercial_Identificacion,
                TarifaCodigo = _v.TarifaCodigo,
                TarifaPortesDebidoCodigo = _v.TarifaPortesDebidoCodigo,
                ActividadCodigo = _v.ActividadCodigo,
                GrupoCodigo = _v.GrupoCodigo,
                Alta = _v.Alta,
                FormapagoCodigo = _v.FormapagoCodigo,
                Formapagodias = _v.Formapagodias,
                Visto = _v.Visto,
                Facturafisica = _v.Facturafisica,
                FacturafisicaDetalle = _v.FacturafisicaDetalle,
                Facturaelectronica = _v.Facturaelectronica,
                FacturaelectronicaDetalle = _v.FacturaelectronicaDetalle,
                FacturaEmail = _v.FacturaEmail,
                FacturaEmailcopia = _v.FacturaEmailcopia,
                Departamentoobligatorio = _v.Departamentoobligatorio,
                FacturaporDepartamento = _v.FacturaporDepartamento,
                VentascomercialCodigo = _v.VentascomercialCodigo,
                VentasjefeCodigo = _v.VentasjefeCodigo,
                FacturasinDepartamentos = _v.FacturasinDepartamentos,
                Cuentacontable = _v.Cuentacontable,
                Cecoobligatorio = _v.Cecoobligatorio,
                Horariomananai = _v.Horariomananai,
                Horariomananao = _v.Horariomananao,
                Horariotardei = _v.Horariotardei,
                Horariotardeo = _v.Horariotardeo,
                HorarioSabadoi = _v.HorarioSabadoi,
                HorarioSabadoo = _v.HorarioSabadoo,
                Cobroinmediato = _v.Cobroinmediato,
                Cobrodias = _v.Cobrodias,
                Cobroaplazado = _v.Cobroaplazado,
                ClienteReferenciaimprimircb = _v.ClienteReferenciaimprimircb,
                EstatusCodigo = _v.EstatusCodigo,
                Notas = _v.Notas,
                TarifaurbanoCodigo = _v.TarifaurbanoCodigo,
                FacturaexcelDetalle = _v.FacturaexcelDetalle,
                Baja = _v.Baja,
                VehiculoCodigo = _v.VehiculoCodigo,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid
            };
        }

        /// <summary>
        /// Reverse of ClienteVO2ClienteAppVO. A client converted to the app form and back keeps
        /// every listed property, and any ClienteVO property missing here comes back at its
        /// default.
        /// </summary>
        public static ClienteVO ClienteAppVO2ClienteVO(ClienteAppVO _v)
        {
            // Flags and schedule fields such as Facturafisica, Cobroinmediato and the Horario
            // pairs are copied as they are. There is no consistency check between related flags.
            return new ClienteVO
            {
                Id = _v.Id,
                SociedadCodigo = _v.SociedadCodigo,
                Codigo = _v.Codigo,
                Razonsocial = _v.Razonsocial,
                Nombrecomercial = _v.Nombrecomercial,
                Identificacionfiscal = _v.Identificacionfiscal,
                ClienteReferencia = _v.ClienteReferencia,
                ArticuloCodigo = _v.ArticuloCodigo,
                Direccion_Codigo = _v.Direccion_Codigo,
                Direccion_Contacto = _v.Direccion_Contacto,
                Direccion_Pais = _v.Direccion_Pais,
                Direccion_Provincia = _v.Direccion_Provincia,
                Direccion_Poblacion = _v.Direccion_Poblacion,
                Direccion_CodigoPostal = _v.Direccion_CodigoPostal,
                Direccion_Via = _v.Direccion_Via,
                Direccion_Direccion = _v.Direccion_Direccion,
                Direccion_Numero = _v.Direccion_Numero,
                Direccion_Piso = _v.Direccion_Piso,
                Direccion_Telefono = _v.Direccion_Telefono,
                Direccion_Fax = _v.Direccion_Fax,
                Direccion_Zona = _v.Direccion_Zona,
                Direccion_Email = _v.Direccion_Email,
                Direccion_Web = _v.Direccion_Web,
                Direccion_BancoContacto = _v.Direccion_BancoContacto,
                Direccion_BancoNombre = _v.Direccion_BancoNombre,
                Direccion_BancoDireccion = _v.Direccion_BancoDireccion,
                Direccion_BancoCuenta = _v.Direccion_BancoCuenta,
                Direccion_BancoPoblacion = _v.Direccion_BancoPoblacion,
                Direccion_Movil = _v.Direccion_Movil,
                Direccion_Referencia1 = _v.Direccion_Referencia1,
                Direccion_Referencia2 = _v.Direccion_Referencia2,
                Direccion_Observaciones = _v.Direccion_Observaciones,
                Direccion_Bancobic = _v.Direccion_Bancobic,
                Direccion_Bancoiban = _v.Direccion_Bancoiban,
                Direccion_Identificacion = _v.Direccion_Identificacion,
                Direccioncomercial_Codigo = _v.Direccioncomercial_Codigo,
                Direccioncomercial_Contacto = _v.Direccioncomercial_Contacto,
                Direccioncomercial_Pais = _v.Direccioncomercial_Pais,
                Direccioncomercial_Provincia = _v.Direccioncomercial_Provincia,
                Direccioncomercial_Poblacion = _v.Direccioncomercial_Poblacion,
                Direccioncomercial_CodigoPostal = _v.Direccioncomercial_CodigoPostal,
                Direccioncomercial_Via = _v.Direccioncomercial_Via,
                Direccioncomercial_Direccion = _v.Direccioncomercial_Direccion,
                Direccioncomercial_Numero = _v.Direccioncomercial_Numero,
                Direccioncomercial_Piso = _v.Direccioncomercial_Piso,
                Direccioncomercial_Telefono = _v.Direccioncomercial_Telefono,
                Direccioncomercial_Fax = _v.Direccioncomercial_Fax,
                Direccioncomercial_Zona = _v.Direccioncomercial_Zona,
                Direccioncomercial_Email = _v.Direccioncomercial_Email,
                Direccioncomercial_Web = _v.Direccioncomercial_Web,
                Direccioncomercial_BancoContacto = _v.Direccioncomercial_BancoContacto,
                Direccioncomercial_BancoNombre = _v.Direccioncomercial_BancoNombre,
                Direccioncomercial_BancoDireccion = _v.Direccioncomercial_BancoDireccion,
                Direccioncomercial_BancoCuenta = _v.Direccioncomercial_BancoCuenta,
                Direccioncomercial_BancoPoblacion = _v.Direccioncomercial_BancoPoblacion,
                Direccioncomercial_Movil = _v.Direccioncomercial_Movil,
                Direccioncomercial_Referencia1 = _v.Direccioncomercial_Referencia1,
                Direccioncomercial_Referencia2 = _v.Direccioncomercial_Referencia2,
                Direccioncomercial_Observaciones = _v.Direccioncomercial_Observaciones,
                Direccioncomercial_Bancobic = _v.Direccioncomercial_Bancobic,
                Direccioncomercial_Bancoiban = _v.Direccioncomercial_Bancoiban,
                Direccioncomercial_Identificacion = _v.Direccioncomercial_Identificacion,
                TarifaCodigo = _v.TarifaCodigo,
                TarifaPortesDebidoCodigo = _v.TarifaPortesDebidoCodigo,
                ActividadCodigo = _v.ActividadCodigo,
                GrupoCodigo = _v.GrupoCodigo,
                Alta = _v.Alta,
                FormapagoCodigo = _v.FormapagoCodigo,
                Formapagodias = _v.Formapagodias,
                Visto = _v.Visto,
                Facturafisica = _v.Facturafisica,
                FacturafisicaDetalle = _v.FacturafisicaDetalle,
                Facturaelectronica = _v.Facturaelectronica,
                FacturaelectronicaDetalle = _v.FacturaelectronicaDetalle,
                FacturaEmail = _v.FacturaEmail,
                FacturaEmailcopia = _v.FacturaEmailcopia,
                Departamentoobligatorio = _v.Departamentoobligatorio,
                FacturaporDepartamento = _v.FacturaporDepartamento,
                VentascomercialCodigo = _v.VentascomercialCodigo,
                VentasjefeCodigo = _v.VentasjefeCodigo,
                FacturasinDepartamentos = _v.FacturasinDepartamentos,
                Cuentacontable = _v.Cuentacontable,
                Cecoobligatorio = _v.Cecoobligatorio,
                Horariomananai = _v.Horariomananai,
                Horariomananao = _v.Horariomananao,
                Horariotardei = _v.Horariotardei,
                Horariotardeo = _v.Horariotardeo,
                HorarioSabadoi = _v.HorarioSabadoi,
                HorarioSabadoo = _v.HorarioSabadoo,
                Cobroinmediato = _v.Cobroinmediato,
                Cobrodias = _v.Cobrodias,
                Cobroaplazado = _v.Cobroaplazado,
                ClienteReferenciaimprimircb = _v.ClienteReferenciaimprimircb,
                EstatusCodigo = _v.EstatusCodigo,
                Notas = _v.Notas,
                TarifaurbanoCodigo = _v.TarifaurbanoCodigo,
                FacturaexcelDetalle = _v.FacturaexcelDetalle,
                Baja = _v.Baja,
                VehiculoCodigo = _v.VehiculoCodigo,
                Activo = _v.Activo,
                Creado = _v.Creado,
                Modificado = _v.Modificado,
                Guid = _v.Guid
            };
        }

        /// <summary>
        /// Extension method that copies only Codigo and Nombre of an incidence type into the
        /// app-side type. Its reverse follows directly below.
        /// </summary>
        internal static UrbanoTipoIncidenciaAppVO UrbTipoIncidencia2UrbTipoIncidenciaApp(this UrbanoIncidenciaTipoVO _v)
        {
            return new UrbanoTipoIncidenciaAppVO
            {
                Codigo = _v.Codigo,
                Nombre = _v.Nombre
            };
        }

        /// <summary>
        /// Reverse of UrbTipoIncidencia2UrbTipoIncidenciaApp. Only Codigo and Nombre are carried.
        /// </summary>
        internal static UrbanoIncidenciaTipoVO UrbTipoIncidenciaApp2UrbTipoIncidencia(this UrbanoTipoIncidenciaAppVO _v)
        {
            return new UrbanoIncidenciaTipoVO
            {
                Codigo = _v.Codigo,
                Nombre = _v.Nombre
            };
        }

        /// <summary>
        /// Removes and then re-adds the same topic on FirebaseMessagingSubscriber.Current, always
        /// in that order. The topic string is passed unchanged to both calls.
        /// </summary>
        internal static async void SubscribeFirebaseMessaging(string topic)
        {
            // If these two lines were swapped, the last action on the topic would be a removal
            // instead of a subscription.
            FirebaseMessagingSubscriber.Current.Unsubscribe(topic);
            FirebaseMessagingSubscriber.Current.Subscribe(topic);
        }

        /// <summary>
        /// Performs only the first step of SubscribeFirebaseMessaging. Calling it for a topic that
        /// was never subscribed still issues the Unsubscribe call.
        /// </summary>
        internal static async void UnsubscribeFirebaseMessaging(string topic)
        {
            FirebaseMessagingSubscriber.Current.Unsubscribe(topic);
        }
    }
}
