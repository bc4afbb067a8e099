/*
 * Holds one record's worth of values as a mutable object in which every public property writes its
 * own private field and then calls the inherited OnPropertyChanged with the property's name. Two
 * constructors fill the fields. The parameterless one sets fixed defaults: empty strings, false,
 * zero, and midnight on 1 January 1900 for every date. The positional one copies each argument
 * straight into the matching field. Neither constructor goes through the setters, so building an
 * object never calls OnPropertyChanged; only later property writes do. Clone returns a shallow
 * field-for-field copy that can then be edited on its own.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// NotificationObject supplies OnPropertyChanged, which each setter below calls after storing
    /// its value. ICloneable is met by the Clone method at the end of the class.
    /// </summary>
    public class ClienteVO : NotificationObject, ICloneable
    {
        /// <summary>
        /// Gives every backing field a defined starting value, so a fresh object holds no null
        /// strings. For example, new ClienteVO().Codigo.Length is 0 and Trim() works without a null
        /// check. This holds only until a caller assigns null through a setter or uses the other
        /// constructor.
        /// </summary>
        public ClienteVO()
        {
            // Id is a long and starts at 0. Nothing in this class assigns any other value, so a
            // fresh object reports 0 until a caller sets Id.
            _id = 0;
            _sociedadcodigo = string.Empty;
            _codigo = string.Empty;
            _razonsocial = string.Empty;
            _nombrecomercial = string.Empty;
            _identificacionfiscal = string.Empty;
            _clientereferencia = string.Empty;
            _articulocodigo = string.Empty;
            // The first address group is set field by field here. The second group, set from the
            // _direccioncomercial_codigo line onward, carries the same suffixes in the same order
            // and gets the same empty-string defaults.
            _direccion_codigo = string.Empty;
            _direccion_contacto = string.Empty;
            _direccion_pais = string.Empty;
            _direccion_provincia = string.Empty;
            _direccion_poblacion = string.Empty;
            _direccion_codigopostal = string.Empty;
            _direccion_via = string.Empty;
            _direccion_direccion = string.Empty;
            _direccion_numero = string.Empty;
            _direccion_piso = string.Empty;
            _direccion_telefono = string.Empty;
            _direccion_fax = string.Empty;
            _direccion_zona = string.Empty;
            _direccion_email = string.Empty;
            _direccion_web = string.Empty;
            _direccion_bancocontacto = string.Empty;
            _direccion_banconombre = string.Empty;
            _direccion_bancodireccion = string.Empty;
            _direccion_bancocuenta = string.Empty;
            _direccion_bancopoblacion = string.Empty;
            _direccion_movil = string.Empty;
            _direccion_referencia1 = string.Empty;
            _direccion_referencia2 = string.Empty;
            _direccion_observaciones = string.Empty;
            _direccion_bancobic = string.Empty;
            _direccion_bancoiban = string.Empty;
            _direccion_identificacion = string.Empty;
            // This group mirrors the one above suffix for suffix. Nothing in the class copies
            // values between the two groups, so each group is filled and read on its own.
            _direccioncomercial_codigo = string.Empty;
            _direccioncomercial_contacto = string.Empty;
            _direccioncomercial_pais = string.Empty;
            _direccioncomercial_provincia = string.Empty;
            _direccioncomercial_poblacion = string.Empty;
            _direccioncomercial_codigopostal = string.Empty;
            _direccioncomercial_via = string.Empty;
            _direccioncomercial_direccion = string.Empty;
            _direccioncomercial_numero = string.Empty;
            _direccioncomercial_piso = string.Empty;
            _direccioncomercial_telefono = string.Empty;
            _direccioncomercial_fax = string.Empty;
            _direccioncomercial_zona = string.Empty;
            _direccioncomercial_email = string.Empty;
            _direccioncomercial_web = string.Empty;
            _direccioncomercial_bancocontacto = string.Empty;
            _direccioncomercial_banconombre = string.Empty;
            _direccioncomercial_bancodireccion = string.Empty;
            _direccioncomercial_bancocuenta = string.Empty;
            _direccioncomercial_bancopoblacion = string.Empty;
            _direccioncomercial_movil = string.Empty;
            _direccioncomercial_referencia1 = string.Empty;
            _direccioncomercial_referencia2 = string.Empty;
            _direccioncomercial_observaciones = string.Empty;
            _direccioncomercial_bancobic = string.Empty;
            _direccioncomercial_bancoiban = string.Empty;
            _direccioncomercial_identificacion = string.Empty;
            _tarifacodigo = string.Empty;
            _tarifaportesdebidocodigo = string.Empty;
            _actividadcodigo = string.Empty;
            _grupocodigo = string.Empty;
            // This is 1900-01-01 00:00 with DateTimeKind.Unspecified, not default(DateTime), which
            // is 0001-01-01. For example, new ClienteVO().Alta.Year is 1900, and comparing it to
            // new DateTime(1900, 1, 1) gives true.
            _alta = new DateTime(1900, 1, 1);
            _formapagocodigo = string.Empty;
            // Stored as text rather than a number, with empty as the default. Nothing here parses
            // it, so any string, including non-numeric text, is kept as given.
            _formapagodias = string.Empty;
            // The int starts at 0. The setter takes any int, negatives included, because no range
            // is checked anywhere in this class.
            _visto = 0;
            // Every bool flag starts false here and in the lines that follow. A
            // default-constructed object therefore has all of them off until a caller sets them.
            _facturafisica = false;
            _facturafisicadetalle = false;
            _facturaelectronica = false;
            _facturaelectronicadetalle = false;
            _facturaemail = string.Empty;
            _facturaemailcopia = string.Empty;
            _departamentoobligatorio = false;
            _facturapordepartamento = false;
            _ventascomercialcodigo = string.Empty;
            _ventasjefecodigo = string.Empty;
            _facturasindepartamentos = false;
            _cuentacontable = string.Empty;
            _cecoobligatorio = false;
            // All six schedule values get the same 1900-01-01 00:00 value. Code that reads only
            // the time of day sees TimeOfDay equal to TimeSpan.Zero, and the date part is
            // 1900-01-01 as well.
            _horariomananai = new DateTime(1900, 1, 1);
            _horariomananao = new DateTime(1900, 1, 1);
            _horariotardei = new DateTime(1900, 1, 1);
            _horariotardeo = new DateTime(1900, 1, 1);
            _horariosabadoi = new DateTime(1900, 1, 1);
            _horariosabadoo = new DateTime(1900, 1, 1);
            _cobroinmediato = false;
            // Like the value set from _formapagodias, this is a string holding empty by default.
            // It is never converted to a number in this class.
            _cobrodias = string.Empty;
            _cobroaplazado = false;
            _clientereferenciaimprimircb = false;
            // An int status value that starts at 0. Nothing here restricts it to a set of allowed
            // values.
            _estatuscodigo = 0;
            _notas = string.Empty;
            _tarifaurbanocodigo = string.Empty;
            _facturaexceldetalle = false;
            // This gets the same 1900-01-01 value as _alta, so on a fresh object Baja equals Alta,
            // and a test such as Baja > Alta is false.
            _baja = new DateTime(1900, 1, 1);
            _vehiculocodigo = string.Empty;
            // This flag starts false and is independent of _baja. Setting one never changes the
            // other.
            _activo = false;
            // Both timestamps start at the 1900 value. Nothing in the class updates them when
            // other properties change.
            _creado = new DateTime(1900, 1, 1);
            _modificado = new DateTime(1900, 1, 1);
            // A string, not a System.Guid, so it starts empty and no format is generated or
            // checked here.
            _guid = string.Empty;
        }

        /// <summary>
        /// The arguments are positional and follow the order of the field declarations. Arguments
        /// of the same type can be swapped without any compile error; for example, a trade-name
        /// value passed in the _Razonsocial slot still builds. Nulls and default(DateTime) are
        /// stored as given, unlike the defaults of the parameterless constructor.
        /// </summary>
        public ClienteVO
        (
            long _Id,
                string _SociedadCodigo,
                string _Codigo,
                string _Razonsocial,
                string _Nombrecomercial,
                string _Identificacionfiscal,
                string _ClienteReferencia,
                string _ArticuloCodigo,
                string _Direccion_Codigo,
                string _Direccion_Contacto,
                string _Direccion_Pais,
                string _Direccion_Provincia,
                string _Direccion_Poblacion,
                string _Direccion_CodigoPostal,
                string _Direccion_Via,
                string _Direccion_Direccion,
                string _Direccion_Numero,
                string _Direccion_Piso,
                string _Direccion_Telefono,
                string _Direccion_Fax,
                string _Direccion_Zona,
                string _Direccion_Email,
                string _Direccion_Web,
                string _Direccion_BancoContacto,
                string _Direccion_BancoNombre,
                string _Direccion_BancoDireccion,
                string _Direccion_BancoCuenta,
                string _Direccion_BancoPoblacion,
                string _Direccion_Movil,
                string _Direccion_Referencia1,
                string _Direccion_Referencia2,
                string _Direccion_Observaciones,
                string _Direccion_Bancobic,
                string _Direccion_Bancoiban,
                string _Direccion_Identificacion,
                string _Direccioncomercial_Codigo,
                string _Direccioncomercial_Contacto,
                string _Direccioncomercial_Pais,
                string _Direccioncomercial_Provincia,
                string _Direccioncomercial_Poblacion,
                string _Direccioncomercial_CodigoPostal,
                string _Direccioncomercial_Via,
                string _Direccioncomercial_Direccion,
                string _Direccioncomercial_Numero,
                string _Direccioncomercial_Piso,
                string _Direccioncomercial_Telefono,
                string _Direccioncomercial_Fax,
                string _Direccioncomercial_Zona,
                string _Direccioncomercial_Email,
                string _Direccioncomercial_Web,
                string _Direccioncomercial_BancoContacto,
                string _Direccioncomercial_BancoNombre,
                string _Direccioncomercial_BancoDireccion,
                string _Direccioncomercial_BancoCuenta,
                string _Direccioncomercial_BancoPoblacion,
                string _Direccioncomercial_Movil,
                string _Direccioncomercial_Referencia1,
                string _Direccioncomercial_Referencia2,
                string _Direccioncomercial_Observaciones,
                string _Direccioncomercial_Bancobic,
                string _Direccioncomercial_Bancoiban,
                string _Direccioncomercial_Identificacion,
                string _TarifaCodigo,
                string _TarifaPortesDebidoCodigo,
                string _ActividadCodigo,
                string _GrupoCodigo,
                DateTime _Alta,
                string _FormapagoCodigo,
                string _Formapagodias,
                int _Visto,
                bool _Facturafisica,
                bool _FacturafisicaDetalle,
                bool _Facturaelectronica,
                bool _FacturaelectronicaDetalle,
                string _FacturaEmail,
                string _FacturaEmailcopia,
                bool _Departamentoobligatorio,
                bool _FacturaporDepartamento,
                string _VentascomercialCodigo,
                string _VentasjefeCodigo,
                bool _FacturasinDepartamentos,
                string _Cuentacontable,
                bool _Cecoobligatorio,
                DateTime _Horariomananai,
                DateTime _Horariomananao,
                DateTime _Horariotardei,
                DateTime _Horariotardeo,
                DateTime _HorarioSabadoi,
                DateTime _HorarioSabadoo,
                bool _Cobroinmediato,
                string _Cobrodias,
                bool _Cobroaplazado,
                bool _ClienteReferenciaimprimircb,
                int _EstatusCodigo,
                string _Notas,
                string _TarifaurbanoCodigo,
                bool _FacturaexcelDetalle,
                DateTime _Baja,
                string _VehiculoCodigo,
                bool _Activo,
                DateTime _Creado,
                DateTime _Modificado,
                string _Guid
        )
        {
            // Writes go to the fields, not the properties, so OnPropertyChanged is not called for
            // any of these values while the object is being built.
            _id = _Id;
            _sociedadcodigo = _SociedadCodigo;
            _codigo = _Codigo;
            _razonsocial = _Razonsocial;
            _nombrecomercial = _Nombrecomercial;
            _identificacionfiscal = _Identificacionfiscal;
            _clientereferencia = _ClienteReferencia;
            _articulocodigo = _ArticuloCodigo;
            // The first address group starts here and runs through _direccion_identificacion. Its
            // parameter order matches the field order, so adding an address field means adding it
            // in the same place in the parameter list, in this block, in the parameterless
            // constructor and as a property.
            _direccion_codigo = _Direccion_Codigo;
            _direccion_contacto = _Direccion_Contacto;
            _direccion_pais = _Direccion_Pais;
            _direccion_provincia = _Direccion_Provincia;
            _direccion_poblacion = _Direccion_Poblacion;
            _direccion_codigopostal = _Direccion_CodigoPostal;
            _direccion_via = _Direccion_Via;
            _direccion_direccion = _Direccion_Direccion;
            _direccion_numero = _Direccion_Numero;
            _direccion_piso = _Direccion_Piso;
            _direccion_telefono = _Direccion_Telefono;
            _direccion_fax = _Direccion_Fax;
            _direccion_zona = _Direccion_Zona;
            _direccion_email = _Direccion_Email;
            _direccion_web = _Direccion_Web;
            _direccion_bancocontacto = _Direccion_BancoContacto;
            _direccion_banconombre = _Direccion_BancoNombre;
            _direccion_bancodireccion = _Direccion_BancoDireccion;
            _direccion_bancocuenta = _Direccion_BancoCuenta;
            _direccion_bancopoblacion = _Direccion_BancoPoblacion;
            _direccion_movil = _Direccion_Movil;
            _direccion_referencia1 = _Direccion_Referencia1;
            _direccion_referencia2 = _Direccion_Referencia2;
            _direccion_observaciones = _Direccion_Observaciones;
            _direccion_bancobic = _Direccion_Bancobic;
            _direccion_bancoiban = _Direccion_Bancoiban;
            _direccion_identificacion = _Direccion_Identificacion;
            // The second address group uses the same parameter order as the first. An argument
            // list that was right for one group stays right when aimed at the other only if the
            // groups stay aligned.
            _direccioncomercial_codigo = _Direccioncomercial_Codigo;
            _direccioncomercial_contacto = _Direccioncomercial_Contacto;
            _direccioncomercial_pais = _Direccioncomercial_Pais;
            _direccioncomercial_provincia = _Direccioncomercial_Provincia;
            _direccioncomercial_poblacion = _Direccioncomercial_Poblacion;
            _direccioncomercial_codigopostal = _Direccioncomercial_CodigoPostal;
            _direccioncomercial_via = _Direccioncomercial_Via;
            _direccioncomercial_direccion = _Direccioncomercial_Direccion;
            _direccioncomercial_numero = _Direccioncomercial_Numero;
            _direccioncomercial_piso = _Direccioncomercial_Piso;
            _direccioncomercial_telefono = _Direccioncomercial_Telefono;
            _direccioncomercial_fax = _Direccioncomercial_Fax;
            _direccioncomercial_zona = _Direccioncomercial_Zona;
            _direccioncomercial_email = _Direccioncomercial_Email;
            _direccioncomercial_web = _Direccioncomercial_Web;
            _direccioncomercial_bancocontacto = _Direccioncomercial_BancoContacto;
            _direccioncomercial_banconombre = _Direccioncomercial_BancoNombre;
            _direccioncomercial_bancodireccion = _Direccioncomercial_BancoDireccion;
            _direccioncomercial_bancocuenta = _Direccioncomercial_BancoCuenta;
            _direccioncomercial_bancopoblacion = _Direccioncomercial_BancoPoblacion;
            _direccioncomercial_movil = _Direccioncomercial_Movil;
            _direccioncomercial_referencia1 = _Direccioncomercial_Referencia1;
            _direccioncomercial_referencia2 = _Direccioncomercial_Referencia2;
            _direccioncomercial_observaciones = _Direccioncomercial_Observaciones;
            _direccioncomercial_bancobic = _Direccioncomercial_Bancobic;
            _direccioncomercial_bancoiban = _Direccioncomercial_Bancoiban;
            _direccioncomercial_identificacion = _Direccioncomercial_Identificacion;
            _tarifacodigo = _TarifaCodigo;
            _tarifaportesdebidocodigo = _TarifaPortesDebidoCodigo;
            _actividadcodigo = _ActividadCodigo;
            _grupocodigo = _GrupoCodigo;
            // The DateTime is stored unchanged, Kind included. Passing default(DateTime) gives
            // 0001-01-01 here, not the 1900 value the parameterless constructor uses.
            _alta = _Alta;
            _formapagocodigo = _FormapagoCodigo;
            _formapagodias = _Formapagodias;
            _visto = _Visto;
            _facturafisica = _Facturafisica;
            _facturafisicadetalle = _FacturafisicaDetalle;
            _facturaelectronica = _Facturaelectronica;
            _facturaelectronicadetalle = _FacturaelectronicaDetalle;
            _facturaemail = _FacturaEmail;
            _facturaemailcopia = _FacturaEmailcopia;
            _departamentoobligatorio = _Departamentoobligatorio;
            _facturapordepartamento = _FacturaporDepartamento;
            _ventascomercialcodigo = _VentascomercialCodigo;
            _ventasjefecodigo = _VentasjefeCodigo;
            _facturasindepartamentos = _FacturasinDepartamentos;
            _cuentacontable = _Cuentacontable;
            _cecoobligatorio = _Cecoobligatorio;
            // The schedule values are full DateTime values, so the date part passed in is kept
            // along with the time.
            _horariomananai = _Horariomananai;
            _horariomananao = _Horariomananao;
            _horariotardei = _Horariotardei;
            _horariotardeo = _Horariotardeo;
            _horariosabadoi = _HorarioSabadoi;
            _horariosabadoo = _HorarioSabadoo;
            _cobroinmediato = _Cobroinmediato;
            _cobrodias = _Cobrodias;
            _cobroaplazado = _Cobroaplazado;
            _clientereferenciaimprimircb = _ClienteReferenciaimprimircb;
            _estatuscodigo = _EstatusCodigo;
            _notas = _Notas;
            _tarifaurbanocodigo = _TarifaurbanoCodigo;
            _facturaexceldetalle = _FacturaexcelDetalle;
            // The value is stored unchanged. A default(DateTime) argument makes Baja earlier than
            // an Alta of 1900-01-01, whereas the parameterless constructor makes the two equal.
            _baja = _Baja;
            _vehiculocodigo = _VehiculoCodigo;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            // This is the last assignment. No compile-time link ties the fields, the parameters,
            // the defaults and the properties together, so each one has to be kept in step by
            // hand.
            _guid = _Guid;
        }

        /// <summary>
        /// Each backing field from here on is read and written only by its own property and the two
        /// constructors.
        /// </summary>
        private long _id;
        public long Id
        {
            get { return _id; }
            // Each setter stores first and then notifies, so anything reacting inside
            // OnPropertyChanged reads the new value. No equality check is made: setting Id to 5
            // twice calls OnPropertyChanged("Id") twice.
            set { _id = value; OnPropertyChanged("Id"); }
        }

        private string _sociedadcodigo;
        public string SociedadCodigo
        {
            get { return _sociedadcodigo; }
            // The setter accepts null, so a default-constructed object that had an empty string
            // here can later hold null.
            set { _sociedadcodigo = value; OnPropertyChanged("SociedadCodigo"); }
        }

        private string _codigo;
        public string Codigo
        {
            get { return _codigo; }
            // The name passed to OnPropertyChanged is a string literal. Renaming the property
            // without also editing the literal leaves the call passing the old name.
            set { _codigo = value; OnPropertyChanged("Codigo"); }
        }

        private string _razonsocial;
        public string Razonsocial
        {
            get { return _razonsocial; }
            // As with every string setter in this class, the value is stored as given, with no
            // trimming, no length limit and no casing change.
            set { _razonsocial = value; OnPropertyChanged("Razonsocial"); }
        }

        private string _nombrecomercial;
        public string Nombrecomercial
        {
            get { return _nombrecomercial; }
            set { _nombrecomercial = value; OnPropertyChanged("Nombrecomercial"); }
        }

        private string _identificacionfiscal;
        public string Identificacionfiscal
        {
            get { return _identificacionfiscal; }
            // Nothing here checks the format of the stored text, so any string, including empty or
            // null, is kept.
            set { _identificacionfiscal = value; OnPropertyChanged("Identificacionfiscal"); }
        }

        private string _clientereferencia;
        public string ClienteReferencia
        {
            get { return _clientereferencia; }
            // This value is independent of the flag stored in _clientereferenciaimprimircb.
            // Setting one never changes the other.
            set { _clientereferencia = value; OnPropertyChanged("ClienteReferencia"); }
        }

        private string _articulocodigo;
        public string ArticuloCodigo
        {
            get { return _articulocodigo; }
            set { _articulocodigo = value; OnPropertyChanged("ArticuloCodigo"); }
        }

        private string _direccion_codigo;
        public string Direccion_Codigo
        {
            get { return _direccion_codigo; }
            // The first address group. Each of its properties follows the same store-then-notify
            // pattern and passes its own name, Direccion_ prefix included.
            set { _direccion_codigo = value; OnPropertyChanged("Direccion_Codigo"); }
        }

        private string _direccion_contacto;
        public string Direccion_Contacto
        {
            get { return _direccion_contacto; }
            set { _direccion_contacto = value; OnPropertyChanged("Direccion_Contacto"); }
        }

        private string _direccion_pais;
        public string Direccion_Pais
        {
            get { return _direccion_pais; }
            set { _direccion_pais = value; OnPropertyChanged("Direccion_Pais"); }
        }

        private string _direccion_provincia;
        public string Direccion_Provincia
        {
            get { return _direccion_provincia; }
            set { _direccion_provincia = value; OnPropertyChanged("Direccion_Provincia"); }
        }

        private string _direccion_poblacion;
        public string Direccion_Poblacion
        {
            get { return _direccion_poblacion; }
            set { _direccion_poblacion = value; OnPropertyChanged("Direccion_Poblacion"); }
        }

        private string _direccion_codigopostal;
        public string Direccion_CodigoPostal
        {
            get { return _direccion_codigopostal; }
            // Kept as text, so leading zeros in the value survive. No length or digit check is
            // made here.
            set { _direccion_codigopostal = value; OnPropertyChanged("Direccion_CodigoPostal"); }
        }

        private string _direccion_via;
        public string Direccion_Via
        {
            get { return _direccion_via; }
            set { _direccion_via = value; OnPropertyChanged("Direccion_Via"); }
        }

        private string _direccion_direccion;
        public string Direccion_Direccion
        {
            get { return _direccion_direccion; }
            set { _direccion_direccion = value; OnPropertyChanged("Direccion_Direccion"); }
        }

        private string _direccion_numero;
        public string Direccion_Numero
        {
            get { return _direccion_numero; }
            set { _direccion_numero = value; OnPropertyChanged("Direccion_Numero"); }
        }

        private string _direccion_piso;
        public string Direccion_Piso
        {
            get { return _direccion_piso; }
            set { _direccion_piso = value; OnPropertyChanged("Direccion_Piso"); }
        }

        private string _direccion_telefono;
        public string Direccion_Telefono
        {
            get { return _direccion_telefono; }
            set { _direccion_telefono = value; OnPropertyChanged("Direccion_Telefono"); }
        }

        private string _direccion_fax;
        public string Direccion_Fax
        {
            get { return _direccion_fax; }
            set { _direccion_fax = value; OnPropertyChanged("Direccion_Fax"); }
        }

        private string _direccion_zona;
        public string Direccion_Zona
        {
            get { return _direccion_zona; }
            set { _direccion_zona = value; OnPropertyChanged("Direccion_Zona"); }
        }

        private string _direccion_email;
        public string Direccion_Email
        {
            get { return _direccion_email; }
            // The email text is stored unvalidated; an empty string or text without "@" is
            // accepted.
            set { _direccion_email = value; OnPropertyChanged("Direccion_Email"); }
        }

        private string _direccion_web;
        public string Direccion_Web
        {
            get { return _direccion_web; }
            set { _direccion_web = value; OnPropertyChanged("Direccion_Web"); }
        }

        private string _direccion_bancocontacto;
        public string Direccion_BancoContacto
        {
            get { return _direccion_bancocontacto; }
            set { _direccion_bancocontacto = value; OnPropertyChanged("Direccion_BancoContacto"); }
        }

        private string _direccion_banconombre;
        public string Direccion_BancoNombre
        {
            get { return _direccion_banconombre; }
            set { _direccion_banconombre = value; OnPropertyChanged("Direccion_BancoNombre"); }
        }

        private string _direccion_bancodireccion;
        public string Direccion_BancoDireccion
        {
            get { return _direccion_bancodireccion; }
            set { _direccion_bancodireccion = value; OnPropertyChanged("Direccion_BancoDireccion"); }
        }

        private string _direccion_bancocuenta;
        public string Direccion_BancoCuenta
        {
            get { return _direccion_bancocuenta; }
            // The bank values in this group are plain strings with no checks between them. For
            // example, an account number stored here is not compared to the value in
            // Direccion_Bancoiban.
            set { _direccion_bancocuenta = value; OnPropertyChanged("Direccion_BancoCuenta"); }
        }

        private string _direccion_bancopoblacion;
        public string Direccion_BancoPoblacion
        {
            get { return _direccion_bancopoblacion; }
            set { _direccion_bancopoblacion = value; OnPropertyChanged("Direccion_BancoPoblacion"); }
        }

        private string _direccion_movil;
        public string Direccion_Movil
        {
            get { return _direccion_movil; }
            set { _direccion_movil = value; OnPropertyChanged("Direccion_Movil"); }
        }

        private string _direccion_referencia1;
        public string Direccion_Referencia1
        {
            get { return _direccion_referencia1; }
            set { _direccion_referencia1 = value; OnPropertyChanged("Direccion_Referencia1"); }
        }

        private string _direccion_referencia2;
        public string Direccion_Referencia2
        {
            get { return _direccion_referencia2; }
            set { _direccion_referencia2 = value; OnPropertyChanged("Direccion_Referencia2"); }
        }

        private string _direccion_observaciones;
        public string Direccion_Observaciones
        {
            get { return _direccion_observaciones; }
            set { _direccion_observaciones = value; OnPropertyChanged("Direccion_Observaciones"); }
        }

        private string _direccion_bancobic;
        public string Direccion_Bancobic
        {
            get { return _direccion_bancobic; }
            // No format or length check is made on this value.
            set { _direccion_bancobic = value; OnPropertyChanged("Direccion_Bancobic"); }
        }

        private string _direccion_bancoiban;
        public string Direccion_Bancoiban
        {
            get { return _direccion_bancoiban; }
            // Stored exactly as given. Spaces or lowercase letters in the value are kept, and no
            // checksum is computed.
            set { _direccion_bancoiban = value; OnPropertyChanged("Direccion_Bancoiban"); }
        }

        private string _direccion_identificacion;
        public string Direccion_Identificacion
        {
            get { return _direccion_identificacion; }
            set { _direccion_identificacion = value; OnPropertyChanged("Direccion_Identificacion"); }
        }

        private string _direccioncomercial_codigo;
        public string Direccioncomercial_Codigo
        {
            get { return _direccioncomercial_codigo; }
            // The second address group starts here. Its properties have the same suffixes as the
            // first group but pass names with the Direccioncomercial_ prefix to OnPropertyChanged.
            set { _direccioncomercial_codigo = value; OnPropertyChanged("Direccioncomercial_Codigo"); }
        }

        private string _direccioncomercial_contacto;
        public string Direccioncomercial_Contacto
        {
            get { return _direccioncomercial_contacto; }
            set { _direccioncomercial_contacto = value; OnPropertyChanged("Direccioncomercial_Contacto"); }
        }

        private string _direccioncomercial_pais;
        public string Direccioncomercial_Pais
        {
            get { return _direccioncomercial_pais; }
            set { _direccioncomercial_pais = value; OnPropertyChanged("Direccioncomercial_Pais"); }
        }

        private string _direccioncomercial_provincia;
        public string Direccioncomercial_Provincia
        {
            get { return _direccioncomercial_provincia; }
            set { _direccioncomercial_provincia = value; OnPropertyChanged("Direccioncomercial_Provincia"); }
        }

        private string _direccioncomercial_poblacion;
        public string Direccioncomercial_Poblacion
        {
            get { return _direccioncomercial_poblacion; }
            set { _direccioncomercial_poblacion = value; OnPropertyChanged("Direccioncomercial_Poblacion"); }
        }

        private string _direccioncomercial_codigopostal;
        public string Direccioncomercial_CodigoPostal
        {
            get { return _direccioncomercial_codigopostal; }
            // Like the code in the first group, this is text and is kept exactly as given.
            set { _direccioncomercial_codigopostal = value; OnPropertyChanged("Direccioncomercial_CodigoPostal"); }
        }

        private string _direccioncomercial_via;
        public string Direccioncomercial_Via
        {
            get { return _direccioncomercial_via; }
            set { _direccioncomercial_via = value; OnPropertyChanged("Direccioncomercial_Via"); }
        }

        private string _direccioncomercial_direccion;
        public string Direccioncomercial_Direccion
        {
            get { return _direccioncomercial_direccion; }
            set { _direccioncomercial_direccion = value; OnPropertyChanged("Direccioncomercial_Direccion"); }
        }

        private string _direccioncomercial_numero;
        public string Direccioncomercial_Numero
        {
            get { return _direccioncomercial_numero; }
            set { _direccioncomercial_numero = value; OnPropertyChanged("Direccioncomercial_Numero"); }
        }

        private string _direccioncomercial_piso;
        public string Direccioncomercial_Piso
        {
            get { return _direccioncomercial_piso; }
            set { _direccioncomercial_piso = value; OnPropertyChanged("Direccioncomercial_Piso"); }
        }

        private string _direccioncomercial_telefono;
        public string Direccioncomercial_Telefono
        {
            get { return _direccioncomercial_telefono; }
            set { _direccioncomercial_telefono = value; OnPropertyChanged("Direccioncomercial_Telefono"); }
        }

        private string _direccioncomercial_fax;
        public string Direccioncomercial_Fax
        {
            get { return _direccioncomercial_fax; }
            set { _direccioncomercial_fax = value; OnPropertyChanged("Direccioncomercial_Fax"); }
        }

        private string _direccioncomercial_zona;
        public string Direccioncomercial_Zona
        {
            get { return _direccioncomercial_zona; }
            set { _direccioncomercial_zona = value; OnPropertyChanged("Direccioncomercial_Zona"); }
        }

        private string _direccioncomercial_email;
        public string Direccioncomercial_Email
        {
            get { return _direccioncomercial_email; }
            // Like Direccion_Email, this value is stored with no format check.
            set { _direccioncomercial_email = value; OnPropertyChanged("Direccioncomercial_Email"); }
        }

        private string _direccioncomercial_web;
        public string Direccioncomercial_Web
        {
            get { return _direccioncomercial_web; }
            set { _direccioncomercial_web = value; OnPropertyChanged("Direccioncomercial_Web"); }
        }

        private string _direccioncomercial_bancocontacto;
        public string Direccioncomercial_BancoContacto
        {
            get { return _direccioncomercial_bancocontacto; }
            set { _direccioncomercial_bancocontacto = value; OnPropertyChanged("Direccioncomercial_BancoContacto"); }
        }

        private string _direccioncomercial_banconombre;
        public string Direccioncomercial_BancoNombre
        {
            get { return _direccioncomercial_banconombre; }
            set { _direccioncomercial_banconombre = value; OnPropertyChanged("Direccioncomercial_BancoNombre"); }
        }

        private string _direccioncomercial_bancodireccion;
        public string Direccioncomercial_BancoDireccion
        {
            get { return _direccioncomercial_bancodireccion; }
            set { _direccioncomercial_bancodireccion = value; OnPropertyChanged("Direccioncomercial_BancoDireccion"); }
        }

        private string _direccioncomercial_bancocuenta;
        public string Direccioncomercial_BancoCuenta
        {
            get { return _direccioncomercial_bancocuenta; }
            set { _direccioncomercial_bancocuenta = value; OnPropertyChanged("Direccioncomercial_BancoCuenta"); }
        }

        private string _direccioncomercial_bancopoblacion;
        public string Direccioncomercial_BancoPoblacion
        {
            get { return _direccioncomercial_bancopoblacion; }
            set { _direccioncomercial_bancopoblacion = value; OnPropertyChanged("Direccioncomercial_BancoPoblacion"); }
        }

        private string _direccioncomercial_movil;
        public string Direccioncomercial_Movil
        {
            get { return _direccioncomercial_movil; }
            set { _direccioncomercial_movil = value; OnPropertyChanged("Direccioncomercial_Movil"); }
        }

        private string _direccioncomercial_referencia1;
        public string Direccioncomercial_Referencia1
        {
            get { return _direccioncomercial_referencia1; }
            set { _direccioncomercial_referencia1 = value; OnPropertyChanged("Direccioncomercial_Referencia1"); }
        }

        private string _direccioncomercial_referencia2;
        public string Direccioncomercial_Referencia2
        {
            get { return _direccioncomercial_referencia2; }
            set { _direccioncomercial_referencia2 = value; OnPropertyChanged("Direccioncomercial_Referencia2"); }
        }

        private string _direccioncomercial_observaciones;
        public string Direccioncomercial_Observaciones
        {
            get { return _direccioncomercial_observaciones; }
            set { _direccioncomercial_observaciones = value; OnPropertyChanged("Direccioncomercial_Observaciones"); }
        }

        private string _direccioncomercial_bancobic;
        public string Direccioncomercial_Bancobic
        {
            get { return _direccioncomercial_bancobic; }
            set { _direccioncomercial_bancobic = value; OnPropertyChanged("Direccioncomercial_Bancobic"); }
        }

        private string _direccioncomercial_bancoiban;
        public string Direccioncomercial_Bancoiban
        {
            get { return _direccioncomercial_bancoiban; }
            // No format or checksum check is made here, the same as for Direccion_Bancoiban.
            set { _direccioncomercial_bancoiban = value; OnPropertyChanged("Direccioncomercial_Bancoiban"); }
        }

        private string _direccioncomercial_identificacion;
        public string Direccioncomercial_Identificacion
        {
            get { return _direccioncomercial_identificacion; }
            // This is the last property of the second address group. It matches
            // Direccion_Identificacion in type and default.
            set { _direccioncomercial_identificacion = value; OnPropertyChanged("Direccioncomercial_Identificacion"); }
        }

        private string _tarifacodigo;
        public string TarifaCodigo
        {
            get { return _tarifacodigo; }
            // The code properties from here on are plain strings. Nothing in this class looks them
            // up or checks that they exist elsewhere.
            set { _tarifacodigo = value; OnPropertyChanged("TarifaCodigo"); }
        }

        private string _tarifaportesdebidocodigo;
        public string TarifaPortesDebidoCodigo
        {
            get { return _tarifaportesdebidocodigo; }
            set { _tarifaportesdebidocodigo = value; OnPropertyChanged("TarifaPortesDebidoCodigo"); }
        }

        private string _actividadcodigo;
        public string ActividadCodigo
        {
            get { return _actividadcodigo; }
            set { _actividadcodigo = value; OnPropertyChanged("ActividadCodigo"); }
        }

        private string _grupocodigo;
        public string GrupoCodigo
        {
            get { return _grupocodigo; }
            set { _grupocodigo = value; OnPropertyChanged("GrupoCodigo"); }
        }

        private DateTime _alta;
        public DateTime Alta
        {
            get { return _alta; }
            // The setter accepts any DateTime, including values earlier than the 1900 default and
            // values with any Kind.
            set { _alta = value; OnPropertyChanged("Alta"); }
        }

        private string _formapagocodigo;
        public string FormapagoCodigo
        {
            get { return _formapagocodigo; }
            set { _formapagocodigo = value; OnPropertyChanged("FormapagoCodigo"); }
        }

        private string _formapagodias;
        public string Formapagodias
        {
            get { return _formapagodias; }
            // A string, so values such as "30" or "30,60" are both stored as text without being
            // split or parsed.
            set { _formapagodias = value; OnPropertyChanged("Formapagodias"); }
        }

        private int _visto;
        public int Visto
        {
            get { return _visto; }
            // An int with no range check. The setter notifies even when the same number is written
            // again.
            set { _visto = value; OnPropertyChanged("Visto"); }
        }

        private bool _facturafisica;
        public bool Facturafisica
        {
            get { return _facturafisica; }
            // The invoice flags that follow are separate bools. Setting one never changes another,
            // so every combination of true and false can be stored.
            set { _facturafisica = value; OnPropertyChanged("Facturafisica"); }
        }

        private bool _facturafisicadetalle;
        public bool FacturafisicaDetalle
        {
            get { return _facturafisicadetalle; }
            set { _facturafisicadetalle = value; OnPropertyChanged("FacturafisicaDetalle"); }
        }

        private bool _facturaelectronica;
        public bool Facturaelectronica
        {
            get { return _facturaelectronica; }
            set { _facturaelectronica = value; OnPropertyChanged("Facturaelectronica"); }
        }

        private bool _facturaelectronicadetalle;
        public bool FacturaelectronicaDetalle
        {
            get { return _facturaelectronicadetalle; }
            set { _facturaelectronicadetalle = value; OnPropertyChanged("FacturaelectronicaDetalle"); }
        }

        private string _facturaemail;
        public string FacturaEmail
        {
            get { return _facturaemail; }
            // Stored unvalidated. This value and FacturaEmailcopia are independent, and either may
            // be empty while the other is set.
            set { _facturaemail = value; OnPropertyChanged("FacturaEmail"); }
        }

        private string _facturaemailcopia;
        public string FacturaEmailcopia
        {
            get { return _facturaemailcopia; }
            set { _facturaemailcopia = value; OnPropertyChanged("FacturaEmailcopia"); }
        }

        private bool _departamentoobligatorio;
        public bool Departamentoobligatorio
        {
            get { return _departamentoobligatorio; }
            // Nothing in this class ties this flag to FacturaporDepartamento or
            // FacturasinDepartamentos.
            set { _departamentoobligatorio = value; OnPropertyChanged("Departamentoobligatorio"); }
        }

        private bool _facturapordepartamento;
        public bool FacturaporDepartamento
        {
            get { return _facturapordepartamento; }
            // This flag and FacturasinDepartamentos are separate fields. Nothing in this class
            // stops both from being true at once.
            set { _facturapordepartamento = value; OnPropertyChanged("FacturaporDepartamento"); }
        }

        private string _ventascomercialcodigo;
        public string VentascomercialCodigo
        {
            get { return _ventascomercialcodigo; }
            set { _ventascomercialcodigo = value; OnPropertyChanged("VentascomercialCodigo"); }
        }

        private string _ventasjefecodigo;
        public string VentasjefeCodigo
        {
            get { return _ventasjefecodigo; }
            set { _ventasjefecodigo = value; OnPropertyChanged("VentasjefeCodigo"); }
        }

        private bool _facturasindepartamentos;
        public bool FacturasinDepartamentos
        {
            get { return _facturasindepartamentos; }
            // This flag is independent of FacturaporDepartamento; setting it leaves that flag
            // unchanged.
            set { _facturasindepartamentos = value; OnPropertyChanged("FacturasinDepartamentos"); }
        }

        private string _cuentacontable;
        public string Cuentacontable
        {
            get { return _cuentacontable; }
            // Text with no format check, so any string is accepted and stored as given.
            set { _cuentacontable = value; OnPropertyChanged("Cuentacontable"); }
        }

        private bool _cecoobligatorio;
        public bool Cecoobligatorio
        {
            get { return _cecoobligatorio; }
            // A bool that starts false. No other property in this class reads it.
            set { _cecoobligatorio = value; OnPropertyChanged("Cecoobligatorio"); }
        }

        private DateTime _horariomananai;
        public DateTime Horariomananai
        {
            get { return _horariomananai; }
            // The whole DateTime is stored, date included. Two values with the same time but
            // different dates compare as different.
            set { _horariomananai = value; OnPropertyChanged("Horariomananai"); }
        }

        private DateTime _horariomananao;
        public DateTime Horariomananao
        {
            get { return _horariomananao; }
            set { _horariomananao = value; OnPropertyChanged("Horariomananao"); }
        }

        private DateTime _horariotardei;
        public DateTime Horariotardei
        {
            get { return _horariotardei; }
            // This has the same type and the same 1900-01-01 00:00 default as Horariomananai. The
            // class never checks that it comes after the morning values.
            set { _horariotardei = value; OnPropertyChanged("Horariotardei"); }
        }

        private DateTime _horariotardeo;
        public DateTime Horariotardeo
        {
            get { return _horariotardeo; }
            set { _horariotardeo = value; OnPropertyChanged("Horariotardeo"); }
        }

        private DateTime _horariosabadoi;
        public DateTime HorarioSabadoi
        {
            get { return _horariosabadoi; }
            // The two Saturday values are stored independently. Nothing checks that the second is
            // later than the first.
            set { _horariosabadoi = value; OnPropertyChanged("HorarioSabadoi"); }
        }

        private DateTime _horariosabadoo;
        public DateTime HorarioSabadoo
        {
            get { return _horariosabadoo; }
            set { _horariosabadoo = value; OnPropertyChanged("HorarioSabadoo"); }
        }

        private bool _cobroinmediato;
        public bool Cobroinmediato
        {
            get { return _cobroinmediato; }
            // This flag and Cobroaplazado are separate bools with no rule between them, so both
            // can be true or both false.
            set { _cobroinmediato = value; OnPropertyChanged("Cobroinmediato"); }
        }

        private string _cobrodias;
        public string Cobrodias
        {
            get { return _cobrodias; }
            // The text is never parsed into days here. An empty string is the default and is a
            // valid stored value.
            set { _cobrodias = value; OnPropertyChanged("Cobrodias"); }
        }

        private bool _cobroaplazado;
        public bool Cobroaplazado
        {
            get { return _cobroaplazado; }
            // Setting this flag leaves Cobroinmediato unchanged.
            set { _cobroaplazado = value; OnPropertyChanged("Cobroaplazado"); }
        }

        private bool _clientereferenciaimprimircb;
        public bool ClienteReferenciaimprimircb
        {
            get { return _clientereferenciaimprimircb; }
            // This flag does not change ClienteReferencia, and ClienteReferencia does not change
            // it.
            set { _clientereferenciaimprimircb = value; OnPropertyChanged("ClienteReferenciaimprimircb"); }
        }

        private int _estatuscodigo;
        public int EstatusCodigo
        {
            get { return _estatuscodigo; }
            // Any int is accepted, including 0, which is also the default from the parameterless
            // constructor.
            set { _estatuscodigo = value; OnPropertyChanged("EstatusCodigo"); }
        }

        private string _notas;
        public string Notas
        {
            get { return _notas; }
            // This free text is stored as given, with no length limit applied here.
            set { _notas = value; OnPropertyChanged("Notas"); }
        }

        private string _tarifaurbanocodigo;
        public string TarifaurbanoCodigo
        {
            get { return _tarifaurbanocodigo; }
            set { _tarifaurbanocodigo = value; OnPropertyChanged("TarifaurbanoCodigo"); }
        }

        private bool _facturaexceldetalle;
        public bool FacturaexcelDetalle
        {
            get { return _facturaexceldetalle; }
            // Like the other invoice flags, this value stands alone and starts false.
            set { _facturaexceldetalle = value; OnPropertyChanged("FacturaexcelDetalle"); }
        }

        private DateTime _baja;
        public DateTime Baja
        {
            get { return _baja; }
            // Setting Baja does not change Activo or Alta. Each date or flag is updated only by
            // its own setter.
            set { _baja = value; OnPropertyChanged("Baja"); }
        }

        private string _vehiculocodigo;
        public string VehiculoCodigo
        {
            get { return _vehiculocodigo; }
            // Stored as text, with no lookup or check against other data.
            set { _vehiculocodigo = value; OnPropertyChanged("VehiculoCodigo"); }
        }

        private bool _activo;
        public bool Activo
        {
            get { return _activo; }
            // A plain flag. It is not derived from Baja or Alta and is not recomputed when they
            // change.
            set { _activo = value; OnPropertyChanged("Activo"); }
        }

        private DateTime _creado;
        public DateTime Creado
        {
            get { return _creado; }
            // This setter is the only way to change Creado after construction. No other property
            // writes it.
            set { _creado = value; OnPropertyChanged("Creado"); }
        }

        private DateTime _modificado;
        public DateTime Modificado
        {
            get { return _modificado; }
            // Modificado is not touched when other properties change. For example, setting Codigo
            // leaves Modificado at whatever value it held before.
            set { _modificado = value; OnPropertyChanged("Modificado"); }
        }

        private string _guid;
        /// <summary>
        /// Inside this class the simple name Guid binds to this string property, so any use of the
        /// System.Guid type here has to be written as System.Guid.
        /// </summary>
        public string Guid
        {
            get { return _guid; }
            // The stored text is not checked against any GUID format.
            set { _guid = value; OnPropertyChanged("Guid"); }
        }

        /// <summary>
        /// Clone returns object, as ICloneable requires, so callers cast the result back to
        /// ClienteVO.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field, base-class fields included, without running a
            // constructor or any setter, so no OnPropertyChanged call happens. The fields declared
            // in this class are all value types or strings, and strings cannot be changed in
            // place. A later write through a setter on the copy therefore leaves the source
            // object's values unchanged.
            return (ClienteVO)(this.MemberwiseClone());
        }
    }
}
