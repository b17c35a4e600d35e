namespace ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;

/// <summary>
/// Login state of one kind of API client; views inject it per client, e.g. ILoginState&lt;IMethoneClient&gt;.
/// </summary>
public interface ILoginState<TApiClient> : ILoginState
	where TApiClient : IApiClient
{
}
