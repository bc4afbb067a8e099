using System.Timers;
using Acr.UserDialogs;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    public partial class UrbanoDireccionPage : ContentPage
    {
    }
}
