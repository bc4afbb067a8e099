using SQLite;
using System;

namespace Solsarex.FACT.App2.VO
{
    /// <summary>
    /// Value Object para SQLite, que tiene la información de los diferentes tipos de incidencias en las que tenemos que generar una nueva entrega, 
    /// por que la anterior no la hemos podido llevar a cabo.
    /// </summary>
    [Table("URBANOTIPOINCIDENCIA")]
    public class UrbanoTipoIncidenciaAppVO:ICloneable
    {
        /// <summary>
        /// Codigo starts empty rather than null. Saving two records that still hold the default
        /// code conflicts on the primary key.
        /// </summary>
        public UrbanoTipoIncidenciaAppVO()
        {
            Codigo = String.Empty;
            Nombre = String.Empty;
        }

        /// <summary>
        /// Código de la incidencia.
        /// </summary>
        [PrimaryKey]
        public string Codigo { get; set; }

        /// <summary>
        /// Descripción larga de la incidencia.
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Clona el objeto, para crear otro con los mismos valores.
        /// </summary>
        public object Clone()
        {
            // Shallow copy. Both fields are immutable strings, so the clone is fully independent.
            return this.MemberwiseClone();
        }
    }
}
