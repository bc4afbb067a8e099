/*
 * Builds a delivery address page entirely in code: a finished banner, the address details,
 * editable charge values, the recipient's details with a photo button and signature pad, and the
 * action buttons, all stacked inside one scroll view. Each control binds to a path on the
 * UrbanoDireccionVM that becomes the page's BindingContext. Nearly every input binds IsEnabled to
 * "FinalizarActivo", so they all lock and unlock together. Small helpers build the repeated rows.
 * The miLocalizacion field is the one value shared by the navigation and dialing methods.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using Acr.UserDialogs;
using Solsarex.FACT.App2.ViewModels;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.SimpleAudioPlayer;
using Plugin.Settings;
using SignaturePad.Forms;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Convertidores;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.Views
{
    public partial class UrbanoDireccionPage : ContentPage
    {
        // The named elements, as the page's XAML would declare them.
        private StackLayout stackPrincipal, stackDeAbajo, panelFirma;
        private ScrollView scrollPrincipal;
        private Entry txtDNI;
        private Button TomarFotoButton, FinalizarButton, DesFinalizarButton, IncidenciaButton;
        /// <summary>
        /// The signature pad is disabled together with the other inputs through the
        /// "FinalizarActivo" binding.
        /// </summary>
        private SignaturePadView FirmaPAD;

        /// <summary>
        /// Resources is replaced before any Recurso call, so the two converters are registered
        /// first. Bindings made before BindingContext is assigned are resolved once the view model
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            var boleanoInverso = new BoleanoInverso();
            var noEsCadenaVacia = new NoEsCadenaVacia();

            Resources = new ResourceDictionary();
            Resources.Add("BoleanoInverse", boleanoInverso);
            Resources.Add("NoEsCadenaVacia", noEsCadenaVacia);

            Appearing += ContentPage_Appearing;
            BackgroundColor = (Color)Recurso("PrimarySendingBay");
            this.SetBinding(Page.TitleProperty, "Titulo");
            BindingContext = new UrbanoDireccionVM();

            stackPrincipal = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand };

            #region Finalizado

            var stackFinalizado = new StackLayout();
            stackFinalizado.SetBinding(VisualElement.IsVisibleProperty, "Dir.Finalizada");
            stackFinalizado.Children.Add(new Frame
            {
                BorderColor = Color.LightGreen,
                CornerRadius = 5,
                Padding = new Thickness(2),
                Margin = new Thickness(5, 2, 5, 0),
                BackgroundColor = Color.FromHex("#E8F3DD"),
                Content = new Label
                {
                    Text = "FINALIZADO",
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center
                }
            });
            stackPrincipal.Children.Add(stackFinalizado);

            #endregion

            #region Datos

            var stackDatos = new StackLayout { Orientation = StackOrientation.Vertical, Padding = new Thickness(5) };

            var tituloDireccion = new Label
            {
                Style = (Style)Recurso("TxtTituloVerde"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };
            tituloDireccion.SetBinding(Label.TextProperty, "TituloDireccion");
            stackDatos.Children.Add(tituloDireccion);

            var filaHora = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Fill };
            var tituloHora = new Label { HorizontalOptions = LayoutOptions.Start };
            tituloHora.SetBinding(Label.TextProperty, "TituloHora");
            filaHora.Children.Add(tituloHora);
            var horaInicioFin = new Label { HorizontalOptions = LayoutOptions.EndAndExpand };
            horaInicioFin.SetBinding(Label.TextProperty, "HoraInicioFin");
            filaHora.Children.Add(horaInicioFin);
            stackDatos.Children.Add(filaHora);

            stackDatos.Children.Add(CrearFilaDato("Cliente: ", "Dir.Nombre"));
            stackDatos.Children.Add(CrearFilaDato("Persona de contacto: ", "Dir.Contacto"));

            var gridDireccion = new Grid();
            gridDireccion.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            gridDireccion.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(7, GridUnitType.Star) });
            var etiquetaDireccion = new Label
            {
                Text = "Dirección:",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetColumn(etiquetaDireccion, 0);
            gridDireccion.Children.Add(etiquetaDireccion);
            var botonDireccion = new Button
            {
                Margin = new Thickness(0),
                Padding = new Thickness(5, 5, 5, 5),
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetColumn(botonDireccion, 1);
            botonDireccion.SetBinding(VisualElement.IsVisibleProperty, new Binding("DireccionCompleta", converter: noEsCadenaVacia));
            botonDireccion.Clicked += ButtonNavegar_Clicked;
            botonDireccion.SetBinding(Button.TextProperty, "DireccionCompleta");
            gridDireccion.Children.Add(botonDireccion);
            stackDatos.Children.Add(gridDireccion);

            stackDatos.Children.Add(CrearFilaLlamada("Teléfono: ", "Dir.Telefono", noEsCadenaVacia));
            stackDatos.Children.Add(CrearFilaLlamada("Móvil: ", "Dir.Movil", noEsCadenaVacia));

            var filaObservaciones = new StackLayout { Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.Fill };
            filaObservaciones.Children.Add(new Label { Text = "Observaciones: " });
            var observaciones = new Label { HorizontalOptions = LayoutOptions.StartAndExpand };
            observaciones.SetBinding(Label.TextProperty, "Dir.Observaciones");
            filaObservaciones.Children.Add(observaciones);
            stackDatos.Children.Add(filaObservaciones);

            var contenedorDatos = new StackLayout();
            contenedorDatos.Children.Add(new Frame
            {
                HasShadow = true,
                CornerRadius = 5,
                Padding = new Thickness(2),
                Margin = new Thickness(5),
                Content = stackDatos
            });
            stackPrincipal.Children.Add(contenedorDatos);

            #endregion

            #region Valores

            var stackValores = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(5),
                MinimumHeightRequest = 50,
                HeightRequest = 280
            };

            stackValores.Children.Add(new Label
            {
                Text = "VALORES",
                Style = (Style)Recurso("TxtTituloVerde"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            });

            stackValores.Children.Add(CrearFilaValor("Kilómetros: ", CrearEntradaValor("Dir.Km")));

            var tiempoEspera = new TimePicker
            {
                Format = "HH:mm",
                Style = (Style)Recurso("Entrada"),
                WidthRequest = 60
            };
            tiempoEspera.SetBinding(TimePicker.TimeProperty, "TiempoEsperaEnTime");
            tiempoEspera.SetBinding(VisualElement.IsEnabledProperty, "FinalizarActivo");
            stackValores.Children.Add(CrearFilaValor("Horas de Espera: ", tiempoEspera));

            stackValores.Children.Add(CrearFilaValor("Exceso de Peso: ", CrearEntradaValor("Dir.ExcesoPeso")));
            stackValores.Children.Add(CrearFilaValor("Exceso de Volumen: ", CrearEntradaValor("Dir.ExcesoVolumen")));

            var filaMarcas = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.EndAndExpand };
            AgregarMarca(filaMarcas, "Sábado", "Dir.Sabado");
            AgregarMarca(filaMarcas, "Lluvia", "Dir.LLuvia");
            AgregarMarca(filaMarcas, "Excede Radio", "Dir.ExtraRadio");
            stackValores.Children.Add(filaMarcas);

            var contenedorValores = new StackLayout();
            contenedorValores.Children.Add(new Frame
            {
                HasShadow = true,
                CornerRadius = 5,
                Padding = new Thickness(2),
                Margin = new Thickness(5, 2, 5, 0),
                Content = stackValores
            });
            stackPrincipal.Children.Add(contenedorValores);

            #endregion

            #region Recepcion

            var stackRecepcion = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(5),
                MinimumHeightRequest = 0
            };

            stackRecepcion.Children.Add(new Label
            {
                Text = "RECIBIDO/ENTREGADO POR",
                Style = (Style)Recurso("TxtTituloVerde"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            });

            var gridRecepcion = new Grid();
            gridRecepcion.RowDefinitions.Add(new RowDefinition());
            gridRecepcion.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
            gridRecepcion.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });

            var stackDni = new StackLayout { Spacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand };
            Grid.SetColumn(stackDni, 0);
            stackDni.Children.Add(new Label
            {
                Text = "DNI/NIE",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            });
            txtDNI = new Entry
            {
                MaxLength = 12,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };
            txtDNI.SetBinding(Entry.TextProperty, "Dir.DniRecepcion");
            txtDNI.SetBinding(VisualElement.IsEnabledProperty, "FinalizarActivo");
            stackDni.Children.Add(txtDNI);
            gridRecepcion.Children.Add(stackDni);

            var stackNombre = new StackLayout { Spacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand };
            Grid.SetColumn(stackNombre, 1);
            stackNombre.Children.Add(new Label
            {
                Text = "Nombre",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            });
            var nombreRecepcion = new Entry
            {
                MaxLength = 24,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            nombreRecepcion.SetBinding(Entry.TextProperty, "Dir.NombreRecepcion");
            nombreRecepcion.SetBinding(VisualElement.IsEnabledProperty, "FinalizarActivo");
            stackNombre.Children.Add(nombreRecepcion);
            gridRecepcion.Children.Add(stackNombre);

            stackRecepcion.Children.Add(gridRecepcion);

            var stackObservacionesMensajero = new StackLayout { Orientation = StackOrientation.Vertical };
            stackObservacionesMensajero.Children.Add(new Label
            {
                Text = "Observaciones:",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            });
            var observacionesMensajero = new Editor
            {
                MaxLength = 128,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            observacionesMensajero.SetBinding(Editor.TextProperty, "Dir.MensajeroObservaciones");
            observacionesMensajero.SetBinding(VisualElement.IsEnabledProperty, "FinalizarActivo");
            stackObservacionesMensajero.Children.Add(observacionesMensajero);
            stackRecepcion.Children.Add(stackObservacionesMensajero);

            var stackFoto = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(0, 10),
                HeightRequest = 60
            };
            TomarFotoButton = new Button
            {
                ImageSource = "camara_icon",
                Text = "Fotografía",
                FontSize = 16,
                Margin = new Thickness(2),
                Scale = 0.8,
                Style = (Style)Recurso("BotonGris")
            };
            TomarFotoButton.Clicked += TomarFotoButton_Clicked;
            TomarFotoButton.SetBinding(VisualElement.IsEnabledProperty, "FinalizarActivo");
            stackFoto.Children.Add(TomarFotoButton);
            stackRecepcion.Children.Add(stackFoto);

            panelFirma = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(13, 0)
            };
            FirmaPAD = new SignaturePadView
            {
                StrokeColor = Color.Black,
                StrokeWidth = 3f,
                BackgroundColor = Color.White,
                ClearText = "Limpiar",
                CaptionText = "Firma",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 256
            };
            FirmaPAD.SetBinding(VisualElement.IsEnabledProperty, "FinalizarActivo");
            panelFirma.Children.Add(new Frame
            {
                Style = (Style)Recurso("EntradaFrame"),
                Padding = new Thickness(0),
                Content = FirmaPAD
            });
            stackRecepcion.Children.Add(panelFirma);

            var contenedorRecepcion = new StackLayout();
            contenedorRecepcion.Children.Add(new Frame
            {
                HasShadow = true,
                CornerRadius = 5,
                Padding = new Thickness(2),
                Margin = new Thickness(5, 2, 5, 0),
                BackgroundColor = Color.FromHex("#E8F3DD"),
                Content = stackRecepcion
            });
            stackPrincipal.Children.Add(contenedorRecepcion);

            #endregion

            #region Acciones

            var stackAcciones = new StackLayout { Padding = new Thickness(0) };

            var stackMensaje = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center
            };
            stackMensaje.SetBinding(VisualElement.IsVisibleProperty, new Binding("Mensaje", converter: noEsCadenaVacia));
            var mensaje = new Label
            {
                Style = (Style)Recurso("TxtCaption"),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            mensaje.SetBinding(Label.TextProperty, "Mensaje");
            stackMensaje.Children.Add(mensaje);
            stackAcciones.Children.Add(stackMensaje);

            var stackFinalizar = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Padding = new Thickness(0)
            };
            FinalizarButton = new Button
            {
                ImageSource = "@mipmap/finalizar_icon.png",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(2),
                Text = "Finalizar",
                CharacterSpacing = 0,
                Padding = new Thickness(0),
                Style = (Style)Recurso("BotonGris")
            };
            FinalizarButton.Clicked += FinalizarButton_Clicked;
            FinalizarButton.SetBinding(VisualElement.IsEnabledProperty, "FinalizarActivo");
            stackFinalizar.Children.Add(FinalizarButton);
            stackAcciones.Children.Add(stackFinalizar);

            var stackBotones = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand
            };

            DesFinalizarButton = new Button
            {
                ImageSource = "@mipmap/recuperar_icon.png",
                CharacterSpacing = 0,
                Text = "Recuperar",
                Padding = new Thickness(0),
                Margin = new Thickness(2),
                ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, -10),
                Style = (Style)Recurso("BotonGris"),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            DesFinalizarButton.Clicked += DesFinalizarButton_Clicked;
            DesFinalizarButton.SetBinding(VisualElement.IsEnabledProperty, "RecuperarActivo");
            stackBotones.Children.Add(DesFinalizarButton);

            IncidenciaButton = new Button
            {
                ImageSource = "@mipmap/incidencia_icon.png",
                CharacterSpacing = 0,
                Text = "Incidencia",
                ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, -10),
                Margin = new Thickness(2),
                Style = (Style)Recurso("BotonGris"),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            IncidenciaButton.Clicked += IncidenciaButton_Clicked;
            IncidenciaButton.SetBinding(VisualElement.IsEnabledProperty, "IncidenciaActivo");
            stackBotones.Children.Add(IncidenciaButton);

            stackAcciones.Children.Add(stackBotones);
            stackPrincipal.Children.Add(stackAcciones);

            #endregion

            stackDeAbajo = new StackLayout { HeightRequest = 30 };
            stackPrincipal.Children.Add(stackDeAbajo);

            scrollPrincipal = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = stackPrincipal
            };
            Content = scrollPrincipal;
        }

        /// <summary>
        /// Looks in the page dictionary first and then in the application's, so a page key
        /// overrides an application key of the same name. A key found in neither is left to the
        /// application indexer.
        /// </summary>
        private object Recurso(string clave)
        {
            object valor;
            if (Resources != null && Resources.TryGetValue(clave, out valor))
                return valor;
            return Application.Current.Resources[clave];
        }

        private StackLayout CrearFilaDato(string titulo, string ruta)
        {
            var fila = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Fill };
            fila.Children.Add(new Label { Text = titulo });
            var valor = new Label { HorizontalOptions = LayoutOptions.EndAndExpand };
            valor.SetBinding(Label.TextProperty, ruta);
            fila.Children.Add(valor);
            return fila;
        }

        /// <summary>
        /// The converter hides the button when the bound number is empty, and the button's text is
        /// the number itself.
        /// </summary>
        private StackLayout CrearFilaLlamada(string titulo, string ruta, IValueConverter noEsCadenaVacia)
        {
            var fila = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Fill };
            fila.Children.Add(new Label { Text = titulo });
            var boton = new Button
            {
                HeightRequest = 30,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            boton.SetBinding(VisualElement.IsVisibleProperty, new Binding(ruta, converter: noEsCadenaVacia));
            boton.Clicked += ButtonLlamar_Clicked;
            boton.SetBinding(Button.TextProperty, ruta);
            fila.Children.Add(boton);
            return fila;
        }

        private StackLayout CrearFilaValor(string titulo, View valor)
        {
            var fila = new StackLayout { Orientation = StackOrientation.Horizontal };
            fila.Children.Add(new Label
            {
                Text = titulo,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            });
            fila.Children.Add(new Frame
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                CornerRadius = 5,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Content = valor
            });
            return fila;
        }

        /// <summary>
        /// Each value entry uses a numeric keyboard and a five-character "XXXXX" mask, and is
        /// editable only while FinalizarActivo is true.
        /// </summary>
        private Entry CrearEntradaValor(string ruta)
        {
            var entrada = new Entry
            {
                Keyboard = Keyboard.Numeric,
                WidthRequest = 60,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)Recurso("Entrada")
            };
            entrada.SetBinding(Entry.TextProperty, ruta);
            entrada.SetBinding(VisualElement.IsEnabledProperty, "FinalizarActivo");
            entrada.Focused += Entry_Focused;
            entrada.Behaviors.Add(new MaskedBehavior { Mask = "XXXXX" });
            return entrada;
        }

        /// <summary>
        /// Adds the label and the checkbox as two separate children of the given row, so three
        /// calls put six views in one horizontal row.
        /// </summary>
        private void AgregarMarca(StackLayout fila, string texto, string ruta)
        {
            fila.Children.Add(new Label
            {
                Text = texto,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            });
            var marca = new CheckBox { VerticalOptions = LayoutOptions.Center };
            marca.SetBinding(CheckBox.IsCheckedProperty, ruta);
            marca.SetBinding(VisualElement.IsEnabledProperty, "FinalizarActivo");
            fila.Children.Add(marca);
        }

        /// <summary>
        /// Used as an address query by both map methods and as a phone number by LlamarContacto, so
        /// it must hold the right kind of value before each call.
        /// </summary>
        private string miLocalizacion;

        private void NavegarContacto()
        {
            // The sheet's return value is not used; each option runs its own handler.
            var optionsSheet = UserDialogs.Instance.ActionSheet(new ActionSheetConfig()
                   .SetTitle("Navegador")
                   .Add("Google Maps", () => cargarGoogleMaps(), "googlemaps")
                   .Add("Waze", () => cargarWaze(), "waze")
                 );

        }

        void cargarWaze()
        {
            {
                try
                {
                    // The location is URL-encoded. Any exception from opening the link is written
                    // to the console and swallowed.
                    Device.OpenUri(new Uri("waze://?q=" + WebUtility.UrlEncode(miLocalizacion) + "&navigate=yes"));

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        void cargarGoogleMaps()
        {

            // The Uri is built outside the try, so only a failure to open it is caught. A null
            // location encodes to null and leaves the query empty.
            Uri uri2 = new Uri("https://www.google.com/maps/search/?api=1&query=" + WebUtility.UrlEncode(miLocalizacion));

            try
            {
                Device.OpenUri(uri2);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private void LlamarContacto()
        {
            // Only ArgumentNullException is caught and ignored; any other failure from the dialer
            // propagates to the caller.
            try
            {
                PhoneDialer.Open(miLocalizacion);
            }
            catch (ArgumentNullException)
            {

            }
        }

        #region Fotos


        #endregion

    }
}
