/*
 * Keeps scanned control points in a local SQLite table through one shared async connection that
 * Ini must set first. Two insert methods add a scan row and report success or the exception
 * message in a result object. The listing methods read rows back, either for the current person or
 * for everyone, and convert them with Tools.PuntoAppVO2PunContVO where a view object is needed.
 * Delete and update target one row by its Identificador. The update marks a row as failed to sync,
 * with a message that the error listing later shows.
 */
using Acr.UserDialogs;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Solsarex.Comun2.VO;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Essentials;
using Solsarex.FACT.App2.VO;
using Solsarex.FACT.App2.Herramientas;

namespace Solsarex.FACT.App2.Datos.Local
{
    public class PuntoControlAppDAL
    {
        /// <summary>
        /// Shared by every method and null until Ini runs. A query call made before Ini throws
        /// NullReferenceException inside its try block, so it comes back as Ok false.
        /// </summary>
        SQLiteAsyncConnection Db { get; set; }
        /// <summary>
        /// Must run before any other method, because every query uses Db. The table is created before it
        /// returns, so the first query finds it.
        /// </summary>
        public void Ini(SQLiteAsyncConnection _Db)
        {
            Db = _Db;
            // Wait blocks the calling thread, and a failure here escapes Ini as an
            // AggregateException, because no try block surrounds it.
            Db.CreateTableAsync<PuntoAppVO>().Wait();
        }


        /// <summary>
        /// Builds a row from the scan data with a new GUID as Identificador, the key that the
        /// delete and update methods later match, and a local-time Creado. PR.Value stays an empty
        /// PuntoControlClienteTotalVO, so callers get only Ok and Message.
        /// </summary>
        internal async Task<PuntoControlClienteTotalResultVO> LecturaYPuntoControlClienteTotal(CodBarUsuVO _Val)
        {
            PuntoControlClienteTotalResultVO PR = new PuntoControlClienteTotalResultVO();
            PR.Value = new PuntoControlClienteTotalVO();
            PR.Ok = true;

            PuntoAppVO cc = new PuntoAppVO();
            cc.Identificador= Guid.NewGuid().ToString();
            cc.CodigoBarra = _Val.CodigoBarra;
            cc.Creado = DateTime.Now;
            cc.EsReferencia = _Val.EsReferencia;
            cc.AsignarReparto= _Val.AsignarReparto;
            cc.ForzarAutoAsignacion = _Val.ForzarAutoAsignacion;
            cc.Altitud= _Val.Altitud;
            cc.Latitud= _Val.Latitud;
            cc.Longitud = _Val.Longitud;
            cc.EstadoPosible = _Val.EstadoPosible;
            cc.UsuarioCodigo = _Val.UsuarioCodigo;
           

            try
            {


                // The insert is awaited, so the listing that follows the read already holds it and a
                // failure comes back as Ok false.
                await Db.InsertAsync(cc, typeof(PuntoAppVO));

                

            }
            catch (Exception ex)
            {
                PR.Ok = false;
                PR.Message = ex.Message;
            }

            // Awaiting Task.FromResult just hands PR back, with Ok still true unless the insert
            // threw.
            return await Task.FromResult(PR);

        }

        /// <summary>
        /// Stores a reduced reference row holding only the barcode, the local creation time and
        /// EsReferencia forced to true. Other fields, including Identificador and UsuarioCodigo,
        /// keep their defaults.
        /// </summary>
        internal async Task<PuntoControlClienteTotalResultVO> LecturaYPuntoControlClienteTotalPorRef(CodBarUsuVO _Val)
        {
            PuntoControlClienteTotalResultVO PR = new PuntoControlClienteTotalResultVO();
            PR.Value = new PuntoControlClienteTotalVO();
            PR.Ok = true;

            PuntoAppVO cc = new PuntoAppVO();
            cc.CodigoBarra = _Val.CodigoBarra;
            cc.Creado = DateTime.Now;
            cc.EsReferencia = true;


            try
            {


                // The insert is awaited, so a failed insert comes back as Ok false.
                await Db.InsertAsync(cc);



            }
            catch (Exception ex)
            {
                PR.Ok = false;
                PR.Message = ex.Message;
            }

            return await Task.FromResult(PR);

        }



        /// <summary>
        /// Lists rows whose UsuarioCodigo equals App.Core.Persona.Codigo, not _ClienteCodigo, and
        /// converts each to PunContVO. Procesados holds the row count, which is 0 with an empty
        /// list when nothing matches.
        /// </summary>
        internal async Task<PunContesResultVO> PuntoControlLeidosListado(string _ClienteCodigo)
        {
            PunContesResultVO PR = new PunContesResultVO();
            PR.Value = new ObservableCollection<PunContVO>();
            PR.Ok = true;


            try
            {



                string Sql = " SELECT * FROM PUNTOS " +
                                " WHERE PUNTOS.UsuarioCodigo = ? ";


                var result = Db.QueryAsync<PuntoAppVO>(Sql, App.Core.Persona.Codigo);

                // Reading Result blocks until the query ends. A query failure arrives wrapped in
                // AggregateException, so Message holds that wrapper's text.
                PR.Procesados = result.Result.Count;
                for (int i = 0; i < result.Result.Count; i++)
                {

                    PR.Value.Add(Tools.PuntoAppVO2PunContVO(result.Result[i]));

                }



            }
            catch (Exception ex)
            {
                PR.Ok = false;
                PR.Message = ex.Message;
            }

            return await Task.FromResult(PR);

        }
        /// <summary>
        /// Works like the plain listing but keeps only rows flagged ErrorSincro, as
        /// ActualizarPuntoDeControlError leaves them.
        /// </summary>
        internal async Task<PunContesResultVO> PuntoControlLeidosListadoConError(string _ClienteCodigo)
        {
            PunContesResultVO PR = new PunContesResultVO();
            PR.Value = new ObservableCollection<PunContVO>();
            PR.Ok = true;


            try
            {



                string Sql = " SELECT * FROM PUNTOS " +
                                " WHERE PUNTOS.UsuarioCodigo = ? AND PUNTOS.ErrorSincro=true";


                var result = Db.QueryAsync<PuntoAppVO>(Sql, App.Core.Persona.Codigo);

                PR.Procesados = result.Result.Count;
                for (int i = 0; i < result.Result.Count; i++)
                {
                    PunContVO pp = Tools.PuntoAppVO2PunContVO(result.Result[i]);
                    // The stored sync error text is put in EstadoReportado; for example, a row
                    // updated with the message "timeout" reports "timeout".
                    if (result.Result[i].ErrorSincro)
                    {
                        pp.EstadoReportado = result.Result[i].MensajeErrorSincro;
                    }
                    PR.Value.Add(pp);

                }



            }
            catch (Exception ex)
            {
                PR.Ok = false;
                PR.Message = ex.Message;
            }

            return await Task.FromResult(PR);

        }

        /// <summary>
        /// Procesados gets the affected row count: 1 when the identifier exists, and 0 when it does
        /// not, which still returns Ok true.
        /// </summary>
        internal async Task<ResultVO> EliminarPuntoDeControl(string _Identificador)
        {

            ResultVO PR = new ResultVO();
            PR.Ok = true;

            try
            {

                string Sql = " DELETE FROM PUNTOS WHERE IDENTIFICADOR = ? ";
                
                    var result = Db.ExecuteAsync(Sql, _Identificador);
                    PR.Procesados = result.Result;
          
            }
            catch (Exception ex)
            {
                PR.Ok = false;
                PR.Message = ex.Message;
            }

            return await Task.FromResult(PR);

        }

        internal async Task<ResultVO> ActualizarPuntoDeControlError(string _Identificador, string _Mensaje)
        {

            ResultVO PR = new ResultVO();
            PR.Ok = true;

            try
            {

                string Sql = " UPDATE PUNTOS SET ErrorSincro=true, MensajeErrorSincro=?  WHERE IDENTIFICADOR = ? ";

                // Arguments follow placeholder order, so the message fills MensajeErrorSincro and
                // the identifier fills the WHERE. Swapped, they would match no row and Procesados
                // would be 0.
                var result = Db.ExecuteAsync(Sql, _Mensaje, _Identificador);
                PR.Procesados = result.Result;


            }
            catch (Exception ex)
            {
                PR.Ok = false;
                PR.Message = ex.Message;
            }

            return await Task.FromResult(PR);

        }



        /// <summary>
        /// Returns every stored row for all users, unconverted and copied into a new list. On
        /// failure Value is the empty list and Ok is false.
        /// </summary>
        public async Task<ResultVO<List<PuntoAppVO>>> PuntosListado()
        {
            ResultVO<List<PuntoAppVO>> PR = new ResultVO<List<PuntoAppVO>>();
            PR.Value = new List<PuntoAppVO>();
            PR.Ok = true;
            string Sql = " SELECT * FROM PUNTOS ";
                


            try
            {

                var result = Db.QueryAsync<PuntoAppVO>(Sql);

                PR.Procesados = result.Result.Count;

                for (int i=0; i < result.Result.Count; i++)
                {
                    PR.Value.Add(result.Result[i]);
                }

            }
            catch (Exception ex)
            {
                PR.Ok = false;
                PR.Message = ex.Message;
            }

            return await Task.FromResult(PR);
        }

    }
}
