namespace ZALRIRA.ApiClients.Models.Abstract;

/// <summary>
/// Settings bound to one kind of API client, so the container can hold settings per client type.
/// </summary>
public interface IApiClientSettings<TApiClient> : IApiClientSettings
	where TApiClient : IApiClient
{
}
