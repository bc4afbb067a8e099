/*
 * Pushes a page and lets the caller await until that page leaves the stack, giving dialog-like
 * flow by blocking a pool thread on a wait handle that the page's Disappearing event signals.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FactApp2.Herramientas
{
    public static class DialogUtil
    {
        public static async Task ShowPageAsDialog(this INavigation navigation, Page page)
        {
            // Stack depth once the page is pushed; Disappearing also fires when the page is
            // covered, so only a count at or below this depth signals.
            int pagesOnStack = navigation.NavigationStack.Count + 1;
            var waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            page.Disappearing += (s, e) => 
            {
                if (navigation.NavigationStack.Count <= pagesOnStack) 
                {
                    waitHandle.Set();
                }
            };
            await navigation.PushAsync(page);
            await Task.Run(() => waitHandle.WaitOne());
        }
    }
}
