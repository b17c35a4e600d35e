// ReSharper disable InconsistentNaming

namespace ZALRIRA.ApiClients.Models.Abstract;

/// <summary>
/// One phone entry, with the number split into country code, area code and Number strings, plus Id,
/// alias, type and status switches.
/// </summary>
public interface IPhoneNumberModel{
    string Id { get; set; }

    bool AccountRecovery { get; set; }

    string AreaCode { get; set; }

    string CountryCode { get; set; }

    bool HppFlag { get; set; }

    string Number { get; set; }

    string PhoneBookAlias { get; set; }

    bool Primary { get; set; }

    string Type { get; set; }

    bool Verified { get; set; }
}
