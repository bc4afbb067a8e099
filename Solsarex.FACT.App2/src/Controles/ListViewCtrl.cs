/*
 * ListView that stripes its rows by index: even rows get a light grey background and odd rows get
 * white.
 */
using Xamarin.Forms;

namespace Solsarex.FACT.App2.Controles
{
    public class ListViewCtrl : ListView
    {
        public ListViewCtrl()
            : base()
        {
        }

        public ListViewCtrl(ListViewCachingStrategy cachingStrategy)
            : base(cachingStrategy)
        {
        }

        protected override void SetupContent(Cell content, int index)
        {
            // Base setup runs first. The cast then assumes a ViewCell, so any other cell type
            // would throw.
            base.SetupContent(content, index);

            (content as ViewCell).View.BackgroundColor = index % 2 == 0 ? Color.FromHex("#ededed") : Color.White;
        }
    }
}
