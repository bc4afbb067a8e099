/*
 * Backs a photo screen for one distribution. Setting the distribution builds the page title, and
 * two async methods either take a new picture with the camera or pick one from the gallery. Both
 * follow the same path: initialize the media plugin, check the device capability, check the
 * permission and request it if needed, store the chosen file in Archivo, and return a ResultVO
 * whose Value is an ImageSource over that file. ImagenStream and ImagenHay are set only when that
 * ImageSource is first read, not when the method returns. Exceptions are caught and become a
 * failed result that carries the exception message.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.Settings;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    class DistribucionFotoVM : BaseVM
    {
        /// <summary>
        /// ImagenHay starts false through its setter, so the bound view is told that there is no
        /// image yet.
        /// </summary>
        public DistribucionFotoVM()
        {
            ImagenHay = false;

        }

        private DistribucionVO _dis;
        public DistribucionVO Dis
        {
            get { return _dis; }
            // The setter reads _dis.Transito at once, so assigning null throws; Dis must be a real
            // distribution.
            set
            {
                _dis = value;

                // The title joins the transit type with the number and article code: Envio_Entrega
                // with Numero "123" and ArticuloCodigo "A1" gives " Envío Entrega: 123 / A1",
                // including the leading space.
                switch (_dis.Transito)
                {
                    case DistribucionTipoEn.Envio_Recogida:
                        this.Titulo = " Envío Recogida: " + _dis.Numero+" / "+_dis.ArticuloCodigo;
                        break;
                    case DistribucionTipoEn.Envio_Entrega:
                        this.Titulo = " Envío Entrega: " + _dis.Numero + " / " + _dis.ArticuloCodigo;
                        break;
                    case DistribucionTipoEn.Recogida_Recogida:
                        this.Titulo = " Recogida Recogida: " + _dis.Numero + " / " + _dis.ArticuloCodigo;
                        break;
                    case DistribucionTipoEn.Recogida_Entrega:
                        this.Titulo = " Recogida Entrega: " + _dis.Numero + " / " + _dis.ArticuloCodigo;
                        break;
                    default:
                        // Any other transit type shows only the number, for example " Número:
                        // 123".
                        this.Titulo = " Número: " + _dis.Numero;
                        break;
                }
                this.OnPropertyChanged("Dis");
            }
        }

        private MediaFile _archivo;
        public MediaFile Archivo
        {
            get { return _archivo; }
            set
            {
                _archivo = value;
                OnPropertyChanged("Archivo");

            }
        }

        private Stream _ImagenStream;

        public Stream ImagenStream
        {
            get { return _ImagenStream; }
            set
            {
                _ImagenStream = value;
                OnPropertyChanged("ImagenStream");
            }
        }

        private bool _ImagenHay;
        public bool ImagenHay
        {
            get { return _ImagenHay; }
            set
            {
                _ImagenHay = value;
                OnPropertyChanged("ImagenHay");
            }
        }

        /// <summary>
        /// The result starts as Ok and becomes false only when no camera is found, the permission
        /// is refused or an exception is thrown.
        /// </summary>
        public async Task<ResultVO<ImageSource>> FotoTomar()
        {
            var ro = new ResultVO<ImageSource>();
            ro.Ok = true;
            try
            {
                // The media plugin must be initialized before its capability flags are read or a
                // photo is taken.
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsCameraAvailable)
                {
                    ro.Ok = false;
                    ro.Message = "¡Cámara no detectada!";
                    return ro;
                }

                var statusCamara = await CrossPermissions.Current.CheckPermissionStatusAsync<CameraPermission>();

                // Permission is requested only when it is not already granted, and the status
                // after the request decides the outcome, so refusing the prompt ends in a failed
                // result.
                if (statusCamara != PermissionStatus.Granted)
                {
                    statusCamara = await CrossPermissions.Current.RequestPermissionAsync<CameraPermission>();
                }

                if (statusCamara == PermissionStatus.Granted)
                {
                    // Photos are scaled so the longer side is at most 1440 pixels, saved at
                    // quality 75, and the front camera is requested.
                    Archivo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        Directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures),
                        CompressionQuality = 75,
                        CustomPhotoSize = 80,
                        PhotoSize = PhotoSize.MaxWidthHeight,
                        MaxWidthHeight = 1440,
                        DefaultCamera = CameraDevice.Front
                    });

                    // Cancelling the camera gives a null file. Ok stays true and Value is left
                    // unset, so callers must check Value or Message to learn that no photo exists.
                    if (Archivo == null)
                    {
                        ImagenHay = false;
                        ro.Message = "Tomar foto null";
                        return ro;
                    }

                    // The lambda runs when the image is loaded, not now, so ImagenStream and
                    // ImagenHay change only when the view reads the source. Each call opens a new
                    // stream from Archivo.
                    ro.Value = ImageSource.FromStream(() =>
                    {

                        ImagenStream = Archivo.GetStream();
                        ImagenHay = true;
                        return ImagenStream;
                    });
                }
                else
                {
                    ro.Ok = false;
                    ro.Message = "Permiso denegado, no puede tomar fotos";
                }


            }
            catch (Exception ee)
            {
                // Any exception from the plugin or permission calls becomes a failed result that
                // carries only its message.
                ro.Ok = false;
                ro.Message = ee.Message;
            }
            return ro;

        }

        /// <summary>
        /// Follows the same path as FotoTomar but picks from the gallery under the media-library
        /// permission, with the same size and quality limits and no save directory.
        /// </summary>
        public async Task<ResultVO<ImageSource>> FotoUsar()
        {
            var ro = new ResultVO<ImageSource>();
            ro.Ok = true;
            try
            {
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsTakePhotoSupported)
                {
                    ro.Ok = false;
                    ro.Message = "¡No tiene acceso a las fotos!";
                    return ro;
                }

                var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync<MediaLibraryPermission>();

                if (storageStatus != PermissionStatus.Granted)
                {
                    storageStatus = await CrossPermissions.Current.RequestPermissionAsync<MediaLibraryPermission>();
                }

                if (storageStatus == PermissionStatus.Granted)
                {
                    Archivo = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
                    {
                        CompressionQuality = 75,
                        CustomPhotoSize = 80,
                        PhotoSize = PhotoSize.MaxWidthHeight,
                        MaxWidthHeight = 1440
                    });

                    // As with the camera, cancelling the picker keeps Ok true and leaves Value
                    // unset.
                    if (Archivo == null)
                    {
                        ImagenHay = false;
                        ro.Message = "Usar foto null";
                        return ro;
                    }

                    ro.Value = ImageSource.FromStream(() =>
                    {

                        ImagenStream = Archivo.GetStream();
                        ImagenHay = true;
                        return ImagenStream;
                    });


                }
                else
                {
                    ro.Ok = false;
                    ro.Message = "Permiso denegado, no tiene acceso a las fotos";
                }

            }
            catch (Exception ee)
            {
                ro.Ok = false;
                ro.Message = ee.Message;
            }
            return ro;

        }
    }
}
