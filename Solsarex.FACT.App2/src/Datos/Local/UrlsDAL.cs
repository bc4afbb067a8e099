using SQLite;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Models;
using Solsarex.FACT.App2.VO;

namespace Solsarex.FACT.App2.Datos.Local
{
  /// <summary>
  /// Para manejar la tabla o clase "Urls"
  /// </summary>
  internal class UrlsDAL
  {
    /// <summary>
    /// Base de datos 
    /// </summary>
    readonly SQLiteAsyncConnection Db;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="_Db">Base de datos</param>
    public  UrlsDAL(SQLiteAsyncConnection _Db)
    {
      Db = _Db;
      // The table is created before returning, so the first query finds it.
      Db.CreateTableAsync<UrlVO>().Wait();
    }
    /// <summary>
    /// Listado de los registros guardados
    /// </summary>
    /// <returns>Lista de registos</returns>
    public Task<List<UrlVO>> ListadoTodos()
    {
      return Db.Table<UrlVO>().ToListAsync();
    }
    /// <summary>
    /// Listado de los registros filtrados
    /// </summary>
    /// <param name="_v">Id a filtrar</param>
    /// <returns>Lista de registos</returns>
    public Task<List<UrlVO>> ListadoPorId(int _v)
    {
      // The table name is Urls, as mapped for UrlVO, not UrlVO.
      return Db.QueryAsync<UrlVO>("SELECT * FROM Urls WHERE Id = @Id", _v);
    }
    /// <summary>
    /// Consulta de un registro de unica vez
    /// </summary>
    /// <returns>Registro</returns>
    public Task<UrlVO> BuscarPrimero()
    {
      // Throws if no row with key 1 exists. The task faults rather than returning null.
      return Db.GetAsync<UrlVO>(1);
    }
  
    /// <summary>
    /// Consulta de un registro de unica vez
    /// </summary>
    /// <param name="_v">valor a filtrar</param>
    /// <returns>Registro</returns>
    public Task<UrlVO> BuscarPorId(int _v)
    {
      // FirstAsync faults when no row has this Id.
      return Db.Table<UrlVO>().Where(x => x.Id == _v).FirstAsync();
    }

    /// <summary>
    /// Borrar todos los registros de la tabla
    /// </summary>
    /// <returns>Numero de registros borrados</returns>
    public Task<ResultVO<int>> BorrarTodo()
    {
      ResultVO<int> vRet = new ResultVO<int>(true, "", 0);
      try
      {
        // A failure surfaces as an AggregateException from Result, and its outer Message is what
        // gets stored.
        var result = Db.DeleteAllAsync<UrlVO>();
        vRet.Value = result.Result;
      }
      catch (System.Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }
    /// <summary>
    /// Existe un registro con el mismo nombre de Url?
    /// </summary>
    /// <param name="_v">Url a buscar</param>
    /// <returns>Existe?</returns>
    public Task<bool> Existe(string _v)
    {
      Task<List<UrlVO>> vCon = Db.QueryAsync<UrlVO>("SELECT * FROM Urls WHERE Url = ? ", _v);
      var vV = vCon.Exception;
      // Blocks on the query. A query failure throws here instead of returning false.
      if (vCon.Result.Count > 0)
        return Task.FromResult(true);
      else
        return Task.FromResult(false);
    }
    public Task<int> Grabar(UrlVO _v)
    {
      // URLs are deduplicated by exact text, so a differing case or trailing slash inserts a
      // second row.
      if (Existe(_v.Url).Result)
        return Task.FromResult(0); // No se registro
      return Db.InsertAsync(_v);
    }
  }
}
