/*
 * Tags each profile attribute with a ReturnedWhen rule through a private field attribute, and
 * reads the rules back by reflection. GetReturnRule maps one member to its rule. The two
 * GetProfileAttributes overloads go the other way, selecting every member whose rule matches one
 * value or any value in a set. Results follow the numeric order of the members, which here is
 * their declaration order.
 */
using System.Reflection;
// ReSharper disable InconsistentNaming

namespace ZALRIRA.ApiClients.Models.Enums
{
	/// <summary>
	/// Allowed on fields only, and enum members are fields, so reflection on a member finds it; an
	/// instance with When unset reads as ReturnedWhen.Default, the zero value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	internal class ReturnRuleAttribute : Attribute
	{
		public ReturnedWhen When { get; set; }
	}

	/// <summary>
	/// Every member carries a ReturnRule, so GetReturnRule returns Unknown only for values outside
	/// this list.
	/// </summary>
	public enum ProfileAttributeType
	{
		[ReturnRule(When = ReturnedWhen.Always)]               Id,

		[ReturnRule(When = ReturnedWhen.Default)]              Addresses,

		[ReturnRule(When = ReturnedWhen.Request)]              Archived,

		[ReturnRule(When = ReturnedWhen.Request)]              ArchivedDate,

		[ReturnRule(When = ReturnedWhen.Request)]              ArchivedReason,

		[ReturnRule(When = ReturnedWhen.Request)]              CidPersonId,

		[ReturnRule(When = ReturnedWhen.Request)]              CidPersonLastModifiedDate,

		[ReturnRule(When = ReturnedWhen.Always)]               CountryResidence,

		[ReturnRule(When = ReturnedWhen.Always)]               DisplayName,

		[ReturnRule(When = ReturnedWhen.Request)]              Domain,

		[ReturnRule(When = ReturnedWhen.Default)]              Emails,

		[ReturnRule(When = ReturnedWhen.Default)]              Enabled,

		[ReturnRule(When = ReturnedWhen.Request)]              ExtendedAttributes,

		[ReturnRule(When = ReturnedWhen.Request)]              ExtendedMeta,

		[ReturnRule(When = ReturnedWhen.Default)]              ExternalId,

		[ReturnRule(When = ReturnedWhen.Request)]              ExternalTenantId,

		[ReturnRule(When = ReturnedWhen.Default)]              Gender,

		[ReturnRule(When = ReturnedWhen.Default)]              HppData1,

		[ReturnRule(When = ReturnedWhen.Default)]              HppData4,
		
		[ReturnRule(When = ReturnedWhen.Default)]              HppId,

		[ReturnRule(When = ReturnedWhen.Default)]              HppOrganizationName,

		[ReturnRule(When = ReturnedWhen.Default)]              HppSecurityLevel,

		[ReturnRule(When = ReturnedWhen.Request)]              Identity,

		[ReturnRule(When = ReturnedWhen.Request)]              IdentityProvider,

		[ReturnRule(When = ReturnedWhen.Request)]              IndirectMemberOf,

		[ReturnRule(When = ReturnedWhen.Request)]              InterestedParties,

		[ReturnRule(When = ReturnedWhen.Request)]              LastLogin,

		[ReturnRule(When = ReturnedWhen.Always)]               LegalZone,

		[ReturnRule(When = ReturnedWhen.Always)]               Locale,

		[ReturnRule(When = ReturnedWhen.Request)]              MarketingConsents,

		[ReturnRule(When = ReturnedWhen.Request)]              MdmPersonId,

		[ReturnRule(When = ReturnedWhen.Request)]              MemberOf,

		[ReturnRule(When = ReturnedWhen.Default)]              Meta,

		[ReturnRule(When = ReturnedWhen.Default)]              MyIdPersonId,

		[ReturnRule(When = ReturnedWhen.Default)]              MyIdProfileIds,

		[ReturnRule(When = ReturnedWhen.Default)]              Name,

		[ReturnRule(When = ReturnedWhen.Never)]                Password,

		[ReturnRule(When = ReturnedWhen.Default)]              PhoneNumbers,

		[ReturnRule(When = ReturnedWhen.Always)]               Schemas,

		[ReturnRule(When = ReturnedWhen.Default)]              SecondFactorEnabled,

		[ReturnRule(When = ReturnedWhen.Request)]              TermsAndConditions,

		[ReturnRule(When = ReturnedWhen.Request)]              Title,

		[ReturnRule(When = ReturnedWhen.Default)]              Type,

		[ReturnRule(When = ReturnedWhen.Default)]              UserName
	}

	public static class ProfileAttributeExtensions
	{
		public static ReturnedWhen GetReturnRule(this ProfileAttributeType profileAttribute)
		{
			var enumType = typeof(ProfileAttributeType);
			// The lookup uses the value's name, so an undefined value such as
			// (ProfileAttributeType)999 becomes "999", matches no member and ends as Unknown. The
			// DeclaringType filter keeps only members declared on the enum itself.
			var memberInfos = enumType
			                  .GetMember(profileAttribute.ToString())
			                  .FirstOrDefault(m => m.DeclaringType == enumType);

			var valueAttributes =
				memberInfos == null ? null : memberInfos
				                             .GetCustomAttributes(typeof(ReturnRuleAttribute), false);
#pragma warning disable CS8604 // Possible null reference argument.
			// Takes the first ReturnRule found and falls back to Unknown when the member or its
			// attribute is missing; for example, Password yields Never.
			return ((ReturnRuleAttribute?)(valueAttributes?.FirstOrDefault()))?.When ?? ReturnedWhen.Unknown;
#pragma warning restore CS8604 // Possible null reference argument.
		}

		/// <summary>
		/// Filtering is deferred and repeats the reflection per member on each enumeration. For
		/// example, Always yields Id, CountryResidence, DisplayName, LegalZone, Locale and Schemas,
		/// and Unknown yields nothing.
		/// </summary>
		public static IEnumerable<ProfileAttributeType> GetProfileAttributes(this ReturnedWhen returnedWhen) =>
			Enum.GetValues<ProfileAttributeType>().Where(c => c.GetReturnRule() == returnedWhen);

		/// <summary>
		/// Contains runs once per member, so a lazy sequence passed in is enumerated again for each
		/// one; an empty set yields no attributes.
		/// </summary>
		public static IEnumerable<ProfileAttributeType> GetProfileAttributes(this IEnumerable<ReturnedWhen> returnedWhen) =>
			Enum.GetValues<ProfileAttributeType>().Where(c => returnedWhen.Contains( c.GetReturnRule()));
	}
}
