using System.Collections.Generic;

namespace ZALRIRA.ApiClients.Methone.Models;

/// <summary>
/// Base of the Methone responses: the service lists what went wrong for a request in FaultItemList.
/// </summary>
public abstract class ResponseModelBase
{
    public List<FaultItem>? FaultItemList { get; set; }
}

/// <summary>
/// One fault the service (or the client, for an unreachable endpoint) reports for a request.
/// </summary>
public class FaultItem
{
    public string? ReplyCode { get; set; }
    public string? StatusText { get; set; }
}
