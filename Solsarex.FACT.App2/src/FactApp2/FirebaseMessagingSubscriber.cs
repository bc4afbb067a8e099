/*
 * Holds one static, publicly settable IFirebaseMessagingSubscriber instance shared app-wide.
 */
namespace FactApp2
{
    public class FirebaseMessagingSubscriber
    {
        public FirebaseMessagingSubscriber()
        {
        }

        public static IFirebaseMessagingSubscriber Current;
    }
}
