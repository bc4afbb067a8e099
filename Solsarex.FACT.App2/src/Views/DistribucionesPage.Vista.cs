/*
 * Builds the distribution list page in code rather than XAML. Value converters and three two-step
 * converter groups are registered in the page resources first, because BuscarRecursoEstatico
 * checks the page dictionary before the application one. Then a framed layout is assembled holding
 * a message label, a search bar, a status picker with a dropdown button, two scan buttons, two
 * icon legends, a count row and a refreshable single-selection list. Every binding is a path on
 * the BindingContext, such as "Cantidad" or "EstadoSeleccion".
 */
using Solsarex.FACT.App2.Convertidores;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Solsarex.FACT.App2.Views {
    
    
    public partial class DistribucionesPage : global::Xamarin.Forms.ContentPage {
        
        // The named elements, as the page's XAML would declare them.
        private SearchBar FiltroTexto;
        private Picker FiltroPicker;
        private Button imgCombo, ButtonScanner, ButtonScanner2;
        private CollectionView ItemsListView;

        /// <summary>
        /// Each converter group adds its specific converter before BoleanoInverso, and this
        /// insertion order is kept.
        /// </summary>
        private void InitializeComponent() {
            var entregaNegadaGroup = new MultipleConverterGroup();
            entregaNegadaGroup.Add(new EsEntregaTipoServicioDistConvert());
            entregaNegadaGroup.Add(new BoleanoInverso());

            var estadoFinalGroup = new MultipleConverterGroup();
            estadoFinalGroup.Add(new EstadoFinalConvert());
            estadoFinalGroup.Add(new BoleanoInverso());

            var esCeroNegadoGroup = new MultipleConverterGroup();
            esCeroNegadoGroup.Add(new EsCeroConvert());
            esCeroNegadoGroup.Add(new BoleanoInverso());

            Resources = new ResourceDictionary();
            Resources.Add("BgcConvertidor", new BgColorConvert2());
            Resources.Add("TxcConvertidor", new TxcColorConvert());
            Resources.Add("BgcAmaConvertidor", new BgColorAmarilloConvert());
            Resources.Add("NoEsCadenaVacia", new NoEsCadenaVacia());
            Resources.Add("BoleanoInverse", new BoleanoInverso());
            Resources.Add("EstadoDistribucionImagenConvertidor", new EstadoDistribucionImagenConvert());
            Resources.Add("EsEntregaTipoServicioDistConvertidor", new EsEntregaTipoServicioDistConvert());
            Resources.Add("EstadoFinalConvert", new EstadoFinalConvert());
            Resources.Add("EsCeroConvert", new EsCeroConvert());
            Resources.Add("IncidenciaColorConvert", new IncidenciaColorConvert());
            Resources.Add("MultipleConverterGroup", entregaNegadaGroup);
            Resources.Add("EstadoFinalConvertGroup", estadoFinalGroup);
            Resources.Add("EsCeroNegadoConvertGroup", esCeroNegadoGroup);
            Resources.Add("EsEstadoTipoServicioDistConvertidor", new EsEstadoTipoServicioDistConvert());

            Appearing += ContentPage_Appearing;
            SetBinding(Page.TitleProperty, new Binding("Titulo"));
            BackgroundColor = (Color)BuscarRecursoEstatico("PrimarySendingBay");

            var marco = new Frame {
                Margin = new Thickness(5, 5, 5, 0),
                CornerRadius = 20,
                Padding = new Thickness(0),
                BorderColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center
            };
            var contenedor = new StackLayout {
                BackgroundColor = Color.White,
                Padding = new Thickness(5)
            };
            var cuerpo = new StackLayout {
                Margin = new Thickness(2),
                Padding = new Thickness(2)
            };

            var mensaje = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
            mensaje.SetBinding(Label.TextProperty, new Binding("Mensaje"));
            mensaje.SetBinding(VisualElement.IsVisibleProperty, new Binding("Mensaje", converter: (IValueConverter)BuscarRecursoEstatico("NoEsCadenaVacia")));
            cuerpo.Children.Add(mensaje);

            FiltroTexto = new SearchBar {
                TranslationX = 0,
                Scale = 0.8,
                Placeholder = "Buscar...",
                Margin = new Thickness(0)
            };
            FiltroTexto.TextChanged += SearchBar_TextChanged;
            cuerpo.Children.Add(CrearMarcoFiltro(FiltroTexto));

            var filtroGrid = new Grid();
            filtroGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(45) });
            filtroGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            filtroGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(55) });

            FiltroPicker = new Picker {
                Title = "Seleccione una opción",
                ItemDisplayBinding = new Binding("Nombre"),
                Margin = new Thickness(0),
                MinimumWidthRequest = 250,
                FontSize = (double)BuscarRecursoEstatico("FontSizePickerFilter"),
                WidthRequest = 250,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(FiltroPicker, 0);
            FiltroPicker.SetBinding(Picker.ItemsSourceProperty, new Binding("EstadoListado"));
            FiltroPicker.SetBinding(Picker.SelectedItemProperty, new Binding("EstadoSeleccion"));
            filtroGrid.Children.Add(FiltroPicker);

            imgCombo = new Button {
                Opacity = 0.5,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 40,
                HeightRequest = 40,
                ImageSource = ImageSource.FromFile("@mipmap/arrow_down.png")
            };
            Grid.SetColumn(imgCombo, 1);
            imgCombo.Clicked += imgCombo_Clicked;
            filtroGrid.Children.Add(imgCombo);
            cuerpo.Children.Add(CrearMarcoFiltro(filtroGrid));

            var botonera = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HeightRequest = 40
            };
            ButtonScanner2 = CrearBotonEscaner("@mipmap/referencia_icon.png", "REFERENCIA", "ScannerReferenciaCommand");
            botonera.Children.Add(ButtonScanner2);
            ButtonScanner = CrearBotonEscaner("@mipmap/escanear_icon.png", "ESCANEAR", "ScannerCommand");
            botonera.Children.Add(ButtonScanner);
            cuerpo.Children.Add(botonera);

            var leyendaServicios = CrearFilaLeyenda();
            AgregarLeyenda(leyendaServicios, "@mipmap/entrega_icon.png", "Entrega");
            AgregarLeyenda(leyendaServicios, "@mipmap/recogida_icon.png", "Recogida");
            AgregarLeyenda(leyendaServicios, "@mipmap/en_reparto_icon.png", "En Reparto");
            cuerpo.Children.Add(leyendaServicios);

            var leyendaEstados = CrearFilaLeyenda();
            AgregarLeyenda(leyendaEstados, "@mipmap/entregado_recogido_ok_icon.png", "Entreg./Recog. OK");
            AgregarLeyenda(leyendaEstados, "@mipmap/mensajero_asignado_icon.png", "Msj. Asign.");
            AgregarLeyenda(leyendaEstados, "@mipmap/incidencia_paquete_icon.png", "Incidencia");
            cuerpo.Children.Add(leyendaEstados);

            var filaCantidad = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 2, 0, 2),
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            filaCantidad.SetBinding(VisualElement.IsVisibleProperty, new Binding("Cantidad"));
            filaCantidad.Children.Add(new Label { Text = "Cantidad" });
            var cantidad = new Label();
            cantidad.SetBinding(Label.TextProperty, new Binding("Cantidad"));
            filaCantidad.Children.Add(cantidad);
            cuerpo.Children.Add(filaCantidad);

            ItemsListView = new CollectionView { SelectionMode = SelectionMode.Single };
            ItemsListView.SelectionChanged += ItemsListView_SelectionChanged;

            var sinResultados = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5)
            };
            sinResultados.SetBinding(VisualElement.IsVisibleProperty, new Binding("Cantidad", converter: (IValueConverter)BuscarRecursoEstatico("EsCeroConvert")));
            sinResultados.Children.Add(new Label {
                Text = "No hay resultados",
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            });
            ItemsListView.Header = sinResultados;

            var plantilla = new DataTemplate(CrearPlantillaDistribucion);
            ItemsListView.ItemTemplate = plantilla;
            var refresco = new RefreshView { Content = ItemsListView };
            refresco.SetBinding(RefreshView.IsRefreshingProperty, new Binding("RefrescandoEsta"));
            refresco.Refreshing += ItemsListView_Refreshing;
            cuerpo.Children.Add(refresco);

            contenedor.Children.Add(cuerpo);
            marco.Content = contenedor;
            Content = marco;
        }

        private object BuscarRecursoEstatico(string clave) {
            // If a key is in neither dictionary, the application indexer throws
            // KeyNotFoundException.
            if (Resources != null && Resources.TryGetValue(clave, out object valor))
                return valor;
            return Application.Current.Resources[clave];
        }

        private static Frame CrearMarcoFiltro(View contenido) {
            return new Frame {
                CornerRadius = 10,
                BackgroundColor = Color.FromRgb(237, 237, 237),
                Margin = new Thickness(5, 0, 5, 0),
                Padding = new Thickness(0, 2, 0, 2),
                Content = contenido
            };
        }

        /// <summary>
        /// The command is bound by the path name passed in. The -10 spacing pulls the label toward
        /// the left-side icon.
        /// </summary>
        private Button CrearBotonEscaner(string icono, string texto, string comando) {
            var boton = new Button {
                ImageSource = ImageSource.FromFile(icono),
                Text = texto,
                CharacterSpacing = 0,
                Padding = new Thickness(0),
                FontSize = 14,
                ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, -10),
                Margin = new Thickness(2),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = (Style)BuscarRecursoEstatico("BotonGris")
            };
            boton.SetBinding(Button.CommandProperty, new Binding(comando));
            return boton;
        }

        private static StackLayout CrearFilaLeyenda() {
            var fila = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 0,
                Padding = new Thickness(0)
            };
            // Uses the same Cantidad visibility binding as the count row.
            fila.SetBinding(VisualElement.IsVisibleProperty, new Binding("Cantidad"));
            return fila;
        }

        /// <summary>
        /// Adds two children per call, a 15×15 icon and then its caption, so three calls fill a row
        /// with six children.
        /// </summary>
        private void AgregarLeyenda(StackLayout fila, string icono, string texto) {
            fila.Children.Add(new Image {
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 15,
                HeightRequest = 15,
                Source = ImageSource.FromFile(icono)
            });
            fila.Children.Add(new Label {
                Text = texto,
                Style = (Style)BuscarRecursoEstatico("TxtCaption"),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                Margin = new Thickness(2, 0, 5, 0)
            });
        }
    }
}
