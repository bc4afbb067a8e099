/*
 * Reads and inserts AppConfigVO rows in a local SQLite database, through an async connection that
 * the caller hands in. The constructor blocks until the table exists. Each method returns the
 * connection's task as it is, so awaiting the task and handling its errors is left to the caller.
 */
using SQLite;
using System.Collections.Generic;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Solsarex.FACT.App2.Models;

namespace Solsarex.FACT.App2.Datos.Local
{
    class AppConfigDAL
    {
        private readonly SQLiteAsyncConnection Db;

        public AppConfigDAL(SQLiteAsyncConnection _Db)
        {
            Db = _Db;
            // The table is created before returning, so the first query finds it.
            Db.CreateTableAsync<AppConfigVO>().Wait();
        }

        public Task<List<AppConfigVO>> ListadoTodos()
        {
            AsyncTableQuery<AppConfigVO> v = Db.Table<AppConfigVO>();
            return v.ToListAsync();
        }

        public Task<List<AppConfigVO>> ListadoPorId(int _v)
        {
            // The Id value binds positionally to @Id, and the resulting rows are mapped onto
            // AppConfigVO columns by name.
            return Db.QueryAsync<AppConfigVO>(
            "Select * From FactAppConfig Where Id == @Id", _v);
        }

        public Task<AppConfigVO> BuscarPrimero()
        {
            // Looks up the row whose primary key is 1 and fails rather than returning null when no
            // such row exists.
            return Db.GetAsync<AppConfigVO>(1);
        }

        public Task<AppConfigVO> BuscarPorId(int _v)
        {
            // FirstAsync faults the task when no row matches, instead of yielding null.
            return Db.Table<AppConfigVO>().Where(x => x.Id == _v).FirstAsync();
        }

        public Task<int> Grabar(AppConfigVO _v)
        {
            // The task yields the number of rows inserted.
            return Db.InsertAsync(_v);
        }
    }
}
