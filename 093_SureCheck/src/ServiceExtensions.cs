/*
 * Registers the image cache and user preferences services as singletons, so each container hands
 * out one shared instance of each.
 */
using ZALRIRA.SharedLib.Interfaces.Services;
using Microsoft.Extensions.DependencyInjection;
using SureCheck.Services;

/// <summary>
/// Extensions for <see cref="IServiceCollection"/>.
/// </summary>
public static class ServiceExtensions
{
	public static IServiceCollection AddSureCheckUiServices(this IServiceCollection services) =>
		services.AddSingleton<IImageCacheService, ImageCacheService>()
				.AddSingleton<IUserPreferencesService, UserPreferencesService>();
}
