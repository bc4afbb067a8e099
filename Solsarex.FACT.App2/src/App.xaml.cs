/*
 * Application entry point: keeps app-wide state in a static CoreVO, opens the local database on
 * first use, tracks connectivity and, when full internet access returns, pushes data stored while
 * offline to the server. The constructor must run before anything reads Db, because the database
 * path comes from Core. The upload runs in a fixed order: distribution states, distribution
 * signature and photo folders, distributions grouped by reference, control points, urban service
 * states, urban signature and photo folders, and finally urban service addresses. A static flag
 * stops a second upload from starting while one is running. Static helpers also turn on menu
 * resource flags by user role and play scan sounds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Acr.UserDialogs;
using Plugin.SimpleAudioPlayer;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Model;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2
{
    public partial class App : Application
    {
        /// <summary>
        /// Shared by every static member here; it is replaced with a fresh CoreVO each time the App
        /// constructor runs.
        /// </summary>
        internal static CoreVO Core;

        private static DataBaseDAL _Db;
        /// <summary>
        /// Lazy accessor: the first read builds the DataBaseDAL from Core.DbRuta and calls Ini, and
        /// later reads reuse that instance. Core must already be set, so the first read can only
        /// happen after the constructor.
        /// </summary>
        internal static DataBaseDAL Db { 
            get { 
                if(_Db == null)
                {
                    _Db = new DataBaseDAL(Core.DbRuta);
                    _Db.Ini();
                }
                return _Db;
            } 
        }
        /// <summary>
        /// Created and initialised in the constructor, then used by the repeating timer started in
        /// OnStart.
        /// </summary>
        private BLL bl;

        /// <summary>
        /// Read-only through the property below; nothing in this class compares against it.
        /// </summary>
        private static string _VersionWebApi_MINIMA_Compatible = "2.1.100";
        public static string VersionWebApi_MINIMA_Compatible { get => _VersionWebApi_MINIMA_Compatible; }

        /// <summary>
        /// One player shared by both sound helpers, so each call loads its file over whatever was
        /// loaded before and then plays it.
        /// </summary>
        internal static Plugin.SimpleAudioPlayer.ISimpleAudioPlayer reproductorSonidos = CrossSimpleAudioPlayer.Current;

        /// <summary>
        /// Sets up Core before the shell page and the BLL are created. Pending counters start at
        /// zero. The connectivity handler is hooked before BLL initialisation.
        /// </summary>
        public App()
        {
            InitializeComponent();
            Core = new CoreVO();
            // Database file under the local application data folder; the Db getter reads this path
            // on first access.
            Core.DbRuta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FactAppDb.db3");
            Core.DisTipo = DistribucionListadoTiposEn.Ninguna;
            Core.YaMostroMensaje = false;
            MainPage = new AppShell(); 

            Core.UrbanosPendientesCantidad = 0;
            Core.DistribucionPendientesCantidad = 0;
            Core.DistribucionIncidenciasCantidad = 0;

            // Best accuracy with a 10-second timeout, stored in Core so location reads elsewhere
            // can share one request.
            var locationRequest = new GeolocationRequest(GeolocationAccuracy.Best, TimeSpan.FromSeconds(10));
            Core.GeoLocationRequest = locationRequest;
            // Fixed string kept in Core; it differs from the minimum version constant declared
            // above.
            Core.FactWebApiCompatible = "2.0.0.0";

            // Only changes raise this event; no check is made at startup, so HayServidor keeps its
            // default until the network state first changes.
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
            bl = new BLL();
            bl.Ini();
        }

        /// <summary>
        /// Fires first five minutes after start and then every five minutes; returning true keeps
        /// the timer repeating for as long as the app runs.
        /// </summary>
        protected override void OnStart()
        {
            Device.StartTimer(TimeSpan.FromMinutes(5), () =>
            {
                bl.NuevosServiciosUrbanosAviso();
                return true;
            });
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        /// <summary>
        /// Ignores the event arguments and reads the current state again through Conectividad.
        /// </summary>
        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            Conectividad();
        }

        /// <summary>
        /// Any state other than full Internet counts as no server: Primary and ColorGris turn red
        /// and HayServidor becomes false. For example, ConstrainedInternet behind a captive portal
        /// is treated like None. Internet restores the normal colours, sets HayServidor and starts
        /// the offline upload.
        /// </summary>
        private void Conectividad()
        {
            switch (Connectivity.NetworkAccess)
            {
                case NetworkAccess.None:
                case NetworkAccess.Local:
                case NetworkAccess.Unknown:
                case NetworkAccess.ConstrainedInternet:
                    Application.Current.Resources["Primary"] = Color.Red;
                    Application.Current.Resources["ColorGris"] = Color.Red;
                    Core.HayServidor = false;
                    break;
                case NetworkAccess.Internet:
                    Application.Current.Resources["Primary"] = Color.FromHex("#5bb600");
                    Application.Current.Resources["ColorGris"] = Color.FromHex("#3e3a39");
                    Core.HayServidor = true;
                    // EnviarDatosOffLine is async void, so this returns at once without waiting
                    // for the upload; the sincronizando flag ignores calls made while a run is in
                    // progress.
                    EnviarDatosOffLine();
                    break;
            }
        }

        /// <summary>
        /// Fetches the active incident types with the flag true and saves each one's code and name
        /// locally. If the result is not Ok nothing is stored. Being async void, callers cannot
        /// await it or catch its exceptions.
        /// </summary>
        public static async void CargarTablasGenerales()
        {
            UrbanosBLL UrbBll = new UrbanosBLL();
            UrbBll.Ini();            

            CodNomsResultVO rIncidenciasTipos = await UrbBll.UrbanoIncidenciaTiposActivosListado(true);
            if (rIncidenciasTipos.Ok)
            {
                foreach (var item in rIncidenciasTipos.Value)
                {
                    await UrbBll.UrbanoTipoIncidenciaGuardar(new UrbanoIncidenciaTipoVO
                    {
                        Codigo = item.Codigo,
                        Nombre = item.Nombre,
                    });
                }
            }
        }

        /// <summary>
        /// Set at the start of an upload and cleared at the end of the try block and in its catch,
        /// so overlapping connectivity events run only one upload.
        /// </summary>
        static bool sincronizando = false;
        /// <summary>
        /// Uploads offline data step by step. Each item is deleted locally only after the server
        /// accepts it, so failed items stay stored for the next run. Any exception inside the outer
        /// try stops every later step and ends in the error message below.
        /// </summary>
        public static async void EnviarDatosOffLine()
        {            
            if (sincronizando)
                return;
            sincronizando = true;

            UserDialogs.Instance.ShowLoading("Sincronizando...");
            // Keeps the loading dialog on screen for a second before any work starts.
            await System.Threading.Tasks.Task.Delay(1000);

            UrbanosBLL UrbBll = new UrbanosBLL();
            UrbBll.Ini();

            DistribucionesBLL DstBLL = new DistribucionesBLL();
            DstBLL.Ini();

            ClientesBLL cBll = new ClientesBLL();
            cBll.Ini();

            PuntoControlBLL PntContBLL = new PuntoControlBLL();
            PntContBLL.Ini();

            try
            {
                // Distributions are read and grouped before any state is sent. Each key is a
                // reference distribution with AlbaranDeReferencia 0, and its list holds the
                // non-reference distributions whose AlbaranDeReferencia equals the key's Albaran.
                // For example, reference 500 with two children pointing to 500 gives one entry
                // with two items. Distributions that match neither rule are not added and are not
                // sent in the distribution step.
                DistribucionesResultVO rDistribuciones = await DstBLL.DistribucionesListado(DistribucionListadoTiposEn.Todas, true);
                Dictionary<DistribucionVO, List<DistribucionVO>> distribucionesAProcesar = new Dictionary<DistribucionVO, List<DistribucionVO>>();
                if (rDistribuciones.Ok)
                {
                    List<DistribucionVO> referenciasADevolver = rDistribuciones.Value.ToList().FindAll(m => m.SoyReferencia == true && m.AlbaranDeReferencia == 0);
                    foreach (var distribucionDeReferencia in referenciasADevolver)
                    {
                        List<DistribucionVO> albaranesConReferencia = rDistribuciones.Value.ToList().FindAll(m => m.SoyReferencia == false && m.AlbaranDeReferencia == distribucionDeReferencia.Albaran);
                        distribucionesAProcesar.Add(distribucionDeReferencia, albaranesConReferencia);
                    }
                }


                #region ACTUALIZAR ESTADOS DISTRIBUCIONES
                //Primero mirar los estados de distribuciones
                UserDialogs.Instance.ShowLoading("Sincronizando ESTADO DE DISTRIBUCIONES...");
                // Each stored state is sent one by one and removed locally only when the server
                // answers Ok; failed states stay for a later run.
                EstadosResultVO rEstados = await DstBLL.DistribucionListadoEstados();
                if (rEstados.Ok && rEstados.Value.Count > 0)
                {
                    Console.WriteLine("Estados OFFLINE: " + rEstados.Value.Count);

                    var i = 1;
                    foreach (var estado in rEstados.Value)
                    {
                        UserDialogs.Instance.ShowLoading("Sincronizando ESTADO DE DISTRIBUCIONES ( " + i + "/" + rEstados.Value.Count + " )");
                        // The same "." prefix is added to every text field sent from offline data
                        // in this method: state details, observations and urban state
                        // observations.
                        estado.EstadoDetalle = "." + estado.EstadoDetalle;

                        Solsarex.Comun2.VO.ResultVO rOk = await DstBLL.DistribucionActualizarEstado(estado, true);
                        if (rOk.Ok)
                        {
                            await DstBLL.DistribucionesEstadosEliminar(estado);
                        }

                        i++;
                    }
                }
                #endregion
                #region SUBIR FIRMAS DISTRIBUCIONES

                //Primero mirar los ficheros de firmas de distribuciones
                UserDialogs.Instance.ShowLoading("Sincronizando ARCHIVOS DISTR. (FIRMAS Y FOTOS)...");

                try
                {
                    // Looks for subfolders of the pictures folder. The id is the last "/" segment
                    // with "Dist_" removed, so ".../Dist_1234" gives 1234. A segment that is not a
                    // number makes Convert.ToInt32 throw, which ends the whole upload through the
                    // outer catch.
                    string ruta = Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
                    if (Directory.Exists(ruta))
                    {
                        string[] directorios = Directory.GetDirectories(ruta);
                        foreach (string directorio in directorios)
                        {
                            if (directorio.Contains("Dist_"))
                            {
                                var aux = directorio.Split('/');
                                var id = aux[aux.Length - 1].Replace("Dist_", "");

                                DistribucionResultVO r = await DstBLL.DistribucionBuscar(Convert.ToInt32(id));
                                // Folders whose distribution is not found locally are left
                                // untouched and retried on the next run.
                                if (r.Ok && r.Value != null)
                                {
                                    DistribucionVO distribucion = r.Value;
                                    bool subidoTodo = true;

                                    string[] archivos = Directory.GetFiles(directorio);
                                    foreach (string archivo in archivos)
                                    {
                                        // Only names containing "_firmaoffline" (sent as
                                        // signature, flag true) or "_fotooffline" (sent as photo,
                                        // flag false) are uploaded. Other files are skipped, but
                                        // they are still removed when the folder is deleted.
                                        if (archivo.Contains("_firmaoffline") || archivo.Contains("_fotooffline"))
                                        {
                                            // The whole file is read into memory before the
                                            // upload.
                                            MemoryStream stream = new MemoryStream(File.ReadAllBytes(archivo));

                                            if (archivo.Contains("_firmaoffline"))
                                            {
                                                if (!(await DstBLL.DistribucionSubirImagen(stream, distribucion, true)).Ok) subidoTodo = false;
                                            }
                                            else if (archivo.Contains("_fotooffline"))
                                            {
                                                if (!(await DstBLL.DistribucionSubirImagen(stream, distribucion, false)).Ok) subidoTodo = false;
                                            }
                                            
                                        }
                                    }
                                    // The folder and everything in it is deleted once the loop
                                    // ends, only when every upload succeeded. Folders whose
                                    // distribution is not found locally are left in place.
                                    if (subidoTodo)
                                        Directory.Delete(directorio, true);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Passes the error to the outer catch, which ends the upload and skips all
                    // remaining steps.
                    throw ex;
                }
                #endregion
                #region ACTUALIZAR DISTRIBUCIONES
                // Uses the groups built at the start, so distributions that were not grouped there
                // are not sent here.
                UserDialogs.Instance.ShowLoading("Sincronizando DISTRIBUCIONES...");

                if (rDistribuciones.Ok)
                {
                    Console.WriteLine("Distribuciones OFFLINE: " + rDistribuciones.Value.Count);

                    var i = 1;
                    foreach (var distribucionConReferencias in distribucionesAProcesar)
                    {
                        // The total in the progress text is the number of all distributions, not
                        // the number of groups. For example, 10 distributions in 3 groups show
                        // 1/10 to 3/10.
                        UserDialogs.Instance.ShowLoading("Sincronizando DISTRIBUCIONES ( " + i + "/" + rDistribuciones.Value.Count + " )");
                        distribucionConReferencias.Key.Observaciones = "." + distribucionConReferencias.Key.Observaciones;
                        distribucionConReferencias.Key.EstadoDetalle = "." + distribucionConReferencias.Key.EstadoDetalle;

                        // Children get the same prefixes as their reference so the whole group is
                        // sent with matching formatting.
                        for (int iteratorReferencias = 0; iteratorReferencias < distribucionConReferencias.Value.Count; iteratorReferencias++)
                        {
                            distribucionConReferencias.Value[iteratorReferencias].Observaciones = "." + distribucionConReferencias.Value[iteratorReferencias].Observaciones;
                            distribucionConReferencias.Value[iteratorReferencias].EstadoDetalle = "." + distribucionConReferencias.Value[iteratorReferencias].EstadoDetalle;
                        }

                        List<DistribucionVO> distribucionesAGuardar = new List<DistribucionVO>();
                        distribucionesAGuardar.Add(distribucionConReferencias.Key);
                        distribucionesAGuardar.AddRange(distribucionConReferencias.Value);
                        // The reference goes first in the list, then its children, all in one call
                        // with a null first argument. Only when that call is Ok is every item in
                        // the group deleted locally.
                        Solsarex.Comun2.VO.ResultVO res = await DstBLL.DistribucionFinalizarCompleta(null, distribucionesAGuardar, true);
                        if (res.Ok)
                        {
                            foreach(DistribucionVO distribucionAGuardar in distribucionesAGuardar)
                            {
                                await DstBLL.DistribucionesEliminar(distribucionAGuardar);
                            }
                        }

                        i++;
                    }
                }
                #endregion

                #region PUNTOS DE CONTROL
                //Pasar puntos de control
                UserDialogs.Instance.ShowLoading("Sincronizando PUNTOS DE CONTROL...");
                // Needs Core.Persona, so this step waits until a user has logged in.
                PunContesResultVO rPtosControl = null;
                // Without a logged-in Persona the list stays null and the whole control point step
                // is skipped.
                if (Core.Persona != null)
                    rPtosControl = await PntContBLL.PuntoControlLeidosListado(Core.Persona.Codigo, true);
                if (rPtosControl != null && rPtosControl.Ok)
                {
                    Console.WriteLine("Puntos de control OFFLINE: " + rPtosControl.Value.Count);

                    if (rPtosControl.Value.Count > 0)
                    {
                        var errorSincronizacionPuntosControl = string.Empty;
                        var j = 1;
                        foreach (var ptoControl in rPtosControl.Value)
                        {
                            UserDialogs.Instance.ShowLoading("Sincronizando PUNTOS DE CONTROL ( " + j + "/" + rPtosControl.Value.Count + " )");
                            CodBarUsuVO leido = new CodBarUsuVO();
                            leido.Albaran = ptoControl.Albaran;
                            leido.CodigoBarra = ptoControl.CodigoBarra;
                            leido.Altitud = ptoControl.Altitud;
                            leido.Longitud = ptoControl.Longitud;
                            leido.Latitud = ptoControl.Latitud;
                            leido.AsignarReparto = ptoControl.AsignarReparto;
                            leido.EsReferencia = ptoControl.EsReferencia;
                            leido.CodigoCliente = ptoControl.CodigoCliente;
                            leido.EstadoPosible = ptoControl.EstadoPosible;
                            leido.Fecha = ptoControl.Fecha;
                            leido.ForzarAutoAsignacion = ptoControl.ForzarAutoAsignacion;
                            leido.UsuarioCodigo = ptoControl.CodigoCliente;

                            // On success the offline row is deleted by Identificador. On failure
                            // the server message is written to that row, which stays stored, and a
                            // line "- <barcode>: <message>" is added to the summary.
                            var resultPtoControl = await PntContBLL.LecturaYPuntoControlClienteTotal(leido);
                            if (resultPtoControl.Ok)
                            {
                                await PntContBLL.EliminarPuntoControlOffline(ptoControl.Identificador);
                            }
                            else
                            {
                                await PntContBLL.ActualizarPuntoControlError(ptoControl.Identificador, resultPtoControl.Message);
                                // The header is added only once, before the first error line.
                                if(errorSincronizacionPuntosControl == string.Empty)
                                {
                                    errorSincronizacionPuntosControl = "Sincronizando PUNTOS DE CONTROL\n\n ERRORES: \n";
                                }
                                errorSincronizacionPuntosControl = errorSincronizacionPuntosControl + "- " + leido.CodigoBarra + ": " + resultPtoControl.Message + "\n";
                            }
                            j++;
                        }

                        if(errorSincronizacionPuntosControl != string.Empty)
                        {
                            // The loading dialog is used to show the error summary for three
                            // seconds before the next step replaces it.
                            UserDialogs.Instance.ShowLoading(errorSincronizacionPuntosControl);
                            await System.Threading.Tasks.Task.Delay(3000);
                        }
                    }
                }
                #endregion


                // Urban services are read before their states and files are sent; the list is used
                // in the last step.
                ServiciosUrbanoResultVO rServiciosUrbanos = await UrbBll.ServiciosUrbanosListado(true);

                #region ESTADOS DE SERVICIOS
                UserDialogs.Instance.ShowLoading("Sincronizando ESTADOS SERVICIOS...");

                // Same pattern as distribution states: add the observation prefix, send, and
                // delete locally only when the server answers Ok.
                UrbanoEstadosResultVO rEstadosServicios = await UrbBll.UrbanoListadoEstados();
                if (rEstadosServicios.Ok && rEstadosServicios.Value.Count > 0)
                {
                    Console.WriteLine("Estados OFFLINE: " + rEstadosServicios.Value.Count);

                    var i = 1;
                    foreach (var estado in rEstadosServicios.Value)
                    {
                        UserDialogs.Instance.ShowLoading("Sincronizando ESTADO DE SERVICIOS ( " + i + "/" + rEstadosServicios.Value.Count + " )");
                        estado.Observaciones = "." + estado.Observaciones;

                        Solsarex.Comun2.VO.ResultVO rEstado = await UrbBll.UrbanoIncidenciaActualizar(estado);
                        if (rEstado.Ok)
                        {
                            await UrbBll.UrbanoEstadosEliminar(estado);
                        }

                        i++;
                    }
                }
                #endregion

                #region SUBIR FIRMAS SERVICIOS URBANOS
                //Primero mirar los ficheros de firmas de urbanos
                UserDialogs.Instance.ShowLoading("Sincronizando ARCHIVOS SERV. URB. (FIRMAS Y FOTOS)...");

                try
                {
                    // Same scan as for distributions but for "UrbDir_<id>" folders matched to
                    // local urban addresses; a bad id again ends the whole upload.
                    string ruta = Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
                    if (Directory.Exists(ruta))
                    {
                        string[] directorios = Directory.GetDirectories(ruta);
                        foreach (string directorio in directorios)
                        {
                            if (directorio.Contains("UrbDir_"))
                            {
                                var aux = directorio.Split('/');
                                var id = aux[aux.Length - 1].Replace("UrbDir_", "");

                                var r = await UrbBll.UrbanoDireccion(Convert.ToInt32(id), false);
                                // Folders with no matching local address are left untouched.
                                if (r.Ok && r.Value != null)
                                {
                                    UrbanoDireccionVO urbanoDir = r.Value;
                                    bool subidoTodo = true;

                                    string[] archivos = Directory.GetFiles(directorio);
                                    foreach (string archivo in archivos)
                                    {
                                        // Signatures go with flag true and photos with false;
                                        // other files are not uploaded.
                                        if (archivo.Contains("_firmaoffline") || archivo.Contains("_fotooffline"))
                                        {
                                            MemoryStream stream = new MemoryStream(File.ReadAllBytes(archivo));

                                            if (archivo.Contains("_firmaoffline"))
                                            {
                                                if (!(await UrbBll.UrbanoDireccionSubirImagen(stream, urbanoDir, true)).Ok) subidoTodo = false;
                                            }
                                            else if (archivo.Contains("_fotooffline"))
                                            {
                                                if (!(await UrbBll.UrbanoDireccionSubirImagen(stream, urbanoDir, false)).Ok) subidoTodo = false;
                                            }
                                        }
                                    }
                                    // The folder is deleted after its files are processed,
                                    // only when every upload succeeded. Folders with no matching local
                                    // address are left untouched.
                                    if (subidoTodo)
                                        Directory.Delete(directorio, true);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Passes the error to the outer catch, so the service step below does not run.
                    throw ex;
                }
                #endregion                

                #region ACTUALIZAR SERVICIOS
                UserDialogs.Instance.ShowLoading("Sincronizando SERVICIOS...");

                // Every address of each service is finalised using its own Finalizada value and
                // deleted locally when that call is Ok. Only a failed address listing is added to
                // the summary; a failed finalise leaves the address stored without a message.
                if (rServiciosUrbanos.Ok)
                {
                    Console.WriteLine("Servicios urbanos OFFLINE: " + rServiciosUrbanos.Value.Count);

                    if (rServiciosUrbanos.Value.Count > 0)
                    {
                        string errores = string.Empty;

                        var i = 1;
                        foreach (var servUrbano in rServiciosUrbanos.Value)
                        {
                            UserDialogs.Instance.ShowLoading("Sincronizando SERVICIOS ( " + i + "/" + rServiciosUrbanos.Value.Count + " )");

                            UrbanoDirsResultVO rDirecciones = await UrbBll.UrbanoDirListado(servUrbano.Numero, true);
                            if (rDirecciones.Ok)
                            {
                                foreach (var direccion in rDirecciones.Value)
                                {
                                    Solsarex.Comun2.VO.ResultVO rFinalizar = await UrbBll.DireccionFinalizar(direccion, direccion.Finalizada);
                                    if (rFinalizar.Ok)
                                    {
                                        await UrbBll.EliminarUrbanoDireccion(direccion.Id);
                                    }
                                }
                            }
                            else
                            {
                                if(errores == string.Empty)
                                {
                                    errores = "Sincronizando SERVICIOS\n\n ERRORES: \n";
                                }
                                errores = errores + "- " + rDirecciones.Message + "\n";
                            }
                            i++;
                        }

                        if (errores != string.Empty)
                        {
                            UserDialogs.Instance.ShowLoading(errores);
                            await System.Threading.Tasks.Task.Delay(3000);
                        }
                    }
                }
                #endregion

                // Shows a short closing message and clears the flag so the next connectivity
                // change can start a new upload.
                UserDialogs.Instance.ShowLoading("Fin Sincronización");
                await System.Threading.Tasks.Task.Delay(500);
                UserDialogs.Instance.HideLoading();
                sincronizando = false;
            }
            catch(Exception ex)
            {
                // Reports the first exception from any step for five seconds, then clears the flag
                // like the normal path does.
                UserDialogs.Instance.ShowLoading("Fin Sincronización CON ERRORES\n" + ex.Message);
                await System.Threading.Tasks.Task.Delay(5000);
                UserDialogs.Instance.HideLoading();
                sincronizando = false;            
            }
        }

        /// <summary>
        /// Turns on menu resource flags for Core.Persona, which must not be null. Administrator
        /// sets six flags but not AutoAsignacionActivo, which only Mensajero sets. Other roles add
        /// their flags on top of each other, so a traffic manager who is also a courier gets both
        /// sets. This method never sets any flag to false.
        /// </summary>
        public static void CredencialesRevisar()
        {
            if (Core.Persona.Administrador == true)
            {
                Application.Current.Resources["MensajeroActivo"] = true;
                Application.Current.Resources["AgenciaActivo"] = true;
                Application.Current.Resources["CRMActivo"] = true;
                Application.Current.Resources["ClientesActivo"] = true;
                Application.Current.Resources["PuntoControlActivo"] = true;
                Application.Current.Resources["DistribucionActivo"] = true;
            }
            else
            {
                if(Core.Persona.JefeTrafico == true)
                {
                    Application.Current.Resources["MensajeroActivo"] = true;
                    Application.Current.Resources["AgenciaActivo"] = true;
                    Application.Current.Resources["DistribucionActivo"] = true;
                }

                if (Core.Persona.Mensajero == true)
                {
                    Application.Current.Resources["MensajeroActivo"] = true;
                    Application.Current.Resources["PuntoControlActivo"] = true;
                    Application.Current.Resources["AutoAsignacionActivo"] = true;
                    Application.Current.Resources["DistribucionActivo"] = true;
                }

                if (Core.Persona.Comercial == true)
                {
                    Application.Current.Resources["CRMActivo"] = true;
                    Application.Current.Resources["ClientesActivo"] = true;
                }
            }
        }

        /// <summary>
        /// Loads the success beep into the shared player, replacing any sound loaded before, then
        /// plays it.
        /// </summary>
        public static void ReproducirLecturaOk()
        {
            reproductorSonidos.Load("supermercado_beep.mp3");
            reproductorSonidos.Play();
        }

        /// <summary>
        /// Same as the success sound but with the error beep file.
        /// </summary>
        public static void ReproducirLecturaError()
        {
            reproductorSonidos.Load("supermercado_beep_error.mp3");
            reproductorSonidos.Play();
        }
    }
}
