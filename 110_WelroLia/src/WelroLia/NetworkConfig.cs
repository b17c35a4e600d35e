#nullable enable

using App.Text;

namespace WelroLia;

/// <summary>
/// Shared network configuration for all MouseMover applications
/// </summary>
public static class NetworkConfig
{
    /// <summary>
    /// Port number for gRPC communication
    /// </summary>
    public const int Port = 50052;

    /// <summary>
    /// Server address for gRPC communication (native)
    /// </summary>
    public static string ServerAddress = $"{StringTable.GetString105()}{Port}";

    /// <summary>
    /// Server address for gRPC-Web communication (WebAssembly)
    /// </summary>
    public static string GrpcWebAddress = $"{StringTable.GetString105()}{Port}";
}
