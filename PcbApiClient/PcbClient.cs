using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using PcbApiClient.CustomConverters;
using PcbApiClient.Errors;
using PcbApiClient.Models;

namespace PcbApiClient
{
    /// <summary>
    /// Where the product content service is.
    /// </summary>
    public class PcbClientSettings
    {
        public string BaseAddress { get; set; } = "https://pcb.example/";
    }

    /// <summary>
    /// Client of the product content (PCB) service: search (GET search?q=), the images of a product
    /// (GET products/{oid}/images) and its product data (GET products/{oid}/data).
    /// </summary>
    public class PcbClient : IPcbClient
    {
        private readonly HttpClient _httpClient;

        /// <summary>
        /// Document kinds in order of preference for the best image; other kinds come after them.
        /// </summary>
        private static readonly string[] _bestDocumentTypes = { "product image hero", "product image" };
        private const string _bestOrientation = "Center facing";

        public PcbClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<IEnumerable<PcbBestImage>> GetBestImagesAsync(string query, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default)
        {
            PcbSearch search = await GetSearchAsync(query, retryCount, useCustDeserializer, ct);
            var bestImages = new List<PcbBestImage>();

            foreach (PcbResult result in search?.Results ?? Enumerable.Empty<PcbResult>())
            {
                bestImages.Add(await GetBestImageAsync(result, retryCount, useCustDeserializer, ct));
            }

            return bestImages;
        }

        public Task<PcbBestImage> GetBestImageAsync(PcbResult pcbResult, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default)
        {
            if (pcbResult is null)
            {
                throw new ArgumentNullException(nameof(pcbResult));
            }

            return GetBestImageAsync(pcbResult.Oid, retryCount, useCustDeserializer, ct);
        }

        /// <summary>
        /// The best image is the most preferred document kind, then the centre-facing view, then the
        /// largest picture; Metadata is null when the product has no images.
        /// </summary>
        public async Task<PcbBestImage> GetBestImageAsync(string oid, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default)
        {
            if (string.IsNullOrWhiteSpace(oid))
            {
                throw new ArgumentNullException(nameof(oid));
            }

            List<PcbProductItem> images = await GetAsync<List<PcbProductItem>>($"products/{Uri.EscapeDataString(oid)}/images", retryCount, useCustDeserializer, ct);

            PcbProductItem best = images?
                .OrderBy(i => DocumentTypeRank(i.DocumentTypeDetail))
                .ThenBy(i => i.Orientation == _bestOrientation ? 0 : 1)
                .ThenByDescending(i => (i.PixelWidth ?? 0) * (i.PixelHeight ?? 0))
                .FirstOrDefault();

            return new PcbBestImage { Oid = oid, Metadata = best };
        }

        public async Task<IEnumerable<PcbProductItem>> GetProductImagesAsync(string query, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default)
        {
            PcbSearch search = await GetSearchAsync(query, retryCount, useCustDeserializer, ct);
            var images = new List<PcbProductItem>();

            foreach (PcbResult result in search?.Results ?? Enumerable.Empty<PcbResult>())
            {
                images.AddRange(await GetAsync<List<PcbProductItem>>($"products/{Uri.EscapeDataString(result.Oid)}/images", retryCount, useCustDeserializer, ct) ?? new List<PcbProductItem>());
            }

            return images;
        }

        public async Task<IEnumerable<PcbProductData>> GetProductDataAsync(string query, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default)
        {
            PcbSearch search = await GetSearchAsync(query, retryCount, useCustDeserializer, ct);
            var data = new List<PcbProductData>();

            foreach (PcbResult result in search?.Results ?? Enumerable.Empty<PcbResult>())
            {
                data.Add(await GetProductDataAsync(result, retryCount, useCustDeserializer, ct));
            }

            return data;
        }

        public Task<PcbSearch> GetSearchAsync(string query, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default)
        {
            return GetAsync<PcbSearch>($"search?q={Uri.EscapeDataString(query ?? string.Empty)}", retryCount, useCustDeserializer, ct);
        }

        public Task<PcbProductData> GetProductDataAsync(PcbResult pcbResult, int retryCount = 0, bool useCustDeserializer = false, CancellationToken ct = default)
        {
            if (pcbResult is null)
            {
                throw new ArgumentNullException(nameof(pcbResult));
            }

            return GetAsync<PcbProductData>($"products/{Uri.EscapeDataString(pcbResult.Oid)}/data", retryCount, useCustDeserializer, ct);
        }

        public async Task<byte[]> GetImageBytesAsync(Uri uri, CancellationToken ct = default)
        {
            using HttpResponseMessage response = await _httpClient.GetAsync(uri, ct);
            if (!response.IsSuccessStatusCode)
            {
                throw new ProductItemRequestException($"{(int)response.StatusCode} {response.ReasonPhrase}: {uri}");
            }

            return await response.Content.ReadAsByteArrayAsync(ct);
        }

        private static int DocumentTypeRank(string documentTypeDetail)
        {
            int index = Array.IndexOf(_bestDocumentTypes, documentTypeDetail);
            return index < 0 ? _bestDocumentTypes.Length : index;
        }

        /// <summary>
        /// GETs the resource, trying again up to retryCount times when the service cannot be
        /// reached or answers with an error; the custom deserializer reads the enum texts through
        /// ProductModelConverter.Settings.
        /// </summary>
        private async Task<T> GetAsync<T>(string resource, int retryCount, bool useCustDeserializer, CancellationToken ct)
        {
            Exception lastError = null;

            for (int attempt = 0; attempt <= retryCount; attempt++)
            {
                try
                {
                    using HttpResponseMessage response = await _httpClient.GetAsync(resource, ct);
                    if (!response.IsSuccessStatusCode)
                    {
                        lastError = new HttpRequestException($"{(int)response.StatusCode} {response.ReasonPhrase}", null, response.StatusCode);
                        continue;
                    }

                    string json = await response.Content.ReadAsStringAsync(ct);
                    return useCustDeserializer
                        ? JsonConvert.DeserializeObject<T>(json, ProductModelConverter.Settings)
                        : JsonConvert.DeserializeObject<T>(json);
                }
                catch (HttpRequestException ex)
                {
                    lastError = ex;
                }
            }

            throw new ProductItemRequestException($"{resource}: {lastError?.Message}", lastError);
        }
    }

    public static class ServiceExtensions
    {
        /// <summary>
        /// Registers IPcbClient with its own HttpClient on the configured base address.
        /// </summary>
        public static IServiceCollection AddPcbApiClient(this IServiceCollection services, Action<PcbClientSettings> options = null)
        {
            var settings = new PcbClientSettings();
            options?.Invoke(settings);

            return services.AddSingleton<IPcbClient>(_ => new PcbClient(new HttpClient { BaseAddress = new Uri(settings.BaseAddress) }));
        }
    }
}
