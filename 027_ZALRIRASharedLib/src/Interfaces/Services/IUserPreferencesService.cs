/*
 * Declares asynchronous reading and updating of a single UserPreferences object.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;

namespace ZALRIRA.SharedLib.Interfaces.Services;

public interface IUserPreferencesService
{
	Task<UserPreferences> GetUserPreferencesAsync();
	Task UpdateUserPreferencesAsync(UserPreferences userPreferences);
}
