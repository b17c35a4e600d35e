/*
 * Pairs a status with its token response; default(AuthCompletedEventArgs) has Status None and a
 * null AuthResponse.
 */
using ZALRIRA.ApiClients.Models.Abstract;
using ZALRIRA.ApiClients.Models.Enums;

namespace ZALRIRA.ApiClients.Models;

public struct AuthCompletedEventArgs
{
    public AuthenticationStatus Status { get; set; }
    public IAuthenticationResponse AuthResponse { get; set; }
}
