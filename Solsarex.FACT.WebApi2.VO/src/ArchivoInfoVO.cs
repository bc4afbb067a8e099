/*
 * Holds the metadata of one stored file: identity and version, owner codes, links to other records
 * by numeric id, content details (extension, hash, size, MIME type, thumbnail), three FTP flags
 * and audit dates. Each is a property that raises a change notification through the inherited
 * OnPropertyChanged. A new instance starts from placeholder values: empty strings, zeros, false,
 * 1900-01-01 dates and a generic MIME type. The full constructor copies every argument
 * positionally, with no checks and no notifications. Clone returns a shallow copy, and two
 * wrappers return one record or an ObservableCollection of them with an Ok flag, a message and a
 * Procesados count.
 */
using System;
using System.Collections.ObjectModel;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class ArchivoInfoVO : NotificationObject, ICloneable
    {
        private Int64 _id;
        private String _nombre;
        private Int64 _version;
        private DateTime _fechaultimaversion;
        private String _archivoguid;
        private String _tags;
        private String _sociedadcodigo;
        private String _clientecodigo;
        private String _personacodigo;
        private String _proveedorcodigo;
        private String _documentoguid;
        private String _extension;
        /// <summary>
        /// A plain integer rather than an enum, so any value is accepted.
        /// </summary>
        private Int32 _tipoarchivo;
        private String _hash;
        private Int64 _sizeinbytes;
        /// <summary>
        /// Typed as Object, so readers must know what was stored and cast it back.
        /// </summary>
        private Object _thumbnail;
        private String _descripcion;
        /// <summary>
        /// This and the following Int64 link fields point at other records by numeric id, and all
        /// default to 0 when no link is set.
        /// </summary>
        private Int64 _albaranasociado;
        private Int64 _facturaasociada;
        private Boolean _transmitido;
        private String _usuario;
        private Int64 _servicioasociado;
        private Int64 _direccionservicioasociado;
        private Int64 _recogidaasociada;
        private Int64 _emailasociado;
        private String _mimetype;
        private Boolean _ftp1ok;
        private Boolean _ftp2ok;
        private Boolean _ftp3ok;
        private Boolean _activo;
        private DateTime _creado;
        private DateTime _modificado;
        private String _guid;

        public ArchivoInfoVO()
        {
            _id = 0;
            _nombre = string.Empty;
            _version = 0;
            // Unset dates here are 1900-01-01, not DateTime.MinValue, and the same holds for
            // Creado and Modificado. Code testing for an unset date has to compare against that
            // value.
            _fechaultimaversion = new DateTime(1900, 1, 1);
            _archivoguid = string.Empty;
            _tags = string.Empty;
            _sociedadcodigo = string.Empty;
            _clientecodigo = string.Empty;
            _personacodigo = string.Empty;
            _proveedorcodigo = string.Empty;
            _documentoguid = string.Empty;
            _extension = string.Empty;
            _tipoarchivo = 0;
            _hash = string.Empty;
            _sizeinbytes = 0;
            // Thumbnail starts as a plain new Object rather than null, so a null check alone does
            // not show whether one was assigned.
            _thumbnail = new Object();
            _descripcion = string.Empty;
            _albaranasociado = 0;
            _facturaasociada = 0;
            _transmitido = false;
            _usuario = string.Empty;
            _servicioasociado = 0;
            _direccionservicioasociado = 0;
            _recogidaasociada = 0;
            _emailasociado = 0;
            // The MIME type starts as the generic application/unknown value rather than an empty
            // string.
            _mimetype = "application/unknown";
            _ftp1ok = false;
            _ftp2ok = false;
            _ftp3ok = false;
            _activo = false;
            _creado = new DateTime(1900, 1, 1);
            _modificado = new DateTime(1900, 1, 1);
            _guid = string.Empty;

        }

        /// <summary>
        /// Arguments are copied as passed: null strings stay null, no 1900-01-01 placeholder is
        /// applied and no notification is raised. Runs of parameters share a type, for example
        /// ServicioAsociado through EmailAsociado, or Ftp1ok through Activo. Passing two of them in
        /// the wrong order compiles without error.
        /// </summary>
        public ArchivoInfoVO(Int64 _Id, String _Nombre, Int64 _Version, DateTime _FechaUltimaVersion, String _ArchivoGuid, String _Tags, String _SociedadCodigo, String _ClienteCodigo, String _PersonaCodigo, String _ProveedorCodigo, String _DocumentoGuid, String _Extension, Int32 _TipoArchivo, String _Hash, Int64 _SizeInBytes, Object _Thumbnail, String _Descripcion, Int64 _AlbaranAsociado, Int64 _FacturaAsociada, Boolean _Transmitido, String _Usuario, Int64 _ServicioAsociado, Int64 _DireccionServicioAsociado, Int64 _RecogidaAsociada, Int64 _EmailAsociado, String _MimeType, Boolean _Ftp1ok, Boolean _Ftp2ok, Boolean _Ftp3ok, Boolean _Activo, DateTime _Creado, DateTime _Modificado, String _Guid)
        {
            _id = _Id;
            _nombre = _Nombre;
            _version = _Version;
            _fechaultimaversion = _FechaUltimaVersion;
            _archivoguid = _ArchivoGuid;
            _tags = _Tags;
            _sociedadcodigo = _SociedadCodigo;
            _clientecodigo = _ClienteCodigo;
            _personacodigo = _PersonaCodigo;
            _proveedorcodigo = _ProveedorCodigo;
            _documentoguid = _DocumentoGuid;
            _extension = _Extension;
            _tipoarchivo = _TipoArchivo;
            _hash = _Hash;
            _sizeinbytes = _SizeInBytes;
            _thumbnail = _Thumbnail;
            _descripcion = _Descripcion;
            _albaranasociado = _AlbaranAsociado;
            _facturaasociada = _FacturaAsociada;
            _transmitido = _Transmitido;
            _usuario = _Usuario;
            _servicioasociado = _ServicioAsociado;
            _direccionservicioasociado = _DireccionServicioAsociado;
            _recogidaasociada = _RecogidaAsociada;
            _emailasociado = _EmailAsociado;
            _mimetype = _MimeType;
            _ftp1ok = _Ftp1ok;
            _ftp2ok = _Ftp2ok;
            _ftp3ok = _Ftp3ok;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }

        /// <summary>
        /// As in every setter of this class, the notification is raised on each assignment, even of
        /// an equal value. The name is given as a literal that has to follow any rename.
        /// </summary>
        public Int64 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                this.OnPropertyChanged("Id");
            }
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

        /// <summary>
        /// Version and FechaUltimaVersion are set independently; neither setter updates the other.
        /// </summary>
        public Int64 Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
                this.OnPropertyChanged("Version");
            }
        }

        public DateTime FechaUltimaVersion
        {
            get
            {
                return _fechaultimaversion;
            }
            set
            {
                _fechaultimaversion = value;
                this.OnPropertyChanged("FechaUltimaVersion");
            }
        }

        /// <summary>
        /// ArchivoGuid, DocumentoGuid and Guid are three separate strings, and none is checked for
        /// format.
        /// </summary>
        public String ArchivoGuid
        {
            get
            {
                return _archivoguid;
            }
            set
            {
                _archivoguid = value;
                this.OnPropertyChanged("ArchivoGuid");
            }
        }

        public String Tags
        {
            get
            {
                return _tags;
            }
            set
            {
                _tags = value;
                this.OnPropertyChanged("Tags");
            }
        }

        public String SociedadCodigo
        {
            get
            {
                return _sociedadcodigo;
            }
            set
            {
                _sociedadcodigo = value;
                this.OnPropertyChanged("SociedadCodigo");
            }
        }

        public String ClienteCodigo
        {
            get
            {
                return _clientecodigo;
            }
            set
            {
                _clientecodigo = value;
                this.OnPropertyChanged("ClienteCodigo");
            }
        }

        public String PersonaCodigo
        {
            get
            {
                return _personacodigo;
            }
            set
            {
                _personacodigo = value;
                this.OnPropertyChanged("PersonaCodigo");
            }
        }

        public String ProveedorCodigo
        {
            get
            {
                return _proveedorcodigo;
            }
            set
            {
                _proveedorcodigo = value;
                this.OnPropertyChanged("ProveedorCodigo");
            }
        }

        public String DocumentoGuid
        {
            get
            {
                return _documentoguid;
            }
            set
            {
                _documentoguid = value;
                this.OnPropertyChanged("DocumentoGuid");
            }
        }

        /// <summary>
        /// Stored independently of Nombre and MimeType; setting one does not change the others.
        /// </summary>
        public String Extension
        {
            get
            {
                return _extension;
            }
            set
            {
                _extension = value;
                this.OnPropertyChanged("Extension");
            }
        }

        public Int32 TipoArchivo
        {
            get
            {
                return _tipoarchivo;
            }
            set
            {
                _tipoarchivo = value;
                this.OnPropertyChanged("TipoArchivo");
            }
        }

        /// <summary>
        /// Stored as text with no format check, and nothing here recomputes it when SizeInBytes or
        /// other content fields change.
        /// </summary>
        public String Hash
        {
            get
            {
                return _hash;
            }
            set
            {
                _hash = value;
                this.OnPropertyChanged("Hash");
            }
        }

        /// <summary>
        /// No check is made for negative sizes.
        /// </summary>
        public Int64 SizeInBytes
        {
            get
            {
                return _sizeinbytes;
            }
            set
            {
                _sizeinbytes = value;
                this.OnPropertyChanged("SizeInBytes");
            }
        }

        /// <summary>
        /// Replacing the reference notifies. Changes made inside the held object do not, because
        /// they never pass through this setter.
        /// </summary>
        public Object Thumbnail
        {
            get
            {
                return _thumbnail;
            }
            set
            {
                _thumbnail = value;
                this.OnPropertyChanged("Thumbnail");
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

        public Int64 AlbaranAsociado
        {
            get
            {
                return _albaranasociado;
            }
            set
            {
                _albaranasociado = value;
                this.OnPropertyChanged("AlbaranAsociado");
            }
        }

        public Int64 FacturaAsociada
        {
            get
            {
                return _facturaasociada;
            }
            set
            {
                _facturaasociada = value;
                this.OnPropertyChanged("FacturaAsociada");
            }
        }

        public Boolean Transmitido
        {
            get
            {
                return _transmitido;
            }
            set
            {
                _transmitido = value;
                this.OnPropertyChanged("Transmitido");
            }
        }

        public String Usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                _usuario = value;
                this.OnPropertyChanged("Usuario");
            }
        }

        public Int64 ServicioAsociado
        {
            get
            {
                return _servicioasociado;
            }
            set
            {
                _servicioasociado = value;
                this.OnPropertyChanged("ServicioAsociado");
            }
        }

        public Int64 DireccionServicioAsociado
        {
            get
            {
                return _direccionservicioasociado;
            }
            set
            {
                _direccionservicioasociado = value;
                this.OnPropertyChanged("DireccionServicioAsociado");
            }
        }

        public Int64 RecogidaAsociada
        {
            get
            {
                return _recogidaasociada;
            }
            set
            {
                _recogidaasociada = value;
                this.OnPropertyChanged("RecogidaAsociada");
            }
        }

        public Int64 EmailAsociado
        {
            get
            {
                return _emailasociado;
            }
            set
            {
                _emailasociado = value;
                this.OnPropertyChanged("EmailAsociado");
            }
        }

        public String MimeType
        {
            get
            {
                return _mimetype;
            }
            set
            {
                _mimetype = value;
                this.OnPropertyChanged("MimeType");
            }
        }

        /// <summary>
        /// The three FTP flags are independent: nothing here derives one from another or from
        /// Transmitido.
        /// </summary>
        public Boolean Ftp1ok
        {
            get
            {
                return _ftp1ok;
            }
            set
            {
                _ftp1ok = value;
                this.OnPropertyChanged("Ftp1ok");
            }
        }

        public Boolean Ftp2ok
        {
            get
            {
                return _ftp2ok;
            }
            set
            {
                _ftp2ok = value;
                this.OnPropertyChanged("Ftp2ok");
            }
        }

        public Boolean Ftp3ok
        {
            get
            {
                return _ftp3ok;
            }
            set
            {
                _ftp3ok = value;
                this.OnPropertyChanged("Ftp3ok");
            }
        }

        public Boolean Activo
        {
            get
            {
                return _activo;
            }
            set
            {
                _activo = value;
                this.OnPropertyChanged("Activo");
            }
        }

        /// <summary>
        /// Not updated automatically when other properties change; Creado and Modificado keep
        /// whatever was last assigned.
        /// </summary>
        public DateTime Creado
        {
            get
            {
                return _creado;
            }
            set
            {
                _creado = value;
                this.OnPropertyChanged("Creado");
            }
        }

        public DateTime Modificado
        {
            get
            {
                return _modificado;
            }
            set
            {
                _modificado = value;
                this.OnPropertyChanged("Modificado");
            }
        }

        /// <summary>
        /// Inside this class the simple name Guid resolves to this string property. Code added here
        /// that needs System.Guid must use the type's full name.
        /// </summary>
        public String Guid
        {
            get
            {
                return _guid;
            }
            set
            {
                _guid = value;
                this.OnPropertyChanged("Guid");
            }
        }

        /// <summary>
        /// Shallow copy: value fields are duplicated, but Thumbnail refers to the same object in
        /// both copies. Changes made inside it through one copy are seen through the other.
        /// </summary>
        public object Clone()
        {
            return (ArchivoInfoVO)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Nothing ties Ok to Value or Procesados; Value may be null whatever Ok says.
    /// </summary>
    public class ArchivoInfoResultVO
    {
        public ArchivoInfoVO Value { get; set; }

        public Boolean Ok { get; set; }

        public String Message { get; set; }

        public Int32 Procesados { get; set; }
    }

    /// <summary>
    /// Value starts null rather than as an empty collection, so callers check it before
    /// enumerating.
    /// </summary>
    public class ArchivoInfosResultVO
    {
        public ObservableCollection<ArchivoInfoVO> Value { get; set; }

        public Boolean Ok { get; set; }

        public String Message { get; set; }

        public Int32 Procesados { get; set; }
    }


}
