/*
 * Maps one row of the CLIENTESRESUMEN table through sqlite-net attributes: Table names the table,
 * PrimaryKey marks Id, and MaxLength sets each declared text length. Instances come from the
 * parameterless constructor, which fills neutral defaults, or from the positional one, which
 * copies every argument as given.
 */
using System;
using SQLite;

namespace Solsarex.FACT.App2.VO
{
    [Table("CLIENTESRESUMEN")]
    public class CliAppVO : ICloneable
    {
        public CliAppVO()
        {
            // Id has no AutoIncrement attribute, so this value is the one inserted; two objects
            // left at 0 clash on the primary key, so callers assign Id before saving.
            Id = 0;
            SociedadCodigo = string.Empty;
            Codigo = string.Empty;
            Razonsocial = string.Empty;
            Nombrecomercial = string.Empty;
            Identificacionfiscal = string.Empty;
            // DateTime cannot be null, so each date member starts at 1900-01-01 rather than
            // DateTime.MinValue; a test for an unset date compares against that value.
            Alta = new DateTime(1900, 1, 1);
            Visto = 0;
            EstatusCodigo = 0;
            Baja = new DateTime(1900, 1, 1);
            Activo = false;
            EstatusNombre = string.Empty;
            Creado = new DateTime(1900, 1, 1);
            Modificado = new DateTime(1900, 1, 1);
            Guid = string.Empty;
        }

        public CliAppVO(Int64 _Id, string _SociedadCodigo, string _Codigo, string _Razonsocial, string _Nombrecomercial, string _Identificacionfiscal, DateTime _Alta, int _Visto, int _EstatusCodigo, DateTime _Baja, Boolean _Activo, string _EstatusNombre, DateTime _Creado, DateTime _Modificado, string _Guid)
        {
            Id = _Id;
            SociedadCodigo = _SociedadCodigo;
            Codigo = _Codigo;
            Razonsocial = _Razonsocial;
            Nombrecomercial = _Nombrecomercial;
            Identificacionfiscal = _Identificacionfiscal;
            Alta = _Alta;
            Visto = _Visto;
            EstatusCodigo = _EstatusCodigo;
            Baja = _Baja;
            Activo = _Activo;
            EstatusNombre = _EstatusNombre;
            Creado = _Creado;
            Modificado = _Modificado;
            Guid = _Guid;
        }

        // Atributos
        [PrimaryKey]
        public long Id { get; set; }
        [MaxLength(5)]
        public string SociedadCodigo { get; set; }
        [MaxLength(8)]
        public string Codigo { get; set; }
        [MaxLength(255)]
        public string Razonsocial { get; set; }
        [MaxLength(255)]
        public string Nombrecomercial { get; set; }
        [MaxLength(25)]
        public string Identificacionfiscal { get; set; }
        public DateTime Alta { get; set; }
        public int Visto { get; set; }
        public int EstatusCodigo { get; set; }
        public DateTime Baja { get; set; }
        public bool Activo { get; set; }
        [MaxLength(512)]
        public string EstatusNombre { get; set; }
        public DateTime Creado { get; set; }
        public DateTime Modificado { get; set; }
        [MaxLength(32)]
        public string Guid { get; set; }

        /// <summary>
        /// MemberwiseClone gives a shallow copy that is still independent here, because every
        /// member is a value type or an immutable string; callers cast the returned object back to
        /// CliAppVO.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
