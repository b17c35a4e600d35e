// Part of the SureCheck host (093): the rest of SureCheck.Services.UserPreferencesService, the
// retried save of the user settings file (user.config) that UpdateUserPreferencesAsync calls.
using System;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace SureCheck.Services;

internal partial class UserPreferencesService
{
	/// <summary>
	/// Saves Properties.Settings, trying up to attempts times with delayMs between tries (the file
	/// may be held by another process for a moment). The last failure is logged, not thrown.
	/// </summary>
	private static async Task SaveSettingsWithRetryAsync(int attempts, int delayMs)
	{
		for (var attempt = 1; attempt <= attempts; attempt++)
		{
			try
			{
				Properties.Settings.Default.Save();
				return;
			}
			catch (Exception ex) when (attempt < attempts)
			{
				TextLogging.Info($"{nameof(UserPreferencesService)}: save attempt {attempt} failed: {ex.Message}");
				await Task.Delay(delayMs);
			}
			catch (Exception ex)
			{
				TextLogging.Error(ex);
			}
		}
	}
}
