/*
 * Describes a file by name, folder, full path and description, together with four enum settings.
 * All of these are properties whose setters raise a change notification through the inherited
 * OnPropertyChanged. The parameterless constructor picks fixed enum members as defaults. The full
 * constructor takes every value positionally and raises no notifications. Two wrappers return one
 * description or an ObservableCollection of them, each with an Ok flag, a message and a Procesados
 * count.
 */
using System;
using System.Collections.ObjectModel;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class ArchivoDescargaVO : NotificationObject, ICloneable
    {
        private String _nombre;
        private String _directorio;
        private ArchivoAdjuntoTipoEn _tipo;
        private String _rutacompleta;
        private ModuloEn _modulo;
        private LLamadaTipoEn _llamada;
        private DistribucionTipoEn _distribucion;
        private String _descripcion;

        /// <summary>
        /// A new instance gets Tipo NORMAL, Modulo Urbano, LLamada Recoger and Distribucion
        /// Envio_Recogida. Changing a member here changes every instance built without arguments.
        /// </summary>
        public ArchivoDescargaVO()
        {
            _nombre = string.Empty;
            _directorio = string.Empty;
            _tipo = ArchivoAdjuntoTipoEn.NORMAL;
            _rutacompleta = string.Empty;
            _modulo = ModuloEn.Urbano;
            _llamada = LLamadaTipoEn.Recoger;
            _distribucion = DistribucionTipoEn.Envio_Recogida;
            _descripcion = string.Empty;
        }

        /// <summary>
        /// Values are stored as passed: nothing checks that RutaCompleta agrees with Directorio and
        /// Nombre, and null strings stay null.
        /// </summary>
        public ArchivoDescargaVO(String _Nombre, String _Directorio, ArchivoAdjuntoTipoEn _Tipo, String _RutaCompleta, ModuloEn _Modulo, LLamadaTipoEn _LLamada, DistribucionTipoEn _Distribucion, String _Descripcion)
        {
            _nombre = _Nombre;
            _directorio = _Directorio;
            _tipo = _Tipo;
            _rutacompleta = _RutaCompleta;
            _modulo = _Modulo;
            _llamada = _LLamada;
            _distribucion = _Distribucion;
            _descripcion = _Descripcion;
        }

        public String Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                this.OnPropertyChanged("Nombre");
            }
        }

        public String Directorio
        {
            get
            {
                return _directorio;
            }
            set
            {
                _directorio = value;
                this.OnPropertyChanged("Directorio");
            }
        }

        public ArchivoAdjuntoTipoEn Tipo
        {
            get
            {
                return _tipo;
            }
            set
            {
                _tipo = value;
                this.OnPropertyChanged("Tipo");
            }
        }

        /// <summary>
        /// Not derived from Directorio and Nombre, so setting either of those leaves this path
        /// unchanged; callers keep the three in step themselves.
        /// </summary>
        public String RutaCompleta
        {
            get
            {
                return _rutacompleta;
            }
            set
            {
                _rutacompleta = value;
                this.OnPropertyChanged("RutaCompleta");
            }
        }

        public ModuloEn Modulo
        {
            get
            {
                return _modulo;
            }
            set
            {
                _modulo = value;
                this.OnPropertyChanged("Modulo");
            }
        }

        public LLamadaTipoEn LLamada
        {
            get
            {
                return _llamada;
            }
            set
            {
                _llamada = value;
                this.OnPropertyChanged("LLamada");
            }
        }

        public DistribucionTipoEn Distribucion
        {
            get
            {
                return _distribucion;
            }
            set
            {
                _distribucion = value;
                this.OnPropertyChanged("Distribucion");
            }
        }

        public String Descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
                _descripcion = value;
                this.OnPropertyChanged("Descripcion");
            }
        }

        /// <summary>
        /// Shallow copy. Every field is a string or an enum value, so the copy can be edited
        /// without affecting the original.
        /// </summary>
        public object Clone()
        {
            return (ArchivoDescargaVO)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Nothing ties Ok to Value; Value may be null whatever Ok says, and Procesados stays 0 unless
    /// set.
    /// </summary>
    public class ArchivoDescargaResultVO
    {
        public ArchivoDescargaVO Value { get; set; }

        public Boolean Ok { get; set; }

        public String Message { get; set; }

        public Int32 Procesados { get; set; }
    }

    /// <summary>
    /// Value starts null rather than as an empty collection, so callers check it before
    /// enumerating.
    /// </summary>
    public class ArchivoDescargasResultVO
    {
        public ObservableCollection<ArchivoDescargaVO> Value { get; set; }

        public Boolean Ok { get; set; }

        public String Message { get; set; }

        public Int32 Procesados { get; set; }
    }


}
