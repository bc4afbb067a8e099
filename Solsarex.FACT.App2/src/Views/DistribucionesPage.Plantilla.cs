/*
 * Builds in code the card shown for one distribution item. It is a Frame whose border, status
 * icons, title, address lines and reference rows are bound to properties of the item's binding
 * context, wrapped in a SwipeView with "Entrar" and "Rechazar" actions. CrearPlantillaDistribucion
 * assembles the card from the helpers CrearIndicador, CrearIcono and CrearReferencia. Every
 * converter and style is fetched by key through ObtenerRecurso, which looks in the page's
 * Resources before the application's. Those keys must therefore exist in one of the two
 * dictionaries when the card is built.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using Solsarex.FACT.App2.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    public partial class DistribucionesPage : ContentPage
    {
        /// <summary>
        /// Returns a new view tree on each call. No binding source is set here, so every binding
        /// resolves against the binding context that the returned view later receives or inherits.
        /// </summary>
        private View CrearPlantillaDistribucion()
        {
            var marco = new Frame
            {
                CornerRadius = 5f,
                Padding = new Thickness(5),
                Margin = new Thickness(5, 10, 5, 10)
            };
            // The card's border colour is derived from Estado by BgcConvertidor, so it follows the
            // same field that drives most status icons below.
            marco.SetBinding(Frame.BorderColorProperty, new Binding("Estado", converter: ObtenerConvertidor("BgcConvertidor")));

            var contenido = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };

            // Cabecera con los indicadores de estado, el albarán y el artículo
            var cabecera = new StackLayout { Orientation = StackOrientation.Horizontal };

            // Built inline rather than with CrearIndicador because it needs a green border and a
            // light green background, while CrearIndicador always uses a gray border and no
            // background.
            var finalizado = new Frame
            {
                BorderColor = Color.Green,
                BackgroundColor = Color.LightGreen,
                CornerRadius = 2f,
                Padding = new Thickness(1),
                Margin = new Thickness(0),
                Content = CrearIcono("@mipmap/finalizar_icon.png")
            };
            // Shown only when EstadoFinalConvert maps Estado to true.
            finalizado.SetBinding(VisualElement.IsVisibleProperty, new Binding("Estado", converter: ObtenerConvertidor("EstadoFinalConvert")));
            cabecera.Children.Add(finalizado);

            // CrearIndicador returns a Frame rather than a View so a caller can add further
            // bindings, as the next line does here.
            var noFinalizado = CrearIndicador("Estado", "EstadoFinalConvertGroup", null, "@mipmap/finalizar_inact_icon.png");
            // The background of this inactive indicator is derived from Estado by
            // IncidenciaColorConvert, independently of its visibility binding.
            noFinalizado.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Estado", converter: ObtenerConvertidor("IncidenciaColorConvert")));
            cabecera.Children.Add(noFinalizado);

            var titulo = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            var albaran = new Label { Style = ObtenerEstilo("TxtTituloAzul") };
            albaran.SetBinding(Label.TextProperty, new Binding("Albaran"));
            titulo.Children.Add(albaran);
            // The " | " separator is a fixed label, so it stays visible even when Albaran or
            // ArticuloCodigo is empty.
            titulo.Children.Add(new Label { Text = " | ", VerticalOptions = LayoutOptions.Center });
            var articulo = new Label { Style = ObtenerEstilo("TxtTituloAzul") };
            articulo.SetBinding(Label.TextProperty, new Binding("ArticuloCodigo"));
            titulo.Children.Add(articulo);
            cabecera.Children.Add(titulo);

            // Every icon is always added, and its converter decides whether it shows. These two
            // both read Transito but use different converters.
            cabecera.Children.Add(CrearIndicador("Transito", "EsEntregaTipoServicioDistConvertidor", null, "@mipmap/entrega_icon.png"));
            cabecera.Children.Add(CrearIndicador("Transito", "MultipleConverterGroup", null, "@mipmap/recogida_icon.png"));
            cabecera.Children.Add(CrearIndicador("Estado", "EsEstadoTipoServicioDistConvertidor", "1", "@mipmap/en_reparto_icon.png"));
            cabecera.Children.Add(CrearIndicador("Estado", "EsEstadoTipoServicioDistConvertidor", "2", "@mipmap/incidencia_paquete_icon.png"));
            cabecera.Children.Add(CrearIndicador("Estado", "EsEstadoTipoServicioDistConvertidor", "3", "@mipmap/entregado_recogido_ok_icon.png"));
            cabecera.Children.Add(CrearIndicador("Estado", "EsEstadoTipoServicioDistConvertidor", "4", "@mipmap/entregado_recogido_ok_icon.png"));
            cabecera.Children.Add(CrearIndicador("Estado", "EsEstadoTipoServicioDistConvertidor", "5", "@mipmap/mensajero_asignado_icon.png"));
            contenido.Children.Add(cabecera);

            // Destinatario y dirección
            var destinatario = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 0 };
            var nombre = new Label
            {
                Style = ObtenerEstilo("TxtCuerpo"),
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.WordWrap
            };
            // NoEsCadenaVacia hides the name label when Nombre is empty, so it takes no space in
            // the stack.
            nombre.SetBinding(VisualElement.IsVisibleProperty, new Binding("Nombre", converter: ObtenerConvertidor("NoEsCadenaVacia")));
            nombre.SetBinding(Label.TextProperty, new Binding("Nombre"));
            // The name's background is derived from Rechazo, a different property from the one
            // that supplies its text.
            nombre.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Rechazo", converter: ObtenerConvertidor("BgcAmaConvertidor")));
            destinatario.Children.Add(nombre);
            var direccion = new Label
            {
                Style = ObtenerEstilo("TxtCuerpo"),
                LineBreakMode = LineBreakMode.WordWrap
            };
            direccion.SetBinding(VisualElement.IsVisibleProperty, new Binding("Direccion", converter: ObtenerConvertidor("NoEsCadenaVacia")));
            direccion.SetBinding(Label.TextProperty, new Binding("Direccion"));
            destinatario.Children.Add(direccion);
            contenido.Children.Add(destinatario);

            // Población y código postal
            var localidad = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0),
                Spacing = 0
            };
            var poblacion = new Label
            {
                Style = ObtenerEstilo("TxtCuerpo"),
                LineBreakMode = LineBreakMode.WordWrap
            };
            poblacion.SetBinding(VisualElement.IsVisibleProperty, new Binding("Poblacion", converter: ObtenerConvertidor("NoEsCadenaVacia")));
            poblacion.SetBinding(Label.TextProperty, new Binding("Poblacion"));
            localidad.Children.Add(poblacion);
            var separador = new Label { Style = ObtenerEstilo("TxtCuerpo"), Text = "-" };
            // The dash is tied to CodigoPostal, not to Poblacion. With an empty Poblacion and a
            // postal code, the row reads "-" followed by the code.
            separador.SetBinding(VisualElement.IsVisibleProperty, new Binding("CodigoPostal", converter: ObtenerConvertidor("NoEsCadenaVacia")));
            localidad.Children.Add(separador);
            var codigoPostal = new Label { Style = ObtenerEstilo("TxtCuerpo") };
            codigoPostal.SetBinding(VisualElement.IsVisibleProperty, new Binding("CodigoPostal", converter: ObtenerConvertidor("NoEsCadenaVacia")));
            codigoPostal.SetBinding(Label.TextProperty, new Binding("CodigoPostal"));
            localidad.Children.Add(codigoPostal);
            contenido.Children.Add(localidad);

            // Referencias
            var referencias = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Start
            };
            // Each reference row hides its caption and value together when the bound reference is
            // empty.
            referencias.Children.Add(CrearReferencia("Referencia1", "Ref. 1:"));
            referencias.Children.Add(CrearReferencia("Referencia2", "Ref. 2:"));
            contenido.Children.Add(referencias);

            // The finished frame becomes the content of the SwipeView created below.
            marco.Content = contenido;

            // Swiping a card offers entering the service or rejecting it (with its confirmation).
            var entrar = new SwipeItem { Text = "Entrar", BackgroundColor = Color.LightGreen };
            // Both items go in RightItems, so they are revealed from the card's right side. The
            // handlers receive the SwipeItem as the sender.
            entrar.Invoked += OnEntrarItemClicked;
            var rechazar = new SwipeItem { Text = "Rechazar", BackgroundColor = Color.Red, IsDestructive = true };
            rechazar.Invoked += OnRechazarItemClicked;
            return new SwipeView { RightItems = new SwipeItems { entrar, rechazar }, Content = marco };
        }

        /// <summary>
        /// Creates a gray-bordered frame holding a 20x20 icon. Its IsVisible is bound to the path
        /// ruta through the resource named convertidor, with parametro passed as the converter
        /// parameter. Callers pass null for parametro when the converter needs none.
        /// </summary>
        private Frame CrearIndicador(string ruta, string convertidor, string parametro, string icono)
        {
            var indicador = new Frame
            {
                BorderColor = Color.Gray,
                CornerRadius = 2f,
                Padding = new Thickness(1),
                Margin = new Thickness(0),
                Content = CrearIcono(icono)
            };
            indicador.SetBinding(VisualElement.IsVisibleProperty, new Binding(ruta, converter: ObtenerConvertidor(convertidor), converterParameter: parametro));
            return indicador;
        }

        /// <summary>
        /// Static because it touches no resources. The icon string goes unchanged to
        /// ImageSource.FromFile, so its path format is whatever the platform image loader accepts.
        /// </summary>
        private static Image CrearIcono(string icono)
        {
            return new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 20,
                HeightRequest = 20,
                Source = ImageSource.FromFile(icono)
            };
        }

        /// <summary>
        /// Puts the visibility binding on the container rather than on the value label, so an empty
        /// value also hides the fixed caption texto.
        /// </summary>
        private StackLayout CrearReferencia(string ruta, string texto)
        {
            var referencia = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
                Padding = new Thickness(0),
                Spacing = 0
            };
            referencia.SetBinding(VisualElement.IsVisibleProperty, new Binding(ruta, converter: ObtenerConvertidor("NoEsCadenaVacia")));
            referencia.Children.Add(new Label { Text = texto, Style = ObtenerEstilo("TxtCuerpo") });
            var valor = new Label
            {
                Style = ObtenerEstilo("TxtCuerpo"),
                FontAttributes = FontAttributes.Bold
            };
            valor.SetBinding(Label.TextProperty, new Binding(ruta));
            referencia.Children.Add(valor);
            return referencia;
        }

        private IValueConverter ObtenerConvertidor(string clave)
        {
            // A direct cast is used, so a resource stored under this key with another type throws
            // InvalidCastException instead of yielding null.
            return (IValueConverter)ObtenerRecurso(clave);
        }

        private Style ObtenerEstilo(string clave)
        {
            return (Style)ObtenerRecurso(clave);
        }

        private object ObtenerRecurso(string clave)
        {
            // Page-level resources are checked first, so a key defined on the page takes
            // precedence over the same key in the application dictionary.
            if (Resources != null && Resources.TryGetValue(clave, out object valor))
                return valor;
            // Falls back to the application dictionary through its indexer, which throws for a
            // missing key rather than returning null.
            return Application.Current.Resources[clave];
        }
    }
}
