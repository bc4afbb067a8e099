/*
 * Subscribes to and unsubscribes from Firebase Cloud Messaging topics, given by name.
 */
namespace FactApp2
{
    public interface IFirebaseMessagingSubscriber
    {
        void Subscribe(string topic);

        void Unsubscribe(string topic);
    }
}
