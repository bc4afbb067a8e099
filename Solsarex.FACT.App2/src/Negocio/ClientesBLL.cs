/*
 * Reads customers from the server when App.Core.HayServidor is true, writing what comes back into
 * the phone's SQLite store, and reads from that store when the flag is false. Ini opens the
 * connection and passes it to the local DAL, and it must run before either lookup.
 */
using System;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.Comun2.VO;
using SQLite;
using System.Threading.Tasks;
using Solsarex.FACT.App2.Datos.Local;

namespace Solsarex.FACT.App2.Negocio
{
    public class ClientesBLL
    {
        SQLiteAsyncConnection       Db;
        ClientesAppDAL              CltLcl;
        Solsarex.FACT.App2.Datos.Remoto.ClientesDAL     CltRmt;

        public ClientesBLL()
        {

        }

        /// <summary>
        /// The local DAL gets this connection through its own Ini. The remote DAL needs no
        /// connection.
        /// </summary>
        public void Ini()
        {
            Db = new SQLiteAsyncConnection(App.Core.DbRuta, true);
            CltLcl = new ClientesAppDAL();
            CltLcl.Ini(Db);
            CltRmt = new Solsarex.FACT.App2.Datos.Remoto.ClientesDAL();
        }


        public async Task<ClienteResultVO> ClienteBuscar(long _Id)
        {
            if (App.Core.HayServidor)
            {
                // The server reply is awaited. When present, its Value is saved locally before it is
                // returned, so the caller gets the same value that was cached.
                var ClientesWeb = await CltRmt.ClienteBuscar(_Id);
                if (ClientesWeb?.Value != null)
                    await CltLcl.ClienteGrabar(ClientesWeb.Value);
                return ClientesWeb;
            }
            else
            {
                return await CltLcl.ClienteBuscar(_Id);
            }
        }


        /// <summary>
        /// Online, each customer is saved one at a time in list order. The server result is
        /// returned only after the last save finishes, and it is not read back from the phone.
        /// </summary>
        public async Task<ClisResultVO> ClisListado()
        {
            if (App.Core.HayServidor)
            {
                var valores = await CltRmt.ClisListado();
                for(int x=0;x< valores.Value.Count;x++)
                {
                    await CltLcl.CliGrabar(valores.Value[x]);
                }
                return valores;
            }
            else
            {
                return await CltLcl.ClisListado();
            }
        }
        
    }
}
