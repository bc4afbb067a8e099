/*
 * Routes checkpoint-reading operations either to the remote service or to the local SQLite store,
 * choosing by App.Core.HayServidor at each call. Ini must run after App.Core.DbRuta is set and
 * before any other method, because it creates the connection and both data-access objects. Listing
 * readings with errors, deleting and updating errors always go to the local store. Sending blind
 * readings collects barcodes from the local store and posts them remotely.
 */
using System;

using Solsarex.Comun2.VO;

using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Datos.Remoto;
using System.Threading.Tasks;

namespace Solsarex.FACT.App2.Negocio
{
    public class PuntoControlBLL
    {

        SQLite.SQLiteAsyncConnection Db;
        PuntoControlAppDAL PcLcl;
        PuntoControlDAL PcDAL;

        public PuntoControlBLL()
        {
        }

        public void Ini()
        {
            // The true argument makes sqlite-net store DateTime values as ticks.
            Db = new SQLite.SQLiteAsyncConnection(App.Core.DbRuta, true);
            PcLcl = new PuntoControlAppDAL();
            PcLcl.Ini(Db);

            PcDAL = new PuntoControlDAL();
        }

        public async Task<PunContesResultVO> PuntoControlLeidosListado(string _ClienteCodigo, bool? forzarDesconexion = false)
        {
            // forzarDesconexion must not be null, because the cast throws; true forces the local
            // list even when a server is reachable.
            if (App.Core.HayServidor && !(bool)forzarDesconexion)
            {
                return await PcDAL.PuntoControlLeidosListado(_ClienteCodigo);
            }
            else
            {
                return await PcLcl.PuntoControlLeidosListado(_ClienteCodigo);
            }
        }
        /// <summary>
        /// Always reads the local store, whatever HayServidor says.
        /// </summary>
        public async Task<PunContesResultVO> PuntoControlLeidosListadoConError(string _ClienteCodigo)
        {
            return await PcLcl.PuntoControlLeidosListadoConError(_ClienteCodigo);
        }

        /// <summary>
        /// Online uses the remote object, offline the local store, for the same request value.
        /// </summary>
        public async Task<PuntoControlClienteTotalResultVO> LecturaYPuntoControlClienteTotal(CodBarUsuVO _Val)
        {
            if (App.Core.HayServidor)
            {
                return await PcDAL.LecturaYPuntoControlClienteTotal(_Val);
            }
            else
            {
                return await PcLcl.LecturaYPuntoControlClienteTotal(_Val);
            }
        }
        public async Task<PuntoControlClienteTotalResultVO> LecturaYPuntoControlClienteTotalPorReferencia(CodBarUsuVO _Val)
        {
            if (App.Core.HayServidor)
            {
                return await PcDAL.LecturaYPuntoControlClienteTotalPorRef(_Val);
            }
            else
            {
                return await PcLcl.LecturaYPuntoControlClienteTotalPorRef(_Val);
            }
        }
        /// <summary>
        /// Local only; identificador selects the stored checkpoint to remove.
        /// </summary>
        public async Task<ResultVO> EliminarPuntoControlOffline(string identificador)
        {

            return await PcLcl.EliminarPuntoDeControl(identificador);
        }
        public async Task<ResultVO> ActualizarPuntoControlError(string identificador, string mensajeError)
        {

            return await PcLcl.ActualizarPuntoDeControlError(identificador, mensajeError);
        }


        /// <summary>
        /// Online, it builds one request holding every locally listed barcode, in list order, plus
        /// the signed-in person's code, and posts it. Offline, it returns a new empty result
        /// without touching the local store.
        /// </summary>
        public async Task<PuntosControlesClienteTotalResultVO> EnviarLecturasCiegas(bool? forzarDesconexion = false)
        {
            if (App.Core.HayServidor)
            {
                // Not awaited; Result below blocks until the local list is ready.
                var r = PcLcl.PuntosListado();

                CodigosBarUsuVO _Val = new CodigosBarUsuVO();
                for (int i = 0; i < r.Result.Value.Count; i++)
                {
                    _Val.CodigosBarra.Add(r.Result.Value[i].CodigoBarra);
                }
                _Val.UsuarioCodigo = App.Core.Persona.Codigo;

                return await PcDAL.LecturasCiegas(_Val);
            }
            return await Task.FromResult(new PuntosControlesClienteTotalResultVO());
        }

    }
}
