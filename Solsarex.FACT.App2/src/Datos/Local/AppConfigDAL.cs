using SQLite;
using System.Collections.Generic;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Solsarex.FACT.App2.Models;

namespace Solsarex.FACT.App2.Datos.Local
{
    /// <summary>
    /// SQLite access to the app settings table.
    /// </summary>
    class AppConfigDAL
    {
        private readonly SQLiteAsyncConnection Db;

        public AppConfigDAL(SQLiteAsyncConnection _Db)
        {
            Db = _Db;
            // The table is created before returning, so the first query finds it.
            Db.CreateTableAsync<AppConfigVO>().Wait();
        }

        public Task<List<AppConfigVO>> Listado1()
        {
            AsyncTableQuery<AppConfigVO> v = Db.Table<AppConfigVO>();
            return v.ToListAsync();
        }

        public Task<List<AppConfigVO>> Listado2(int _v)
        {
            // The SQL names the table FactAppConfig, so AppConfigVO must map to that table name.
            return Db.QueryAsync<AppConfigVO>(
            "Select * From FactAppConfig Where Id == @Id", _v);
        }

        public Task<AppConfigVO> Buscar1()
        {
            // Fetches the row with primary key 1. GetAsync throws if no such row exists.
            return Db.GetAsync<AppConfigVO>(1);
        }

        public Task<AppConfigVO> Buscar2(int _v)
        {
            // FirstAsync throws when no row matches.
            return Db.Table<AppConfigVO>().Where(x => x.Id == _v).FirstAsync();
        }

        public Task<int> Grabar(AppConfigVO _v)
        {
            // Plain insert; a row with an existing primary key fails rather than being updated.
            return Db.InsertAsync(_v);
        }
    }
}
