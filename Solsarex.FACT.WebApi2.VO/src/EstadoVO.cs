/*
 * Holds one status record: Id and Numero, a Transito type, an EstadoPropioEn state with its date,
 * central text, detail and final flag, Activo, creation and modification dates, a GUID string, a
 * user code and coordinates. Every setter stores the value and then calls OnPropertyChanged from
 * NotificationObject with the property's name, while the constructors write fields directly and
 * raise nothing. The default constructor gives each new object its own GUID, and Clone copies
 * everything including that GUID. Estado2VO builds on this class, and the status result envelopes
 * carry it.
 */
using System;

namespace Solsarex.FACT.WebApi2.VO
{
    public class EstadoVO : Solsarex.Comun2.VO.NotificationObject, System.ICloneable
    {
        private long _id;
        private long _numero;
        private DistribucionTipoEn _transito;
        private EstadoPropioEn _estado;
        private System.DateTime _estadofecha;
        private System.String _estadocentral;
        private System.String _estadodetalle;
        private bool _estadofinal;
        private bool _activo;
        private System.DateTime _creado;
        private System.DateTime _modificado;
        private System.String _guid;
        private System.String _usuarioCodigo;
        private decimal _altitud;
        private decimal _latitud;
        private decimal _longitud;

        /// <summary>
        /// Strings start empty and dates at 1900-01-01, Transito starts as Envio_Recogida and
        /// Estado as DOCUMENTADO, which are the same defaults that DistribucionVO uses.
        /// </summary>
        public EstadoVO()
        {
             _id = 0;
             _numero = 0;
             _transito = DistribucionTipoEn.Envio_Recogida;
             _estado = EstadoPropioEn.DOCUMENTADO;
             _estadofecha = new System.DateTime(1900, 1, 1);
             _estadocentral = System.String.Empty;
             _estadodetalle = System.String.Empty;
             _estadofinal = false;
             _activo = false;
             _creado = new System.DateTime(1900, 1, 1);
             _modificado = new System.DateTime(1900, 1, 1);
             // Each call produces a new identifier in "N" format (32 hexadecimal digits with no
             // hyphens or braces), so two default-built objects get distinct GUIDs.
             _guid = System.Guid.NewGuid().ToString("N");
             _usuarioCodigo = System.String.Empty;
        }

        /// <summary>
        /// Assigns each argument straight to its field, with no checks, so a null _Guid stays null.
        /// There is no parameter for Altitud, Latitud or Longitud, so they start at 0 and change
        /// only through their setters.
        /// </summary>
        public EstadoVO(long _Id,
                        long _Numero,
                        DistribucionTipoEn _Transito,
                        EstadoPropioEn _Estado,
                        System.DateTime _EstadoFecha,
                        System.String _EstadoCentral,
                        System.String _EstadoDetalle,
                        bool _EstadoFinal,
                        bool _Activo,
                        System.DateTime _Creado,
                        System.DateTime _Modificado,
                        System.String _Guid,
                        System.String _UsuarioCodigo)
        {
            _id = _Id;
            _numero = _Numero;
            _transito = _Transito;
            _estado = _Estado;
            _estadofecha = _EstadoFecha;
            _estadocentral = _EstadoCentral;
            _estadodetalle = _EstadoDetalle;
            _estadofinal = _EstadoFinal;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
            _usuarioCodigo = _UsuarioCodigo;
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("Id"); }
        }

        public Int64 Numero
        {
            get { return _numero; }
            set { _numero = value; OnPropertyChanged("Numero"); }
        }

        public DistribucionTipoEn Transito
        {
            get { return _transito; }
            set { _transito = value; OnPropertyChanged("Transito"); }
        }

        public EstadoPropioEn Estado
        {
            get { return _estado; }
            set { _estado = value; OnPropertyChanged("Estado"); }
        }

        public System.DateTime EstadoFecha
        {
            get { return _estadofecha; }
            set { _estadofecha = value; OnPropertyChanged("EstadoFecha"); }
        }

        public System.String EstadoCentral
        {
            get { return _estadocentral; }
            set { _estadocentral = value; OnPropertyChanged("EstadoCentral"); }
        }

        public System.String EstadoDetalle
        {
            get { return _estadodetalle; }
            set { _estadodetalle = value; OnPropertyChanged("EstadoDetalle"); }
        }

        public bool EstadoFinal
        {
            get { return _estadofinal; }
            set { _estadofinal = value; OnPropertyChanged("EstadoFinal"); }
        }

        public bool Activo
        {
            get { return _activo; }
            set { _activo = value; OnPropertyChanged("Activo"); }
        }

        public System.DateTime Creado
        {
            get { return _creado; }
            set { _creado = value; OnPropertyChanged("Creado"); }
        }

        public System.DateTime Modificado
        {
            get { return _modificado; }
            set { _modificado = value; OnPropertyChanged("Modificado"); }
        }

        /// <summary>
        /// The notification name is "GUID", matching this property's capitalization; DistribucionVO
        /// spells its string property of the same name as Guid.
        /// </summary>
        public System.String GUID
        {
            get { return _guid; }
            set { _guid = value; OnPropertyChanged("GUID"); }
        }

        public System.String UsuarioCodigo
        {
            get { return _usuarioCodigo; }
            set { _usuarioCodigo = value; OnPropertyChanged("UsuarioCodigo"); }
        }
        public decimal Altitud
        {
            get { return _altitud; }
            set { _altitud = value; OnPropertyChanged("Altitud"); }
        }

        public decimal Latitud
        {
            get { return _latitud; }
            set { _latitud = value; OnPropertyChanged("Latitud"); }
        }

        public decimal Longitud
        {
            get { return _longitud; }
            set { _longitud = value; OnPropertyChanged("Longitud"); }
        }
        // Implementación de ICloneable
        public Object Clone()
        {
            // Shallow copy through MemberwiseClone; all fields here are value types, enums or
            // strings, so the copy keeps the original's GUID, and a new one must be assigned if
            // the two are to be told apart. Called on an Estado2VO, the copy is an Estado2VO that
            // carries its Albaran too.
            return (EstadoVO)this.MemberwiseClone();
        }


    }
}
