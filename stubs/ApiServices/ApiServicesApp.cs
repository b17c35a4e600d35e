// Stand-in for the web services the API clients call. It keeps a small catalogue of products and
// devices in memory and answers each request from that data and from the request itself.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ApiServices;

public static class ApiServicesApp
{
    public const string DefaultUrl = "http://127.0.0.1:5080";

    /// <summary>
    /// Builds the app; "--urls" (or url) picks the address, "--token-lifetime" the seconds an
    /// access token lives (default 3600).
    /// </summary>
    public static WebApplication Create(string[] args, string? url = null, int? tokenLifetimeSeconds = null)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls(url ?? builder.Configuration["urls"] ?? DefaultUrl);

        var data = new ServiceData(tokenLifetimeSeconds ?? builder.Configuration.GetValue("token-lifetime", 3600));
        builder.Services.AddSingleton(data);
        var app = builder.Build();

        SignIn.Map(app, data);
        Methone.Map(app, data);
        Pcb.Map(app, data);
        Mastiff.Map(app, data);
        return app;
    }
}

/// <summary>
/// The data the stand-in holds: users, devices with their warranties, products and offers.
/// </summary>
public class ServiceData(int tokenLifetimeSeconds)
{
    public int TokenLifetimeSeconds { get; } = tokenLifetimeSeconds;

    public record UserRecord(string Id, string IdpId, string UserName, string GivenName, string FamilyName, string Email);
    public record Product(string Oid, string ProductNumber, string Name, string ProductLine, int ProductType, string SeriesName);
    public record Device(long Id, string SerialNumber, string ProductNumber, DateTime WarrantyStart, DateTime WarrantyEnd, string ServiceType);
    public record Offer(string Name, string Category, string Title, string ButtonText, string ButtonUrl, string ImageUrl, float Price, float StrikePrice, string ProductLine);

    public UserRecord User { get; } = new("u-1001", "idp-7731", "demo.user", "Demo", "User", "demo.user@example.com");

    public List<Product> Products { get; } =
    [
        new("5398221", "7Y2K4EA", "WelroLia Book 14 G2", "KV", 2, "WelroLia Book 14"),
        new("5398230", "7Y2K9EA", "WelroLia Book 16 G2", "KV", 2, "WelroLia Book 16"),
        new("6122004", "3M1T0AA", "WelroLia Tower 400", "BO", 5, "WelroLia Tower"),
    ];

    /// <summary>
    /// Warranty dates are relative to today, so the computed states stay the same over time.
    /// </summary>
    public ConcurrentDictionary<long, Device> Devices { get; } = new(new Dictionary<long, Device>
    {
        [4100] = new(4100, "5CD1234ABC", "7Y2K4EA", DateTime.UtcNow.Date.AddYears(-1), DateTime.UtcNow.Date.AddYears(2), "WNB"),
        [4101] = new(4101, "5CD9876XYZ", "7Y2K9EA", DateTime.UtcNow.Date.AddYears(-3), DateTime.UtcNow.Date.AddDays(-10), "1C6"),
        [4102] = new(4102, "CZC5550001", "3M1T0AA", DateTime.UtcNow.Date.AddYears(-1), DateTime.UtcNow.Date.AddDays(20), "3C8"),
    });

    /// <summary>
    /// Device ids registered per user id.
    /// </summary>
    public ConcurrentDictionary<string, List<long>> Registered { get; } = new() { ["u-1001"] = [4100, 4102] };

    public List<Offer> Offers { get; } =
    [
        new("ext-care-3y", "Care", "Extend your coverage to 3 years", "Buy now", "https://store.example/care/3y", "https://store.example/img/care.png", 129.99f, 149.99f, "KV"),
        new("dock-usbc", "Accessories", "USB-C dock", "Shop", "https://store.example/dock", "https://store.example/img/dock.png", 89.5f, 0f, "KV"),
        new("mouse-silent", "Accessories", "Silent wireless mouse", "Shop", "https://store.example/mouse", "relative/img.png", 19.99f, 24.99f, ""),
        new("survey-2025", "", "Tell us what you think", "Start", "https://store.example/survey", "https://store.example/img/s.png", 0f, 0f, ""),
        new("monitor-27", "Displays", "27 inch monitor", "Shop", "https://store.example/monitor", "https://store.example/img/mon.png", 219f, 259f, "BO"),
    ];

    public ConcurrentDictionary<string, HashSet<string>> AcceptedOffers { get; } = new();

    public record CodeGrant(string Challenge, string UserId);
    public record TokenGrant(string UserId, DateTime Expiry, string RefreshToken);

    public ConcurrentDictionary<string, CodeGrant> Codes { get; } = new();
    public ConcurrentDictionary<string, TokenGrant> AccessTokens { get; } = new();
    public ConcurrentDictionary<string, string> RefreshTokens { get; } = new();

    public static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();

    /// <summary>
    /// The user of a live bearer token, or null.
    /// </summary>
    public string? UserOf(HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        return AccessTokens.TryGetValue(header[7..].Trim(), out var grant) && grant.Expiry > DateTime.UtcNow ? grant.UserId : null;
    }
}

/// <summary>
/// Plain OAuth 2.0 sign-in stand-in under oauth2/v1/: signs the one demo user in at once, checks
/// the PKCE verifier, issues, refreshes, introspects and revokes tokens.
/// </summary>
public static class SignIn
{
    public static void Map(WebApplication app, ServiceData data)
    {
        app.MapGet("/oauth2/v1/auth", (HttpRequest request) =>
        {
            var q = request.Query;
            if (q["response_type"] != "code" || string.IsNullOrEmpty(q["redirect_uri"]) || string.IsNullOrEmpty(q["client_id"]))
            {
                return Results.BadRequest(new { error = "invalid_request" });
            }

            var code = ServiceData.NewToken();
            data.Codes[code] = new ServiceData.CodeGrant(q["code_challenge"].ToString(), data.User.Id);
            var separator = q["redirect_uri"].ToString().Contains('?') ? "&" : "?";
            return Results.Redirect($"{q["redirect_uri"]}{separator}code={code}&state={Uri.EscapeDataString(q["state"].ToString())}");
        });

        app.MapPost("/oauth2/v1/token", async (HttpRequest request) =>
        {
            Dictionary<string, string> fields = request.HasFormContentType
                ? (await request.ReadFormAsync()).ToDictionary(f => f.Key, f => f.Value.ToString())
                : (await JsonSerializer.DeserializeAsync<Dictionary<string, string>>(request.Body)) ?? [];

            string? userId = null;
            switch (fields.GetValueOrDefault("grant_type"))
            {
                case "authorization_code":
                    if (data.Codes.TryRemove(fields.GetValueOrDefault("code") ?? "", out var grant) &&
                        (string.IsNullOrEmpty(grant.Challenge) || grant.Challenge == Challenge(fields.GetValueOrDefault("code_verifier") ?? "")))
                    {
                        userId = grant.UserId;
                    }
                    break;
                case "refresh_token":
                    if (data.RefreshTokens.TryRemove(fields.GetValueOrDefault("refresh_token") ?? "", out var refreshUser))
                    {
                        userId = refreshUser;
                    }
                    break;
            }

            if (userId is null)
            {
                return Results.BadRequest(new { error = "invalid_grant" });
            }

            var access = ServiceData.NewToken();
            var refresh = ServiceData.NewToken();
            data.AccessTokens[access] = new ServiceData.TokenGrant(userId, DateTime.UtcNow.AddSeconds(data.TokenLifetimeSeconds), refresh);
            data.RefreshTokens[refresh] = userId;
            return Results.Json(new Dictionary<string, object>
            {
                ["access_token"] = access,
                ["token_type"] = "Bearer",
                ["expires_in"] = data.TokenLifetimeSeconds,
                ["refresh_token"] = refresh,
                ["scope"] = "openid",
                ["id_token"] = ServiceData.NewToken(),
            });
        });

        app.MapGet("/oauth2/v1/userinfo", (HttpRequest request) =>
        {
            if (data.UserOf(request) is null)
            {
                return Results.Unauthorized();
            }

            var u = data.User;
            return Results.Json(new Dictionary<string, object>
            {
                ["sub"] = u.Id, ["idpId"] = u.IdpId, ["username"] = u.UserName, ["given_name"] = u.GivenName,
                ["family_name"] = u.FamilyName, ["name"] = $"{u.GivenName} {u.FamilyName}", ["email"] = u.Email,
            });
        });

        app.MapPost("/oauth2/v1/introspect", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            var token = form["token"].ToString();
            bool active = form["token_type_hint"] == "refresh_token"
                ? data.RefreshTokens.ContainsKey(token)
                : data.AccessTokens.ContainsKey(token);
            return Results.Json(new { active });
        });

        app.MapPost("/oauth2/v1/signout", (HttpRequest request) =>
        {
            var token = request.Headers.Authorization.ToString().Split(' ').Last();
            if (data.AccessTokens.TryRemove(token, out var grant))
            {
                data.RefreshTokens.TryRemove(grant.RefreshToken, out _);
            }

            return Results.Ok();
        });
    }

    private static string Challenge(string verifier) =>
        Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(verifier))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
}

/// <summary>
/// Methone v4: warranty by serial (anonymous) and by device id (signed in), product information,
/// registered devices and product registration.
/// </summary>
public static class Methone
{
    public static void Map(WebApplication app, ServiceData data)
    {
        app.MapPost("/v4/warranty", async (HttpRequest request) =>
        {
            var body = await JsonNode.ParseAsync(request.Body);
            var offset = ParseOffset(request.Query["utcOffset"].ToString());
            var devices = new JsonArray();

            foreach (var asked in body?["devices"]?.AsArray() ?? [])
            {
                var serial = asked?["serialNumber"]?.GetValue<string>();
                var device = data.Devices.Values.FirstOrDefault(d => d.SerialNumber == serial);
                if (device is not null)
                {
                    devices.Add(WarrantyJson(data, device, offset));
                }
            }

            return Results.Json(new JsonObject { ["devices"] = devices, ["faultItemList"] = new JsonArray() });
        });

        app.MapGet("/v4/warranty/{id:long}", (long id, HttpRequest request) =>
        {
            var userId = data.UserOf(request);
            if (userId is null)
            {
                return Results.Unauthorized();
            }

            if (!data.Devices.TryGetValue(id, out var device) || !data.Registered.GetValueOrDefault(userId, []).Contains(id))
            {
                return Results.Json(new JsonObject { ["devices"] = new JsonArray(), ["faultItemList"] = Faults("404", $"Device {id} is not registered to this account") }, statusCode: 404);
            }

            var warranty = WarrantyJson(data, device, TimeSpan.Zero);
            if (request.Query.ContainsKey("country"))
            {
                warranty["countryCode"] = request.Query["country"].ToString();
            }

            return Results.Json(new JsonObject { ["devices"] = new JsonArray(warranty), ["faultItemList"] = new JsonArray() });
        });

        app.MapGet("/v4/devices/info", (HttpRequest request) =>
        {
            var product = data.Products.FirstOrDefault(p => string.Equals(p.ProductNumber, request.Query["prodNum"].ToString().Split('#')[0], StringComparison.OrdinalIgnoreCase));
            if (product is null)
            {
                return Results.Json(new JsonObject { ["faultItemList"] = Faults("404", "Unknown product number") }, statusCode: 404);
            }

            return Results.Json(new JsonObject
            {
                ["faultItemList"] = new JsonArray(),
                ["productName"] = product.Name,
                ["productNumber"] = product.ProductNumber,
                ["productType"] = product.ProductType,
                ["productSeriesName"] = product.SeriesName,
                ["productNameOID"] = product.Oid,
                ["productLineCode"] = product.ProductLine,
                ["imageLink"] = $"/images/{product.Oid}.png",
                ["productAudience"] = request.Query["locale"].ToString(),
            });
        });

        app.MapGet("/v4/devices/registered", (HttpRequest request) =>
        {
            var userId = data.UserOf(request);
            if (userId is null)
            {
                return Results.Unauthorized();
            }

            var list = new JsonArray();
            foreach (var id in data.Registered.GetValueOrDefault(userId, []))
            {
                var device = data.Devices[id];
                var product = data.Products.FirstOrDefault(p => p.ProductNumber == device.ProductNumber);
                list.Add(new JsonObject
                {
                    ["deviceId"] = device.Id,
                    ["serialNumber"] = device.SerialNumber,
                    ["productNumber"] = device.ProductNumber,
                    ["productName"] = product?.Name,
                    ["productType"] = product?.ProductType,
                    ["relationshipCode"] = 1,
                    ["warrantyStatus"] = State(device).TitleStatus,
                });
            }

            return Results.Json(new JsonObject { ["devicesCount"] = list.Count, ["casesCount"] = 0, ["deviceList"] = list, ["faultItemList"] = new JsonArray() });
        });

        app.MapPost("/products/register", async (HttpRequest request) =>
        {
            var userId = data.UserOf(request);
            if (userId is null)
            {
                return Results.Unauthorized();
            }

            var body = await JsonNode.ParseAsync(request.Body);
            var serial = body?["serialNumber"]?.GetValue<string>();
            var productNumber = body?["productNumber"]?.GetValue<string>();
            if (string.IsNullOrWhiteSpace(serial) || string.IsNullOrWhiteSpace(productNumber))
            {
                return Results.BadRequest(new { faultItemList = new[] { new { replyCode = "400", statusText = "Serial and product number are required" } } });
            }

            var device = data.Devices.Values.FirstOrDefault(d => d.SerialNumber == serial)
                         ?? new ServiceData.Device(data.Devices.Keys.Max() + 1, serial, productNumber, DateTime.UtcNow.Date, DateTime.UtcNow.Date.AddYears(1), "WNB");
            data.Devices[device.Id] = device;
            var list = data.Registered.GetOrAdd(userId, _ => []);
            lock (list)
            {
                if (!list.Contains(device.Id))
                {
                    list.Add(device.Id);
                }
            }

            return Results.Json(new { deviceId = device.Id, nickName = body?["nickName"]?.GetValue<string>() }, statusCode: 201);
        });
    }

    private record WarrantyStateInfo(string StatusCode, string Status, string TitleStatus);

    /// <summary>
    /// Expired after the end date, expiring within 30 days of it, else under coverage.
    /// </summary>
    private static WarrantyStateInfo State(ServiceData.Device device)
    {
        var daysLeft = (device.WarrantyEnd - DateTime.UtcNow.Date).TotalDays;
        return daysLeft < 0 ? new("coverage-expired", "Expired", "Warranty Expired")
            : daysLeft <= 30 ? new("coverage-expiring", "Active", "Warranty Expiring")
            : new("under-coverage", "Active", "Under Warranty");
    }

    private static JsonObject WarrantyJson(ServiceData data, ServiceData.Device device, TimeSpan offset)
    {
        var state = State(device);
        var product = data.Products.FirstOrDefault(p => p.ProductNumber == device.ProductNumber);
        return new JsonObject
        {
            ["serialNumber"] = device.SerialNumber,
            ["productNumber"] = device.ProductNumber,
            ["status"] = state.Status,
            ["state"] = state.Status,
            ["statusInvariant"] = state.Status,
            ["statusCode"] = state.StatusCode,
            ["caption"] = device.ServiceType,
            ["warrantyType"] = 1,
            ["warrantyTypeDescription"] = "Base warranty",
            ["warrantyStartDate"] = device.WarrantyStart.ToString("yyyy-MM-dd"),
            ["warrantyEndDate"] = device.WarrantyEnd.ToString("yyyy-MM-dd"),
            ["productType"] = product?.ProductType,
            ["lastCheck"] = DateTime.UtcNow.Add(offset).ToString("yyyy-MM-ddTHH:mm:ss"),
            ["entitlements"] = new JsonArray(new JsonObject
            {
                ["status"] = state.Status,
                ["statusCode"] = state.StatusCode,
                ["serviceType"] = device.ServiceType,
                ["warrantyStartDate"] = device.WarrantyStart.ToString("yyyy-MM-dd"),
                ["warrantyEndDate"] = device.WarrantyEnd.ToString("yyyy-MM-dd"),
                ["warrantyTypeDescription"] = "Base warranty",
            }),
        };
    }

    private static TimeSpan ParseOffset(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return TimeSpan.Zero;
        }

        var negative = text.StartsWith('-');
        return TimeSpan.TryParse(text.TrimStart('+', '-'), out var value) ? (negative ? -value : value) : TimeSpan.Zero;
    }

    private static JsonArray Faults(string code, string text) => new(new JsonObject { ["replyCode"] = code, ["statusText"] = text });
}

/// <summary>
/// Product content: search, images and product data (documents) of a product, image bytes.
/// </summary>
public static class Pcb
{
    private static readonly (string Kind, string Orientation, string Background, int Width)[] Shots =
    [
        ("product in use", "Left facing", "environmental", 1600),
        ("product image", "Center facing", "white", 1200),
        ("product image hero", "Right facing", "transparent", 800),
        ("product image", "Rear facing", "white", 2000),
    ];

    public static void Map(WebApplication app, ServiceData data)
    {
        app.MapGet("/search", (HttpRequest request) =>
        {
            var q = request.Query["q"].ToString().Trim();
            var results = data.Products
                .Where(p => q.Length > 0 && (p.Name.Contains(q, StringComparison.OrdinalIgnoreCase) || p.ProductNumber.Equals(q.Split('#')[0], StringComparison.OrdinalIgnoreCase)))
                .Select(p => new
                {
                    baseProdname = p.SeriesName, prodnum = p.ProductNumber, productline = p.ProductLine, oid = p.Oid,
                    status = new[] { "active", "public" }, level = "product", cultureCode = "en-us",
                });
            return Results.Json(new { query = q, results });
        });

        app.MapGet("/products/{oid}/images", (string oid, HttpRequest request) =>
        {
            var product = data.Products.FirstOrDefault(p => p.Oid == oid);
            if (product is null)
            {
                return Results.NotFound();
            }

            var host = $"{request.Scheme}://{request.Host}";
            return Results.Json(Shots.Select((s, i) => new
            {
                name = $"{product.ProductNumber}_{i}",
                fullTitle = $"{product.Name} ({s.Kind}, {s.Orientation})",
                imageUrlHttp = $"{host}/images/{oid}_{i}.png",
                imageUrlHttps = $"{host}/images/{oid}_{i}.png",
                contentType = "image/png",
                background = s.Background,
                disclosureLevel = "public",
                documentTypeDetail = s.Kind,
                orientation = s.Orientation,
                dpiResolution = "72",
                fileSize = (s.Width * 30).ToString(),
                languageCode = "en",
                masterObjectName = $"c0{oid}{i}",
                pixelHeight = (s.Width * 3 / 4).ToString(),
                pixelWidth = s.Width.ToString(),
            }));
        });

        app.MapGet("/products/{oid}/data", (string oid, HttpRequest request) =>
        {
            var product = data.Products.FirstOrDefault(p => p.Oid == oid);
            if (product is null)
            {
                return Results.NotFound();
            }

            var host = $"{request.Scheme}://{request.Host}";
            return Results.Json(new
            {
                oid, name = product.Name, fullTitle = $"{product.Name} ({product.ProductNumber})",
                documents = Shots.Select((s, i) => new
                {
                    name = $"{product.ProductNumber}_{i}", url = $"{host}/images/{oid}_{i}.png",
                    documentTypeDetail = s.Kind, orientation = s.Orientation, contentType = "image/png",
                    background = s.Background, disclosureLevel = "public",
                    pixelWidth = s.Width.ToString(), pixelHeight = (s.Width * 3 / 4).ToString(),
                }),
            });
        });

        // A tiny image per name: the PNG signature followed by the name's bytes.
        app.MapGet("/images/{name}", (string name) =>
            Results.Bytes([0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, .. Encoding.ASCII.GetBytes(name)], "image/png"));
    }
}

/// <summary>
/// Offers service: any other POST path takes a GetOfferRequest and answers with the offers for the
/// product line asked about, priced for the country; accepted offers are not offered again in the
/// same session.
/// </summary>
public static class Mastiff
{
    public static void Map(WebApplication app, ServiceData data)
    {
        app.MapPost("/{**path}", async (HttpRequest request) =>
        {
            JsonNode? body;
            try
            {
                body = await JsonNode.ParseAsync(request.Body);
            }
            catch (JsonException)
            {
                return Results.BadRequest();
            }

            var session = body?["user"]?["sessionId"]?.GetValue<string>() ?? "";
            var accepted = data.AcceptedOffers.GetOrAdd(session, _ => []);
            var offerName = body?["offerName"]?.GetValue<string>();
            lock (accepted)
            {
                if (!string.IsNullOrWhiteSpace(offerName) && !string.IsNullOrWhiteSpace(body?["acceptanceLevel"]?.GetValue<string>()))
                {
                    accepted.Add(offerName);
                }
            }

            var productLine = body?["product"]?["productLine"]?.GetValue<string>() ?? "";
            var country = (body?["user"]?["countryCode"]?.GetValue<string>() ?? "US").ToUpperInvariant();
            var rate = country switch { "GB" => 0.8f, "JP" => 150f, "IN" => 83f, _ when IsEuro(country) => 0.92f, _ => 1f };
            var currency = country switch { "GB" => "GBP", "JP" => "JPY", "IN" => "INR", _ when IsEuro(country) => "EUR", _ => "USD" };

            List<ServiceData.Offer> offers;
            lock (accepted)
            {
                offers = data.Offers.Where(o => (o.ProductLine == "" || o.ProductLine == productLine) && !accepted.Contains(o.Name)).ToList();
            }

            return Results.Json(new
            {
                requestId = body?["requestId"]?.GetValue<string>(),
                offers = new
                {
                    offer = offers.Select((o, i) => new
                    {
                        name = o.Name, category = o.Category, primaryText1 = o.Title, primaryButtonText = o.ButtonText,
                        buttonURL = o.ButtonUrl, imageURL = o.ImageUrl, incartPrice = MathF.Round(o.Price * rate, 2),
                        strikePrice = MathF.Round(o.StrikePrice * rate, 2), currency, offerRank = (i + 1).ToString(),
                    }),
                },
            });
        });
    }

    private static bool IsEuro(string country) => country is "DE" or "FR" or "IT" or "ES" or "NL" or "AT" or "BE" or "FI" or "IE" or "PT";
}
