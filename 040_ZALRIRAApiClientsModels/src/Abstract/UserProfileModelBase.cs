/*
 * Wraps a client-specific profile type. Profile starts as a fresh TProfileModel, which the new()
 * constraint allows. The base MapFrom only swaps in the given object, so filling Id, UserName or
 * DisplayName is left to overrides.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using ZALRIRA.ApiClients.Models.Enums;

namespace ZALRIRA.ApiClients.Models.Abstract;

public abstract class UserProfileModelBase<TProfileModel>
	where TProfileModel : class, new()
{
	public string Id { get; set; }

	public virtual string UserName { get; set; }

	public virtual string DisplayName { get; set; }

	public virtual void MapFrom(TProfileModel profile)
	{
		Profile = profile;
	}

	public virtual TProfileModel Profile { get; protected set; } = new TProfileModel();
}
