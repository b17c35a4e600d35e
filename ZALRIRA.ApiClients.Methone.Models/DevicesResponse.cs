using System.Collections.Generic;
using ZALRIRA.ApiClients.Methone.Models.Enums;

namespace ZALRIRA.ApiClients.Methone.Models;

/// <summary>
/// Devices registered to the signed-in account.
/// </summary>
public class DevicesResponse : ResponseModelBase
{
    public int DevicesCount { get; set; }
    public int CasesCount { get; set; }
    public List<DeviceModel>? DeviceList { get; set; }
}

/// <summary>
/// One registered device of the account.
/// </summary>
public class DeviceModel
{
    public long DeviceId { get; set; }
    public string? SerialNumber { get; set; }
    public string? ProductNumber { get; set; }
    public string? ProductName { get; set; }
    public string? NickName { get; set; }
    public string? ImageLink { get; set; }
    public ProductType? ProductType { get; set; }
    public RelationshipCode RelationshipCode { get; set; }
    public WarrantyStatus WarrantyStatus { get; set; }
}
