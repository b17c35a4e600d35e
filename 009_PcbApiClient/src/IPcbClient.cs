using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using PcbApiClient.ApiModels;
using PcbApiClient.CustomConverters;
using PcbApiClient.Errors;
using PcbApiClient.Models;

namespace PcbApiClient
{
    /// <summary>
    /// Client for searching the product catalogue and fetching product data, images and image
    /// bytes.
    /// </summary>
    public interface IPcbClient
    {
        /// <summary>
        /// Returns the Best Image Data from PCB Searching by the Gtin
        /// </summary>
        /// <param name="query"></param>
        /// <param name="retryCount"></param>
        /// <param name="useCustDeserializer"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        Task<IEnumerable<PcbBestImage>> GetBestImagesAsync(string query, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default);

        /// <summary>
        /// Returns the single (best) Image data from a specific PcbResult
        /// </summary>
        /// <param name="pcbResult">The PcbResult object to parse</param>
        /// <param name="retryCount"></param>
        /// <param name="useCustDeserializer">Whether to use a custom deserializer.</param>
        /// <param name="ct"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ProductItemRequestException"></exception>
        Task<PcbBestImage> GetBestImageAsync(PcbResult pcbResult, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default);

        /// <summary>
        /// Returns the single (best) Image data from a an OID
        /// </summary>
        /// <param name="oid">The OID to search for the best image</param>
        /// <param name="retryCount"></param>
        /// <param name="useCustDeserializer"></param>
        /// <param name="ct"></param>
        /// <returns>The BestImage <see cref="PcbResult"/> object</returns>
        Task<PcbBestImage> GetBestImageAsync(string oid, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default);

        /// <summary>
        /// Returns the Full Product Images Data from PCB Searching by a generic query e.g. Gtin or [Manufacturer Code + Supplier name],
        /// The Images of type Environmental/Product (consisting of Hero Shots, In Use Images) as well as White which were submitted by the supplier.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="retryCount"></param>
        /// <param name="useCustDeserializer"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        Task<IEnumerable<PcbProductItem>> GetProductImagesAsync(string query, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default);

        /// <summary>
        /// Returns the Full Product Data from PCB Searching by a generic query e.g. Gtin or [Manufacturer Code + Supplier name],
        /// The Images of type Environmental/Product (consisting of Hero Shots, In Use Images) as well as White which were submitted by the supplier.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="retryCount"></param>
        /// <param name="useCustDeserializer"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        Task<IEnumerable<PcbProductData>> GetProductDataAsync(string query, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default);

        /// <summary>
        /// Returns a Model representing the PCB Result from PCB
        /// </summary>
        /// <param name="query"></param>
        /// <param name="retryCount"></param>
        /// <param name="useCustDeserializer"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        Task<PcbSearch> GetSearchAsync(string query, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default);

        /// <summary>
        /// Returns the single (best) "PCB-Data" data from a specific PcbResult
        /// </summary>
        /// <param name="pcbResult">The PcbResult object to parse</param>
        /// <param name="retryCount"></param>
        /// <param name="useCustDeserializer">Whether to use a custom deserializer.</param>
        /// <param name="ct"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ProductItemRequestException"></exception>
        Task<PcbProductData> GetProductDataAsync(PcbResult pcbResult, int retryCount = 0, bool useCustDeserializer = false,
            CancellationToken ct = default);

        /// <summary>
        /// Returns the Image Bytes of the provided URI
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        Task<byte[]> GetImageBytesAsync(Uri uri, CancellationToken ct = default);
    }
}
