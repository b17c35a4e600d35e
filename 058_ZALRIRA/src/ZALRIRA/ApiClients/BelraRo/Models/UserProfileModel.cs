/*
 * Defines a plain profile with id, username and display name, and a generic profile whose MapFrom
 * stores the given object as Profile unchanged.
 */
using ZALRIRA.ApiClients.Models.Abstract;

namespace ZALRIRA.ApiClients.BelraRo.Models
{
    public class UserProfileModel : IUserProfileModel
    {
        public virtual string Id { get; set; }
        public virtual string Username { get; set; }
        public virtual string DisplayName { get; set; }
    }

    public class UserProfileModel<TProfileModel> : UserProfileModelBase<TProfileModel>
    where TProfileModel : class, new()
    {
        public override void MapFrom(TProfileModel profile)
        {
            Profile = profile;
        }
    }
}
