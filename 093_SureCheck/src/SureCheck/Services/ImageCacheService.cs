/*
 * Supplies the device picture for the current product by looking first in memory, then in the
 * saved user preferences, and finally online. A download asks the Methone client for an image
 * link, fetches it with HttpClient, checks its content type and file signature, and then tries to
 * save it as Base64 in preferences. The in-memory copy is filled only when that save leaves no
 * cached image. Every failure on the download path, cancellation included, ends in a null result.
 */
using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.SystemModels;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace SureCheck.Services
{
    public class ImageCacheService : IImageCacheService
    {
        private readonly IPreferencesState _preferencesState;
        private readonly IMethoneClient _methoneClient;
        private readonly ISystemInformation _systemInformation;
        /// <summary>
        /// Set only when a download succeeded but saving it did not leave a cached copy; it is
        /// checked before anything else on each call.
        /// </summary>
        private DeviceImage? _deviceImage = null;

        public ImageCacheService(
            IPreferencesState preferencesState,
            ISystemInformation systemInformation,
            IMethoneClient methoneClient)
        {
            _preferencesState = preferencesState;
            _systemInformation = systemInformation;
            _methoneClient = methoneClient;
        }

        /// <summary>
        /// True only when a non-blank Base64 string has been saved; a null preferences object or a
        /// null cached image also reads as false.
        /// </summary>
        public bool CachedSystemImageExists => !string.IsNullOrWhiteSpace(_preferencesState.UserPreferences?.CachedDeviceImage?.Base64Image);

        public async Task<DeviceImage?> GetSystemImageAsync(CancellationToken ct = default)
        {
            if (_deviceImage != null)
                return _deviceImage;

            if (!_preferencesState.Initialized || _preferencesState.UserPreferences == null)
            {
                await _preferencesState.InitializeAsync();
            }

            if (CachedSystemImageExists)
            {
                return _preferencesState.UserPreferences.CachedDeviceImage;
            }

            try {

                var imgResp = await _methoneClient.GetDeviceInformation(_systemInformation.ProductId, null, "EAS");
                // A null response or a blank image link ends with null and caches nothing.
                if (imgResp !=null)
                {
                    string imageUrl = imgResp.ImageLink;
                    if (string.IsNullOrWhiteSpace(imageUrl))
                        return null;

                    var uri = new Uri(imageUrl);

                    byte[]? imgBytes;
                    using (var client = new HttpClient())
                    {
                        var response = await client.GetAsync(uri, ct);
                        if (!response.IsSuccessStatusCode)
                            return null;

                        var mediaType = response.Content.Headers.ContentType?.MediaType;
                        // A missing content type is let through and left to the signature check;
                        // any declared type outside image/, such as text/html, rejects the
                        // response.
                        if (mediaType != null && !mediaType.StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                            return null;

                        imgBytes = await response.Content.ReadAsByteArrayAsync(ct);
                    }

                    // The bytes are kept only if their header matches a known image format;
                    // otherwise the method falls through to null.
                    if (imgBytes != null && IsValidImageData(imgBytes))
                    {
                        // After a successful save, the copy stored in preferences is returned. If
                        // the save failed, the image is kept in memory instead, so later calls on
                        // this instance skip the download.
                        if (await SaveToCacheAsync(imgResp, imgBytes, ct) && CachedSystemImageExists)
                        {
                            return _preferencesState.UserPreferences.CachedDeviceImage;
                        }

                        _deviceImage = new DeviceImage
                        {
                            Base64Image = Convert.ToBase64String(imgBytes),
                            Placeholder = _systemInformation.HpProductFamily.GetDeviceIcon()
                        };

                        return _deviceImage;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Reached after any swallowed exception, including an OperationCanceledException from
            // ct, or when the bytes fail validation.
            return null;
        }

        /// <summary>
        /// Always completes with null; image data is available only through GetSystemImageAsync.
        /// </summary>
        public Task<byte[]?> GetSystemImageBytesAsync(CancellationToken ct = default)
        {
            return Task.FromResult<byte[]?>(null);
        }

        public Task<string?> GetSystemImagePathAsync(bool absolute = false, CancellationToken ct = default)
        {
            return Task.FromResult<string?>(null);
        }

        // Helper: save to cache
        public async Task<bool> SaveToCacheAsync(DeviceInfoResponse bestImage, byte[] imageBytes, CancellationToken ct = default)
        {
            // Returns false when preferences are still missing after initialization or when saving
            // throws; true means SavePreferencesAsync completed.
            try
            {
                if (_preferencesState.UserPreferences == null)
                {
                    await _preferencesState.InitializeAsync();
                }

                if (_preferencesState.UserPreferences == null)
                {
                    return false;
                }

                // Replaces any earlier cached image and stores the product family icon alongside
                // the Base64 bytes.
                _preferencesState.UserPreferences.CachedDeviceImage = new DeviceImage
                {
                    Base64Image = Convert.ToBase64String(imageBytes),
                    Placeholder = _systemInformation.HpProductFamily.GetDeviceIcon()
                };
                await _preferencesState.SavePreferencesAsync();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Anything under 100 bytes is rejected first, so the later length guards always hold. For
        /// example, a 60-byte PNG fails, while a 2 KB file starting 42 4D passes as a BMP.
        /// </summary>
        private static bool IsValidImageData(byte[] data)
        {
            // Minimum size check
            if (data.Length < 100) return false;

            // PNG signature: 89 50 4E 47
            if (data.Length >= 4 &&
                data[0] == 0x89 && data[1] == 0x50 && data[2] == 0x4E && data[3] == 0x47)
                return true;

            // JPEG signature: FF D8 FF
            if (data.Length >= 3 && 
                data[0] == 0xFF && data[1] == 0xD8 && data[2] == 0xFF)
                return true;

            // GIF signature: 47 49 46 38 (GIF8)
            if (data.Length >= 4 && 
                data[0] == 0x47 && data[1] == 0x49 && data[2] == 0x46 && data[3] == 0x38)
                return true;

            // BMP signature: 42 4D (BM)
            if (data.Length >= 2 && 
                data[0] == 0x42 && data[1] == 0x4D)
                return true;

            // WebP signature: 52 49 46 46 ... 57 45 42 50 (RIFF...WEBP)
            if (data.Length >= 12 &&
                data[0] == 0x52 && data[1] == 0x49 && data[2] == 0x46 && data[3] == 0x46 &&
                data[8] == 0x57 && data[9] == 0x45 && data[10] == 0x42 && data[11] == 0x50)
                return true;

            return false;
        }
    }
}
