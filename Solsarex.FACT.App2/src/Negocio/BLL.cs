/*
 * Gives the app's pages one entry point for login, agency and system information, device
 * registration, GPS, CRM companies and actions, and notices of pending work. Ini creates one
 * data-access object per area, and most methods await a single call on one of them and return its
 * result unchanged. NuevosServiciosUrbanosAviso and Ping also write shared state on App.Core:
 * pending counts, the incidence count and the HayServidor flag. ClientesBLL and DistribucionesBLL
 * read that flag to choose between server and phone storage.
 */
using System;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.Comun2.VO;
using SQLite;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Solsarex.FACT.App2.Datos.Remoto;
using Solsarex.FACT.App2.Datos.Local;

namespace Solsarex.FACT.App2.Negocio
{
    public class BLL
    {
        /// <summary>
        /// One DAL per area. All are null until Ini runs, so calling any forwarding method before
        /// Ini throws NullReferenceException.
        /// </summary>
        SistemaDAL                  SisDAL;
        DeviceDAL                   DevDAL;
        CrmEmpresasDAL              CrmEmpDAL;
        CrmGestionesDAL             CrmGesDAL;
        InformacionesDAL            InfDAL;

        public event Action<bool> AlDistribucionSubirImagen;
        public event Action<bool> AlUrbanoSubirImagen;

        SQLiteAsyncConnection Db;

        public BLL()
        {

        }

        /// <summary>
        /// Must run before any other member, because the constructor leaves every field null. Each
        /// call replaces the connection and every DAL with new objects.
        /// </summary>
        public void Ini()
        {
            // Opens the SQLite database at App.Core.DbRuta. The second argument makes sqlite-net
            // store DateTime values as ticks.
            Db = new SQLiteAsyncConnection(App.Core.DbRuta, true);
            SisDAL = new SistemaDAL();
            DevDAL = new DeviceDAL();
            CrmEmpDAL = new CrmEmpresasDAL();
            CrmGesDAL = new CrmGestionesDAL();
            InfDAL = new InformacionesDAL();
        }

        public async Task<PersonaResultVO> Login(LoginVO _Login)
        {
            return await SisDAL.Login(_Login);
        }
        public async Task<AgenciaResultVO> AgenciaInfo()
        {
            return await SisDAL.AgenciaInfo();
        }
        public async Task<WebApiAccesoResultVO> DeviceGrabar()
        {
            return await DevDAL.DeviceGrabar();
        }
        public async Task<DistribucionGpsVO> GpsDistriInfo()
        {
            // Static call on DeviceDAL, so it does not use the DevDAL instance that Ini creates.
            // Gps below works the same way.
            return await DeviceDAL.GpsDistriInfo();
        }
        public void Gps(UrbanoDireccionVO _u)
        {
            DeviceDAL.Gps(_u);
        }

        /// <summary>
        /// Being async void, it returns to the caller at its first await, so callers cannot wait
        /// for it or catch its errors. The urban check runs first and the distribution check after
        /// it. Each check vibrates only when its count of unfinished items has grown, and each
        /// stores the new count as the baseline for the next call.
        /// </summary>
        public async void NuevosServiciosUrbanosAviso()
        {
            UrbanosBLL bl = new UrbanosBLL();
            bl.Ini();
            bool remoto = App.Core.HayServidor;
            var valor = await bl.ServiciosUrbanosCantidad();
            if (valor.Ok)
            {
                // Vibrates only on growth and never on UWP. For example, stored 3 and read 5
                // vibrates and stores 5. Read 4 next time stays silent and stores 4, so a later
                // read of 5 vibrates again.
                if (valor.Value.NoTerminados > App.Core.UrbanosPendientesCantidad && Device.RuntimePlatform != Device.UWP)
                {
                    Vibration.Vibrate();
                }
                App.Core.UrbanosPendientesCantidad = valor.Value.NoTerminados;
                // A successful call to the server marks it as reachable. A failure, or a count read
                // from the phone while offline, leaves HayServidor as it was.
                if (remoto) App.Core.HayServidor = true;
            }

            DistribucionesBLL blD = new DistribucionesBLL();
            blD.Ini();
            // Read again because the flag may have changed while the urban count was being
            // awaited, and this step must match the source the distribution count uses.
            remoto = App.Core.HayServidor;
            var valorD = await blD.DistribucionesCantidadesConIncidencias();
            if (valorD.Ok)
            {
                if (valorD.Value.NoTerminados > App.Core.DistribucionPendientesCantidad && Device.RuntimePlatform != Device.UWP)
                {
                    Vibration.Vibrate();
                }
                App.Core.DistribucionPendientesCantidad = valorD.Value.NoTerminados;
                // The incidence count is stored on every successful read, whether or not the
                // pending count grew.
                App.Core.DistribucionIncidenciasCantidad = valorD.Value.Incidencias;
                if (remoto) App.Core.HayServidor = true;
            }
        }


        /// <summary>
        /// Sets HayServidor from a ping of _url: true when the result is Ok and false otherwise. A
        /// failed ping therefore switches the client and distribution lookups to phone storage.
        /// </summary>
        public async Task<ResultVO> Ping(string _url)
        {
            var pp = SisDAL.Ping(_url);
            // The ping is awaited, not waited on, so the UI thread stays free; HayServidor is
            // set before the returned task completes.
            if((await pp).Ok)
            {
                App.Core.HayServidor = true;
            }
            else
            {
                App.Core.HayServidor = false;
            }
            // Awaiting the finished task a second time returns the same result and does not send a
            // second ping.
            return await pp;
        }



        /// <summary>
        /// From here on, each method forwards one call to InfDAL, CrmEmpDAL or CrmGesDAL and
        /// returns its result as is. None of them has a phone fallback.
        /// </summary>
        public async Task<RutaTransInfoResultVO> ServiciosUrbanosSinAsignar()
        {
            return await InfDAL.ServiciosUrbanosSinAsignar();
        }
        public async Task<SistemaResultVO> Sistema()
        {
            return await InfDAL.Sistema();
        }
        public async Task<RutaTransInfoResultVO> DistribucionInfo()
        {
            return await InfDAL.DistribucionInfo();
        }
        public async Task<RutaTransInfoResultVO> RutasTransmisionInfoEnvios()
        {
            return await InfDAL.RutasTransmisionInfoEnvios();
        }
        public async Task<RutaTransInfoResultVO> RutasTransmisionInfoRecogidas()
        {
            return await InfDAL.RutasTransmisionInfoRecogidas();
        }
        public async Task<RutaTransInfoResultVO> InfoUrbanos()
        {
            return await InfDAL.InfoUrbanos();
        }
        public async Task<CrmEmpesResultVO> MisCrmEmpresasListado()
        {
            return await CrmEmpDAL.MisCrmEmpresasListado();
        }
        public async Task<CrmEmpesResultVO> CrmEmpresasListado()
        {
            return await CrmEmpDAL.CrmEmpresasListado();
        }
        public async Task<CrmEmpresaResultVO> CrmEmpresaBuscar(long _Id)
        {
            return await CrmEmpDAL.CrmEmpresaBuscar(_Id);
        }
        public async Task<CrmEmpResultVO> CrmEmpGrabar(CrmEmpVO _Val)
        {
            return await CrmEmpDAL.CrmEmpGrabar(_Val);
        }
        public async Task<CrmGestionesResultVO> CrmGestionesListado(long _CrmEmpresaId)
        {
            return await CrmGesDAL.CrmGestionesListado(_CrmEmpresaId);
        }
        public async Task<CrmGestionResultVO> CrmGestionBuscar(long _Id)
        {
            return await CrmGesDAL.CrmGestionBuscar(_Id);
        }
        public async Task<CrmGestionResultVO> CrmGestionGrabar(CrmGestionVO _Val)
        {
            return await CrmGesDAL.CrmGestionGrabar(_Val);
        }
        public async Task<CodNomsResultVO> CrmGestionTipoActivosListado()
        {
            return await CrmGesDAL.CrmGestionTipoActivosListado();
        }
        public async Task<CodNomsResultVO> CrmGestionResultadoTipoActivosListado()
        {
            return await CrmGesDAL.CrmGestionResultadoTipoActivosListado();
        }
    }

    
}
