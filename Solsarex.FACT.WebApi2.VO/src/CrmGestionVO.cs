using System;
using Solsarex.Comun2.VO;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Representa el objeto CrmGestionVO que contiene información sobre una gestión de la empresa en el sistema.
    /// </summary>
    public class CrmGestionVO : NotificationObject, ICloneable
    {
        /// <summary>
        /// Nombre de la gestión.
        /// </summary>
        private String _GestionNombre;
        /// <summary>
        /// Obtiene o establece el nombre de la gestión.
        /// </summary>
        public String GestionNombre
        {
            get { return _GestionNombre; }
            set
            {
                _GestionNombre = value;
                this.OnPropertyChanged("GestionNombre");
            }
        }

        /// <summary>
        /// Nombre del resultado de la gestión.
        /// </summary>
        private String _GestionResultadoNombre;
        /// <summary>
        /// Obtiene o establece el nombre del resultado de la gestión.
        /// </summary>
        public String GestionResultadoNombre
        {
            get { return _GestionResultadoNombre; }
            set
            {
                _GestionResultadoNombre = value;
                this.OnPropertyChanged("GestionResultadoNombre");
            }
        }

        /// <summary>
        /// Sets the two display names to empty. Only the parameterless constructor calls it, so an
        /// instance built with the full constructor keeps GestionNombre and GestionResultadoNombre
        /// null until they are assigned.
        /// </summary>
        private void InicializarNombres()
        {
            _GestionNombre = String.Empty;
            _GestionResultadoNombre = String.Empty;
        }



        /// <summary>
        /// Inicializa una nueva instancia de la clase CrmGestionVO.
        /// </summary>
        public CrmGestionVO()
        {
            // Unlike the other objects in this set, a new action is stamped with the current local
            // time and a fresh GUID, so each default instance is unique and dated at creation.
            _id = 0;
            _crmEmpresaid = 0;
            _GestionCodigo = String.Empty;
            // Date and time are held in separate DateTime fields. 1900-01-01 marks "not set" for
            // both, including the pending next-action fields below.
            _GestionFecha = new DateTime(1900, 1, 1);
            _informacion = String.Empty;
            _gestionHora = new DateTime(1900, 1, 1);
            _gestionResultadoCodigo = String.Empty;
            _gestionProximaFecha = new DateTime(1900, 1, 1);
            _gestionProximaHora = new DateTime(1900, 1, 1);
            _proximaGestionFinalizada = false;
            _observaciones = String.Empty;
            _lugar = String.Empty;
            _activo = false;
            // DateTime.Now gives local time with Kind Local; Creado and Modificado can differ by a
            // few ticks because they are read one after the other.
            _creado = DateTime.Now;
            _modificado = DateTime.Now;
            // The "N" format gives 32 hex digits without hyphens or braces, so any code comparing
            // this Guid against a hyphenated form must normalise first.
            _guid = System.Guid.NewGuid().ToString("N");

            // Called last, after the mapped fields, so both name fields are never null after
            // default construction.
            InicializarNombres();
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase CrmGestionVO con los valores especificados.
        /// </summary>
        /// <param name="_Id">Identificador único de la gestión</param>
        /// <param name="_CrmEmpresaId">Identificador de la empresa en CrmEmpVO</param>
        /// <param name="_GestionCodigo">Código del gestion</param>
        /// <param name="_GestionFecha">Fecha en la que se ha realizado la gestión</param>
        /// <param name="_Informacion">Texto que se ha introducido durante la gestión</param>
        /// <param name="_GestionHora">Hora de la gestión</param>
        /// <param name="_GestionResultadoCodigo">Código del resultado de la gestión</param>
        /// <param name="_GestionProximaFecha">Fecha de la próxima gestión</param>
        /// <param name="_GestionProximaHora">Hora de la próxima gestión</param>
        /// <param name="_ProximaGestionFinalizada">Indica si la gestión está finalizada o no</param>
        /// <param name="_Observaciones">Observaciones sobre la gestión</param>
        /// <param name="_Lugar">Lugar de la gestión</param>
        /// <param name="_Activo">Indica si la gestión está activa o no</param>
        /// <param name="_Creado">Fecha de creación de la gestión</param>
        /// <param name="_Modificado">Fecha de modificación de la gestión</param>
        /// <param name="_Guid">Identificador único de la gestión</param>
        public CrmGestionVO(
            Int64 _Id,
            Int64 _CrmEmpresaId,
            String _GestionCodigo,
            DateTime _GestionFecha,
            String _Informacion,
            DateTime _GestionHora,
            String _GestionResultadoCodigo,
            DateTime _GestionProximaFecha,
            DateTime _GestionProximaHora,
            Boolean _ProximaGestionFinalizada,
            String _Observaciones,
            String _Lugar,
            Boolean _Activo,
            DateTime _Creado,
            DateTime _Modificado,
            String _Guid)
        {
            // Direct field assignment raises no notifications, and InicializarNombres is not called, so
            // the two name fields remain null here.
            _id = _Id;
            _crmEmpresaid = _CrmEmpresaId;
            // "this." is required here because the parameter has the same name as the field;
            // without it the assignment would target the parameter.
            this._GestionCodigo = _GestionCodigo;
            this._GestionFecha = _GestionFecha;
            _informacion = _Informacion;
            _gestionHora = _GestionHora;
            _gestionResultadoCodigo = _GestionResultadoCodigo;
            _gestionProximaFecha = _GestionProximaFecha;
            _gestionProximaHora = _GestionProximaHora;
            _proximaGestionFinalizada = _ProximaGestionFinalizada;
            _observaciones = _Observaciones;
            _lugar = _Lugar;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }

        #region GETTER => SETTER

        private long _id;
        /// <summary>
        /// Identificador único de la gestión. <br />
        /// </summary>
        public long Id
        { 
            get { return _id; }
			set
			{
				_id = value;
				this.OnPropertyChanged("Id");
			}
        }

        /// <summary>
        /// Links this action to CrmEmpVO.Id. No check is made that the company exists.
        /// </summary>
        private long _crmEmpresaid;
        /// <summary>
        /// Identificador de la empresa. <br />
        /// </summary>
        public long CrmEmpresaId
        { 
            get { return _crmEmpresaid; }
			set
			{
				_crmEmpresaid = value;
				this.OnPropertyChanged("CrmEmpresaId");
			}
        }

        private String _GestionCodigo;
        /// <summary>
        /// Código de gestión. <br />
        /// </summary>
        public String GestionCodigo
        {
            get { return _GestionCodigo; }
            set
            {
                _GestionCodigo = value;
                this.OnPropertyChanged("GestionCodigo");
            }
        }

        private DateTime _GestionFecha;
        /// <summary>
        /// Fecha de la gestión. <br />
        /// </summary>
        public DateTime GestionFecha
        {
            get { return _GestionFecha; }
            set
            {
                _GestionFecha = value;
                this.OnPropertyChanged("GestionFecha");
            }
        }

        private String _informacion;
        /// <summary>
        /// Información. <br />
        /// </summary>
        public String Informacion
        { 
            get { return _informacion; }
			set
			{
				_informacion = value;
				this.OnPropertyChanged("Informacion");
			}
        }

        /// <summary>
        /// Only the time-of-day part is expected to matter; the date part defaults to 1900-01-01.
        /// </summary>
        private DateTime _gestionHora;
        /// <summary>
        /// Hora de la gestión. <br />
        /// </summary>
        public DateTime GestionHora
        { 
            get { return _gestionHora; }
			set
			{
				_gestionHora = value;
				this.OnPropertyChanged("GestionHora");
			}
        }

        private String _gestionResultadoCodigo;
        /// <summary>
        /// Código de resultado de la gestión. <br />
        /// </summary>
        public String GestionResultadoCodigo
        { 
            get { return _gestionResultadoCodigo; }
			set
			{
				_gestionResultadoCodigo = value;
				this.OnPropertyChanged("GestionResultadoCodigo");
			}
        }

        private DateTime _gestionProximaFecha;
        /// <summary>
        /// Fecha de la próxima gestión. <br />
        /// </summary>
        public DateTime GestionProximaFecha
        { 
            get { return _gestionProximaFecha; }
			set
			{
				_gestionProximaFecha = value;
				this.OnPropertyChanged("GestionProximaFecha");
			}
        }

        private DateTime _gestionProximaHora;
        /// <summary>
        /// Hora de la próxima gestión. <br />
        /// </summary>
        public DateTime GestionProximaHora
        { 
            get { return _gestionProximaHora; }
			set
			{
				_gestionProximaHora = value;
				this.OnPropertyChanged("GestionProximaHora");
			}
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _proximaGestionFinalizada;
        /// <summary>
        /// Indica si la próxima gestión está finalizada<br />
        /// </summary>
        public bool ProximaGestionFinalizada
        { 
            get { return _proximaGestionFinalizada; }
			set
			{
				_proximaGestionFinalizada = value;
				this.OnPropertyChanged("ProximaGestionFinalizada");
			}
        }

        private String _observaciones;
        /// <summary>
        /// Observaciones <br />
        /// </summary>
        public String Observaciones
        { 
            get { return _observaciones; }
			set
			{
				_observaciones = value;
				this.OnPropertyChanged("Observaciones");
			}
        }

        private String _lugar;
        /// <summary>
        /// Lugar <br />
        /// </summary>
        public String Lugar
        { 
            get { return _lugar; }
			set
			{
				_lugar = value;
				this.OnPropertyChanged("Lugar");
			}
        }

         private bool _activo;
        /// <summary>
        /// Indica si la gestión está activa. <br />
        /// </summary>
        public bool Activo
        {
            get { return _activo; }
            set
            {
                _activo = value;
                this.OnPropertyChanged("Activo");
            }
        }

        private DateTime _creado;
        /// <summary>
        /// Fecha de creación. <br />
        /// </summary>
        public DateTime Creado
        { 
            get { return _creado; }
			set
			{
				_creado = value;
				this.OnPropertyChanged("Creado");
			}
        }

        private DateTime _modificado;
        /// <summary>
        /// Fecha de última modificación. <br />
        /// </summary>
        public DateTime Modificado
        { 
            get { return _modificado; }
			set
			{
				_modificado = value;
				this.OnPropertyChanged("Modificado");
			}
        }

        private String _guid;
        /// <summary>
        /// Guid <br />
        /// </summary>
        public String Guid
        { 
            get { return _guid; }
			set
			{
				_guid = value;
				this.OnPropertyChanged("Guid");
			}
        }

        #endregion

        #region "Miembros ICloneable"
        /// <summary>
        /// Crea una copia del objeto actual.
        /// </summary>
        /// <returns>Una copia del objeto actual.</returns>
        public object Clone()
        {
            // Shallow copy. All fields are value types or strings, so the copy is independent of
            // the original for every property shown.
            return this.MemberwiseClone();
        }
        #endregion
    }

    /// <summary>
    /// Representa una clase de valor de retorno asociada a una gestión en el sistema.
    /// </summary>
    public class CrmGestionResultVO
    {
        /// <summary>
        /// Obtiene o establece el valor asociado con una gestión.
        /// </summary>
        public CrmGestionVO Value { get; set; }

        /// <summary>
        /// Indica si la operación se ha realizado correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Obtiene o establece el mensaje asociado con el resultado de la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Obtiene o establece el número de elementos procesados.
        /// </summary>
        public int Procesados { get; set; }
    }
    /// <summary>
    /// Representa una clase de valor de retorno asociada a varias gestiones en el sistema.
    /// </summary>
    public class CrmGestionesResultVO
    {
        /// <summary>
        /// Obtiene o establece una colección de gestiones.
        /// </summary>
        public ObservableCollection<CrmGestionVO> Value { get; set; }

        /// <summary>
        /// Indica si la operación se ha realizado correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Obtiene o establece el mensaje asociado con el resultado de la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Obtiene o establece el número de elementos procesados.
        /// </summary>
        public int Procesados { get; set; }
    }
}
