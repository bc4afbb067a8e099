/*
 * Maps a row of the PUNTOS table for sqlite-net. Unlike the other classes here, it does not
 * implement ICloneable and no property carries [PrimaryKey]. Its constructors set only Id,
 * CodigoBarra, Creado and EsReferencia, so every other property keeps the language default.
 */
using SQLite;
using System;

namespace Solsarex.FACT.App2.VO
{
    [Table("PUNTOS")]
    public class PuntoAppVO
    {
        public PuntoAppVO()
        {
            this.Id = 0;
            this.CodigoBarra = string.Empty;
            this.Creado = new DateTime(1900, 1, 1);
            this.EsReferencia = false;
        }

        public PuntoAppVO(long _Id, string _CodigoBarra,DateTime _Creado,bool _EsReferencia)
        {
            this.Id = _Id;
            this.CodigoBarra = _CodigoBarra;
            this.Creado = _Creado;
            this.EsReferencia = _EsReferencia;
        }

        public long Id { get; set; }

        /// <summary>
        /// Identificador, UsuarioCodigo and MensajeroErrorSincro are never set by a constructor, so
        /// they start as null rather than empty, and readers must handle that.
        /// </summary>
        public string Identificador { get; set; }

        [MaxLength(80)]
        public string CodigoBarra { get; set; }

        public DateTime Creado { get; set; }
        public bool EsReferencia { get; set; }

        public string UsuarioCodigo { get; set; }
        public int EstadoPosible { get; set; }
        public bool AsignarReparto { get; set; }
        public bool ForzarAutoAsignacion { get; set; }

        public decimal Altitud { get; set; }
        public decimal Latitud { get; set; }
        public decimal Longitud { get; set; }

        public bool ErrorSincro { get; set; }
        public string MensajeErrorSincro { get; set; }
    }
}
