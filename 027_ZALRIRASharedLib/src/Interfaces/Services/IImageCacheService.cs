using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.SharedLib.Models.SystemModels;

namespace ZALRIRA.SharedLib.Interfaces.Services;

/// <summary>
/// Exposes image cache operations such as save and retrieve for use with device image URLs.
/// </summary>
public interface IImageCacheService
{
    /// <summary>
    /// Synchronous check for whether cache exists. Used to keep the server from being queried for images, if we don't need to.
    /// </summary>
    bool CachedSystemImageExists { get; }

    /// <summary>
    /// Determines whether an image is present in the cache.  It will then either save or replace the corresponding
    /// image, returning a boolean indication of success.
    /// </summary>
    /// <param name="bestImage">Parameter containing the best image to be used with higher quality prioritized</param>
    /// <param name="imageBytes">Byte array representing the image to be cached</param>
    /// <returns>Returns the success of the service call</returns>
    Task<bool> SaveToCacheAsync(DeviceInfoResponse bestImage, byte[] imageBytes, CancellationToken ct = default);
    
    /// <summary>
    /// Gets a byte array representation of the cached system image
    /// </summary>
    Task<byte[]> GetSystemImageBytesAsync(CancellationToken ct = default);

    /// <summary>
    /// Returns a DeviceImage object containing useful information for populating user interfaces
    /// </summary>
    Task<DeviceImage> GetSystemImageAsync(CancellationToken ct = default);
    
    /// <summary>
    /// Returns the path to the cached system image
    /// </summary>
    /// <param name="absolute">Whether the path returned should be the entire path, or just the img/system path</param>
    /// <returns>
    /// A string representing the path, absolute or relative, to the cached image
    /// </returns>
    Task<string> GetSystemImagePathAsync(bool absolute = false, CancellationToken ct = default);
}
