/*
 * Loads and saves user preferences as JSON in the UserPreferences application setting. One
 * semaphore lets only one read or write run at a time. Writing records type names, while reading
 * ignores them and checks the theme value. Failed reads and empty settings both give null.
 */
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using Newtonsoft.Json;
using Namotion.Reflection;

namespace SureCheck.Services;

internal partial class UserPreferencesService : IUserPreferencesService
{
	/// <summary>
	/// Writes "$type" annotations for every object and leaves null members out.
	/// </summary>
	private static readonly JsonSerializerSettings _serializerSettings = new()
	{
		TypeNameHandling = TypeNameHandling.All,
		NullValueHandling = NullValueHandling.Ignore,
	};

	// Stored "$type" annotations are skipped on read; the preferences model defines the types.
	private static readonly JsonSerializerSettings _deserializerSettings = new()
	{
		TypeNameHandling = TypeNameHandling.None,
		NullValueHandling = NullValueHandling.Ignore,
	};


	/// <summary>
	/// A count of 1 makes reads and updates run one at a time.
	/// </summary>
	private readonly SemaphoreSlim _prefSemaphore = new SemaphoreSlim(1, 1);

	public async Task<UserPreferences?> GetUserPreferencesAsync()
	{
		await _prefSemaphore.WaitAsync();
		try
		{
			// Read by name through reflection, and null is returned when the property cannot be
			// read.
			var json = Properties.Settings.Default.TryGetPropertyValue<string>("UserPreferences", null);
			if (!string.IsNullOrWhiteSpace(json))
			{
				try
				{
					var settings = JsonConvert.DeserializeObject<UserPreferences>(json, _deserializerSettings);
					
					// validate enum choice
					if(settings?.DisplayOptions != null && !Enum.IsDefined(typeof(ApplicationTheme), settings.DisplayOptions.ApplicationTheme))
					{
						settings.DisplayOptions.ApplicationTheme = ApplicationTheme.Default;
					}
					// The semaphore is still released by the finally block when this returns.
					return settings;
				}
				catch (Exception)
				{
					// not critical
				}
			}
		}
		finally
		{
			_prefSemaphore.Release();
		}

		// Reached when the setting is empty or whitespace, or when parsing failed.
		return null;
	}

	public async Task UpdateUserPreferencesAsync(UserPreferences? userPreferences)
	{
		await _prefSemaphore.WaitAsync();
		try
		{
			// In case we got NULL as parameter, ensure we still save an empty string
			var raw = userPreferences == null ? string.Empty : JsonConvert.SerializeObject(userPreferences, _serializerSettings);

			Properties.Settings.Default.UserPreferences = raw;

			// attempt save with retries
			await SaveSettingsWithRetryAsync(3, 500);
		}
		finally
		{
			_prefSemaphore.Release();
		}
	}

}
