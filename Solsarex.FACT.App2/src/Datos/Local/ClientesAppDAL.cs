/*
 * Keeps two local SQLite tables of client data in step with records from the web API, and reads
 * them back as web API types through the Tools converters. Ini must run first: it stores one
 * connection in both properties and blocks until both tables exist. Each Grabar method looks up
 * the row by Id through its Buscar method, then inserts, updates or skips it by comparing
 * Modificado values. The list variants add up the counts that each single call reports. Every
 * method blocks on task results with .Result, so the database work runs synchronously on the
 * calling thread.
 */
namespace Solsarex.FACT.App2.Datos.Local
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Threading.Tasks;
    using Solsarex.FACT.App2.Herramientas;
    using Solsarex.FACT.App2.VO;
    using Solsarex.FACT.WebApi2.VO;

    public class ClientesAppDAL
    {
        /// <summary>
        /// Stays null until Ini runs; after Ini, it holds the same connection as DbClientes.
        /// </summary>
        private SQLite.SQLiteAsyncConnection DbCli { get; set; }
        private SQLite.SQLiteAsyncConnection DbClientes { get; set; }

        public void Ini(SQLite.SQLiteAsyncConnection _Db)
        {
            this.DbCli = _Db;
            this.DbCli.CreateTableAsync<CliAppVO>().Wait();

            this.DbClientes = _Db;
            this.DbClientes.CreateTableAsync<ClienteAppVO>().Wait();
        }

        public Task<int> CliGrabar(CliVO _WebApi)
        {
            // Conversion comes first, so the lookup and the write both use the Id of the converted
            // row.
            CliAppVO vv = Tools.CliVO2CliAppVO(_WebApi);

            Task<CliResultVO> r1 = this.CliBuscar(vv.Id);
            // A failed lookup, caused by duplicate Ids or an exception, skips the record and
            // reports 0 rows.
            if (!r1.Result.Ok)
            {
                return Task.FromResult(0);
            }
            // Procesados 0 means no stored row has this Id, so the record is inserted.
            if (r1.Result.Ok && r1.Result.Procesados == 0)
            {
                return this.DbCli.InsertAsync(vv);
            }
            // Equal Modificado values mean the record is unchanged, so nothing is written.
            if (r1.Result.Value.Modificado == _WebApi.Modificado)
            {
                return Task.FromResult(0);
            }
            // Updates only when the stored row is older than the incoming one. A newer stored row
            // is left as it is, and the method returns 0.
            if (r1.Result.Value.Modificado < _WebApi.Modificado)
            {
                return this.DbCli.UpdateAsync(vv);
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// Returns the sum of the per-record counts. For example, one insert, one skip and one
        /// update give 2 when each write reports 1 row. An empty list gives 0.
        /// </summary>
        public async Task<int> CliGrabar(List<CliVO> _WebApi)
        {
            int r = 0;
            for (int i = 0; i < _WebApi.Count; i++)
            {
                Task<int> r2 = this.CliGrabar(_WebApi[i]);
                r += r2.Result;
            }
            return await Task.FromResult(r);
        }

        /// <summary>
        /// Ok stays true for zero or one matching row. Zero rows yield an empty CliVO, and more
        /// than one sets Ok false with a message that gives the count. Procesados holds the number
        /// of rows found.
        /// </summary>
        public async Task<CliResultVO> CliBuscar(long _Id)
        {
            CliResultVO r1 = new CliResultVO();
            r1.Ok = true;

            try
            {
                String s1 = "Select * From CLIENTESRESUMEN Where Id == @Id";

                // QueryAsync maps the CLIENTESRESUMEN columns onto CliAppVO properties by name.
                Task<List<CliAppVO>> r2 = this.DbCli.QueryAsync<CliAppVO>(s1, _Id);
                r1.Procesados = r2.Result.Count;

                if (r2.Result.Count < 1)
                {
                    r1.Value = new CliVO();
                }
                else
                {
                    if (r2.Result.Count == 1)
                    {
                        r1.Value = Tools.CliAppVO2CliVO(r2.Result[0]);
                    }
                    else
                    {
                        r1.Ok = false;
                        r1.Message = $"Hay {r2.Result.Count} Cli con el mismo Id";
                        r1.Value = new CliVO();
                    }
                }
            }
            catch (Exception ex)
            {
                r1.Ok = false;
                r1.Message = ex.Message;
            }

            return await Task.FromResult(r1);
        }

        public Task<int> ClienteGrabar(ClienteVO _WebApi)
        {
            ClienteAppVO vv = Tools.ClienteVO2ClienteAppVO(_WebApi);

            Task<ClienteResultVO> r1 = this.ClienteBuscar(vv.Id);
            if (!r1.Result.Ok)
            {
                return Task.FromResult(0);
            }
            if (r1.Result.Ok && r1.Result.Procesados == 0)
            {
                return this.DbClientes.InsertAsync(vv);
            }
            if (r1.Result.Value.Modificado == _WebApi.Modificado)
            {
                return Task.FromResult(0);
            }
            // Updates whenever Modificado differs, including when the stored row is newer, unlike
            // CliGrabar, which updates only when the stored row is older.
            return this.DbClientes.UpdateAsync(vv);
        }

        /// <summary>
        /// Adds up the rows each ClienteGrabar call reports. An empty list returns 0.
        /// </summary>
        public async Task<int> ClientesGrabar(List<ClienteVO> _WebApi)
        {
            int r = 0;
            for (int i = 0; i < _WebApi.Count; i++)
            {
                Task<int> r2 = this.ClienteGrabar(_WebApi[i]);
                r += r2.Result;
            }
            return await Task.FromResult(r);
        }

        /// <summary>
        /// Reads every CLIENTESRESUMEN row and converts each one to a CliVO. Procesados is the row
        /// count.
        /// </summary>
        public async Task<ClisResultVO> ClisListado()
        {
            ClisResultVO r = new ClisResultVO();
            r.Value = new ObservableCollection<CliVO>();
            r.Ok = true;

            String s1 = " SELECT * FROM CLIENTESRESUMEN ";

            try
            {
                Task<List<CliAppVO>> r2 = this.DbClientes.QueryAsync<CliAppVO>(s1);
                r.Procesados = r2.Result.Count;

                for (int i = 0; i < r2.Result.Count; i++)
                {
                    r.Value.Add(Tools.CliAppVO2CliVO(r2.Result[i]));
                }
            }
            catch (Exception ex)
            {
                r.Ok = false;
                r.Message = ex.Message;
            }

            return await Task.FromResult(r);
        }

        /// <summary>
        /// Same contract as CliBuscar, but on the CLIENTES table. Value is set before the query, so
        /// after an exception it is an empty ClienteVO.
        /// </summary>
        public async Task<ClienteResultVO> ClienteBuscar(long _Id)
        {
            ClienteResultVO r1 = new ClienteResultVO();

            try
            {
                r1.Value = new ClienteVO();
                r1.Ok = true;

                String s1 = "Select * From CLIENTES Where Id = @Id";
                Task<List<ClienteAppVO>> r2 = this.DbClientes.QueryAsync<ClienteAppVO>(s1, _Id);

                r1.Procesados = r2.Result.Count;

                if (r2.Result.Count < 1)
                {
                    r1.Value = new ClienteVO();
                }
                else
                {
                    if (r2.Result.Count == 1)
                    {
                        r1.Value = Tools.ClienteAppVO2ClienteVO(r2.Result[0]);
                    }
                    else
                    {
                        r1.Ok = false;
                        r1.Message = $"Hay {r2.Result.Count} Clientes con el mismo Id";
                        r1.Value = new ClienteVO();
                    }
                }
            }
            catch (Exception ex)
            {
                r1.Ok = false;
                r1.Message = ex.Message;
            }

            return await Task.FromResult(r1);
        }
    }
}
