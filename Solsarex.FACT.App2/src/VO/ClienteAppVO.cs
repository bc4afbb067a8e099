/*
 * Maps one row of the CLIENTES table through sqlite-net attributes, with two address blocks whose
 * members mirror each other under the Direccion_ and Direccioncomercial_ prefixes. It holds every
 * member of CliAppVO except EstatusNombre, with the same declared text lengths, so copying those
 * members into a CliAppVO needs no conversion. Instances come from the parameterless constructor,
 * which sets neutral defaults, or from the positional constructor, which copies its arguments
 * unchanged. Clone yields an independent copy.
 */
using System;
using SQLite;

namespace Solsarex.FACT.App2.VO
{
    [Table("CLIENTES")]
    public class ClienteAppVO : ICloneable
    {
        /// <summary>
        /// Every string starts as string.Empty, every bool as false and every int as 0, so readers
        /// can call string methods without null checks and a saved row holds empty text instead of
        /// NULL.
        /// </summary>
        public ClienteAppVO()
        {
            // Id has no AutoIncrement attribute, so sqlite-net inserts whatever is here; two
            // objects left at 0 collide on the primary key, which means callers must assign Id
            // before inserting.
            Id = 0;
            SociedadCodigo = string.Empty;
            Razonsocial = string.Empty;
            Nombrecomercial = string.Empty;
            Codigo = string.Empty;
            Identificacionfiscal = string.Empty;
            ClienteReferencia = string.Empty;
            ArticuloCodigo = string.Empty;
            // The Direccion_ members and the Direccioncomercial_ members further down run in the
            // same order with the same names after the prefix; keeping the blocks in step means
            // editing both here, in the positional constructor and in the property list.
            Direccion_Codigo = string.Empty;
            Direccion_Contacto = string.Empty;
            Direccion_Pais = string.Empty;
            Direccion_Provincia = string.Empty;
            Direccion_Poblacion = string.Empty;
            Direccion_CodigoPostal = string.Empty;
            Direccion_Via = string.Empty;
            Direccion_Direccion = string.Empty;
            Direccion_Numero = string.Empty;
            Direccion_Piso = string.Empty;
            Direccion_Telefono = string.Empty;
            Direccion_Fax = string.Empty;
            Direccion_Zona = string.Empty;
            Direccion_Email = string.Empty;
            Direccion_Web = string.Empty;
            Direccion_BancoContacto = string.Empty;
            Direccion_BancoNombre = string.Empty;
            Direccion_BancoDireccion = string.Empty;
            Direccion_BancoCuenta = string.Empty;
            Direccion_BancoPoblacion = string.Empty;
            Direccion_Movil = string.Empty;
            Direccion_Referencia1 = string.Empty;
            Direccion_Referencia2 = string.Empty;
            Direccion_Observaciones = string.Empty;
            Direccion_Bancobic = string.Empty;
            Direccion_Bancoiban = string.Empty;
            Direccion_Identificacion = string.Empty;
            Direccioncomercial_Codigo = string.Empty;
            Direccioncomercial_Contacto = string.Empty;
            Direccioncomercial_Pais = string.Empty;
            Direccioncomercial_Provincia = string.Empty;
            Direccioncomercial_Poblacion = string.Empty;
            Direccioncomercial_CodigoPostal = string.Empty;
            Direccioncomercial_Via = string.Empty;
            Direccioncomercial_Direccion = string.Empty;
            Direccioncomercial_Numero = string.Empty;
            Direccioncomercial_Piso = string.Empty;
            Direccioncomercial_Telefono = string.Empty;
            Direccioncomercial_Fax = string.Empty;
            Direccioncomercial_Zona = string.Empty;
            Direccioncomercial_Email = string.Empty;
            Direccioncomercial_Web = string.Empty;
            Direccioncomercial_BancoContacto = string.Empty;
            Direccioncomercial_BancoNombre = string.Empty;
            Direccioncomercial_BancoDireccion = string.Empty;
            Direccioncomercial_BancoCuenta = string.Empty;
            Direccioncomercial_BancoPoblacion = string.Empty;
            Direccioncomercial_Movil = string.Empty;
            Direccioncomercial_Referencia1 = string.Empty;
            Direccioncomercial_Referencia2 = string.Empty;
            Direccioncomercial_Observaciones = string.Empty;
            Direccioncomercial_Bancobic = string.Empty;
            Direccioncomercial_Bancoiban = string.Empty;
            Direccioncomercial_Identificacion = string.Empty;
            TarifaCodigo = string.Empty;
            TarifaPortesDebidoCodigo = string.Empty;
            ActividadCodigo = string.Empty;
            GrupoCodigo = string.Empty;
            // Alta is the first date; it and every other DateTime member begin at 1900-01-01
            // because DateTime cannot be null, so a test for an unset date compares against that
            // value, not DateTime.MinValue.
            Alta = new DateTime(1900, 1, 1);
            FormapagoCodigo = string.Empty;
            // Formapagodias is text, not a number, so any arithmetic on it needs parsing first.
            Formapagodias = string.Empty;
            Visto = 0;
            // This class does not tie a Detalle flag to its base flag, so Facturafisica,
            // Facturaelectronica and their Detalle flags can be set in any combination.
            Facturafisica = false;
            FacturafisicaDetalle = false;
            Facturaelectronica = false;
            FacturaelectronicaDetalle = false;
            FacturaEmail = string.Empty;
            FacturaEmailcopia = string.Empty;
            Departamentoobligatorio = false;
            FacturaporDepartamento = false;
            VentascomercialCodigo = string.Empty;
            VentasjefeCodigo = string.Empty;
            FacturasinDepartamentos = false;
            Cuentacontable = string.Empty;
            Cecoobligatorio = false;
            // The six Horario members share the 1900-01-01 default with the other dates, so a
            // value never set cannot be told apart from one set to midnight on that day.
            Horariomananai = new DateTime(1900, 1, 1);
            Horariomananao = new DateTime(1900, 1, 1);
            Horariotardei = new DateTime(1900, 1, 1);
            Horariotardeo = new DateTime(1900, 1, 1);
            HorarioSabadoi = new DateTime(1900, 1, 1);
            HorarioSabadoo = new DateTime(1900, 1, 1);
            // Cobroinmediato and Cobroaplazado are separate booleans that both start false, and
            // nothing here makes them exclusive; Cobrodias is held as text like Formapagodias.
            Cobroinmediato = false;
            Cobrodias = string.Empty;
            Cobroaplazado = false;
            ClienteReferenciaimprimircb = false;
            EstatusCodigo = 0;
            Notas = string.Empty;
            TarifaurbanoCodigo = string.Empty;
            FacturaexcelDetalle = false;
            Baja = new DateTime(1900, 1, 1);
            VehiculoCodigo = string.Empty;
            Activo = false;
            Creado = new DateTime(1900, 1, 1);
            Modificado = new DateTime(1900, 1, 1);
            Guid = string.Empty;
        }

        /// <summary>
        /// Copies each argument straight into the member of the same name with no null check, so a
        /// null argument leaves that member null. Parameters are positional and many neighbours
        /// share a type, so swapping two strings still compiles; the order also differs from
        /// CliAppVO, where Codigo follows SociedadCodigo rather than Nombrecomercial.
        /// </summary>
        public ClienteAppVO(Int64 _Id, string _SociedadCodigo, string _Razonsocial, string _Nombrecomercial, string _Codigo, string _Identificacionfiscal, string _ClienteReferencia, string _ArticuloCodigo, string _Direccion_Codigo, string _Direccion_Contacto, string _Direccion_Pais, string _Direccion_Provincia, string _Direccion_Poblacion, string _Direccion_CodigoPostal, string _Direccion_Via, string _Direccion_Direccion, string _Direccion_Numero, string _Direccion_Piso, string _Direccion_Telefono, string _Direccion_Fax, string _Direccion_Zona, string _Direccion_Email, string _Direccion_Web, string _Direccion_BancoContacto, string _Direccion_BancoNombre, string _Direccion_BancoDireccion, string _Direccion_BancoCuenta, string _Direccion_BancoPoblacion, string _Direccion_Movil, string _Direccion_Referencia1, string _Direccion_Referencia2, string _Direccion_Observaciones, string _Direccion_Bancobic, string _Direccion_Bancoiban, string _Direccion_Identificacion, string _Direccioncomercial_Codigo, string _Direccioncomercial_Contacto, string _Direccioncomercial_Pais, string _Direccioncomercial_Provincia, string _Direccioncomercial_Poblacion, string _Direccioncomercial_CodigoPostal, string _Direccioncomercial_Via, string _Direccioncomercial_Direccion, string _Direccioncomercial_Numero, string _Direccioncomercial_Piso, string _Direccioncomercial_Telefono, string _Direccioncomercial_Fax, string _Direccioncomercial_Zona, string _Direccioncomercial_Email, string _Direccioncomercial_Web, string _Direccioncomercial_BancoContacto, string _Direccioncomercial_BancoNombre, string _Direccioncomercial_BancoDireccion, string _Direccioncomercial_BancoCuenta, string _Direccioncomercial_BancoPoblacion, string _Direccioncomercial_Movil, string _Direccioncomercial_Referencia1, string _Direccioncomercial_Referencia2, string _Direccioncomercial_Observaciones, string _Direccioncomercial_Bancobic, string _Direccioncomercial_Bancoiban, string _Direccioncomercial_Identificacion, string _TarifaCodigo, string _TarifaPortesDebidoCodigo, string _ActividadCodigo, string _GrupoCodigo, DateTime _Alta, string _FormapagoCodigo, string _Formapagodias, int _Visto, bool _Facturafisica, bool _FacturafisicaDetalle, bool _Facturaelectronica, bool _FacturaelectronicaDetalle, string _FacturaEmail, string _FacturaEmailcopia, bool _Departamentoobligatorio, bool _FacturaporDepartamento, string _VentascomercialCodigo, string _VentasjefeCodigo, bool _FacturasinDepartamentos, string _Cuentacontable, bool _Cecoobligatorio, DateTime _Horariomananai, DateTime _Horariomananao, DateTime _Horariotardei, DateTime _Horariotardeo, DateTime _HorarioSabadoi, DateTime _HorarioSabadoo, bool _Cobroinmediato, string _Cobrodias, bool _Cobroaplazado, bool _ClienteReferenciaimprimircb, int _EstatusCodigo, string _Notas, string _TarifaurbanoCodigo, bool _FacturaexcelDetalle, DateTime _Baja, string _VehiculoCodigo, bool _Activo, DateTime _Creado, DateTime _Modificado, string _Guid)
        {
            // Assignments follow the parameter order one for one; a member added to the class
            // needs a parameter, an assignment here and a default in the parameterless
            // constructor, or one of the two paths leaves it at null, false or 0.
            Id = _Id;
            SociedadCodigo = _SociedadCodigo;
            Razonsocial = _Razonsocial;
            Nombrecomercial = _Nombrecomercial;
            Codigo = _Codigo;
            Identificacionfiscal = _Identificacionfiscal;
            ClienteReferencia = _ClienteReferencia;
            ArticuloCodigo = _ArticuloCodigo;
            Direccion_Codigo = _Direccion_Codigo;
            Direccion_Contacto = _Direccion_Contacto;
            Direccion_Pais = _Direccion_Pais;
            Direccion_Provincia = _Direccion_Provincia;
            Direccion_Poblacion = _Direccion_Poblacion;
            Direccion_CodigoPostal = _Direccion_CodigoPostal;
            Direccion_Via = _Direccion_Via;
            Direccion_Direccion = _Direccion_Direccion;
            Direccion_Numero = _Direccion_Numero;
            Direccion_Piso = _Direccion_Piso;
            Direccion_Telefono = _Direccion_Telefono;
            Direccion_Fax = _Direccion_Fax;
            Direccion_Zona = _Direccion_Zona;
            Direccion_Email = _Direccion_Email;
            Direccion_Web = _Direccion_Web;
            Direccion_BancoContacto = _Direccion_BancoContacto;
            Direccion_BancoNombre = _Direccion_BancoNombre;
            Direccion_BancoDireccion = _Direccion_BancoDireccion;
            Direccion_BancoCuenta = _Direccion_BancoCuenta;
            Direccion_BancoPoblacion = _Direccion_BancoPoblacion;
            Direccion_Movil = _Direccion_Movil;
            Direccion_Referencia1 = _Direccion_Referencia1;
            Direccion_Referencia2 = _Direccion_Referencia2;
            Direccion_Observaciones = _Direccion_Observaciones;
            Direccion_Bancobic = _Direccion_Bancobic;
            Direccion_Bancoiban = _Direccion_Bancoiban;
            Direccion_Identificacion = _Direccion_Identificacion;
            Direccioncomercial_Codigo = _Direccioncomercial_Codigo;
            Direccioncomercial_Contacto = _Direccioncomercial_Contacto;
            Direccioncomercial_Pais = _Direccioncomercial_Pais;
            Direccioncomercial_Provincia = _Direccioncomercial_Provincia;
            Direccioncomercial_Poblacion = _Direccioncomercial_Poblacion;
            Direccioncomercial_CodigoPostal = _Direccioncomercial_CodigoPostal;
            Direccioncomercial_Via = _Direccioncomercial_Via;
            Direccioncomercial_Direccion = _Direccioncomercial_Direccion;
            Direccioncomercial_Numero = _Direccioncomercial_Numero;
            Direccioncomercial_Piso = _Direccioncomercial_Piso;
            Direccioncomercial_Telefono = _Direccioncomercial_Telefono;
            Direccioncomercial_Fax = _Direccioncomercial_Fax;
            Direccioncomercial_Zona = _Direccioncomercial_Zona;
            Direccioncomercial_Email = _Direccioncomercial_Email;
            Direccioncomercial_Web = _Direccioncomercial_Web;
            Direccioncomercial_BancoContacto = _Direccioncomercial_BancoContacto;
            Direccioncomercial_BancoNombre = _Direccioncomercial_BancoNombre;
            Direccioncomercial_BancoDireccion = _Direccioncomercial_BancoDireccion;
            Direccioncomercial_BancoCuenta = _Direccioncomercial_BancoCuenta;
            Direccioncomercial_BancoPoblacion = _Direccioncomercial_BancoPoblacion;
            Direccioncomercial_Movil = _Direccioncomercial_Movil;
            Direccioncomercial_Referencia1 = _Direccioncomercial_Referencia1;
            Direccioncomercial_Referencia2 = _Direccioncomercial_Referencia2;
            Direccioncomercial_Observaciones = _Direccioncomercial_Observaciones;
            Direccioncomercial_Bancobic = _Direccioncomercial_Bancobic;
            Direccioncomercial_Bancoiban = _Direccioncomercial_Bancoiban;
            Direccioncomercial_Identificacion = _Direccioncomercial_Identificacion;
            TarifaCodigo = _TarifaCodigo;
            TarifaPortesDebidoCodigo = _TarifaPortesDebidoCodigo;
            ActividadCodigo = _ActividadCodigo;
            GrupoCodigo = _GrupoCodigo;
            Alta = _Alta;
            FormapagoCodigo = _FormapagoCodigo;
            Formapagodias = _Formapagodias;
            Visto = _Visto;
            Facturafisica = _Facturafisica;
            FacturafisicaDetalle = _FacturafisicaDetalle;
            Facturaelectronica = _Facturaelectronica;
            FacturaelectronicaDetalle = _FacturaelectronicaDetalle;
            FacturaEmail = _FacturaEmail;
            FacturaEmailcopia = _FacturaEmailcopia;
            Departamentoobligatorio = _Departamentoobligatorio;
            FacturaporDepartamento = _FacturaporDepartamento;
            VentascomercialCodigo = _VentascomercialCodigo;
            VentasjefeCodigo = _VentasjefeCodigo;
            FacturasinDepartamentos = _FacturasinDepartamentos;
            Cuentacontable = _Cuentacontable;
            Cecoobligatorio = _Cecoobligatorio;
            Horariomananai = _Horariomananai;
            Horariomananao = _Horariomananao;
            Horariotardei = _Horariotardei;
            Horariotardeo = _Horariotardeo;
            HorarioSabadoi = _HorarioSabadoi;
            HorarioSabadoo = _HorarioSabadoo;
            Cobroinmediato = _Cobroinmediato;
            Cobrodias = _Cobrodias;
            Cobroaplazado = _Cobroaplazado;
            ClienteReferenciaimprimircb = _ClienteReferenciaimprimircb;
            EstatusCodigo = _EstatusCodigo;
            Notas = _Notas;
            TarifaurbanoCodigo = _TarifaurbanoCodigo;
            FacturaexcelDetalle = _FacturaexcelDetalle;
            Baja = _Baja;
            VehiculoCodigo = _VehiculoCodigo;
            Activo = _Activo;
            Creado = _Creado;
            Modificado = _Modificado;
            // Guid is the last argument in both this class and CliAppVO, so the two constructors
            // end alike even though their earlier orders differ.
            Guid = _Guid;
        }

        // Atributos
        [PrimaryKey]
        public long Id { get; set; }
        /// <summary>
        /// sqlite-net uses each MaxLength as the declared column length when it creates the table;
        /// SQLite does not enforce declared text lengths, so a longer string is still stored whole.
        /// </summary>
        [MaxLength(5)]
        public string SociedadCodigo { get; set; }
        /// <summary>
        /// Razonsocial, Nombrecomercial, Codigo, Identificacionfiscal, SociedadCodigo and Guid
        /// carry the same lengths as in CliAppVO, so values copied between the two tables fit both
        /// declared columns.
        /// </summary>
        [MaxLength(255)]
        public string Razonsocial { get; set; }
        [MaxLength(255)]
        public string Nombrecomercial { get; set; }
        [MaxLength(8)]
        public string Codigo { get; set; }
        [MaxLength(25)]
        public string Identificacionfiscal { get; set; }
        [MaxLength(24)]
        public string ClienteReferencia { get; set; }
        [MaxLength(5)]
        public string ArticuloCodigo { get; set; }
        [MaxLength(15)]
        public string Direccion_Codigo { get; set; }
        [MaxLength(100)]
        public string Direccion_Contacto { get; set; }
        [MaxLength(3)]
        public string Direccion_Pais { get; set; }
        [MaxLength(3)]
        public string Direccion_Provincia { get; set; }
        [MaxLength(100)]
        public string Direccion_Poblacion { get; set; }
        [MaxLength(10)]
        public string Direccion_CodigoPostal { get; set; }
        [MaxLength(3)]
        public string Direccion_Via { get; set; }
        [MaxLength(100)]
        public string Direccion_Direccion { get; set; }
        [MaxLength(10)]
        public string Direccion_Numero { get; set; }
        [MaxLength(10)]
        public string Direccion_Piso { get; set; }
        [MaxLength(30)]
        public string Direccion_Telefono { get; set; }
        [MaxLength(30)]
        public string Direccion_Fax { get; set; }
        [MaxLength(5)]
        public string Direccion_Zona { get; set; }
        [MaxLength(100)]
        public string Direccion_Email { get; set; }
        [MaxLength(128)]
        public string Direccion_Web { get; set; }
        [MaxLength(100)]
        public string Direccion_BancoContacto { get; set; }
        [MaxLength(100)]
        public string Direccion_BancoNombre { get; set; }
        [MaxLength(100)]
        public string Direccion_BancoDireccion { get; set; }
        [MaxLength(24)]
        public string Direccion_BancoCuenta { get; set; }
        /// <summary>
        /// Direccion_BancoPoblacion is declared 60 long while Direccioncomercial_BancoPoblacion is
        /// 100; it is the only member whose length differs between the blocks, so a value copied
        /// from the second block into the first can exceed this declared size.
        /// </summary>
        [MaxLength(60)]
        public string Direccion_BancoPoblacion { get; set; }
        [MaxLength(30)]
        public string Direccion_Movil { get; set; }
        [MaxLength(50)]
        public string Direccion_Referencia1 { get; set; }
        [MaxLength(50)]
        public string Direccion_Referencia2 { get; set; }
        [MaxLength(300)]
        public string Direccion_Observaciones { get; set; }
        [MaxLength(15)]
        public string Direccion_Bancobic { get; set; }
        [MaxLength(30)]
        public string Direccion_Bancoiban { get; set; }
        [MaxLength(50)]
        public string Direccion_Identificacion { get; set; }
        /// <summary>
        /// From here the Direccioncomercial_ block repeats the Direccion_ members one for one, in
        /// the same order and with the same lengths apart from BancoPoblacion.
        /// </summary>
        [MaxLength(15)]
        public string Direccioncomercial_Codigo { get; set; }
        [MaxLength(100)]
        public string Direccioncomercial_Contacto { get; set; }
        [MaxLength(3)]
        public string Direccioncomercial_Pais { get; set; }
        [MaxLength(3)]
        public string Direccioncomercial_Provincia { get; set; }
        [MaxLength(100)]
        public string Direccioncomercial_Poblacion { get; set; }
        [MaxLength(10)]
        public string Direccioncomercial_CodigoPostal { get; set; }
        [MaxLength(3)]
        public string Direccioncomercial_Via { get; set; }
        [MaxLength(100)]
        public string Direccioncomercial_Direccion { get; set; }
        [MaxLength(10)]
        public string Direccioncomercial_Numero { get; set; }
        [MaxLength(10)]
        public string Direccioncomercial_Piso { get; set; }
        [MaxLength(30)]
        public string Direccioncomercial_Telefono { get; set; }
        [MaxLength(30)]
        public string Direccioncomercial_Fax { get; set; }
        [MaxLength(5)]
        public string Direccioncomercial_Zona { get; set; }
        [MaxLength(100)]
        public string Direccioncomercial_Email { get; set; }
        [MaxLength(128)]
        public string Direccioncomercial_Web { get; set; }
        [MaxLength(100)]
        public string Direccioncomercial_BancoContacto { get; set; }
        [MaxLength(100)]
        public string Direccioncomercial_BancoNombre { get; set; }
        [MaxLength(100)]
        public string Direccioncomercial_BancoDireccion { get; set; }
        [MaxLength(24)]
        public string Direccioncomercial_BancoCuenta { get; set; }
        [MaxLength(100)]
        public string Direccioncomercial_BancoPoblacion { get; set; }
        [MaxLength(30)]
        public string Direccioncomercial_Movil { get; set; }
        [MaxLength(50)]
        public string Direccioncomercial_Referencia1 { get; set; }
        [MaxLength(50)]
        public string Direccioncomercial_Referencia2 { get; set; }
        [MaxLength(300)]
        public string Direccioncomercial_Observaciones { get; set; }
        [MaxLength(15)]
        public string Direccioncomercial_Bancobic { get; set; }
        [MaxLength(30)]
        public string Direccioncomercial_Bancoiban { get; set; }
        [MaxLength(50)]
        public string Direccioncomercial_Identificacion { get; set; }
        /// <summary>
        /// TarifaCodigo, TarifaPortesDebidoCodigo and TarifaurbanoCodigo all allow ten characters;
        /// TarifaurbanoCodigo sits further down, after Notas, not beside the other two.
        /// </summary>
        [MaxLength(10)]
        public string TarifaCodigo { get; set; }
        [MaxLength(10)]
        public string TarifaPortesDebidoCodigo { get; set; }
        [MaxLength(10)]
        public string ActividadCodigo { get; set; }
        [MaxLength(5)]
        public string GrupoCodigo { get; set; }
        /// <summary>
        /// Alta and the other DateTime members carry no MaxLength; how sqlite-net stores them
        /// depends on the connection's date setting, not on this class.
        /// </summary>
        public DateTime Alta { get; set; }
        [MaxLength(5)]
        public string FormapagoCodigo { get; set; }
        [MaxLength(8)]
        public string Formapagodias { get; set; }
        public int Visto { get; set; }
        public bool Facturafisica { get; set; }
        public bool FacturafisicaDetalle { get; set; }
        public bool Facturaelectronica { get; set; }
        public bool FacturaelectronicaDetalle { get; set; }
        /// <summary>
        /// FacturaEmail and FacturaEmailcopia allow 256 characters, against 100 for the Email
        /// member of each address block, so a value moved from here into an address block can
        /// exceed that declared size.
        /// </summary>
        [MaxLength(256)]
        public string FacturaEmail { get; set; }
        [MaxLength(256)]
        public string FacturaEmailcopia { get; set; }
        /// <summary>
        /// Departamentoobligatorio, FacturaporDepartamento and FacturasinDepartamentos are separate
        /// flags with no rule between them in this class, so all eight combinations of the three
        /// can be stored.
        /// </summary>
        public bool Departamentoobligatorio { get; set; }
        public bool FacturaporDepartamento { get; set; }
        [MaxLength(10)]
        public string VentascomercialCodigo { get; set; }
        [MaxLength(10)]
        public string VentasjefeCodigo { get; set; }
        public bool FacturasinDepartamentos { get; set; }
        [MaxLength(12)]
        public string Cuentacontable { get; set; }
        public bool Cecoobligatorio { get; set; }
        /// <summary>
        /// Each Horario member is a full DateTime with a date part, so comparing two of them with
        /// &lt; or &gt; orders first by date and only then by time of day.
        /// </summary>
        public DateTime Horariomananai { get; set; }
        public DateTime Horariomananao { get; set; }
        public DateTime Horariotardei { get; set; }
        public DateTime Horariotardeo { get; set; }
        public DateTime HorarioSabadoi { get; set; }
        public DateTime HorarioSabadoo { get; set; }
        public bool Cobroinmediato { get; set; }
        [MaxLength(15)]
        public string Cobrodias { get; set; }
        public bool Cobroaplazado { get; set; }
        public bool ClienteReferenciaimprimircb { get; set; }
        /// <summary>
        /// Visto and EstatusCodigo are plain ints starting at 0, as in CliAppVO; CliAppVO also
        /// keeps EstatusNombre beside EstatusCodigo, which this table has no column for.
        /// </summary>
        public int EstatusCodigo { get; set; }
        [MaxLength(0)]
        public string Notas { get; set; }
        [MaxLength(10)]
        public string TarifaurbanoCodigo { get; set; }
        public bool FacturaexcelDetalle { get; set; }
        /// <summary>
        /// Baja defaults to 1900-01-01 and Activo to false, and nothing here keeps Activo
        /// consistent with Baja, so each must be set on its own.
        /// </summary>
        public DateTime Baja { get; set; }
        [MaxLength(5)]
        public string VehiculoCodigo { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// Neither this class nor its sqlite-net attributes update Creado or Modificado on save, so
        /// they keep whatever value was assigned last.
        /// </summary>
        public DateTime Creado { get; set; }
        public DateTime Modificado { get; set; }
        /// <summary>
        /// Inside this class the simple name Guid refers to this string property, not System.Guid,
        /// so creating an identifier here needs the full name System.Guid.
        /// </summary>
        [MaxLength(32)]
        public string Guid { get; set; }

        /// <summary>
        /// MemberwiseClone gives a shallow copy that is still independent here, because every
        /// member is a value type or an immutable string; setting a member on the copy leaves the
        /// original unchanged, and callers cast the result back to ClienteAppVO.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
