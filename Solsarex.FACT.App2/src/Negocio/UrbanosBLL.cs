/*
 * Routes urban-service operations (services, addresses, incidents, images) to the remote service
 * when App.Core.HayServidor is true, and to the local SQLite store otherwise. Ini must run after
 * App.Core.DbRuta is set and before any other call; it opens the connection and relays both
 * data-access objects' image-upload events through AlUrbanoSubirImagen. Some listing methods take
 * forzarDesconexion, which overrides connectivity and reads locally; when online they also copy
 * fetched services and addresses into the local store so later offline calls find them. Deleting
 * addresses and handling states always use the local store.
 */
using System;
using Solsarex.Comun2.VO;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Datos.Remoto;
using System.Threading.Tasks;
using System.IO;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.App2.Negocio
{

    public class UrbanosBLL
    {
        SQLite.SQLiteAsyncConnection Db;
        UrbanosAppDAL UrbLcl;
        UrbanosDAL UrbRmt;

        /// <summary>
        /// Raised with the flag received from whichever data-access object reported an image
        /// upload.
        /// </summary>
        public event Action<bool> AlUrbanoSubirImagen;
        public UrbanosBLL()
        {

        }

        public void Ini()
        {
            Db = new SQLite.SQLiteAsyncConnection(App.Core.DbRuta, true);
            UrbLcl = new UrbanosAppDAL();
            UrbLcl.Ini(Db);
            // Both the local and the remote object feed the same relay, so subscribers cannot tell
            // which store reported the upload.
            UrbLcl.AlSubirImagen += DAL_Urbano_AlSubirImagen;

            UrbRmt = new UrbanosDAL();
            UrbRmt.AlSubirImagen += DAL_Urbano_AlSubirImagen;

        }

        private void DAL_Urbano_AlSubirImagen(bool _val)
        {
            AlUrbanoSubirImagen?.Invoke(_val);
        }

        public async Task<CodNomsResultVO> UrbanoIncidenciaTiposActivosListado(bool forzarOnline = false)
        {
            // The non-short-circuit | gives the same result as || for two bools; forzarOnline true
            // goes remote even without a server.
            if (App.Core.HayServidor | forzarOnline)
            {
                return await UrbRmt.UrbanoIncidenciaTiposActivosListado();
            }
            else
            {
                return await UrbLcl.UrbanoIncidenciaTiposActivosListado();
            }
        }
        /// <summary>
        /// Saves the type locally only, whatever the connectivity.
        /// </summary>
        public async Task<int> UrbanoTipoIncidenciaGuardar(UrbanoIncidenciaTipoVO urbanoTipoIncidencia)
        {
            return await UrbLcl.UrbanoTipoIncidenciaGuardar(urbanoTipoIncidencia);
        }

        public async Task<ServiciosUrbanosCantidadResultVO> ServiciosUrbanosCantidad()
        {
            if (App.Core.HayServidor)
            {
                return await UrbRmt.ServiciosUrbanosCantidad();
            }
            else
            {
                return await UrbLcl.ServiciosUrbanosCantidad();
            }
        }

        public async Task<ResultVO> ServicioRechazar(long _ServicioNumero)
        {
            if (App.Core.HayServidor)
            {
                return await UrbRmt.ServicioRechazar(_ServicioNumero);
            }
            else
            {
                return await UrbLcl.ServicioRechazar(_ServicioNumero);
            }
        }
        /// <summary>
        /// Offline, the incident is still stored locally, per the note below.
        /// </summary>
        public async Task<ResultVO> UrbanoIncidenciaActualizar(UrbanoDireccionVO _Val)
        {
            if (App.Core.HayServidor)
            {
                return await UrbRmt.UrbanoIncidenciaActualizar(_Val);
            }
            else
            {
                //Sólo tenemos soporte hasta seleccionar la incindecia y comentario
                //(pantalla DistIncSolicitaCmtPage que solo es enviar a servidor pulsado siguiente),
                //por tanto no hay envio de imagenes aún. PERO SI queda actualizado en BD local
                //  para cuando se de soporte, el envio de incidencia con cmt se pueda componer al enviar al servidor, porque
                //  ya estaría en Bd
                return await UrbLcl.UrbanoIncidenciaActualizar(_Val);
            }
        }
        /// <summary>
        /// Overload by address id; the overload below takes the whole address and is routed the
        /// same way.
        /// </summary>
        public async Task<ResultVO> DireccionFinalizar(long _DirId, bool _Fin)
        {
            if (App.Core.HayServidor)
            {
                return await UrbRmt.DireccionFinalizar(_DirId, _Fin);
            }
            else
            {
                return await UrbLcl.DireccionFinalizar(_DirId, _Fin);
            }
        }
        public async Task<UrbanoDireccionResultVO> UrbanoDireccion(long _Id, bool? forzarDesconexion = false)
        {
            // forzarDesconexion is checked before HayServidor, so true always reads locally; null
            // throws on the cast.
            if ((bool)forzarDesconexion)
            {
                return await UrbLcl.UrbanoDireccion(_Id);
            }
            else if (App.Core.HayServidor)
            {
                return await UrbRmt.UrbanoDireccion(_Id);
            }
            else
            {
                return await UrbLcl.UrbanoDireccion(_Id);
            }
        }
        public async Task<ResultVO> DireccionFinalizar(UrbanoDireccionVO _Val, bool _Fin)
        {
            if (App.Core.HayServidor)
            {
                return await UrbRmt.DireccionFinalizar(_Val, _Fin);
            }
            else
            {
                return await UrbLcl.DireccionFinalizar(_Val, _Fin);
            }
        }
        /// <summary>
        /// The stream goes to the remote or the local object by connectivity; either object's
        /// upload event reaches subscribers through the relay.
        /// </summary>
        public async Task<ResultVO> UrbanoDireccionSubirImagen(Stream _Fotos, UrbanoDireccionVO _Val, bool _Firma = false)
        {
            if (App.Core.HayServidor)
            {
                return await UrbRmt.UrbanoDireccionSubirImagen(_Fotos, _Val, _Firma);
            }
            else
            {
                return await UrbLcl.UrbanoDireccionSubirImagen(_Fotos, _Val, _Firma);
            }
        }
        /// <summary>
        /// Forced offline reads local pending addresses; offline without force uses
        /// UrbLcl.UrbanoDirecciones, a different local query.
        /// </summary>
        public async Task<UrbanoDirsResultVO> UrbanoDirListado(long _ServicioNumero, bool? forzarDesconexion = false)
        {
            if ((bool)forzarDesconexion)
            {
                return await UrbLcl.UrbanoDirPendientes(_ServicioNumero);
            }
            else if (App.Core.HayServidor)
            {
                // Each fetched address is saved locally in turn; an exception from a save stops
                // the loop and reaches the caller.
                UrbanoDirsResultVO rDirecciones = await UrbRmt.UrbanoDirPendientes(_ServicioNumero);
                for (int i = 0; i < rDirecciones.Value.Count; i++)
                {
                    try
                    {
                        await UrbLcl.UrbanoDireccionGrabar(rDirecciones.Value[i]);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                // The returned list comes from a second remote fetch made after the saves, not
                // from the one just cached.
                return await UrbRmt.UrbanoDirPendientes(_ServicioNumero);
            }
            else
            {
                return await UrbLcl.UrbanoDirecciones(_ServicioNumero);
            }
        }

        /// <summary>
        /// Forced offline reads local pending services; offline without force uses a different
        /// local listing.
        /// </summary>
        public async Task<ServiciosUrbanoResultVO> ServiciosUrbanosListado(bool? forzarDesconexion = false)
        {
            if ((bool)forzarDesconexion)
            {
                return await UrbLcl.ServiciosUrbanosPendientes();
            }
            else if (App.Core.HayServidor)
            {
                // For each service: save it locally, fetch its pending addresses remotely and save
                // each one. For example, two services with three addresses each make one list
                // call, two address calls and eight local saves.
                ServiciosUrbanoResultVO r = await UrbRmt.ServiciosUrbanosListado();
                for (int i = 0; i < r.Value.Count; i++)
                {
                    try
                    {
                        await UrbLcl.ServiciosUrbanoGrabar(r.Value[i]);
                        UrbanoDirsResultVO rDirecciones = await UrbRmt.UrbanoDirPendientes(r.Value[i].Numero);
                        for (int j = 0; j < rDirecciones.Value.Count; j++)
                        {
                            // Awaited, so a failed save reaches the service-level catch below.
                            await UrbLcl.UrbanoDireccionGrabar(rDirecciones.Value[j]);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure ends the whole listing with Ok false and an empty
                        // collection, but services and addresses saved before the failure stay in
                        // the local store.
                        return new ServiciosUrbanoResultVO { Ok = false, Message = ex.Message, Value = new ObservableCollection<ServicioUrbanoVO>() };
                    }
                }
                // On success the remote result is returned as fetched.
                return r;
            }
            else
            {
                return await UrbLcl.ServiciosUrbanosListado();
            }
        }

        /// <summary>
        /// Local only, like the two methods below.
        /// </summary>
        internal async Task<ResultVO> EliminarUrbanoDireccion(long id)
        {
            return await UrbLcl.EliminarUrbanoDireccion(id);
        }

        internal async Task<UrbanoEstadosResultVO> UrbanoListadoEstados()
        {
            return await UrbLcl.UrbanoListadoEstados();
        }

        internal async Task<ResultVO> UrbanoEstadosEliminar(UrbanoDireccionVO estado)
        {
            return await UrbLcl.UrbanoEstadoEliminar(estado);
        }
    }
}
