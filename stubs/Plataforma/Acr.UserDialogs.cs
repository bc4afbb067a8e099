// Stand-in for Acr.UserDialogs: the loading text and the action sheet, shown on the text screen.
using System;
using System.Collections.Generic;
using System.Linq;
using Plataforma;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
        IDisposable ActionSheet(ActionSheetConfig config);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new Dialogos();

        class Dialogos : IUserDialogs
        {
            public void ShowLoading(string title = null) => Telefono.Aviso("[cargando] " + title);
            public void HideLoading() { }
            public IDisposable ActionSheet(ActionSheetConfig config)
            {
                Telefono.Preguntar(config.Title, config.Opciones.Select(o => o.Key).ToArray(), 0, i => { if (i >= 0) config.Opciones[i].Value(); });
                // ActionSheet returns null in this stub, unlike Acr.UserDialogs, which returns a
                // disposable that closes the sheet.
                return null;
            }
        }
    }

    public class ActionSheetConfig
    {
        public string Title { get; set; }
        internal List<KeyValuePair<string, Action>> Opciones = new List<KeyValuePair<string, Action>>();

        public ActionSheetConfig SetTitle(string title) { Title = title; return this; }
        public ActionSheetConfig Add(string text, Action action = null, string icon = null)
        {
            Opciones.Add(new KeyValuePair<string, Action>(text, action ?? (() => { })));
            return this;
        }
    }
}
