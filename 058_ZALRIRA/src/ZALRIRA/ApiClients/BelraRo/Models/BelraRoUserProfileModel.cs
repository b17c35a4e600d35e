/*
 * Maps BelraRo user details onto the base profile fields and a typed Profile.
 */
using ZALRIRA.ApiClients.Models.Abstract;

namespace ZALRIRA.ApiClients.BelraRo.Models
{
    public class BelraRoUserProfileModel<TProfileModel> : UserProfileModelBase<TProfileModel>
    where TProfileModel : class, IUserProfileModel, new()
    {
        public BelraRoUserProfileModel(BelraRoUserProfileModelDetails userProf)
        {
            MapFrom(userProf);
        }

        public void MapFrom(BelraRoUserProfileModelDetails userProf)
        {
            Id = userProf.IdpId ?? string.Empty;
            // Uses Nickname first, then GivenName, then Name, and stays null if all three are
            // null.
            DisplayName = userProf.Nickname ?? userProf.GivenName ?? userProf.Name;
            UserName = userProf.Username;

            // Uses the details object itself if it is a TProfileModel, and otherwise a new empty
            // one.
            Profile = (object)userProf as TProfileModel ?? new TProfileModel();
        }
    }
}
