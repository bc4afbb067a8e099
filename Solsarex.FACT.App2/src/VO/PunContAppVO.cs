/*
 * Holds one row of the PUNTOCONTROL table for sqlite-net: a CodigoBarra linked to an Albaran and a
 * Bulto number, plus Activo, Creado, Modificado and Guid. Both constructors set every property,
 * and Clone makes a shallow copy that shares no mutable state with the original.
 */
using Solsarex.FACT.WebApi2.VO;
using SQLite;
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.App2.VO
{
    [Table("PUNTOCONTROL")]
    public class PunContAppVO : ICloneable
    {
        public PunContAppVO()
        {
            this.Id = 0;
            this.CodigoBarra = string.Empty;
            this.Albaran = 0;
            this.Bulto = 0;
            this.Activo = false;
            this.Creado = new DateTime(1900, 1, 1);
            this.Modificado = new DateTime(1900, 1, 1);
            this.Guid = string.Empty;
        }

        public PunContAppVO(long _Id, string _CodigoBarra, long _Albaran, int _Bulto, bool _Activo, DateTime _Creado, DateTime _Modificado, string _Guid)
        {
            this.Id = _Id;
            this.CodigoBarra = _CodigoBarra;
            this.Albaran = _Albaran;
            this.Bulto = _Bulto;
            this.Activo = _Activo;
            this.Creado = _Creado;
            this.Modificado = _Modificado;
            this.Guid = _Guid;
        }

        /// <summary>
        /// Id is the primary key but has no AutoIncrement, so the caller must supply it. Inserting
        /// a second object with an Id that is already stored fails on the key constraint, while an
        /// insert-or-replace by key overwrites that row.
        /// </summary>
        [PrimaryKey]
        public long Id { get; set; }

        [MaxLength(80)]
        public string CodigoBarra { get; set; }
        public long Albaran { get; set; }

        public int Bulto { get; set; }

        public bool Activo { get; set; }
        public DateTime Creado { get; set; }
        public DateTime Modificado { get; set; }
        [MaxLength(32)]
        public string Guid { get; set; }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
