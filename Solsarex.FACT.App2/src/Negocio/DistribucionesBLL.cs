/*
 * Sends each distribution operation, such as listing, lookup, state changes, GPS, images,
 * finishing and rejection, to either the server DAL or the phone DAL. Most methods branch on
 * App.Core.HayServidor at the moment of the call. Some take forzarOnline to use the server anyway,
 * and the saving, deleting and state-listing methods always use the phone. Listings fetched online
 * are also written to the phone store, so a later offline call can read them. Ini must run first:
 * it opens the SQLite connection, hands it to the local DAL and relays both DALs' image-upload
 * events through AlDistribucionSubirImagen.
 */
using System;
using System.Collections.Generic;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.Comun2.VO;
using SQLite;
using System.Threading.Tasks;
using Solsarex.FACT.App2.Datos.Local;

namespace Solsarex.FACT.App2.Negocio
{
    public class DistribucionesBLL
    {
        SQLiteAsyncConnection       Db;
        DistribucionesAppDAL        DstLcl;
        Solsarex.FACT.App2.Datos.Remoto.DistribucionesDAL DstRmt;

        /// <summary>
        /// Raised with whatever bool either DAL passes to AlSubirImagen. The null-conditional
        /// invoke makes it a no-op when nothing is subscribed.
        /// </summary>
        public event Action<bool> AlDistribucionSubirImagen;

        public DistribucionesBLL()
        {

        }

        /// <summary>
        /// Must be called before any other member, because the constructor leaves every field null.
        /// </summary>
        public void Ini()
        {
            Db = new SQLiteAsyncConnection(App.Core.DbRuta, true);
            DstLcl = new DistribucionesAppDAL();
            DstLcl.Ini(Db);
            DstRmt = new Solsarex.FACT.App2.Datos.Remoto.DistribucionesDAL();
            // Passes image-upload notices from both DALs on through this class's own event.
            DstRmt.AlSubirImagen += DAL_Distribucion_AlSubirImagen;
            DstLcl.AlSubirImagen += DAL_Distribucion_AlSubirImagen;
        }
        private void DAL_Distribucion_AlSubirImagen(bool _val)
        {
            AlDistribucionSubirImagen?.Invoke(_val);
        }





        /// <summary>
        /// Lists every type. It passes false, so it never takes the pending-only path.
        /// </summary>
        public async Task<DistribucionesResultVO> DistribucionesListadoTodo()
        {
            return await DistribucionesListado(DistribucionListadoTiposEn.Todos, false);
        }
        /// <summary>
        /// When forzarDesconexion is true, both branches below are skipped and the phone's pending
        /// distributions are returned, whatever _Tipo is. Passing null makes .Value throw
        /// InvalidOperationException.
        /// </summary>
        public async Task<DistribucionesResultVO> DistribucionesListado(DistribucionListadoTiposEn _Tipo, bool? forzarDesconexion = false)
        {
            // valor starts as an empty, successful result. Only the offline branch fills it and
            // returns it.
            DistribucionesResultVO valor = new DistribucionesResultVO();    
            valor.Value = new System.Collections.ObjectModel.ObservableCollection<DistribucionVO>();
            valor.Ok = true; 
            
            if (forzarDesconexion.Value)
            {
                return await DstLcl.DistribucionesPendientes();
            }
            else
            {
                if (App.Core.HayServidor)
                {
                    var DistribucionesWeb = await DstRmt.DistribucionesListado(_Tipo);
                    // Each server item is saved to the phone in turn before the server list is
                    // returned, so an offline call afterwards can read the same items.
                    for (int x = 0; x < DistribucionesWeb.Value.Count; x++)
                    {
                        await DstLcl.DistribucionGrabar(DistribucionesWeb.Value[x]);
                    }
                    return DistribucionesWeb;
                }
                else
                {
                    var DistribLocal = await DstLcl.DistribucionesListado(_Tipo);
                    // Copies Value, Message and Ok from the local result, so the caller sees the
                    // phone's success flag and message.
                    valor.Value = DistribLocal.Value;
                    valor.Message = DistribLocal.Message;
                    valor.Ok = DistribLocal.Ok;
                    return await System.Threading.Tasks.Task.FromResult(valor);
                }
            }
        }
        /// <summary>
        /// Being async void, it returns at the first save, so the caller cannot await the remaining
        /// saves or see their errors. Items are saved one after another in list order.
        /// </summary>
        public async void DistribucionesGrabar(List<DistribucionVO> _Val)
        {
            foreach (var item in _Val)
            {
                await DstLcl.DistribucionGrabar(item);
            }
        }

        /// <summary>
        /// Saves to the phone only. The caller cannot await completion.
        /// </summary>
        public async void DistribucionGrabar(DistribucionVO _Val)
        {
            await DstLcl.DistribucionGrabar(_Val);
        }

        /// <summary>
        /// Deletes from the phone store only, whether or not the server is reachable. The same
        /// holds for the single-item overload.
        /// </summary>
        public async Task<ResultVO> DistribucionesEliminar(List<DistribucionVO> _Val)
        {
            return await DstLcl.DistribucionesEliminar(_Val);
        }
        public async Task<ResultVO> DistribucionesEliminar(DistribucionVO _Val)
        {
            return await DstLcl.DistribucionesEliminar(_Val);
        }

        /// <summary>
        /// Copies items from either source into a fresh collection. Ok ends true after the server
        /// branch and false after the phone branch, even when the phone returns items: three local
        /// items give a Value with 3 entries and Ok false.
        /// </summary>
        public async Task<DistribucionesResultVO> DistribucionesAgrupadosListado(long _Id)
        {
            DistribucionesResultVO valor = new DistribucionesResultVO();
            valor.Value = new System.Collections.ObjectModel.ObservableCollection<DistribucionVO>();
            valor.Ok = true;
            if (App.Core.HayServidor)
            {
                var DistribucionesWeb = await DstRmt.DistribucionesAgrupadosListado(_Id);
                for(int x=0;x< DistribucionesWeb.Value.Count;x++)
                {
                    valor.Value.Add(DistribucionesWeb.Value[x]);
                }
            }
            else
            {
                var DistribLocales = await DstLcl.DistribucionesAgrupadosListado(_Id);
                for (int x = 0; x < DistribLocales.Value.Count; x++)
                {
                    valor.Value.Add( DistribLocales.Value[x]);
                }
                valor.Ok = false;
            }
            return await System.Threading.Tasks.Task.FromResult(valor);
        }

        /// <summary>
        /// BLL.NuevosServiciosUrbanosAviso calls this for the pending and incidence counts.
        /// </summary>
        public async Task<DistribucionesCantidadResultVO> DistribucionesCantidadesConIncidencias()
        {
            if(App.Core.HayServidor)
            {
                return await DstRmt.DistribucionesCantidadesConIncidencias();
            }
            else
            {
                return await DstLcl.DistribucionesCantidadesConIncidencias();
            }
        }

        /// <summary>
        /// With forzarOnline true, the update goes to the server even while HayServidor is false.
        /// With false or the default, HayServidor decides. Passing null makes .Value throw.
        /// </summary>
        public async Task<ResultVO> DistribucionActualizarEstado(EstadoVO _Val, bool? forzarOnline = false)
        {
            if (App.Core.HayServidor || forzarOnline.Value)
            {
                return await DstRmt.DistribucionActualizarEstado(_Val);
            }
            else
            {
                return await DstLcl.DistribucionActualizarEstado(_Val);
            }
        }
        /// <summary>
        /// Online, the list goes to the server's DistribucionEstado call. Offline, it goes to the
        /// phone's DistribucionActualizarEstado overload.
        /// </summary>
        public async Task<ResultVO> DistribucionActualizarEstado(List<EstadoVO> _Val, bool? forzarOnline = false)
        {
            if (App.Core.HayServidor || forzarOnline.Value)
            {
                return await DstRmt.DistribucionEstado(_Val);
            }
            else
            {
                return await DstLcl.DistribucionActualizarEstado(_Val);
            }
        }
        /// <summary>
        /// Reads states from the phone only, online or not. The overload below takes no id.
        /// </summary>
        public async Task<EstadosResultVO> DistribucionListadoEstados(long _Id)
        {
            return await DstLcl.DistribucionListadoEstados(_Id);
        }
        public async Task<EstadosResultVO> DistribucionListadoEstados()
        {
            return await DstLcl.DistribucionListadoEstados();
        }
        /// <summary>
        /// Removes states from the phone store only. The single-state overload below does the same.
        /// </summary>
        public async Task<ResultVO> DistribucionesEstadosEliminar(List<EstadoVO> _Vals)
        {
            return await DstLcl.DistribucionEstadosEliminar(_Vals);
        }
        public async Task<ResultVO> DistribucionesEstadosEliminar(EstadoVO _Vals)
        {
            return await DstLcl.DistribucionEstadosEliminar(_Vals);
        }

        /// <summary>
        /// Searches by barcode on whichever side HayServidor selects. Results found online are not
        /// copied to the phone here.
        /// </summary>
        public async Task<DistribucionesResultVO> DistribucionesPorCodigoBarra(string _CodBarra)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionesPorCodigoBarra(_CodBarra);
            }
            else
            {
                return await DstLcl.DistribucionesPorCodigoBarra(_CodBarra);
            }
        }

        public async Task<DistribucionesResultVO> DistribucionesPorReferencia1(string _Referencia1)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionesPorReferencia1(_Referencia1);
            }
            else
            {
                return await DstLcl.DistribucionesPorReferencia1(_Referencia1);
            }
        }

        /// <summary>
        /// Looks up one distribution. Unlike the listing, a server hit is not saved locally.
        /// </summary>
        public async Task<DistribucionResultVO> DistribucionBuscar(long _Id)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionBuscar(_Id);
            }
            else
            {
                return await DstLcl.DistribucionBuscar(_Id);
            }
        }
        public async Task<ResultVO> DistribucionMensajeroInfo(DistribucionMensaInfoVO _Val)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionMensajeroInfo(_Val);
            }
            else
            {
                return await DstLcl.DistribucionMensajeroInfo(_Val);
            }
        }
        public async Task<ResultVO> DistribucionMensajeroInfo(List<DistribucionMensaInfoVO> _Val)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionMensajeroInfo(_Val);
            }
            else
            {
                return await DstLcl.DistribucionMensajeroInfo(_Val);
            }
        }
        /// <summary>
        /// _Firma goes to both DALs and is passed after the list.
        /// </summary>
        public async Task<ResultVO> DistribucionFinalizar(System.IO.Stream _Firma, List<DistribucionMensaInfoVO> _Val)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionFinalizar(_Val, _Firma);
            }
            else
            {
                return await DstLcl.DistribucionFinalizar(_Val, _Firma);
            }
        }
        /// <summary>
        /// Routed like DistribucionActualizarEstado: forzarOnline true overrides a false
        /// HayServidor.
        /// </summary>
        public async Task<ResultVO> DistribucionFinalizarCompleta(System.IO.Stream _Firma, List<DistribucionVO> _Val, bool? forzarOnline = false)
        {
            if (App.Core.HayServidor || forzarOnline.Value)
            {
                return await DstRmt.DistribucionFinalizarCompleta( _Val);
            }
            else
            {
                return await DstLcl.DistribucionFinalizarCompleta(_Val);
            }
        }
        public async Task<ResultVO> DistribucionFinalizarCompleta(System.IO.Stream _Firma, DistribucionVO _Val, bool? forzarOnline = false)
        {
            if (App.Core.HayServidor || forzarOnline.Value)
            {
                return await DstRmt.DistribucionFinalizarCompleta(_Val);
            }
            else
            {
                return await DstLcl.DistribucionFinalizarCompleta(_Val);
            }
        }
        public async Task<ResultVO> DistribucionRechazar(DistribucionRechazoVO _Val)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionRechazar(_Val);
            }
            else
            {
                return await DstLcl.DistribucionRechazar(_Val);
            }
        }
        public async Task<ResultVO> DistribucionGps(DistribucionGpsVO _Val)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionGps(_Val);
            }
            else
            {
                return await DstLcl.DistribucionGps(_Val);
            }
        }
        public async Task<ResultVO> DistribucionGps(List<DistribucionGpsVO> _Val)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionGps(_Val);
            }
            else
            {
                return await DstLcl.DistribucionGps(_Val);
            }
        }

        /// <summary>
        /// _Firma is passed through to the DAL and defaults to false. Any AlSubirImagen event the
        /// DALs raise reaches AlDistribucionSubirImagen through the handler Ini attached.
        /// </summary>
        public async Task<ResultVO> DistribucionSubirImagen(System.IO.Stream _Fotos, DistribucionVO _Val, bool _Firma = false)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionSubirImagen(_Fotos, _Val, _Firma);
            }
            else
            {
                return await DstLcl.DistribucionSubirImagen(_Fotos, _Val, _Firma);
            }
        }

        public async Task<ResultVO> DistribucionSubirImagen(System.IO.Stream _Fotos, List<DistribucionReducidaVO> _Val, bool _Firma = false)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionSubirImagen(_Fotos, _Val, _Firma);
            }
            else
            {
                return await DstLcl.DistribucionSubirImagen(_Fotos, _Val, _Firma);
            }
        }

        /// <summary>
        /// Works only online. Offline, it builds a failed result itself, with a user message,
        /// Procesados 0 and Value null, and calls no DAL.
        /// </summary>
        public async Task<AsignacionMensajeroListaResultVO> DistribucionAsignarMensajero(CodBarUsuVO leido)
        {
            if (App.Core.HayServidor)
            {
                return await DstRmt.DistribucionAsignarMensajero(leido);
            }
            else
            {
                return new AsignacionMensajeroListaResultVO() { Ok=false, Message= "Debe estar conectado al servidor para autoasignar un paquete", Procesados=0, Value=null };
            }            
        }

    }
}
