using System.Security.Cryptography;

namespace SureCheck.Extensions;

internal static class AsyncExtensions
{
	/// <summary>
	/// Safely starts a task and forwards any exceptions to the provided handler.
	/// </summary>
	/// <param name="task">The task to start and monitor for exceptions.</param>
	/// <param name="continueOnCapturedContext">
	/// Whether to resume on the captured context (SynchronizationContext or TaskScheduler).
	/// Set to false for CPU-bound or background tasks to avoid deadlocks or performance issues.
	/// </param>
	/// <param name="onException">
	/// Optional custom exception handler. If not provided, exceptions are not caught.
	/// </param>
	public static async void SafeFireAndForget(
		this Task task,
		bool continueOnCapturedContext = true,
		Action<Exception>? onException = null)
	{
		// With no handler the filter is false, so the exception is rethrown from this async void
		// method onto the captured context or the thread pool.
		try
		{
			await task.ConfigureAwait(continueOnCapturedContext);
		}
		catch (Exception ex) when (onException is not null)
		{
			onException(ex);
		}
	}

	/// <summary>
	/// Safely starts a <see cref="ValueTask"/> and forwards any exceptions to the provided handler.
	/// </summary>
	public static async void SafeFireAndForget(
		this ValueTask task,
		bool continueOnCapturedContext = true,
		Action<Exception>? onException = null)
	{
		try
		{
			// A ValueTask may be awaited only once, so the caller must not await it again after
			// passing it here.
			await task.ConfigureAwait(continueOnCapturedContext);
		}
		catch (Exception ex) when (onException is not null)
		{
			onException(ex);
		}
	}
}
