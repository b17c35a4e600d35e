/*
 * Token set returned by sign-in: access, ID and refresh tokens, granted scope, token type,
 * lifetime in ExpiresIn, and the state value.
 */
using System.ComponentModel.DataAnnotations;
using ZALRIRA.ApiClients.Models.Enums;

namespace ZALRIRA.ApiClients.Models.Abstract;

public interface IAuthenticationResponse
{
	string  AccessToken  { get; set; }
	int     ExpiresIn    { get; set; }
	string  IdToken      { get; set; }
	string  RefreshToken { get; set; }
	string  Scope        { get; set; }
	string  TokenType    { get; set; }
	string  State        { get; set; }
}
