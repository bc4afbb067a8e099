/*
 * Opens one asynchronous SQLite connection at the given path and, when Ini runs, shares it between
 * the configuration and URL data-access objects, which stay null until then.
 */
using SQLite;
using Xamarin.Essentials;

namespace Solsarex.FACT.App2.Datos.Local
{
    internal class DataBaseDAL
    {
        #region Propiedades
        private readonly SQLiteAsyncConnection Db;
        public AppConfigDAL Config { get; set; }
        public UrlsDAL Urls { get; set; }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_DbRuta"></param>
        public DataBaseDAL(string _DbRuta)
        {
            // The true argument makes sqlite-net store DateTime values as ticks.
            Db = new SQLiteAsyncConnection(_DbRuta, true);
        }

        /// <summary>
        /// Inicializar
        /// </summary>
        public void Ini()
        {
            Config = new AppConfigDAL(Db);
            Urls = new UrlsDAL(Db);
        }
    }
}
