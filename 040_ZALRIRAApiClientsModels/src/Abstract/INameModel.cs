// ReSharper disable InconsistentNaming

namespace ZALRIRA.ApiClients.Models.Abstract;

/// <summary>
/// Parts of a person's name with pronunciations and honorifics, plus a separate FullName that
/// nothing here keeps in step with the parts.
/// </summary>
public interface INameModel
{
	string FamilyName               { get; set; }
	string FamilyNamePronunciation  { get; set; }
	string FullName                 { get; set; }
	string GivenName                { get; set; }
	string GivenNamePronunciation   { get; set; }
	string HonorificPrefix          { get; set; }
	string HonorificSuffix          { get; set; }
	string MiddleName               { get; set; }
}
