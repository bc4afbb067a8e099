/*
 * Maps one row of the SERVICIOSURBANOS table for sqlite-net, keyed by Numero, with ClienteCodigo,
 * RazonSocial, MensajeroCodigo, Fecha, Finalizada and DirFin. Both constructors set those seven
 * properties, and Clone returns a shallow copy.
 */
using System;
using SQLite;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.VO
{
    [Table("SERVICIOSURBANOS")]
    public class ServiciosUrbanosAppVO : ICloneable
    {
        public ServiciosUrbanosAppVO()
        {
            this.Numero = 0;
            this.ClienteCodigo = string.Empty;
            this.RazonSocial = string.Empty;
            this.MensajeroCodigo = string.Empty;
            this.Fecha = new DateTime(1900, 1, 1);
            this.Finalizada = false;
            this.DirFin = 0;
        }

        public ServiciosUrbanosAppVO(long _Numero, string _ClienteCodigo, string _RazonSocial, string _MensajeroCodigo, DateTime _Fecha, bool _Finalizada, int _DirFin)
        {
            this.Numero = _Numero;
            this.ClienteCodigo = _ClienteCodigo;
            this.RazonSocial = _RazonSocial;
            this.MensajeroCodigo = _MensajeroCodigo;
            this.Fecha = _Fecha;
            this.Finalizada = _Finalizada;
            this.DirFin = _DirFin;
        }

        /// <summary>
        /// Numero is the primary key without AutoIncrement, so the caller supplies it, and two
        /// objects with the same Numero cannot both be inserted.
        /// </summary>
        [PrimaryKey]
        public long Numero { get; set; }

        [MaxLength(8)]
        public string ClienteCodigo { get; set; }

        [MaxLength(128)]
        public string RazonSocial { get; set; }

        [MaxLength(5)]
        public string MensajeroCodigo { get; set; }

        public DateTime Fecha { get; set; }

        public bool Finalizada { get; set; }

        public int DirFin { get; set; }

        /// <summary>
        /// Neither constructor sets ArticuloCodigo, Cantidad or Rechazo, so a new object holds
        /// null, 0 and false in them. They still map as columns, and Clone copies their current
        /// values.
        /// </summary>
        public string ArticuloCodigo { get; set; }

        public int Cantidad { get; set; }

        public bool Rechazo { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
