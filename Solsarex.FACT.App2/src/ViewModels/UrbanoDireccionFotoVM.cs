/*
 * Backs a screen that attaches a photo to an urban service address, and setting Dir builds the
 * screen title. FotoTomar captures a photo with the camera, and FotoUsar picks one from the
 * library. Both initialise the media plugin, check permission and request it if needed, store the
 * file in Archivo, and return a ResultVO wrapping an ImageSource. The image stream is opened only
 * when that source is loaded, which is also when ImagenHay turns true.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Solsarex.Comun2.VO;
using Solsarex.FACT.WebApi2.VO;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    class UrbanoDireccionFotoVM : BaseVM
    {
        public UrbanoDireccionFotoVM()
        {
            ImagenHay = false;
        }
        UrbanoDireccionVO _dir;
        public UrbanoDireccionVO Dir
        {
            get { return _dir; }
            // The value must not be null, because DirTipo is read at once. Entrega gives "E" and
            // any other type gives "R"; for example, LLamadaNumero 123, Entrega and Orden 2 yield
            // " Servicio: 123 / E / 2".
            set
            {
                    _dir = value;
                    string tipo = "R";
                    if (_dir.DirTipo == LLamadaTipoEn.Entrega) tipo = "E";
                    Titulo = string.Format(" Servicio: {0} / {1} / {2}", _dir.LLamadaNumero, tipo,  _dir.Orden);
                OnPropertyChanged("Dir");
            }

        }
        MediaFile _archivo;
        public MediaFile Archivo
        {
            get { return _archivo; }
            set
            {
                _archivo = value; OnPropertyChanged("Archivo");
            }
        }
        Stream _ImagenStream;
        public Stream ImagenStream
        {
            get { return _ImagenStream; }
            set { _ImagenStream = value; OnPropertyChanged("ImagenStream"); }
        }
        bool _ImagenHay;
        public bool ImagenHay
        {
            get { return _ImagenHay; }
            set { _ImagenHay = value; OnPropertyChanged("ImagenHay");          }
        }
        /// <summary>
        /// Returns Ok false with a message when no camera is detected, when permission is still not
        /// granted after a request, or when any exception is thrown. If no photo is returned,
        /// Archivo is null and ImagenHay becomes false. The result then keeps Ok true, with a
        /// message and no Value.
        /// </summary>
        public async Task<ResultVO<ImageSource>> FotoTomar()
        {
            ResultVO<ImageSource> rr = new ResultVO<ImageSource>();
            rr.Ok = true;
            try
            {
                await CrossMedia.Current.Initialize();
                if (!CrossMedia.Current.IsCameraAvailable)
                {
                    rr.Ok = false;
                    rr.Message="¡Cámara no detectada!";
                    return rr;
                }
                // Permission is requested only when the check does not already report Granted, and
                // the status returned by that request decides what happens next.
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync<CameraPermission>();
                if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    status = await CrossPermissions.Current.RequestPermissionAsync<CameraPermission>();
                }
                if (status == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    // The photo is saved under the common pictures folder at quality 75, scaled so
                    // its longer side is at most 1440 pixels, starting with the front camera.
                    Archivo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions()
                    {
                        Directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures),
                        CompressionQuality = 75,
                        CustomPhotoSize = 80,//% cuando es Custom
                        PhotoSize = PhotoSize.MaxWidthHeight,
                        MaxWidthHeight = 1440,
                        DefaultCamera = CameraDevice.Front
                    });
                    if (Archivo == null)
                    {
                        ImagenHay = false;
                        rr.Message = "Tomar foto null";
                        return rr;
                    }
                    // This factory runs each time the view asks for the stream. It opens a new
                    // stream from Archivo, stores it in ImagenStream and sets ImagenHay; nothing
                    // is opened before then.
                    rr.Value = ImageSource.FromStream(() =>
                    {
                        ImagenStream= Archivo.GetStream();
                        ImagenHay = true;
                        return ImagenStream;
                    });
                    return rr;
                }
                rr.Ok = false;
                rr.Message = "Permiso denegado, no puede tomar fotos";
            }
            catch (Exception ex)
            {
                rr.Ok = false;
                rr.Message = ex.Message;
            }
            return rr;
        }
        /// <summary>
        /// Same flow as FotoTomar, but it picks an existing image under the media-library
        /// permission. The same rules apply to Ok, the message and the deferred stream, and a pick
        /// that returns no file gives Ok true with no Value.
        /// </summary>
        public async Task<ResultVO<ImageSource>> FotoUsar()
        {
            ResultVO<ImageSource> rr = new ResultVO<ImageSource>();
            rr.Ok = true;
            try
            {
                await CrossMedia.Current.Initialize();
                if (!CrossMedia.Current.IsTakePhotoSupported)
                {
                    rr.Ok = false;
                    rr.Message = "¡No tiene acceso a las fotos!";
                    return rr;
                }
                var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync<MediaLibraryPermission>();
                if (storageStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    storageStatus = await CrossPermissions.Current.RequestPermissionAsync<MediaLibraryPermission>();
                }
                if ( storageStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    Archivo = await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions
                    {
                        CompressionQuality = 75,
                        CustomPhotoSize = 80,//% cuando es Custom
                        PhotoSize = PhotoSize.MaxWidthHeight,
                        MaxWidthHeight = 1440,
                    });
                    if (Archivo == null)
                    {
                        ImagenHay = false;
                        rr.Message = "Usar foto null";
                        return rr;
                    }
                    rr.Value = ImageSource.FromStream(() =>
                    {
                        ImagenStream = Archivo.GetStream();
                        ImagenHay = true;
                        return ImagenStream;
                    });
                    return rr;
                }
                rr.Ok = false;
                rr.Message = "Permiso denegado, no tiene acceso a las fotos";
            }
            catch (Exception ex)
            {
                rr.Ok = false;
                rr.Message = ex.Message;
            }
            return rr;
        }
    }
}
