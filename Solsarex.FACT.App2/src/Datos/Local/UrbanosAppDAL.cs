/*
 * Keeps urban collection services, their addresses, address history, incident states and incident
 * types in a local SQLite database, converting between the stored app records and the shared view
 * objects through extension methods. Ini must run first: it stores the connection and creates the
 * five tables. Most methods block on the sqlite-net task through Result, turn any exception into a
 * result with Ok false and the exception message, and return an already completed task. The save
 * methods look a record up by its key, then insert it when nothing is found and update it
 * otherwise; the service and address saves skip the write when the stored copy is newer.
 * Finalizing an address updates its row and appends a history row, and AlSubirImagen fires once a
 * photo or signature has been written to disk.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Herramientas;
using Solsarex.FACT.App2.VO;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.Datos.Local
{
  internal class UrbanosAppDAL : Datos.IUrbanosDAL
  {
    /// <summary>
    /// Base de datos 
    /// </summary>
    SQLiteAsyncConnection Db { get; set; }
    /// <summary>
    /// Must be called before any other member, because every query and write below goes through Db.
    /// </summary>
    public void Ini(SQLiteAsyncConnection _Db)
    {
      this.Db = _Db;
      // The tables are created before Ini returns, so the first query finds them.
      Db.CreateTableAsync<ServiciosUrbanosAppVO>().Wait();
      Db.CreateTableAsync<UrbanoDireccionAppVO>().Wait();
      Db.CreateTableAsync<HistUrbanoDireccionAppVO>().Wait();
      Db.CreateTableAsync<EstadoUrbanoDireccionAppVO>().Wait();
      Db.CreateTableAsync<UrbanoTipoIncidenciaAppVO>().Wait();
    }

    #region IUrbanosDAL Recogida

    /// <summary>
    /// Raised with true only after UrbanoDireccionSubirImagen has written the image file; a failed
    /// write jumps to the catch before the Invoke, so no event is raised.
    /// </summary>
    public event Action<bool> AlSubirImagen;

    public Task<ResultVO> DireccionFinalizar(long _DirId, bool _Fin)
    {
      ResultVO vRet = new ResultVO();
      vRet.Ok = true;
      string vCon = string.Empty;
      try
      {
        Task<int> vCon2 = Db.ExecuteAsync(vCon);
        vRet.Procesados = vCon2.Result;
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }
    /// <summary>
    /// The address row and the new history row get the same Finalizada flag. The update is awaited
    /// first, so the history insert runs only if the update did not throw. Procesados holds the
    /// insert's row count, 1 for a single history row.
    /// </summary>
    public async Task<ResultVO> DireccionFinalizar(UrbanoDireccionVO _Val, bool _Fin)
    {
      ResultVO vRet = new ResultVO();
      vRet.Ok = true;
      HistUrbanoDireccionAppVO histUrbDireccion = _Val.UrbDireccion2HistUrbanoDireccionApp();
      UrbanoDireccionAppVO dirApp = _Val.UrbDireccion2UrbDireccionApp();
      try
      {
        histUrbDireccion.Finalizada = _Fin;
        dirApp.Finalizada = _Fin;
        await Db.UpdateAsync(dirApp, typeof(UrbanoDireccionAppVO));
        Task<int> vCon2 = Db.InsertAsync(histUrbDireccion, typeof(HistUrbanoDireccionAppVO));
        vRet.Procesados = vCon2.Result;
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return vRet;
    }
    public Task<ResultVO> ServicioRechazar(long _ServicioNumero)
    {
      ResultVO vRet = new ResultVO();
      vRet.Ok = true;
      string vCon = string.Empty;
      try
      {
        Task<int> vCon2 = Db.ExecuteAsync(vCon);
        vRet.Procesados = vCon2.Result;
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }
    /// <summary>
    /// Counts the services of the current courier (App.Core.Persona.Codigo) whose FECHA equals
    /// DateTime.Now.Date exactly, so only today's midnight value matches. The same count goes into
    /// both Procesados and NoTerminados.
    /// </summary>
    public Task<ServiciosUrbanosCantidadResultVO> ServiciosUrbanosCantidad()
    {
      ServiciosUrbanosCantidadResultVO vRet = new ServiciosUrbanosCantidadResultVO();
      vRet.Ok = true;
      // The date is bound as a parameter, the same way the listing binds it.
      string vCon = " SELECT COUNT(*)  AS Cantidad FROM SERVICIOSURBANOS "
        + " WHERE MENSAJEROCODIGO = ? "
        + " AND FECHA = ? "
        ;
      vRet.Ok = true;
      try
      {
        Task<int> vCon2 = Db.ExecuteScalarAsync<int>(vCon, App.Core.Persona.Codigo, DateTime.Now.Date);
        vRet.Procesados = vCon2.Result;
        vRet.Value = new ServiciosUrbanosCantidadVO { NoTerminados = vCon2.Result };
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }
    /// <summary>
    /// Returns the current courier's services for today, each with DirFin set before the record is
    /// converted.
    /// </summary>
    public Task<ServiciosUrbanoResultVO> ServiciosUrbanosListado()
    {
      ServiciosUrbanoResultVO vRet = new ServiciosUrbanoResultVO();
      vRet.Ok = true;
      string vCon = "  SELECT SERVICIOSURBANOS.*  FROM SERVICIOSURBANOS "
        + " WHERE SERVICIOSURBANOS.MENSAJEROCODIGO = ? "
        + " AND SERVICIOSURBANOS.FECHA = ? ";
      vRet.Value = new System.Collections.ObjectModel.ObservableCollection<ServicioUrbanoVO>();
      try
      {
        Task<List<ServiciosUrbanosAppVO>> vCon2 = Db.QueryAsync<ServiciosUrbanosAppVO>(vCon, App.Core.Persona.Codigo, DateTime.Now.Date);
        vRet.Procesados = vCon2.Result.Count;
        for (int i = 0; i < vCon2.Result.Count; i++)
        {
          // DirFin is the number of this service's stored addresses with Finalizada set. For
          // example, 5 addresses with 2 finished give DirFin 2.
          vCon2.Result[i].DirFin = UrbanoDirecciones(vCon2.Result[i].Numero).Result.Value.ToList().FindAll(m => m.Finalizada).Count;
          vRet.Value.Add(vCon2.Result[i].ServicioUrbApp2ServicioUrb());
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }
    /// <summary>
    /// Returns each service that has at least one row in the address history table, whatever its
    /// date or courier.
    /// </summary>
    internal Task<ServiciosUrbanoResultVO> ServiciosUrbanosPendientes()
    {
      ServiciosUrbanoResultVO vRet = new ServiciosUrbanoResultVO();
      vRet.Ok = true;
      string vCon = " SELECT * FROM SERVICIOSURBANOS " +
        " WHERE NUMERO IN (SELECT LLAMADANUMERO FROM HISTURBANODIRECCIONES )";
      vRet.Value = new System.Collections.ObjectModel.ObservableCollection<ServicioUrbanoVO>();
      try
      {
        Task<List<ServiciosUrbanosAppVO>> vCon2 = Db.QueryAsync<ServiciosUrbanosAppVO>(vCon, DateTime.Now.Date);
        vRet.Procesados = vCon2.Result.Count;
        for (int i = 0; i < vCon2.Result.Count; i++)
        {
          vRet.Value.Add(vCon2.Result[i].ServicioUrbApp2ServicioUrb());
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }
    /// <summary>
    /// Writes a service only if it is new or not older than the stored copy. A failed lookup gives
    /// 0 and writes nothing; no stored row means an insert; a stored Fecha later than the incoming
    /// one gives 0; otherwise the row is updated. Example: stored Fecha today, incoming yesterday,
    /// nothing is written.
    /// </summary>
    public Task<int> ServiciosUrbanoGrabar(ServicioUrbanoVO servicioUrbanoVO)
    {
      ServiciosUrbanosAppVO vVal = servicioUrbanoVO.ServicioUrb2ServicioUrbApp();
      Task<ServiciosUrbanoResultVO> result = ServicioUrbano(vVal.Numero);
      if (!result.Result.Ok)
      {
        return Task.FromResult(0);
      }
      else if (result.Result.Ok && result.Result.Procesados == 0)
      {
        return Db.InsertAsync(vVal, typeof(ServiciosUrbanosAppVO));
      }
      else if (result.Result.Value[0].Fecha > servicioUrbanoVO.Fecha)
      {
        return Task.FromResult(0);
      }
      else
      {
        return Db.UpdateAsync(vVal, typeof(ServiciosUrbanosAppVO));
      }
    }
    /// <summary>
    /// Looks a service up by NUMERO. Zero rows give Ok with an empty list and Procesados 0. One row
    /// gives a one-item list. More than one is reported as an error, with the count in Message and
    /// an empty list.
    /// </summary>
    public Task<ServiciosUrbanoResultVO> ServicioUrbano(long _Numero)
    {
      ServiciosUrbanoResultVO vRet = new ServiciosUrbanoResultVO();
      vRet.Ok = true;
      try
      {
        Task<List<ServiciosUrbanosAppVO>> vCon2 = Db.QueryAsync<ServiciosUrbanosAppVO>("Select * From SERVICIOSURBANOS Where NUMERO == @NUMERO", _Numero);
        vRet.Procesados = vCon2.Result.Count;
        if (vCon2.Result.Count < 1)
        {
          vRet.Value = new System.Collections.ObjectModel.ObservableCollection<ServicioUrbanoVO>();
          vRet.Procesados = 0;
        }
        else if (vCon2.Result.Count == 1)
        {
          vRet.Value = new System.Collections.ObjectModel.ObservableCollection<ServicioUrbanoVO>() { vCon2.Result[0].ServicioUrbApp2ServicioUrb() };
        }
        else
        {
          vRet.Ok = false;
          vRet.Message = string.Format("Hay {0} servicios con el mismo numero", vCon2.Result.Count);
          vRet.Value = new System.Collections.ObjectModel.ObservableCollection<ServicioUrbanoVO>();
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }

    /// <summary>
    /// Follows the same zero/one/many rule as ServicioUrbano. When nothing is found, Value is a new
    /// blank UrbanoDireccionVO rather than null, so callers tell a missing address apart by
    /// Procesados 0.
    /// </summary>
    public Task<UrbanoDireccionResultVO> UrbanoDireccion(long _Id)
    {
      UrbanoDireccionResultVO vRet = new UrbanoDireccionResultVO();
      vRet.Ok = true;
      try
      {
        Task<List<UrbanoDireccionAppVO>> vCon2 = Db.QueryAsync<UrbanoDireccionAppVO>("SELECT * FROM URBANODIRECCIONES WHERE Id = " + _Id.ToString());
        vRet.Procesados = vCon2.Result.Count;
        if (vCon2.Result.Count < 1)
        {
          vRet.Value = new UrbanoDireccionVO();
        }
        else if (vCon2.Result.Count == 1)
        {
          vRet.Value = vCon2.Result[0].UrbDireccionApp2UrbDireccion();
        }
        else
        {
          vRet.Ok = false;
          vRet.Message = string.Format("Hay {0} direcciones con el mismo Id", vCon2.Result.Count);
          vRet.Value = new UrbanoDireccionVO();
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }

    /// <summary>
    /// Saves the image to local storage rather than uploading it. The file goes under MyPictures in
    /// a folder per address Id and is named &lt;Id&gt;_firmaoffline.jpg for a signature or
    /// &lt;Id&gt;_fotooffline.jpg for a photo, replacing any earlier file of that name. Example: a
    /// photo for Id 42 is written to UrbDir_42/42_fotooffline.jpg.
    /// </summary>
    public Task<ResultVO> UrbanoDireccionSubirImagen(Stream _Fotos, UrbanoDireccionVO _Val, bool _Firma = false)
    {
      ResultVO vRet = new ResultVO();
      vRet.Ok = true;
      try
      {
        byte[] bytes = null;
        string vRutaSerial = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        vRutaSerial = Path.Combine(vRutaSerial, "UrbDir_" + _Val.Id.ToString());
        if (!Directory.Exists(vRutaSerial))
          Directory.CreateDirectory(vRutaSerial);
        string fileName = _Firma ? _Val.Id + "_firmaoffline.jpg" : _Val.Id + "_fotooffline.jpg";
        string vRutaCompleta = Path.Combine(vRutaSerial, fileName);

        // The byte count comes from the stream's Length, so the stream must support Length, and
        // reading starts at its current position. Disposing the reader also closes the caller's
        // stream.
        using (BinaryReader br = new BinaryReader(_Fotos))
        {
          bytes = br.ReadBytes((int)_Fotos.Length);
        }
        File.WriteAllBytes(vRutaCompleta, bytes);
        AlSubirImagen?.Invoke(true);
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }

      return Task.FromResult(vRet);
    }

    /// <summary>
    /// Rebuilds address objects from the history rows of one service, one entry per stored history
    /// row, in the order the query returns them.
    /// </summary>
    public Task<UrbanoDirsResultVO> UrbanoDirPendientes(long _ServicioNumero)
    {
      UrbanoDirsResultVO vRet = new UrbanoDirsResultVO();
      vRet.Ok = true;
      string vCon = " SELECT * FROM HISTURBANODIRECCIONES " +
        " WHERE LLAMADANUMERO = " + _ServicioNumero.ToString()
        ;
      try
      {
        Task<List<HistUrbanoDireccionAppVO>> vCon2 = Db.QueryAsync<HistUrbanoDireccionAppVO>(vCon);
        vRet.Value = new System.Collections.ObjectModel.ObservableCollection<UrbanoDireccionVO>();
        vRet.Procesados = vCon2.Result.Count;
        for (int i = 0; i < vCon2.Result.Count; i++)
        {
          vRet.Value.Add(vCon2.Result[i].HistUrbanoDireccion2UrbanoDireccion());
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }

    /// <summary>
    /// Returns the current address rows of one service. An unknown service number still gives Ok,
    /// with an empty list and Procesados 0.
    /// </summary>
    public Task<UrbanoDirsResultVO> UrbanoDirecciones(long _ServicioNumero)
    {
      UrbanoDirsResultVO vRet = new UrbanoDirsResultVO();
      vRet.Ok = true;
      string vCon = " SELECT * FROM URBANODIRECCIONES " +
          " WHERE LLAMADANUMERO = " + _ServicioNumero.ToString();
      try
      {
        Task<List<UrbanoDireccionAppVO>> vCon2 = Db.QueryAsync<UrbanoDireccionAppVO>(vCon);
        vRet.Value = new System.Collections.ObjectModel.ObservableCollection<UrbanoDireccionVO>();
        vRet.Procesados = vCon2.Result.Count;
        for (int i = 0; i < vCon2.Result.Count; i++)
        {
          vRet.Value.Add(vCon2.Result[i].UrbDireccionApp2UrbDireccion());
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }

    /// <summary>
    /// Records the incident as a new state row, then writes the address row itself. Procesados
    /// counts only the state insert.
    /// </summary>
    public Task<ResultVO> UrbanoIncidenciaActualizar(UrbanoDireccionVO _Val)
    {
      ResultVO vRet = new ResultVO();
      vRet.Ok = true;
      EstadoUrbanoDireccionAppVO estadoAppVO = _Val.UrbDireccion2EstadoUrbanoDireccionApp();
      try
      {
        Task<int> vCon2 = Db.InsertAsync(estadoAppVO, typeof(EstadoUrbanoDireccionAppVO));
        vRet.Procesados = vCon2.Result;

        UrbanoDireccionAppVO vVal = _Val.UrbDireccion2UrbDireccionApp();
        Db.UpdateAsync(vVal, typeof(UrbanoDireccionAppVO));

      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }

      return Task.FromResult(vRet);
    }

    /// <summary>
    /// Deletes one history row by ID. Ok becomes false unless exactly one row was removed, so an
    /// unknown ID gives Ok false and Procesados 0 with no exception message.
    /// </summary>
    internal Task<ResultVO> EliminarUrbanoDireccion(long id)
    {
      ResultVO vRet = new ResultVO();
      vRet.Ok = true;
      string vCon = " DELETE FROM HISTURBANODIRECCIONES " +
        " WHERE ID=" + id.ToString();
      try
      {
        Task<int> vCon2 = Db.ExecuteAsync(vCon);
        vRet.Procesados = vCon2.Result;
        if (vCon2.IsFaulted || vCon2.Result != 1)
        {
          vRet.Ok = false;
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }

    /// <summary>
    /// Inserts the address when it is not stored yet and updates it when the incoming Modificado is
    /// equal or later. It returns without writing when the stored copy is newer or the lookup
    /// failed. Example: stored Modificado 10:05 and incoming 10:00 leave the row unchanged.
    /// </summary>
    async internal Task UrbanoDireccionGrabar(UrbanoDireccionVO urbanoDireccionVO)
    {
      UrbanoDireccionAppVO vVal = urbanoDireccionVO.UrbDireccion2UrbDireccionApp();
      UrbanoDireccionResultVO result = await UrbanoDireccion(vVal.Id);
      if (!result.Ok)
      {
        return;
      }
      else if (result.Ok && result.Procesados == 0)
      {
        await Db.InsertAsync(vVal);
        return;
      }
      else
      {
        if (result.Value.Modificado > urbanoDireccionVO.Modificado)
        {
          return;
        }
        else
        {
          await Db.UpdateAsync(vVal);
          return;
        }
      }
    }

    /// <summary>
    /// Deletes the state row whose ID matches the given address's Id. As in
    /// EliminarUrbanoDireccion, Ok stays true only when exactly one row was removed.
    /// </summary>
    internal Task<ResultVO> UrbanoEstadoEliminar(UrbanoDireccionVO estado)
    {
      ResultVO vRet = new ResultVO();
      vRet.Ok = true;
      string vCon = " DELETE FROM ESTADOURBANODIRECCION " +
        " WHERE ID=" + estado.Id.ToString()
        ;
      try
      {
        Task<int> vCon2 = Db.ExecuteAsync(vCon);
        vRet.Procesados = vCon2.Result;
        if (vCon2.IsFaulted || vCon2.Result != 1)
        {
          vRet.Ok = false;
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }

    /// <summary>
    /// Returns every stored state row, converted back into an address object, with no filter by
    /// service or date.
    /// </summary>
    internal Task<UrbanoEstadosResultVO> UrbanoListadoEstados()
    {
      UrbanoEstadosResultVO vRet = new UrbanoEstadosResultVO();
      vRet.Ok = true;
      string vCon = " SELECT * FROM ESTADOURBANODIRECCION ";
      try
      {
        Task<List<EstadoUrbanoDireccionAppVO>> vCon2 = Db.QueryAsync<EstadoUrbanoDireccionAppVO>(vCon);
        vRet.Value = new System.Collections.ObjectModel.ObservableCollection<UrbanoDireccionVO>();
        vRet.Procesados = vCon2.Result.Count;
        for (int i = 0; i < vCon2.Result.Count; i++)
        {
          vRet.Value.Add(vCon2.Result[i].EstadoUrbanoDireccionApp2UrbDireccion());
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }
    /// <summary>
    /// Looks an incident type up by CODIGO with the same zero/one/many rule; zero rows give a blank
    /// type.
    /// </summary>
    public Task<UrbanoIncidenciaTipoResultVO> UrbanoTipoIncidencia(string _Codigo)
    {
      UrbanoIncidenciaTipoResultVO vRet = new UrbanoIncidenciaTipoResultVO();
      vRet.Ok = true;
      try
      {
        Task<List<UrbanoTipoIncidenciaAppVO>> vCon2 = Db.QueryAsync<UrbanoTipoIncidenciaAppVO>("SELECT * FROM URBANOTIPOINCIDENCIA WHERE CODIGO = ?", _Codigo);
        vRet.Procesados = vCon2.Result.Count;
        if (vCon2.Result.Count < 1)
        {
          vRet.Value = new UrbanoIncidenciaTipoVO();
        }
        else if (vCon2.Result.Count == 1)
        {
          vRet.Value = vCon2.Result[0].UrbTipoIncidenciaApp2UrbTipoIncidencia();
        }
        else
        {
          vRet.Ok = false;
          vRet.Message = string.Format("Hay {0} tipos de incidencias con el mismo codigo", vCon2.Result.Count);
          vRet.Value = new UrbanoIncidenciaTipoVO();
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }
    /// <summary>
    /// Lists every stored incident type, sorted by name ascending, keeping only code and name.
    /// </summary>
    public Task<CodNomsResultVO> UrbanoIncidenciaTiposActivosListado()
    {
      CodNomsResultVO vRet = new CodNomsResultVO();
      vRet.Ok = true;
      string vCon = "  SELECT URBANOTIPOINCIDENCIA.*  FROM URBANOTIPOINCIDENCIA "
        + " ORDER BY URBANOTIPOINCIDENCIA.NOMBRE ASC";
      vRet.Value = new System.Collections.ObjectModel.ObservableCollection<CodNomVO>();
      try
      {
        Task<List<UrbanoTipoIncidenciaAppVO>> vCon2 = Db.QueryAsync<UrbanoTipoIncidenciaAppVO>(vCon);
        vRet.Procesados = vCon2.Result.Count;
        for (int i = 0; i < vCon2.Result.Count; i++)
        {
          vRet.Value.Add(new CodNomVO() { Codigo = vCon2.Result[i].Codigo, Nombre = vCon2.Result[i].Nombre });
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(vRet);
    }
    /// <summary>
    /// Upserts an incident type by Codigo without comparing dates. A failed lookup returns 0;
    /// otherwise the caller gets the insert or update task and its row count.
    /// </summary>
    public Task<int> UrbanoTipoIncidenciaGuardar(UrbanoIncidenciaTipoVO _Val)
    {
      ResultVO vRet = new ResultVO();
      vRet.Ok = true;
      UrbanoTipoIncidenciaAppVO vVal = _Val.UrbTipoIncidencia2UrbTipoIncidenciaApp();
      try
      {
        Task<UrbanoIncidenciaTipoResultVO> vCon2 = UrbanoTipoIncidencia(vVal.Codigo);
        if (!vCon2.Result.Ok)
        {
          return Task.FromResult(0);
        }
        else if (vCon2.Result.Ok && vCon2.Result.Procesados == 0)
        {
          return Db.InsertAsync(vVal);
        }
        else
        {
          return Db.UpdateAsync(vVal);
        }
      }
      catch (Exception vEx)
      {
        vRet.Ok = false;
        vRet.Message = vEx.Message;
      }
      return Task.FromResult(1);
    }
    #endregion
  }
}
