// Stand-in for Plugin.Permissions: the phone's user grants what the app asks for.
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new();
        Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new();
    }
}

namespace Plugin.Permissions
{
    public class BasePermission { }
    public class CameraPermission : BasePermission { }
    public class MediaLibraryPermission : BasePermission { }

    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new Permisos();

        class Permisos : IPermissions
        {
            /// <summary>
            /// Always Granted with no prompt, unlike the real plugin, which asks the device and the
            /// user.
            /// </summary>
            public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
            public Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
        }
    }
}
