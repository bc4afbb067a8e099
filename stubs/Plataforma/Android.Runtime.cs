// Stand-in for Android.Runtime.ResourceIdManager, which the head's generated Resource class calls.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
