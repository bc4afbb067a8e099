// The start, in place of the Android head's MainActivity: sets up the platform stand-in, hands the platform's parts to the app and runs App on the text screen.
using FactApp2;
using Plataforma;

namespace Solsarex.FACT.App2.Droid
{
    public class MainActivity
    {
        public static Telefono Iniciar()
        {
            FirebaseMessagingSubscriber.Current = new FirebaseMessagingSubscriberDroid();
            return Telefono.Start(() => new App());
        }

        static void Main() => Iniciar().Correr();
    }
}
