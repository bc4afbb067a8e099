/*
 * Holds the app-wide session state that pages bind to and the business classes read: whether a
 * server is reachable, the signed-in person and agency, the local database path, screen size and
 * pending-work counters. The hand-written setters raise a change notification, and all but Persona
 * return early on an equal value. Persona always notifies and, when non-null, enables entry and
 * queues a role check on the main thread. That role check and the three counter-text setters also
 * write into Application.Current.Resources, so values reach views through resource keys as well as
 * bindings.
 */
using System;

using Solsarex.Comun2.VO;

using Solsarex.FACT.WebApi2.VO;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.Model
{
    /// <summary>
    /// Every setter passes its property name to NotificationObject's OnPropertyChanged as a string
    /// literal, so renaming a property means updating its literal too.
    /// </summary>
    public class CoreVO : NotificationObject
    {
        /// <summary>
        /// Starts false, so until something sets it the business classes take their local-database
        /// branch.
        /// </summary>
        bool _hayServidor;
        PersonaVO _persona;
        AgenciaVO _agencia;
        bool _EntrarPuede;
        /// <summary>
        /// Path of the local SQLite file; the business classes open their connection with it in
        /// Ini, so it must be set before they are initialised.
        /// </summary>
        string _dbruta;
        int _pantallaAlto;
        int _pantallaAncho;

        /// <summary>
        /// Plain auto property: it starts null and changes raise no notification.
        /// </summary>
        public GeolocationRequest GeoLocationRequest
        {
            get; set;
        }
        /// <summary>
        /// Person and agency start as empty non-null objects, so readers can dereference them
        /// before sign-in; they are set through fields, so no role check runs here. Counter texts
        /// are also set through fields, so no resource key is written until a counter first
        /// changes. DisTipo is left at its enum default.
        /// </summary>
        public CoreVO()
        {
            _hayServidor = false;
            _persona = new PersonaVO();
            _agencia = new AgenciaVO();

            _EntrarPuede = false;
            _dbruta = string.Empty;

            _pantallaAlto = 0;
            _pantallaAncho = 0;

            _yaMostroMensaje = false;
            _factWebApiCompatible = string.Empty;

            _urbanosPendientesCantidad = 0;
            _urbanosPendientesCantidadTexto = string.Empty;

            _distribucionPendientesCantidad = 0;
            _distribucionPendientesCantidadTexto = string.Empty;

            _distribucionIncidenciasCantidad = 0;
            _distribucionIncidenciasCantidadTexto = string.Empty;

        }

        public bool HayServidor
        {
            get
            { 
                // Writes to the console on every read, and the business classes read it before
                // most routed calls, so expect one line per call.
                System.Console.WriteLine($"{(_hayServidor ? "HAY SERVIDOR" : "NO HAY SERVIDOR")}"); 
                return _hayServidor; 
            }
            set
            {
                // Equal values return early, so repeated connectivity reports raise no
                // notification.
                if (value == _hayServidor)
                    return;
                _hayServidor = value;
                OnPropertyChanged(nameof(HayServidor));
            }
        }

        public PersonaVO Persona
        {
            get
            {
                return _persona;
            }
            set
            {
                // No equality check here: assigning the same person again still notifies and, if
                // non-null, re-runs the role check.
                _persona = value;
                OnPropertyChanged("Persona");

                // Setting null only stores and notifies; EntrarPuede keeps its previous value and
                // the role resources stay as last written.
                if (_persona != null)
                {
                    EntrarPuede = true;
                    // Queued on the main thread because it writes application resources; it runs
                    // after this setter returns, and it reads App.Core.Persona rather than this
                    // instance's field.
                    Device.BeginInvokeOnMainThread(()=>
                        CredencialesRevisar()
                    );
                }

            }
        }

        public AgenciaVO Agencia
        {
            get
            {
                return _agencia;
            }
            set
            {
                // Compared with ==; assigning the identical object is a no-op.
                if (value == _agencia)
                    return;
                _agencia = value;
                OnPropertyChanged("Agencia");
            }
        }
        public bool EntrarPuede
        {
            get
            {
                return _EntrarPuede;
            }
            set
            {
                if (value == _EntrarPuede)
                    return;
                _EntrarPuede = value;
                OnPropertyChanged("EntrarPuede");
            }
        }

        public string DbRuta
        {
            get
            {
                return _dbruta;
            }
            set
            {
                if (value == _dbruta)
                    return;
                _dbruta = value;
                OnPropertyChanged("DbRuta");
            }
        }
        public int PantallaAlto
        {
            get
            {
                return _pantallaAlto;
            }
            set
            {
                if (value == _pantallaAlto)
                    return;
                _pantallaAlto = value;
                OnPropertyChanged("PantallaAlto");
            }
        }

        public int PantallaAncho
        {
            get
            {
                return _pantallaAncho;
            }
            set
            {
                if (value == _pantallaAncho)
                    return;
                _pantallaAncho = value;
                OnPropertyChanged("PantallaAncho");
            }
        }

        bool _yaMostroMensaje;
        public bool YaMostroMensaje
        {
            get
            {
                return _yaMostroMensaje;
            }
            set
            {
                if (value == _yaMostroMensaje)
                    return;
                _yaMostroMensaje = value;
                OnPropertyChanged("YaMostroMensaje");
            }
        }

        string _factWebApiCompatible;
        public string FactWebApiCompatible
        {
            get
            {
                return _factWebApiCompatible;
            }
            set
            {
                if (value == _factWebApiCompatible)
                    return;
                _factWebApiCompatible = value;
                OnPropertyChanged("FactWebApiCompatible");
            }
        }

        /// <summary>
        /// Not set by the constructor, so it starts at the enum's default value.
        /// </summary>
        DistribucionListadoTiposEn _disTipo;
        public DistribucionListadoTiposEn DisTipo
        {
            get
            {
                return _disTipo;
            }
            set
            {
                if (value == _disTipo)
                    return;
                _disTipo = value;
                OnPropertyChanged("DisTipo");
            }
        }

        int _urbanosPendientesCantidad;
        public int UrbanosPendientesCantidad
        {
            get
            {
                return _urbanosPendientesCantidad;
            }
            set
            {
                if (value == _urbanosPendientesCantidad)
                    return;
                _urbanosPendientesCantidad = value;
                // Counts below 1 map to an empty text so nothing is shown; e.g. 3 gives "3", while
                // 0 or -1 give "".
                if (_urbanosPendientesCantidad < 1)
                {
                    // Assigns the property rather than the field, so the resource key in its
                    // setter is updated too.
                    urbanosPendientesCantidadTexto = string.Empty;
                }
                else
                {
                    urbanosPendientesCantidadTexto = _urbanosPendientesCantidad.ToString();
                }
                // Raised after the text property has already notified, so listeners of the text
                // see the change first.
                OnPropertyChanged("UrbanosPendientesCantidad");
            }
        }
        string _urbanosPendientesCantidadTexto;
        /// <summary>
        /// The lower-case name is also the notification name, so bindings must use it exactly as
        /// written.
        /// </summary>
        public string urbanosPendientesCantidadTexto
        {
            get
            {
                return _urbanosPendientesCantidadTexto;
            }
            set
            {
                if (value == _urbanosPendientesCantidadTexto)
                    return;
                _urbanosPendientesCantidadTexto = value;
                OnPropertyChanged("urbanosPendientesCantidadTexto");
                // Mirrors the text into an application resource, so views that look up this key
                // see it without binding to this object; the key first exists after the first
                // change.
                Application.Current.Resources["Core.UrbanosPendientesCantidadTexto"] = value;
            }
        }

        int _distribucionPendientesCantidad;
        public int DistribucionPendientesCantidad
        {
            get
            {
                return _distribucionPendientesCantidad;
            }
            set
            {
                if (value == _distribucionPendientesCantidad)
                    return;
                _distribucionPendientesCantidad = value;
                // Same mapping as the urban counter: e.g. 12 gives "12", and 0 clears the text.
                if (_distribucionPendientesCantidad < 1)
                {
                    distribucionPendientesCantidadTexto = string.Empty;
                }
                else
                {
                    distribucionPendientesCantidadTexto = _distribucionPendientesCantidad.ToString();
                }
                OnPropertyChanged("DistribucionPendientesCantidad");
            }
        }
        string _distribucionPendientesCantidadTexto;
        public string distribucionPendientesCantidadTexto
        {
            get
            {
                return _distribucionPendientesCantidadTexto;
            }
            set
            {
                if (value == _distribucionPendientesCantidadTexto)
                    return;
                _distribucionPendientesCantidadTexto = value;
                OnPropertyChanged("distribucionPendientesCantidadTexto");
                // Published under a resource key that differs from the notification name in its
                // capital first letter.
                Application.Current.Resources["Core.DistribucionPendientesCantidadTexto"] = value;
            }
        }

        int _distribucionIncidenciasCantidad;
        public int DistribucionIncidenciasCantidad
        {
            get
            {
                return _distribucionIncidenciasCantidad;
            }
            set
            {
                if (value == _distribucionIncidenciasCantidad)
                    return;
                _distribucionIncidenciasCantidad = value;
                // Same mapping again; a count of 1 already shows "1".
                if (_distribucionIncidenciasCantidad < 1)
                {
                    distribucionIncidenciasCantidadTexto = string.Empty;
                }
                else
                {
                    distribucionIncidenciasCantidadTexto = _distribucionIncidenciasCantidad.ToString();
                }
                OnPropertyChanged("DistribucionIncidenciasCantidad");
            }
        }
        string _distribucionIncidenciasCantidadTexto;
        public string distribucionIncidenciasCantidadTexto
        {
            get
            {
                return _distribucionIncidenciasCantidadTexto;
            }
            set
            {
                if (value == _distribucionIncidenciasCantidadTexto)
                    return;
                _distribucionIncidenciasCantidadTexto = value;
                OnPropertyChanged("distribucionIncidenciasCantidadTexto");
                // Views read the incidents badge through this resource key.
                Application.Current.Resources["Core.DistribucionIncidenciasCantidadTexto"] = value;
            }
        }



        /// <summary>
        /// Auto property without notification, so bindings do not see changes to it.
        /// </summary>
        public bool RespondiendoModal { get; set; }

        /// <summary>
        /// Picks section visibility from the first matching role, checked in this order:
        /// Administrador, JefeTrafico, Mensajero, Comercial; a person flagged as both Mensajero and
        /// Comercial gets only the Mensajero set. If no role matches, no key is written and the
        /// values from an earlier person remain.
        /// </summary>
        public void CredencialesRevisar()
        {
            // Reads the shared App.Core instance, so calling this on another CoreVO still checks
            // the global person.
            if (App.Core.Persona.Administrador)
            {
                // Administrador enables all six sections.
                Application.Current.Resources["MensajeroActivo"] = true;
                Application.Current.Resources["AgenciaActivo"] = true;
                Application.Current.Resources["CRMActivo"] = true;
                Application.Current.Resources["ClientesActivo"] = true;
                Application.Current.Resources["PuntoControlActivo"] = true;
                Application.Current.Resources["DistribucionActivo"] = true;
            }
            else if (App.Core.Persona.JefeTrafico)
            {
                // JefeTrafico: messenger, agency and distribution on; CRM, clients and checkpoint
                // off.
                Application.Current.Resources["MensajeroActivo"] = true;
                Application.Current.Resources["AgenciaActivo"] = true;
                Application.Current.Resources["CRMActivo"] = false;
                Application.Current.Resources["ClientesActivo"] = false;
                Application.Current.Resources["PuntoControlActivo"] = false;
                Application.Current.Resources["DistribucionActivo"] = true;
            }
            else if (App.Core.Persona.Mensajero)
            {
                // Mensajero: messenger, checkpoint and distribution on; agency, CRM and clients
                // off.
                Application.Current.Resources["MensajeroActivo"] = true;
                Application.Current.Resources["AgenciaActivo"] = false;
                Application.Current.Resources["CRMActivo"] = false;
                Application.Current.Resources["ClientesActivo"] = false;
                Application.Current.Resources["PuntoControlActivo"] = true;
                Application.Current.Resources["DistribucionActivo"] = true;
            }
            else if (App.Core.Persona.Comercial)
            {
                // Comercial: only CRM and clients on.
                Application.Current.Resources["MensajeroActivo"] = false;
                Application.Current.Resources["AgenciaActivo"] = false;
                Application.Current.Resources["CRMActivo"] = true;
                Application.Current.Resources["ClientesActivo"] = true;
                Application.Current.Resources["PuntoControlActivo"] = false;
                Application.Current.Resources["DistribucionActivo"] = false;
            }

        }
    }
}
