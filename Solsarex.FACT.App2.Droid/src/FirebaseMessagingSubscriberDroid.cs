// Stand-in for the platform's Firebase topic subscription: it records the topics the device is subscribed to.
using System.Collections.Generic;
using FactApp2;

namespace Solsarex.FACT.App2.Droid
{
    public class FirebaseMessagingSubscriberDroid : IFirebaseMessagingSubscriber
    {
        public readonly HashSet<string> Temas = new HashSet<string>();

        public void Subscribe(string topic) => Temas.Add(topic);

        public void Unsubscribe(string topic) => Temas.Remove(topic);
    }
}
