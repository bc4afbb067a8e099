// Stand-in for the renderer and the touch screen: shows pages as they come and go, prints them as text and acts on them as a finger would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using SignaturePad.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZXing.Net.Mobile.Forms;

namespace Plataforma
{
    class Pantalla
    {
        readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> filas = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();
        readonly ConditionalWeakTable<ImageSource, object> dibujadas = new ConditionalWeakTable<ImageSource, object>();
        readonly List<object> numerados = new List<object>();
        Page mostrada;
        internal bool ImagenNueva; // a picture was loaded in the last drawing, which may change the page
        VisualElement foco;
        bool menu;

        internal Pantalla()
        {
            // Page alerts and action sheets become text questions here rather than native dialogs,
            // and the waiting page resumes only when the callback calls SetResult.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (p, a) =>
                Telefono.Preguntar(a.Title + ": " + a.Message, a.Accept == null ? new[] { a.Cancel } : new[] { a.Accept, a.Cancel }, 1, i => a.SetResult(i == 0 && a.Accept != null)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (p, a) =>
            {
                var ops = new[] { a.Destruction }.Concat(a.Buttons).Concat(new[] { a.Cancel }).Where(o => o != null).ToArray();
                Telefono.Preguntar(a.Title, ops, a.Cancel == null ? 0 : -1, i => a.SetResult(i < 0 ? null : ops[i]));
            });
        }

        internal void Cerrar()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
        }

        // The page on screen: the top modal page, else the main page down to its shown child (Shell content is created here).
        static Page Actual()
        {
            var main = Application.Current?.MainPage;
            if (main == null) return null;
            var modales = main.Navigation.ModalStack;
            return Hoja(modales.Count > 0 ? modales[modales.Count - 1] : main);
        }

        static Page Hoja(Page p)
        {
            p.IsPlatformEnabled = true;
            switch (p)
            {
                case Shell s:
                    var seccion = s.CurrentItem?.CurrentItem;
                    if (seccion == null) return s;
                    return seccion.Stack.Count > 1 ? Hoja(seccion.Stack[seccion.Stack.Count - 1])
                        : seccion.CurrentItem == null ? s : Hoja(((IShellContentController)seccion.CurrentItem).GetOrCreateContent());
                case NavigationPage n: return n.CurrentPage == null ? n : Hoja(n.CurrentPage);
                case FlyoutPage f: return Hoja(f.Detail);
                case TabbedPage t: return t.CurrentPage == null ? t : Hoja(t.CurrentPage);
                default: return p;
            }
        }

        // The renderer's part of the life cycle: the page leaving gets Disappearing, the page coming gets Appearing.
        internal void Refrescar()
        {
            var p = Actual();
            if (p == mostrada) return;
            var antes = mostrada;
            mostrada = p;
            antes?.SendDisappearing();
            p?.SendAppearing();
        }

        internal string Dibujar(Telefono.Pregunta pregunta)
        {
            numerados.Clear();
            var lineas = new List<string>();
            if (menu)
            {
                menu = false;
                var shell = Shell.Current;
                lineas.Add("== menú ==");
                foreach (var item in shell?.Items ?? Enumerable.Empty<ShellItem>())
                {
                    var ruta = item is IMenuItemController ? "(acción)" : "//" + Ruta(item);
                    lineas.Add(item.IsVisible && Shell.GetFlyoutItemIsVisible(item) ? $"{Numero(item)} {item.Title}  {ruta}" : $"    {item.Title}  {ruta}  (oculto)");
                }
            }
            else if (mostrada != null)
            {
                lineas.Add("== " + (mostrada.Title ?? "") + " ==");
                foreach (var t in mostrada.ToolbarItems)
                    lineas.Add(Numero(t) + " <" + t.Text + ">");
                if (mostrada is ZXingScannerPage z)
                {
                    if (z.Overlay is ZXingDefaultOverlay o) lineas.Add(o.TopText + " / " + o.BottomText);
                    lineas.Add("(escáner abierto: escanear TEXTO)");
                }
                else if (mostrada is ContentPage cp)
                    Vista(cp.Content, lineas, "");
            }
            if (pregunta != null) lineas.Add(pregunta.ToString().TrimEnd());
            return string.Join("\n", lineas) + "\n";
        }

        static string Ruta(ShellItem item)
        {
            var contenido = item.CurrentItem?.CurrentItem;
            return new BaseShellItem[] { contenido, item.CurrentItem, item }
                .Select(e => e?.Route).FirstOrDefault(r => r != null && !r.StartsWith("D_FAULT_") && !r.StartsWith("IMPL_")) ?? item.Route;
        }

        string Numero(object o)
        {
            numerados.Add(o);
            return "[" + numerados.Count + "]";
        }

        // One piece of text per visible element; list items are one line each, with their own pieces.
        void Vista(Element e, List<string> piezas, string sangria)
        {
            if (e == null || e is VisualElement ve && !ve.IsVisible) return;
            string n() => e is VisualElement v && !v.IsEnabled ? "(inactivo)" : Numero(e);
            switch (e)
            {
                case SignaturePadView f: piezas.Add($"{n()} firma {f.CaptionText}: " + (f.Trazo.Count > 0 ? "con trazo" : "vacía")); return;
                case View v when v.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                    var textos = new List<string> { n() };
                    foreach (var h in ((IElementController)v).LogicalChildren) Vista(h, textos, "");
                    piezas.Add(textos[0] + " " + string.Join(" ", textos.Skip(1)));
                    return;
                case Label l:
                    var texto = l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text)) : l.Text;
                    if (!string.IsNullOrWhiteSpace(texto)) piezas.Add(texto.Trim());
                    return;
                case Image im when im.Source is StreamImageSource ss:
                    if (!dibujadas.TryGetValue(ss, out _))
                    {
                        dibujadas.Add(ss, null);
                        // The stub only opens and disposes the stream, once per image source, so
                        // that the source's loader runs; unlike a platform renderer, it never
                        // decodes or draws the picture.
                        ss.Stream(CancellationToken.None).Result?.Dispose();
                        ImagenNueva = true;
                    }
                    piezas.Add("(imagen)");
                    return;
                case Image im when im.Source is FileImageSource fs:
                    if (!string.IsNullOrEmpty(fs.File)) piezas.Add($"({fs.File})");
                    return;
                case Button b: piezas.Add($"{n()} <{(string.IsNullOrEmpty(b.Text) ? (b.ImageSource as FileImageSource)?.File : b.Text)}>"); return;
                case ImageButton ib: piezas.Add($"{n()} <{(ib.Source as FileImageSource)?.File ?? "imagen"}>"); return;
                case Entry en: piezas.Add($"{n()} entrada «{(en.IsPassword && !string.IsNullOrEmpty(en.Text) ? "•••" : en.Text)}» ({en.Placeholder})"); return;
                case Editor ed: piezas.Add($"{n()} texto «{ed.Text}» ({ed.Placeholder})"); return;
                case SearchBar sb: piezas.Add($"{n()} buscar «{sb.Text}» ({sb.Placeholder})"); return;
                case Picker pk: piezas.Add($"{n()} selector {pk.Title}: {(pk.SelectedIndex >= 0 ? pk.Items[pk.SelectedIndex] : "—")} ({pk.Items.Count} opciones)"); return;
                case DatePicker dp: piezas.Add($"{n()} fecha {dp.Date:dd/MM/yyyy}"); return;
                case TimePicker tp: piezas.Add($"{n()} hora {tp.Time:hh\\:mm}"); return;
                case Switch sw: piezas.Add($"{n()} interruptor: {(sw.IsToggled ? "sí" : "no")}"); return;
                case CheckBox cb: piezas.Add($"{n()} casilla: {(cb.IsChecked ? "[x]" : "[ ]")}"); return;
                case ListView lv:
                    var celdas = ((ITemplatedItemsView<Cell>)lv).TemplatedItems;
                    piezas.Add($"{sangria}{n()} lista ({celdas.Count}){(lv.IsRefreshing ? " refrescando" : "")}");
                    Extra(((IListViewController)lv).HeaderElement ?? lv.Header, piezas, sangria);
                    for (int i = 0; i < celdas.Count; i++) Fila(celdas[i], i, piezas, sangria);
                    Extra(((IListViewController)lv).FooterElement ?? lv.Footer, piezas, sangria);
                    return;
                case CollectionView cv:
                    var items = cv.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
                    piezas.Add($"{sangria}{n()} lista ({items.Count}){(e.Parent is RefreshView rv && rv.IsRefreshing ? " refrescando" : "")}");
                    Extra(Cabecera(cv, cv.Header), piezas, sangria);
                    if (items.Count == 0) Extra(cv.EmptyView, piezas, sangria);
                    for (int i = 0; i < items.Count; i++) Fila(Celda(cv, items[i]), i, piezas, sangria);
                    Extra(Cabecera(cv, cv.Footer), piezas, sangria);
                    return;
                case SwipeView sw:
                    Vista(sw.Content, piezas, sangria);
                    foreach (var a in new[] { sw.LeftItems, sw.RightItems, sw.TopItems, sw.BottomItems }.SelectMany(x => x))
                        if (a is SwipeItem si && si.IsVisible) piezas.Add($"{(si.IsEnabled ? Numero(si) : "(inactivo)")} <{si.Text}>");
                        else if (a is SwipeItemView siv && siv.IsVisible)
                        {
                            var t = new List<string>();
                            Vista(siv.Content, t, "");
                            piezas.Add((siv.IsEnabled ? Numero(siv) : "(inactivo)") + " <" + string.Join(" ", t) + ">");
                        }
                    return;
                case TableView tv:
                    foreach (var seccion in tv.Root)
                    {
                        if (!string.IsNullOrEmpty(seccion.Title)) piezas.Add(sangria + seccion.Title);
                        foreach (var c in seccion) if (c is ViewCell vc) Vista(vc.View, piezas, sangria); else Fila(c, -1, piezas, sangria);
                    }
                    return;
            }
            foreach (var h in ((IElementController)e).LogicalChildren) Vista(h, piezas, sangria);
        }

        // A list's header, footer or empty view: a view, or any other object shown as text.
        void Extra(object o, List<string> piezas, string sangria)
        {
            if (o is View v) Vista(v, piezas, sangria + "  ");
            else if (o != null) piezas.Add(sangria + "  " + o);
        }

        void Fila(object celda, int i, List<string> piezas, string sangria)
        {
            var textos = new List<string>();
            switch (celda)
            {
                case ViewCell vc: Vista(vc.View, textos, sangria + "  "); break;
                case TextCell tc: textos.Add(tc.Text); if (!string.IsNullOrEmpty(tc.Detail)) textos.Add(tc.Detail); break;
                case View v: Vista(v, textos, sangria + "  "); break;
                default: textos.Add(celda?.ToString()); break;
            }
            // The actions a long press shows on the cell.
            if (celda is Cell c && c.HasContextActions)
                foreach (var m in c.ContextActions) textos.Add($"{(m.IsEnabled ? Numero(m) : "(inactivo)")} <{m.Text}>");
            piezas.Add(sangria + "  " + (i >= 0 ? (i + 1) + ") " : "") + string.Join(" ", textos));
        }

        // The renderer makes a header or footer view a child of the list, so it binds to the list's context.
        static object Cabecera(ItemsView cv, object o)
        {
            if (o is View v && v.Parent == null) cv.AddLogicalChild(v);
            return o;
        }

        object Celda(ItemsView cv, object item)
        {
            // Each item gets one view, built from its template and keyed by the item, and the view
            // is kept as long as the list lives; the CollectionView renderers instead recycle a
            // few views as rows scroll, so nothing is reused or released here.
            var cache = filas.GetOrCreateValue(cv);
            if (cache.TryGetValue(item, out var v)) return v;
            var plantilla = cv.ItemTemplate is DataTemplateSelector s ? s.SelectTemplate(item, cv) : cv.ItemTemplate;
            if (plantilla == null) return item;
            v = (View)plantilla.CreateContent();
            v.BindingContext = item;
            cv.AddLogicalChild(v);
            return cache[item] = v;
        }

        internal void Ejecutar(string comando)
        {
            var p = comando.Trim().Split(new[] { ' ' }, 2);
            var resto = p.Length > 1 ? p[1].Trim() : "";
            var q = resto.Split(new[] { ' ' }, 2);
            object el = int.TryParse(q[0], out var k) && k >= 1 && k <= numerados.Count ? numerados[k - 1] : null;
            var arg = q.Length > 1 ? q[1] : "";
            switch (p[0])
            {
                case "tocar": Tocar(el); break;
                case "escribir" when el is InputView iv:
                    if (foco != iv) { Enfocar(foco, false); Enfocar(iv, true); foco = iv; }
                    // A literal \n is the Enter key (a hardware scanner ends each read with it): a new line in an editor, none in an entry.
                    iv.Text = arg.Replace("\\n", iv is Editor ? "\n" : "");
                    break;
                // The date or time dialog: the renderer sets the value the user chose.
                case "escribir" when el is DatePicker dp && DateTime.TryParseExact(arg, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var f):
                    ((IElementController)dp).SetValueFromRenderer(DatePicker.DateProperty, f); break;
                case "escribir" when el is TimePicker tp && TimeSpan.TryParseExact(arg, @"h\:mm", CultureInfo.InvariantCulture, out var h):
                    ((IElementController)tp).SetValueFromRenderer(TimePicker.TimeProperty, h); break;
                case "elegir" when el is Picker pk && int.TryParse(arg, out var i): pk.SelectedIndex = i - 1; break;
                case "elegir" when el is Picker pk: Telefono.Aviso(string.Concat(pk.Items.Select((o, i) => $"  {i + 1}) {o}\n")).TrimEnd()); break;
                case "item" when int.TryParse(arg, out var i): Item(el, i - 1); break;
                case "refrescar": Refrescar(el); break;
                case "menu": menu = true; break;
                case "ir": Shell.Current.GoToAsync(resto); break;
                // When nothing handles the back button on the main page, the stub only prints a
                // notice, whereas Android's default back handling takes the app off the screen.
                case "volver":
                    var modales = Application.Current.MainPage.Navigation.ModalStack;
                    if (modales.Count > 0)
                    {
                        if (!modales[modales.Count - 1].SendBackButtonPressed()) Application.Current.MainPage.Navigation.PopModalAsync();
                    }
                    else if (!Application.Current.MainPage.SendBackButtonPressed()) Telefono.Aviso("(la app pasa a segundo plano)");
                    break;
                case "escanear" when mostrada is ZXingScannerPage z: z.Leer(resto); break;
                case "firmar" when el is SignaturePadView f && f.IsEnabled: f.Firmar(); break;
                case "foto": Telefono.Foto = resto; Telefono.Aviso("[cámara] " + resto); break;
                case "gps" when q.Length > 1 && double.TryParse(q[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                                && double.TryParse(q[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon):
                    Geolocation.Posicion = new Location(lat, lon); break;
                case "red" when resto == "si" || resto == "no": Connectivity.NetworkAccess = resto == "si" ? NetworkAccess.Internet : NetworkAccess.None; break;
                case "esperar": case "salir": case "": break;
                default: Telefono.Aviso("(no se puede: " + comando.Trim() + ")"); break;
            }
        }

        static void Enfocar(VisualElement v, bool si) => ((IElementController)v)?.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, si);

        void Tocar(object el)
        {
            switch (el)
            {
                // Only Clicked is raised here; the Pressed and Released events that a real touch
                // raises through the button renderer never fire.
                case IButtonController b: b.SendClicked(); break;
                case ISwipeItem si: si.OnInvoked(); break;
                case ShellItem item: ((IShellController)Shell.Current).OnFlyoutItemSelected(item); break;
                case IMenuItemController m: m.Activate(); break;
                case Switch sw: sw.IsToggled = !sw.IsToggled; break;
                case CheckBox cb: cb.IsChecked = !cb.IsChecked; break;
                case View v when v.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                    // One touch fires every tap recognizer, whatever its NumberOfTapsRequired,
                    // whereas on a device a recognizer that asks for two taps needs a double tap.
                    foreach (var g in v.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) g.SendTapped(v);
                    break;
                default: Telefono.Aviso("(no se puede tocar)"); break;
            }
        }

        // A pull on a list: the ListView's own pull-to-refresh, or the RefreshView around the view.
        void Refrescar(object el)
        {
            var rv = (el as Element)?.Parent as RefreshView;
            if (el is ListView lv && lv.IsPullToRefreshEnabled && ((IListViewController)lv).RefreshAllowed && !lv.IsRefreshing)
                ((IListViewController)lv).SendRefreshing();
            else if (rv != null && rv.IsEnabled && !rv.IsRefreshing)
                rv.SetValueFromRenderer(RefreshView.IsRefreshingProperty, true);
            else Telefono.Aviso(el is ListView || rv != null ? "(la lista no se deja refrescar ahora)" : "(no es una lista que se refresque)");
        }

        void Item(object el, int i)
        {
            if (el is ListView lv && i >= 0 && i < ((ITemplatedItemsView<Cell>)lv).TemplatedItems.Count)
                lv.NotifyRowTapped(i, ((ITemplatedItemsView<Cell>)lv).TemplatedItems[i]);
            else if (el is SelectableItemsView cv && cv.ItemsSource?.Cast<object>().ElementAtOrDefault(i) is object item)
            {
                if (cv.SelectionMode == SelectionMode.Single) cv.SelectedItem = item;
                else if (cv.SelectionMode == SelectionMode.Multiple)
                {
                    if (!cv.SelectedItems.Remove(item)) cv.SelectedItems.Add(item);
                }
            }
            else Telefono.Aviso("(no hay tal elemento)");
        }
    }
}
