/*
 * Keeps a courier's deliveries in a local SQLite database through SQLite-net, in three tables: the
 * deliveries themselves, a history table and a table of state changes. Ini stores the connection
 * and creates the tables, and it must run before any member that touches the database. Most reads
 * filter by the signed-in courier's code from App.Core.Persona and by today's date, then convert
 * each stored row back to the shared VO types. Writes update rows by Id, and some also insert a
 * history or state row built from the same values. DistribucionGrabar merges a server record by
 * comparing Modificado stamps. Apart from DistribucionGrabar, which returns the insert or update
 * task itself, and DistribucionesPendientes, which awaits, each method blocks on its work and
 * returns an already completed task holding Ok, Message and Procesados.
 */
using SQLite;
using System;
using System.Collections.Generic;
using Solsarex.Comun2.VO;
using Solsarex.FACT.WebApi2.VO;
using System.Threading.Tasks;
using Solsarex.FACT.App2.VO;
using Newtonsoft.Json;
using Solsarex.FACT.App2.Herramientas;
using System.IO;

namespace Solsarex.FACT.App2.Datos.Local
{
    /// <summary>
    /// Implements IDistribucionesDAL over one SQLiteAsyncConnection. Its only other state is the
    /// list of Ids to send back and the image event.
    /// </summary>
    internal class DistribucionesAppDAL : IDistribucionesDAL
    {
        #region Miembros de datos

        /// <summary>
        /// Set only by Ini. Until Ini has run, every method that queries or writes fails, and most
        /// of them report that failure through Ok and Message.
        /// </summary>
        private SQLiteAsyncConnection Db { get; set; }
        /// <summary>
        /// Holds the Ids of records whose local copy is newer than the one the server sent,
        /// gathered by DistribucionGrabar. Duplicates are not filtered, so an Id merged twice
        /// appears twice. Ini replaces the list, so calling Ini again drops every gathered Id.
        /// </summary>
        private List<Int64> EnviarServidorListado { get; set; }
        /// <summary>
        /// Raised with true after DistribucionSubirImagen writes its files. It is not raised when
        /// writing fails, so subscribers only hear of completed writes.
        /// </summary>
        public event Action<bool> AlSubirImagen;
        #endregion

        /// <summary>
        /// Does nothing; the connection and the Id list come from Ini.
        /// </summary>
        public DistribucionesAppDAL()
        { }

        /// <summary>
        /// Hands a parameter on as it is, so SQLite-net binds it in the form it stores that type
        /// in the mapped columns: a DateTime as ticks, an enum as its number, a bool as 0 or 1.
        /// </summary>
        private static object ValorSql(object _Valor)
        {
            return _Valor;
        }

        /// <summary>
        /// The tables are created before Ini returns, so the first query finds them.
        /// </summary>
        public void Ini(SQLiteAsyncConnection _Db)
        {
            Db = _Db;
            Db.CreateTableAsync<DistribucionAppVO>().Wait();
            Db.CreateTableAsync<HistDistribucionAppVO>().Wait();
            Db.CreateTableAsync<EstadoDistribucionAppVO>().Wait();
            // Created after the tables, so the list starts empty on every call to Ini.
            EnviarServidorListado = new List<Int64>();
        }

        #region Distribuciones
        /// <summary>
        /// Si trae el mismo Id lo modifica
        /// </summary>
        public Task<Int32> DistribucionGrabar(DistribucionVO _WebApi)
        {
            // The server record is converted to the local row type first, so the lookup, the
            // insert and the update all use the same Id.
            var ObjApp = _WebApi.Dist2DistApp();

            // DistribucionBuscar reports an absent Id as Ok with Procesados 0 and a duplicated Id
            // as not Ok. Reading Existe.Result below waits for that lookup.
            var Existe = this.DistribucionBuscar(ObjApp.Id);

            if (!Existe.Result.Ok)
            {
                // A failed lookup, for instance two local rows sharing the Id, writes nothing and
                // reports 0 rows.
                return Task.FromResult(0);
            }
            else if (Existe.Result.Ok && Existe.Result.Procesados == 0)
            {
                //Si no existe lo inserto
                return Db.InsertAsync(ObjApp);
            }

            // Example: a local Modificado of 10:05 and a server Modificado of 10:00 means the
            // device holds changes the server lacks, so the row is left alone and its Id is
            // queued. With both at 10:00, or the server later, the server copy overwrites the
            // local row.
            if (Existe.Result.Value.Modificado > _WebApi.Modificado)//Existe, lo añado a la lista de los que hay que enviar para actualizar en el Servidor
            {
                EnviarServidorListado.Add(ObjApp.Id);
                return Task.FromResult(0);
            }
            else//Existe, la versión del servidor es igual o mas moderna que la de la db del app, por lo tanto la Actualizo
            {
                // UpdateAsync replaces the stored row that has the same primary key with every
                // mapped column of the server copy.
                return Db.UpdateAsync(ObjApp);
            }
        }

        /// <summary>
        /// Lists today's deliveries for the signed-in courier, narrowed by a state condition chosen
        /// from _Tipo and sorted by postal code, town and address.
        /// </summary>
        public Task<DistribucionesResultVO> DistribucionesListado(DistribucionListadoTiposEn _Tipo)
        {
            var Resultado = new WebApi2.VO.DistribucionesResultVO();
            Resultado.Ok = true;

            #region SQL
            // The courier code and today's date are the only bound parameters. Each case below
            // appends a fixed state condition and no further parameters.
            var SQL = " SELECT * FROM DISTRIBUCIONES  WHERE DISTRIBUCIONES.MENSAJEROCODIGO = ?  AND DISTRIBUCIONES.FECHADISTRIBUCION = ? ";

            // A _Tipo without a case here adds no state condition, so every delivery of the day
            // for the courier is returned.
            switch (_Tipo)
            {
                case DistribucionListadoTiposEn.Pendientes:
                    {
                        // Pendientes is the only exclusion filter. Rows in these eight states are
                        // left out, and a row in any other state counts as pending, including
                        // states named nowhere else.
                        SQL += " AND  (" +
                                       " DISTRIBUCIONES.ESTADO <> 6 AND " +
                                       " DISTRIBUCIONES.ESTADO <> 101 AND " +
                                       " DISTRIBUCIONES.ESTADO <> 1 AND " +
                                       " DISTRIBUCIONES.ESTADO <> 12 AND " +
                                       " DISTRIBUCIONES.ESTADO <> 14 AND " +
                                       " DISTRIBUCIONES.ESTADO <> 17 AND " +
                                       " DISTRIBUCIONES.ESTADO <> 15 AND " +
                                       " DISTRIBUCIONES.ESTADO <> 11 " +
                                       ")";
                        break;
                    }
                case DistribucionListadoTiposEn.EnDistribucion:
                    {
                        // Two of these four states, 5 and 102, are also the single states of
                        // APlataforma and VueltaPlanta, so those rows appear in more than one
                        // listing.
                        SQL += " AND  (DISTRIBUCIONES.ESTADO = 5 " +
                                   " OR DISTRIBUCIONES.ESTADO = 102 " +
                                   " OR DISTRIBUCIONES.ESTADO = 16 " +
                                   " OR DISTRIBUCIONES.ESTADO = 105 )";
                        break;
                    }
                case DistribucionListadoTiposEn.VueltaPlanta:
                    {
                        SQL += " AND  (DISTRIBUCIONES.ESTADO = 102) ";
                        break;
                    }
                case DistribucionListadoTiposEn.APlataforma:
                    {
                        SQL += " AND  (DISTRIBUCIONES.ESTADO = 5) ";
                        break;
                    }
                case DistribucionListadoTiposEn.CalleEntregar:
                    {
                        // State 6 is one of the states Pendientes excludes, so no row is listed
                        // both here and as pending.
                        SQL += " AND  (DISTRIBUCIONES.ESTADO = 6) ";
                        break;
                    }
                case DistribucionListadoTiposEn.EnviadosImpresos:
                    {
                        // State 101 is also excluded from Pendientes, so these rows never show
                        // there.
                        SQL += " AND  (DISTRIBUCIONES.ESTADO = 101) ";
                        break;
                    }
                case DistribucionListadoTiposEn.CentrosLogisticos:
                    {
                        // Thirteen states are joined with OR. DistribucionesAgrupadosListado
                        // excludes every one of them from its address grouping.
                        SQL += " AND  (" +
                            "(DISTRIBUCIONES.ESTADO = 7) OR " +
                            "(DISTRIBUCIONES.ESTADO = 201) OR " +
                            "(DISTRIBUCIONES.ESTADO = 200) OR " +
                            "(DISTRIBUCIONES.ESTADO = 208) OR " +
                            "(DISTRIBUCIONES.ESTADO = 203) OR " +
                            "(DISTRIBUCIONES.ESTADO = 206) OR " +
                            "(DISTRIBUCIONES.ESTADO = 204) OR " +
                            "(DISTRIBUCIONES.ESTADO = 205) OR " +
                            "(DISTRIBUCIONES.ESTADO = 202) OR " +
                            "(DISTRIBUCIONES.ESTADO = 207) OR " +
                            "(DISTRIBUCIONES.ESTADO = 214) OR " +
                            "(DISTRIBUCIONES.ESTADO = 216) OR " +
                            "(DISTRIBUCIONES.ESTADO = 215)  " +
                            " )";
                        break;
                    }
                case DistribucionListadoTiposEn.CalleRecoger:
                    {
                        SQL += " AND  (" +
                            "(DISTRIBUCIONES.ESTADO = 240) OR " +
                            "(DISTRIBUCIONES.ESTADO = 242) OR " +
                            "(DISTRIBUCIONES.ESTADO = 241) OR " +
                            "(DISTRIBUCIONES.ESTADO = 243)  " +
                            " )";
                        break;
                    }
                case DistribucionListadoTiposEn.TodoOk:
                    {
                        // State 100 is not among the Pendientes exclusions, so rows in this state
                        // appear in both listings.
                        SQL += " AND  (DISTRIBUCIONES.ESTADO = 100) ";
                        break;
                    }
            }

            // Rows equal on postal code, town and address come back in no set order.
            SQL += " ORDER BY DISTRIBUCIONES.CodigoPostal, DISTRIBUCIONES.Poblacion, DISTRIBUCIONES.Direccion ";
            #endregion

            try
            {
                // DateTime.Now.Date is midnight today. A row matches only if FECHADISTRIBUCION was
                // stored as exactly that midnight value, so a delivery dated with a time of day is
                // not listed.
                var T = Db.QueryAsync<DistribucionAppVO>(SQL, App.Core.Persona.Codigo, DateTime.Now.Date);
                Resultado.Value = new System.Collections.ObjectModel.ObservableCollection<DistribucionVO>();

                // T.Result blocks until the query ends. A query failure surfaces as an
                // AggregateException, and that exception's message is what lands in Message.
                Resultado.Procesados = T.Result.Count;
                for (int i = 0; i < T.Result.Count; i++)
                {
                    // Each stored row is converted back to a DistribucionVO, keeping the query's
                    // order.
                    Resultado.Value.Add(T.Result[i].DistApp2Dist());
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            // The work above ran synchronously, so the task is already complete when it is
            // returned.
            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Reads the history table for the signed-in courier across all dates, awaiting the query
        /// rather than blocking. Value is created before the query, so a failure still returns an
        /// empty collection alongside Ok false.
        /// </summary>
        public async Task<DistribucionesResultVO> DistribucionesPendientes()
        {
            var Resultado = new WebApi2.VO.DistribucionesResultVO();
            Resultado.Value = new System.Collections.ObjectModel.ObservableCollection<DistribucionVO>();
            Resultado.Ok = true;

            #region SQL
            var SQL = " SELECT * FROM HISTDISTRIBUCIONES  WHERE HISTDISTRIBUCIONES.MENSAJEROCODIGO = ? ";
            #endregion

            try
            {
                var T = await Db.QueryAsync<HistDistribucionAppVO>(SQL, App.Core.Persona.Codigo);

                Resultado.Procesados = T.Count;
                for (int i = 0; i < T.Count; i++)
                {
                    Resultado.Value.Add(T[i].DistHistApp2Dist());
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Resultado;
        }

        /// <summary>
        /// Looks up one delivery by Id. Zero rows give Ok, Procesados 0 and an empty
        /// DistribucionVO. One row gives that row converted. More than one gives Ok false with the
        /// count in Message. When the query throws, Value is not assigned here.
        /// </summary>
        public Task<DistribucionResultVO> DistribucionBuscar(Int64 _Id)
        {
            var Resultado = new WebApi2.VO.DistribucionResultVO();
            Resultado.Ok = true;

            try
            {
                // SQLite numbers named parameters in order of appearance, so the single argument
                // binds to @Id by position.
                var T = Db.QueryAsync<DistribucionAppVO>("Select * From DISTRIBUCIONES Where Id == @Id", _Id);

                Resultado.Procesados = T.Result.Count;

                if (T.Result.Count < 1)
                {
                    Resultado.Value = new DistribucionVO();
                }
                else if (T.Result.Count == 1)
                {
                    Resultado.Value = T.Result[0].DistApp2Dist();
                }
                else
                {
                    Resultado.Ok = false;
                    Resultado.Message = $"Hay {T.Result.Count} distribuciones con el mismo Id";
                    Resultado.Value = new DistribucionVO();
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Counts today's deliveries that are not yet finished, using an exclusion list different
        /// from the one in DistribucionesListado. Today's date is bound as a value, as the listing
        /// does.
        /// </summary>
        public Task<DistribucionesCantidadResultVO> DistribucionesCantidad()
        {
            var Resultado = new WebApi2.VO.DistribucionesCantidadResultVO();

            // The courier code and today's date are bound here. The eight excluded states after it
            // are written as quoted literals, unlike the bare numbers in DistribucionesListado.
            var SQL = " SELECT  COUNT(*) AS Cantidad  FROM  DISTRIBUCIONES  WHERE DISTRIBUCIONES.MENSAJEROCODIGO = ? " +
                      " AND DISTRIBUCIONES.FECHADISTRIBUCION = ? ";

            SQL += " AND  (" +
                       " Estado <> '6' AND " +
                       " Estado <> '0' AND " +
                       " Estado <> '1' AND " +
                       " Estado <> '2'AND " +
                       " Estado <> '3' AND " +
                       " Estado <> '4' AND " +
                       " Estado <> '250' AND " +
                       " Estado <> '255'" +
                       ")";

            Resultado.Ok = true;

            try
            {
                // COUNT always yields one row, so the value is 0 when nothing matches, and Ok
                // stays true in that case.
                var T = Db.ExecuteScalarAsync<Int32>(SQL, App.Core.Persona.Codigo, DateTime.Now.Date);
                Resultado.Procesados = T.Result;
                Resultado.Value = new DistribucionesCantidadVO();
                // Procesados and NoTerminados carry the same count.
                Resultado.Value.NoTerminados = T.Result;
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Counts today's deliveries for the courier that are in state 7, using the same base query
        /// as DistribucionesCantidad.
        /// </summary>
        public Task<DistribucionesCantidadResultVO> DistribucionesCantidadesConIncidencias()
        {
            var Resultado = new WebApi2.VO.DistribucionesCantidadResultVO();

            var SQL = " SELECT  COUNT(*) AS Cantidad  FROM  DISTRIBUCIONES  WHERE DISTRIBUCIONES.MENSAJEROCODIGO = ? " +
                      " AND DISTRIBUCIONES.FECHADISTRIBUCION = ? ";

            SQL += " AND  (" +
                       " Estado <> '6' AND " +
                       " Estado <> '0' AND " +
                       " Estado <> '1' AND " +
                       " Estado <> '2'AND " +
                       " Estado <> '3' AND " +
                       " Estado <> '4' AND " +
                       " Estado <> '250' AND " +
                       " Estado <> '255'" +
                       ")";

            // State 7 is not among the exclusions above, so they remove nothing here and the count
            // equals the day's rows in state 7. Example: 3 rows in state 7 and 10 in other states
            // give 3.
            SQL += " AND (Estado = '7') ";

            Resultado.Ok = true;

            try
            {
                var T = Db.ExecuteScalarAsync<Int32>(SQL, App.Core.Persona.Codigo, DateTime.Now.Date);
                Resultado.Procesados = T.Result;
                Resultado.Value = new DistribucionesCantidadVO();
                Resultado.Value.NoTerminados = T.Result;
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Finds today's deliveries for the courier whose EXPEDICIONORIGEN equals the given code.
        /// Several rows may share a code, and all of them are returned.
        /// </summary>
        public Task<DistribucionesResultVO> DistribucionesPorCodigoBarra(String _CodBarra)
        {
            var Resultado = new WebApi2.VO.DistribucionesResultVO();
            Resultado.Ok = true;

            #region SQL
            var SQL = " SELECT * FROM DISTRIBUCIONES  WHERE MENSAJEROCODIGO = ? " +
                      " AND FECHADISTRIBUCION = ? " +
                      " AND EXPEDICIONORIGEN = ? ";
            #endregion

            try
            {
                // The three arguments bind in order: courier code, today's midnight, then the
                // code.
                var T = Db.QueryAsync<DistribucionAppVO>(SQL, App.Core.Persona.Codigo, DateTime.Now.Date, _CodBarra);
                Resultado.Value = new System.Collections.ObjectModel.ObservableCollection<DistribucionVO>();
                Resultado.Procesados = T.Result.Count;
                for (int i = 0; i < T.Result.Count; i++)
                {
                    Resultado.Value.Add(T.Result[i].DistApp2Dist());
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Works like the barcode search but matches REFERENCIA1, and can likewise return several
        /// rows.
        /// </summary>
        public Task<DistribucionesResultVO> DistribucionesPorReferencia1(String _Referencia1)
        {
            var Resultado = new WebApi2.VO.DistribucionesResultVO();
            Resultado.Ok = true;

            #region SQL
            // As in the barcode search, the date is a bound parameter, so it matches the form in
            // which SQLite-net stores a DateTime.
            var SQL = " SELECT * FROM DISTRIBUCIONES  WHERE MENSAJEROCODIGO = ?  AND FECHADISTRIBUCION = ?  AND REFERENCIA1 = ? ";
            #endregion

            try
            {
                var T = Db.QueryAsync<DistribucionAppVO>(SQL, App.Core.Persona.Codigo, DateTime.Now.Date, _Referencia1);
                Resultado.Value = new System.Collections.ObjectModel.ObservableCollection<DistribucionVO>();

                Resultado.Procesados = T.Result.Count;
                for (int i = 0; i < T.Result.Count; i++)
                {
                    Resultado.Value.Add(T.Result[i].DistApp2Dist());
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Writes a new state onto one delivery, then records the change as a separate inserted
        /// row. MODIFICADO takes the device time, not a value carried in _Val.
        /// </summary>
        public Task<ResultVO> DistribucionActualizarEstado(EstadoVO _Val)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            var SQL = " UPDATE DISTRIBUCIONES " +
                                    " SET " +
                                    " ESTADO = ? " +
                                    " ,ESTADODETALLE = ? " +
                                    " ,ESTADOFECHA = ?" +
                                    " ,ESTADOCENTRAL = ?" +
                                    " ,ESTADOFINAL = ? " +
                                    " ,MODIFICADO = ?" +
                                    " WHERE " +
                                    " ID = ? ";

            try
            {
                // The arguments follow the SET list in order, with the Id last. Reordering either
                // the SQL or the arguments writes values into the wrong columns.
                var T = Db.ExecuteAsync(SQL, ValorSql(_Val.Estado), ValorSql(_Val.EstadoDetalle), ValorSql(_Val.EstadoFecha), ValorSql(_Val.EstadoCentral), ValorSql(_Val.EstadoFinal), ValorSql(DateTime.Now), ValorSql(_Val.Id));
                // An Id with no row updates 0 rows without failing, and the state row below is
                // still inserted.
                Resultado.Procesados = T.Result;

                var P = Db.InsertAsync(_Val.Estado2EstadoDistApp());
                // Procesados is overwritten here, so it ends holding the insert's count rather
                // than the update's.
                Resultado.Procesados = P.Result;
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Applies each state in turn, each with its own update and its own inserted state row. An
        /// empty list writes nothing and returns Ok.
        /// </summary>
        public Task<ResultVO> DistribucionActualizarEstado(List<EstadoVO> _Val)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            foreach (var item in _Val)
            {
                var SQL = " UPDATE DISTRIBUCIONES " +
                                        " SET " +
                                        " ESTADO = ? " +
                                        " ,ESTADODETALLE = ? " +
                                        " ,ESTADOFECHA = ?" +
                                        " ,ESTADOCENTRAL = ?" +
                                        " ,ESTADOFINAL = ? " +
                                        " ,MODIFICADO = ?" +
                                        " WHERE " +
                                        " ID = ? ";

                // The try sits inside the loop, so a failing item sets Ok false and the later
                // items are still written. Message keeps only the last failure, and Procesados
                // keeps only the last insert count.
                try
                {
                    var T = Db.ExecuteAsync(SQL, ValorSql(item.Estado), ValorSql(item.EstadoDetalle), ValorSql(item.EstadoFecha), ValorSql(item.EstadoCentral), ValorSql(item.EstadoFinal), ValorSql(DateTime.Now), ValorSql(item.Id));
                    Resultado.Procesados = T.Result;

                    var P = Db.InsertAsync(item.Estado2EstadoDistApp());
                    Resultado.Procesados = P.Result;
                }
                catch (Exception ex)
                {
                    Resultado.Ok = false;
                    Resultado.Message = ex.Message;
                }
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Returns the recorded state changes whose ID equals _Id. The Id is formatted into the SQL
        /// text rather than bound.
        /// </summary>
        public Task<EstadosResultVO> DistribucionListadoEstados(Int64 _Id)
        {
            var Resultado = new EstadosResultVO();
            Resultado.Ok = true;

            var SQL = " SELECT * FROM ESTADODISTRIBUCIONES WHERE ESTADODISTRIBUCIONES.ID = " + _Id.ToString();

            try
            {
                var T = Db.QueryAsync<EstadoDistribucionAppVO>(SQL);
                Resultado.Value = new System.Collections.ObjectModel.ObservableCollection<EstadoVO>();

                Resultado.Procesados = T.Result.Count;
                for (int i = 0; i < T.Result.Count; i++)
                {
                    Resultado.Value.Add(T.Result[i].EstadoDistApp2Estado());
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Returns every stored state change, for all deliveries, unfiltered and in no set order.
        /// </summary>
        public Task<EstadosResultVO> DistribucionListadoEstados()
        {
            var Resultado = new EstadosResultVO();
            Resultado.Ok = true;

            var SQL = " SELECT * FROM ESTADODISTRIBUCIONES ";

            try
            {
                var T = Db.QueryAsync<EstadoDistribucionAppVO>(SQL);
                Resultado.Value = new System.Collections.ObjectModel.ObservableCollection<EstadoVO>();

                Resultado.Procesados = T.Result.Count;
                for (int i = 0; i < T.Result.Count; i++)
                {
                    Resultado.Value.Add(T.Result[i].EstadoDistApp2Estado());
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Deletes the state rows of each listed Id. One try wraps the whole loop, so the first
        /// failure stops the remaining items. Procesados holds only the last delete's count, and a
        /// repeated Id deletes 0 rows on its second pass.
        /// </summary>
        public Task<ResultVO> DistribucionEstadosEliminar(List<EstadoVO> _Vals)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            try
            {
                foreach (var item in _Vals)
                {
                    var SQL = " DELETE FROM ESTADODISTRIBUCIONES WHERE ESTADODISTRIBUCIONES.ID = " + item.Id.ToString();

                    var T = Db.ExecuteAsync(SQL);
                    Resultado.Procesados = T.Result;
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Deletes every state row carrying this Id, which may be more than one row.
        /// </summary>
        public Task<ResultVO> DistribucionEstadosEliminar(EstadoVO _Val)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            try
            {
                var SQL = " DELETE FROM ESTADODISTRIBUCIONES WHERE ESTADODISTRIBUCIONES.ID = " + _Val.Id.ToString();

                var T = Db.ExecuteAsync(SQL);
                Resultado.Procesados = T.Result;

            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }
        /// <summary>
        /// Values are bound as parameters, so coordinates and dates are stored as numbers and
        /// DateTime values whatever the culture.
        /// </summary>
        public Task<ResultVO> DistribucionGps(DistribucionGpsVO _Val)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            var SQL = " UPDATE DISTRIBUCIONES " +
                                    " SET " +
                                    " ALTITUD = ?" +
                                    " ,LATITUD = ?" +
                                    " ,LONGITUD = ?" +
                                    " ,GEOLOCALIZACIONFECHA = ?" +
                                    " ,MODIFICADO = ?" +
                                    " WHERE " +
                                    " ID = ? ";

            try
            {
                // DateTime.Now is read twice, so GEOLOCALIZACIONFECHA and MODIFICADO can differ by
                // a few ticks. Neither value comes from _Val.
                var T = Db.ExecuteAsync(SQL, _Val.Altitud, _Val.Latitud, _Val.Longitud, DateTime.Now, DateTime.Now, _Val.Id);
                Resultado.Procesados = T.Result;
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Has a per-item try, like the list form of DistribucionActualizarEstado: a failure is
        /// recorded and the later items still update. Procesados ends with the last item's count.
        /// </summary>
        public Task<ResultVO> DistribucionGps(List<DistribucionGpsVO> _Val)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            foreach (var item in _Val)
            {
                var SQL = " UPDATE DISTRIBUCIONES " +
                                    " SET " +
                                    " ALTITUD = ?" +
                                    " ,LATITUD = ?" +
                                    " ,LONGITUD = ?" +
                                    " ,GEOLOCALIZACIONFECHA = ?" +
                                    " ,MODIFICADO = ?" +
                                    " WHERE " +
                                    " ID = ? ";

                try
                {
                    var T = Db.ExecuteAsync(SQL, item.Altitud, item.Latitud, item.Longitud, DateTime.Now, DateTime.Now, item.Id);
                    Resultado.Procesados = T.Result;
                }
                catch (Exception ex)
                {
                    Resultado.Ok = false;
                    Resultado.Message = ex.Message;
                }
            }

            return Task.FromResult(Resultado);
        }


        /// <summary>
        /// Mutates the caller's object by stamping Modificado, then binds it after the three text
        /// parameters; only the Id is formatted into the SQL.
        /// </summary>
        public Task<ResultVO> DistribucionMensajeroInfo(DistribucionMensaInfoVO _Val)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;
            _Val.Modificado = DateTime.Now;

            var SQL = string.Format(" UPDATE DISTRIBUCIONES " +
                                    " SET " +
                                    " DniRecepcion = ? " +
                                    " ,MensajeroObservaciones = ?" +
                                    " ,NOMBRERECEPCION = ?" +
                                    " ,Modificado = ?" +
                                    " WHERE " +
                                    " DISTRIBUCIONES.ID = '{0}' ",
                                    _Val.Id);

            try
            {
                // The four arguments bind, in order, to DniRecepcion, MensajeroObservaciones,
                // NOMBRERECEPCION and Modificado.
                var T = Db.ExecuteAsync(SQL, _Val.DniRecepcion, _Val.MensajeroObservaciones, _Val.NombreRecepcion, _Val.Modificado);
                // Procesados is 1 when a row has the Id and 0 when none does. An unknown Id is not
                // treated as an error.
                Resultado.Procesados = T.Result;
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Stamps each item with its own DateTime.Now just before its update. Items in one call can
        /// therefore carry slightly different Modificado values, and the caller's objects are
        /// changed.
        /// </summary>
        public Task<ResultVO> DistribucionMensajeroInfo(List<DistribucionMensaInfoVO> _Val)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            foreach (var item in _Val)
            {
                item.Modificado = DateTime.Now;

                var SQL = string.Format(" UPDATE DISTRIBUCIONES " +
                                    " SET " +
                                    " DniRecepcion = ? " +
                                    " ,MensajeroObservaciones = ?" +
                                    " ,NOMBRERECEPCION = ?" +
                                    " ,Modificado = ?" +
                                    " WHERE " +
                                    " DISTRIBUCIONES.ID = '{0}' ",
                                    item.Id);

                try
                {
                    var T = Db.ExecuteAsync(SQL, item.DniRecepcion, item.MensajeroObservaciones, item.NombreRecepcion, item.Modificado);
                    Resultado.Procesados = T.Result;
                }
                catch (Exception ex)
                {
                    Resultado.Ok = false;
                    Resultado.Message = ex.Message;
                }
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Runs the same per-item update as the list form of DistribucionMensajeroInfo, stamping
        /// each item's Modificado. It writes no state or history rows.
        /// </summary>
        public Task<ResultVO> DistribucionFinalizar(List<DistribucionMensaInfoVO> _Val, Stream _Fotos)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            foreach (var item in _Val)
            {
                item.Modificado = DateTime.Now;

                var SQL = string.Format(" UPDATE DISTRIBUCIONES " +
                                    " SET " +
                                    " DniRecepcion = ? " +
                                    " ,MensajeroObservaciones = ?" +
                                    " ,NOMBRERECEPCION = ?" +
                                    " ,Modificado = ?" +
                                    " WHERE " +
                                    " DISTRIBUCIONES.ID = '{0}' ",
                                    item.Id);

                try
                {
                    var T = Db.ExecuteAsync(SQL, item.DniRecepcion, item.MensajeroObservaciones, item.NombreRecepcion, item.Modificado);
                    Resultado.Procesados = T.Result;
                }
                catch (Exception ex)
                {
                    Resultado.Ok = false;
                    Resultado.Message = ex.Message;
                }
            }
                        
            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Writes receiver details, position, state and stamps in a single update, then adds a
        /// history row built from the same record.
        /// </summary>
        public Task<ResultVO> DistribucionFinalizarCompleta(DistribucionVO _Val)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            try
            {
                var SQL = " UPDATE DISTRIBUCIONES " +
                                        " SET " +
                                        " DNIRECEPCION = ? " +
                                        " ,MENSAJEROOBSERVACIONES = ?" +
                                        " ,NOMBRERECEPCION = ?" +
                                        " ,ALTITUD = ?" +
                                        " ,LATITUD = ?" +
                                        " ,LONGITUD = ?" +
                                        " ,GEOLOCALIZACIONFECHA = ?" +
                                        " ,ESTADO = ? " +
                                        " ,ESTADODETALLE = ? " +
                                        " ,ESTADOFECHA = ?" +
                                        " ,ESTADOCENTRAL = ?" +
                                        " ,ESTADOFINAL = ? " +
                                        " ,MODIFICADO = ?" +
                                        " WHERE " +
                                        " DISTRIBUCIONES.ID = ? ";
                // Every value binds as it is; ValorSql hands the rest on unchanged. The order
                // must match the SET list exactly, with the Id last. GEOLOCALIZACIONFECHA takes
                // the device time, while MODIFICADO keeps the caller's value.
                var T = Db.ExecuteAsync(SQL, _Val.DniRecepcion, _Val.MensajeroObservaciones, _Val.NombreRecepcion,
                                        ValorSql(_Val.Altitud), ValorSql(_Val.Latitud), ValorSql(_Val.Longitud), ValorSql(DateTime.Now),
                                        ValorSql(_Val.Estado), ValorSql(_Val.EstadoDetalle), ValorSql(_Val.EstadoFecha), ValorSql(_Val.EstadoCentral), ValorSql(_Val.EstadoFinal), ValorSql(_Val.Modificado), ValorSql(_Val.Id));
                Resultado.Procesados = T.Result;

                //tabla hist con estos datos
                var P = Db.InsertAsync(_Val.Dist2DistHistApp());
                // The insert runs only if the update did not throw. No transaction joins the two,
                // so a failed insert leaves the update in place. Procesados ends with the insert's
                // count.
                Resultado.Procesados = P.Result;
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Works like the single form but also sets ESREFERENCIA, ALBARANDEREFERENCIA and AGRUPADO
        /// from SoyReferencia, AlbaranDeReferencia and Agrupado. That gives seventeen bound values,
        /// with the Id last.
        /// </summary>
        public Task<ResultVO> DistribucionFinalizarCompleta(List<DistribucionVO> _Vals)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            // One try wraps the loop, so a failure on any item stops the items after it. Earlier
            // items keep both their update and their history row.
            try
            {
                foreach (var item in _Vals)
                {
                    var SQL = " UPDATE DISTRIBUCIONES " +
                                                   " SET " +
                                                   " DNIRECEPCION = ? " +
                                                   " ,MENSAJEROOBSERVACIONES = ?" +
                                                   " ,NOMBRERECEPCION = ?" +
                                                   " ,ALTITUD = ?" +
                                                   " ,LATITUD = ?" +
                                                   " ,LONGITUD = ?" +
                                                   " ,GEOLOCALIZACIONFECHA = ?" +
                                                   " ,ESTADO = ? " +
                                                   " ,ESTADODETALLE = ? " +
                                                   " ,ESTADOFECHA = ?" +
                                                   " ,ESTADOCENTRAL = ?" +
                                                   " ,ESTADOFINAL = ? " +
                                                   " ,MODIFICADO = ?" +
                                                   " ,ESREFERENCIA = ?" +
                                                   " ,ALBARANDEREFERENCIA = ?" +
                                                   " ,AGRUPADO = ?" +
                                                   " WHERE " +
                                                   " DISTRIBUCIONES.ID = ? ";

                    var T = Db.ExecuteAsync(SQL, item.DniRecepcion, item.MensajeroObservaciones, item.NombreRecepcion,
                                                   ValorSql(item.Altitud), ValorSql(item.Latitud), ValorSql(item.Longitud), ValorSql(DateTime.Now),
                                                   ValorSql(item.Estado), ValorSql(item.EstadoDetalle), ValorSql(item.EstadoFecha), ValorSql(item.EstadoCentral), ValorSql(item.EstadoFinal), ValorSql(item.Modificado), ValorSql(item.SoyReferencia),
                                                   ValorSql(item.AlbaranDeReferencia), ValorSql(item.Agrupado), ValorSql(item.Id));
                    Resultado.Procesados = T.Result;

                    //tabla hist con estos datos
                    var P = Db.InsertAsync(item.Dist2DistHistApp());
                    Resultado.Procesados = P.Result;
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Removes each listed delivery and its history rows for the signed-in courier. History
        /// rows with the same Id under another courier code stay.
        /// </summary>
        public Task<ResultVO> DistribucionesEliminar(List<DistribucionVO> _Vals)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            try
            {
                foreach (var item in _Vals)
                {
                    var SQL = string.Format(" DELETE FROM DISTRIBUCIONES " +
                                   " WHERE " +
                                   " DISTRIBUCIONES.ID = {0} ", item.Id);
                    // The courier code is bound while the Id is formatted into the text, so this
                    // statement takes exactly one argument.
                    var SQL2 = string.Format(" DELETE FROM HISTDISTRIBUCIONES " +
                                   " WHERE " +
                                   " HISTDISTRIBUCIONES.MENSAJEROCODIGO = ? AND HISTDISTRIBUCIONES.ID= {0}", item.Id);

                    var T = Db.ExecuteAsync(SQL);
                    Resultado.Procesados = T.Result;

                    // Runs after the delivery row is gone. Procesados ends with this history
                    // delete count for the last item.
                    T = Db.ExecuteAsync(SQL2, App.Core.Persona.Codigo);
                    Resultado.Procesados = T.Result;
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Single-record form of the deletion above, with the same two statements in the same
        /// order.
        /// </summary>
        public Task<ResultVO> DistribucionesEliminar(DistribucionVO _Val)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            try
            {
                var SQL = string.Format(" DELETE FROM DISTRIBUCIONES " +
                                        " WHERE " +
                                        " DISTRIBUCIONES.ID = {0} ", _Val.Id);
                var SQL2 = string.Format(" DELETE FROM HISTDISTRIBUCIONES " +
                                        " WHERE " +
                                        " HISTDISTRIBUCIONES.MENSAJEROCODIGO = ? AND HISTDISTRIBUCIONES.ID= {0}", _Val.Id);

                var T = Db.ExecuteAsync(SQL);
                Resultado.Procesados = T.Result;

                T = Db.ExecuteAsync(SQL2, App.Core.Persona.Codigo);
                Resultado.Procesados = T.Result;
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Records a rejection: RECHAZO comes from _Val, and the device time, read twice, goes into
        /// both the rejection time and MODIFICADO.
        /// </summary>
        public Task<ResultVO> DistribucionRechazar(DistribucionRechazoVO _Val)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            var SQL = " UPDATE DISTRIBUCIONES " +
                                    " SET " +
                                    "  RECHAZO = ?" +
                                    " ,RECHAZOFECHAHORA = ?" +
                                    " ,MODIFICADO = ? " +
                                    " WHERE " +
                                    " ID = ? ";

            try
            {
                var T = Db.ExecuteAsync(SQL, ValorSql(_Val.Rechazo), ValorSql(DateTime.Now), ValorSql(DateTime.Now), ValorSql(_Val.Id));
                Resultado.Procesados = T.Result;
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Saves one image on the device rather than sending it, under the pictures folder in
        /// Dist_&lt;Id&gt;, named &lt;Id&gt;_fotooffline.jpg or, when _Firma is true,
        /// &lt;Id&gt;_firmaoffline.jpg. Example: Id 42 with _Firma true gives
        /// Dist_42/42_firmaoffline.jpg. An existing file with that name is replaced.
        /// </summary>
        public Task<ResultVO> DistribucionSubirImagen(Stream _Fotos, DistribucionVO _Val, Boolean _Firma = false)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            try
            {
                Byte[] Buffer = null;
                string carpeta = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                carpeta = Path.Combine(carpeta, "Dist_" + _Val.Id.ToString());
                // CreateDirectory also succeeds on an existing folder; the check only skips that
                // call.
                if (!Directory.Exists(carpeta))
                {
                    Directory.CreateDirectory(carpeta);
                }

                var archivo = (_Firma ? (_Val.Id.ToString() + "_firmaoffline.jpg") : (_Val.Id.ToString() + "_fotooffline.jpg"));
                var ruta = Path.Combine(carpeta, archivo);

                // Disposing the BinaryReader also disposes _Fotos, so the caller cannot reuse the
                // stream. ReadBytes starts at the stream's current position, so a partly read
                // stream yields fewer than Length bytes. Length needs a seekable stream, and any
                // exception ends up in Message.
                using (BinaryReader LeerArchivo = new BinaryReader(_Fotos))
                {
                    Buffer = LeerArchivo.ReadBytes((int)_Fotos.Length);
                }
                System.IO.File.WriteAllBytes(ruta, Buffer);
                // Raised only after the file has been written.
                AlSubirImagen?.Invoke(true);
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Reads the stream once and writes the same bytes to one file per listed delivery, each in
        /// its own Dist_&lt;Id&gt; folder. The event is raised once, after all files are written.
        /// </summary>
        public Task<ResultVO> DistribucionSubirImagen(Stream _Fotos, List<DistribucionReducidaVO> _Val, Boolean _Firma = false)
        {
            var Resultado = new ResultVO();
            Resultado.Ok = true;

            try
            {
                byte[] Buffer = null;
                using (BinaryReader LeerArchivo = new BinaryReader(_Fotos))
                {
                    Buffer = LeerArchivo.ReadBytes((int)_Fotos.Length);
                }

                // A failure on one item stops the rest, and the event is not raised, though files
                // already written stay on disk. An empty list writes nothing and still raises the
                // event.
                foreach (var item in _Val)
                {
                    string carpeta = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    carpeta = Path.Combine(carpeta, "Dist_" + item.Id.ToString());
                    if (!Directory.Exists(carpeta))
                    {
                        Directory.CreateDirectory(carpeta);
                    }

                    var archivo = (_Firma ? (item.Id.ToString() + "_firmaoffline.jpg") : (item.Id.ToString() + "_fotooffline.jpg"));
                    System.IO.File.WriteAllBytes(Path.Combine(carpeta, archivo), Buffer);
                }
                AlSubirImagen?.Invoke(true);

            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }

        /// <summary>
        /// Finds the deliveries at the same address as delivery _Id. It reads that row, then lists
        /// today's rows for the courier with the same DIRECCION, NUMERO and CODIGOPOSTAL, leaving
        /// out the states below.
        /// </summary>
        public Task<DistribucionesResultVO> DistribucionesAgrupadosListado(Int64 _Id)
        {
            var Resultado = new WebApi2.VO.DistribucionesResultVO();
            Resultado.Ok = true;

            #region SQL
            var SQL1 = " SELECT * FROM DISTRIBUCIONES WHERE DISTRIBUCIONES.ID = " + _Id.ToString();
            var SQL = " SELECT * FROM DISTRIBUCIONES  WHERE DISTRIBUCIONES.MENSAJEROCODIGO = ?  AND DISTRIBUCIONES.FECHADISTRIBUCION = ? AND DIRECCION= ? AND NUMERO= ? AND CODIGOPOSTAL= ? ";

            // Twenty-five states are excluded, among them all thirteen states of the
            // CentrosLogisticos listing.
            SQL += " AND  (" +
                                        " DISTRIBUCIONES.ESTADO <> '6' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '1' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '12' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '14' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '17' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '15' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '7' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '201' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '200' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '214' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '211' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '208' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '203' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '206' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '216' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '204' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '213' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '215' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '209' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '205' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '202' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '212' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '207' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '210' AND " +
                                        " DISTRIBUCIONES.ESTADO <> '11' " +
                                        ")";

            SQL += " ORDER BY DISTRIBUCIONES.CODIGOPOSTAL, DISTRIBUCIONES.POBLACION, DISTRIBUCIONES.DIRECCION ";
            #endregion

            try
            {
                // Only the first row for the Id is used, because the loop breaks after one pass.
                // When no row has the Id, the loop does not run and Value is never assigned.
                var filasId = Db.QueryAsync<DistribucionAppVO>(SQL1);
                for (int i = 0; i < filasId.Result.Count; i++)
                {

                    // The source row matches its own address, so it appears in the result unless
                    // its state is excluded. The date compared is today's, not the source row's.
                    var T = Db.QueryAsync<DistribucionAppVO>(SQL, App.Core.Persona.Codigo, DateTime.Now.Date, filasId.Result[i].Direccion, filasId.Result[i].Numero, filasId.Result[i].CodigoPostal);
                    
                    Resultado.Value = new System.Collections.ObjectModel.ObservableCollection<DistribucionVO>();

                    Resultado.Procesados = T.Result.Count;
                    for (int j = 0; j < T.Result.Count; j++)
                    {
                        Resultado.Value.Add(T.Result[j].DistApp2Dist());
                    }
                    break;
                }
            }
            catch (Exception ex)
            {
                Resultado.Ok = false;
                Resultado.Message = ex.Message;
            }

            return Task.FromResult(Resultado);
        }
        #endregion
    }

}
