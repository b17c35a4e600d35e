/*
 * One email entry: the address in Value, its type, and verification, primary, recovery and HppFlag
 * switches.
 */
namespace ZALRIRA.ApiClients.Models.Abstract;

public interface IEmailModel
{
	bool   AccountRecovery { get; set; }
	bool   HppFlag         { get; set; }
	bool   Primary         { get; set; }
	string Type            { get; set; }
	string Value           { get; set; }
	bool   Verified        { get; set; }
}
