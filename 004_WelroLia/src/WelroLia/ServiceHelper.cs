/*
 * Registers tool wrappers and background-initialised services with the dependency injection
 * container. Each method registers the concrete type as transient, then adds singleton factories
 * that resolve it, so each singleton keeps the first instance its factory creates. The
 * BackgroundInit variants build a BackgroundInit for the service, optionally with a Task. That
 * Task is supplied by the caller, taken from another service's BackgroundInit, or made by chaining
 * such a wait with a delay.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;

namespace WelroLia
{
	public static class ServiceHelper
	{
		public static IServiceCollection AddWrapper<T>(this IServiceCollection services) where T : ITool
		{
			services.AddTransient(typeof(T));
			// Each singleton factory calls GetRequiredService on the transient registration
			// separately, so resolving object and resolving ITool each yield their own T instance.
			services.AddSingleton<object>(f => f.GetRequiredService(typeof(T)));
			services.AddSingleton<ITool>(f => (ITool)f.GetRequiredService(typeof(T)));
			return services;
		}

		public static IServiceCollection AddMappedWrapper<T>(this IServiceCollection services) where T : IMappedTool
		{
			services.AddTransient(typeof(T));
			services.AddSingleton<object>(f => f.GetRequiredService(typeof(T)));
			services.AddSingleton<IMappedTool>(f => (IMappedTool)f.GetRequiredService(typeof(T)));
			return services;
		}


		public static IServiceCollection AddBackgroundInit<T>(this IServiceCollection services) where T : IInitialize<T>
		{
			services.AddTransient(typeof(T));
			// The factory runs on first resolution of BackgroundInit<T>, not at registration.
			services.AddSingleton<BackgroundInit<T>>(f => new BackgroundInit<T>(
				f.GetRequiredService<T>())
			);
			return services;
		}

		public static IServiceCollection AddBackgroundInit<T>(this IServiceCollection services, Task delay) where T : IInitialize<T>
		{
			services.AddTransient(typeof(T));
			services.AddSingleton<BackgroundInit<T>>(f => new BackgroundInit<T>(
				f.GetRequiredService<T>(),
				delay)
			);
			return services;
		}

		public static IServiceCollection AddBackgroundInitAfter<T, After>(this IServiceCollection services) where T : IInitialize<T> where After: IInitialize<After>
		{
			services.AddTransient(typeof(T));
			services.AddSingleton<BackgroundInit<T>>(f => new BackgroundInit<T>(
				f.GetRequiredService<T>(),
				f.GetRequiredService<BackgroundInit<After>>().Instance)
			);
			return services;
		}

		public static IServiceCollection AddBackgroundInit<I, T>(this IServiceCollection services) where I : IInitialize<I> where T : I
		{
			services.AddTransient(typeof(T));
			// Consumers resolve BackgroundInit<I> while the container builds the concrete T, whose
			// own transient registration supplies it.
			services.AddSingleton<BackgroundInit<I>>(f => new BackgroundInit<I>(
				f.GetRequiredService<T>())
			);
			return services;
		}

		public static IServiceCollection AddBackgroundInitAfter<I, T, After>(this IServiceCollection services) where I : IInitialize<I> where T : I where After : IInitialize<After>
		{
			services.AddTransient(typeof(T));
			services.AddSingleton<BackgroundInit<I>>(f => new BackgroundInit<I>(
				f.GetRequiredService<T>(),
				f.GetRequiredService<BackgroundInit<After>>().Instance)
			);
			return services;
		}

		public static IServiceCollection AddBackgroundInitAfterWithDelay<I, T, After>(this IServiceCollection services, TimeSpan delay) where I : IInitialize<I> where T : I where After : IInitialize<After>
		{
			services.AddTransient(typeof(T));
			services.AddSingleton<BackgroundInit<I>>(f => new BackgroundInit<I>(
				f.GetRequiredService<T>(),
				Task.Run(async () =>
				{
					await f.GetRequiredService<BackgroundInit<After>>().Instance.ConfigureAwait(false);
					await Task.Delay(delay).ConfigureAwait(false);
				}))
			);
			return services;
		}

		public static IServiceCollection AddBackgroundInit<I, T>(this IServiceCollection services, Task delay) where I : IInitialize<I> where T : I
		{
			services.AddTransient(typeof(T));
			// The caller's Task object is passed on as is, so its timing does not depend on when
			// this singleton is resolved.
			services.AddSingleton<BackgroundInit<I>>(f => new BackgroundInit<I>(
				f.GetRequiredService<T>(),
				delay)
			);
			return services;
		}

	}
}
