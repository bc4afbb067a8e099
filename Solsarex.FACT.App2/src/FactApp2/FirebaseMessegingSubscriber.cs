namespace FactApp2
{
    public class FirebaseMessegingSubscriber
    {
        public FirebaseMessegingSubscriber()
        {
        }

        /// <summary>
        /// Static slot for the platform implementation; it stays null until something assigns it.
        /// </summary>
        public static IFirebaseMessegingSubscriber Current;
    }
}
