/*
 * Minimal profile shape every client can return: identifier, user name and display name.
 */
using ZALRIRA.ApiClients.Models.Enums;

namespace ZALRIRA.ApiClients.Models.Abstract;

public interface IUserProfileModel
{
    string                  Id                          { get; set; }
    string                  Username                    { get; set; }
    string                  DisplayName                 { get; set; }
}
