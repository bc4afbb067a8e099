/*
 * Row types for the local SQLite database, mapped by sqlite-net attributes: one table for app
 * settings and one for saved URLs, plus an item class with no table mapping.
 */
using SQLite;

namespace Solsarex.FACT.App2.Models
{
    [Table("FactAppConfig")]
    class AppConfigVO
    {
        public AppConfigVO()
        {
            Id = 0;
            Url = string.Empty;
            DeviceId = string.Empty;
            UsuarioCodigo = string.Empty;
            UsuarioNombre = string.Empty;
            Email = string.Empty;
            DireccionLeer = false;
        }

        /// <summary>
        /// With AutoIncrement, the 0 set by the constructor lets an insert assign the next id.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Url { get; set; }
        public string DeviceId { get; set; }
        public string UsuarioCodigo { get; set; }
        public string UsuarioNombre { get; set; }
        public string Email { get; set; }
        public bool DireccionLeer { get; set; }
    }

    [Table("Urls")]
    class UrlVO
    {
        public UrlVO()
        {
            Id = 0;
            Url = string.Empty;
        }

        /// <summary>
        /// Same keying as the settings table: a new row with Id 0 gets its id on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("Id")]
        public int Id { get; set; }
        public string Url { get; set; }
    }

    public class Item
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
    }
}
