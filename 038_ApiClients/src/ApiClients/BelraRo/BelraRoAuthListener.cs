using System.Net;
using System.Text;

using ad;

using ZALRIRA.ApiClients.Models;
using ZALRIRA.ApiClients.Models.Enums;
using ZALRIRA.ApiClients.BelraRo.Localizations;
using ZALRIRA.ApiClients.BelraRo.Models.Helpers;

namespace ApiClients.BelraRo;

/// <summary>
/// Owns one HttpListener bound to a port picked at random from AvailPorts, and raises events for
/// progress, incoming requests and completion.
/// </summary>
public class BelraRoAuthListener :IDisposable
{
	/// <summary>
	/// The sign-in redirect can only reach one of these fixed ports, so any change here must match
	/// the port list on the sign-in page side.
	/// </summary>
	public static readonly int[] AvailPorts = [29435, 29521, 29679, 29893];
	/// <summary>
	/// <para>Chooses one of the four available ports for the <see cref="HttpListener"/>.</para>
	/// </summary>
	private static int GetUsedPortIndex()
	{
		// The upper bound is exclusive, so the index is always in 0..3 for the four ports.
		return Random.Shared.Next(0, AvailPorts.Length);
	}

	/// <summary>
	/// The port selected for the used <see cref="HttpListener"/>
	/// </summary>
	public int UsedPort => AvailPorts[_usedPortIndex];

    /// <summary>
    /// The index in <see cref="AvailPorts"/> which was selected for this <see cref="HttpListener"/> instance.
    /// </summary>
    private readonly int _usedPortIndex;

	private readonly HttpListener _listener;

	private readonly BelraRoLocalizerContext _sharedLocalizerContext;

	/// <summary>
	/// Token source to handle the <see cref="HttpListener.IsListening"/> loop.
	/// </summary>
	private readonly CancellationTokenSource _cts = new();

	/// <summary>
	/// Used to invalidate <see cref="BelraRoAuthListener"/> auth-session after a given timeout-interval.<br />
	/// Fires <see cref="OnCompleted"/> event handler if invalidation occured.
	/// </summary>
	private readonly System.Timers.Timer _listenerTimeout = new System.Timers.Timer()
	{
		AutoReset = false,
		Enabled = false
	};

	#region Events

	/// <summary>
	/// <see cref="AuthenticationStatus"/> notification to indirectly fire eventual wait handlers.<br />
	/// </summary>
	public event Func<AuthenticationStatus, Task>? OnProgressChanged;

	public event Func<AuthCompletedEventArgs, Task>? OnCompleted;
	public event Func<HttpListenerRequest, Task>? OnRequestReceived;

	#endregion

	#region Constructor

	/// <summary>
	/// Class to handle a HttpListener and start events depending on incoming requests
	/// </summary>
	public BelraRoAuthListener(BelraRoLocalizerContext sharedLocalizerContext, string? listenerPrefix = null)
	{
		_listener = new HttpListener();
		_usedPortIndex = GetUsedPortIndex();
		// The prefix is built from the chosen port, so the port is fixed for the life of this
		// instance.
		// A prefix from the settings ("http://127.0.0.1:{0}/") replaces the built-in one.
		_listener.Prefixes.Add(listenerPrefix is null ? $"{StringResources.l()}{UsedPort}{StringResources.M()}" : string.Format(listenerPrefix, UsedPort));

		// The timer is not auto-resetting, so this handler fires at most once per Start.
		_listenerTimeout.Elapsed += OnListenerTimeoutOleOnListenerTimeout;
        _sharedLocalizerContext = sharedLocalizerContext;
    }

	/// <summary>
	/// Invalidates the HttpListener-Timeout property’s awaiter
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void OnListenerTimeoutOleOnListenerTimeout(object? sender, System.Timers.ElapsedEventArgs e)
	{
		// Checked first, so a stop or dispose that already cancelled is not cancelled again.
		if (!_cts.IsCancellationRequested)
		{
			_cts.Cancel();
		}

		// Reports Died even when the loop was already cancelled, so a consumer may see both
		// Cancelled and Died.
		OnCompleted?.Invoke(new AuthCompletedEventArgs()
		{
			Status = AuthenticationStatus.Died
		});
	}

	#endregion

	#region Delegates

    /// <summary>
    /// <para>
    ///		Starts asynchronous HttpListener, timeout-ctor and requires an event handler fired by the BelraRo Login-WebPage providing
    ///		authentication parameters
    /// </para>
    /// </summary>
    /// <param name="timeout">Timeout specifying a time which counts as the maximum-allowed session-time</param>
    public void StartListening(TimeSpan timeout = default)
	{
		// The session ends (Died) when the timeout passes before the listener is stopped.
		_listenerTimeout.Interval = timeout.TotalMilliseconds;
		_listenerTimeout.Start();

		// Runs the blocking accept loop off the caller's thread, so StartListening returns at
		// once.
		Task.Run(() => StartListening(_cts.Token)).SafeFireAndForget(true, null);
	}

	/// <summary>
	/// Starts asynchronous HttpListener and requires an event handler fired by the BelraRo Login-WebPage providing Authentication parameters
	/// </summary>
	/// <returns></returns>
	/// <exception cref="HttpListenerException"></exception>
	private Task StartListening(CancellationToken token)
	{
		try
		{
			// A listener that was already stopped or disposed goes straight to the Cancelled
			// report instead of starting again.
			token.ThrowIfCancellationRequested();

			if (!_listener.IsListening)
			{
				try
				{
					// A failed start (for example a port already in use) ends the session as Died
					// instead of reporting Initialized while nothing listens.
					_listener.Start();
				}
				catch (Exception exception) when (exception is HttpListenerException)
				{
					OnCompleted?.Invoke(new AuthCompletedEventArgs()
					{
						Status = AuthenticationStatus.Died
					});
					return Task.CompletedTask;
				}
			}

			//	notify consumer things for him to do, most of the time opening a browser-tab to the login page
			OnProgressChanged?.Invoke(AuthenticationStatus.Initialized);

			// Each pass accepts one request and blocks until it arrives. The loop ends only when
			// the listener is stopped, not when the token is cancelled.
			while (_listener.IsListening)
			{
				_listener.BeginGetContext(CallbackOnRequestReceived, _listener).AsyncWaitHandle.WaitOne();
			}
		}
		catch (Exception exception)
		{
			// HttpListener might no longer support listening
			if (exception is TaskCanceledException or OperationCanceledException)
			{
				// Cancellation ends the session normally. Any other exception is rethrown into the
				// fire-and-forget task.
				OnCompleted?.Invoke(new AuthCompletedEventArgs()
				{
					Status = AuthenticationStatus.Cancelled
				});
			}
			else
			{
				throw;
			}
		}
		finally
		{
			// Stops the session timer however the loop ended, so Died is not raised after the
			// listener has already finished.
			_listenerTimeout.Stop();
			_ = _listener.IsListening;
		}

		return Task.CompletedTask;
	}
	#endregion

	private void CallbackOnRequestReceived(IAsyncResult result)
	{
		if (result.IsCompleted)
		{
			// AsyncState is the listener passed to BeginGetContext. The field is the fallback.
			var listener = (HttpListener)(result.AsyncState ?? _listener);
			HttpListenerContext context;
			try
			{
				context = listener.EndGetContext(result);
			}
			catch (Exception exception) when (exception is HttpListenerException or ObjectDisposedException)
			{
				// The accept was aborted by StopListening or Dispose, so there is no request to answer.
				return;
			}
			var request = context.Request;
			OnRequestReceived?.Invoke(request);

			// The page is written on the thread pool so the accept callback returns quickly. No
			// state is passed, so the fallback to context.Response is always used.
			ThreadPool.QueueUserWorkItem(WriteResponse);
			return;

			void WriteResponse(object? providedContextState)
			{
				var contextResponse = (HttpListenerResponse)(providedContextState ?? context.Response);

				var queryString = request.QueryString;

                // An error is assumed when the first query value is present or the second is
                // missing or blank. For example, a redirect with neither value counts as a
                // failure.
                var hasErrorInstruction = !string.IsNullOrWhiteSpace(queryString.Get(StringResources.x())) || string.IsNullOrWhiteSpace(queryString.Get(StringResources.G()));

				var errorClass = 	hasErrorInstruction ? StringResources.y() : StringResources.Y();
				var headerCaption = hasErrorInstruction ? _sharedLocalizerContext.Localized.LoginUnsuccessfulMessage : _sharedLocalizerContext.Localized.LoginComplete;
				var mainCaption =   hasErrorInstruction ? _sharedLocalizerContext.Localized.LoginUnsuccessfulMessage : _sharedLocalizerContext.Localized.LoginSuccessfulMessage;
                var forClosureCondition = hasErrorInstruction ?
					string.Format(_sharedLocalizerContext.Localized.LoginErrorInstruction, StringResources.Z()) :
					_sharedLocalizerContext.Localized.LoginSuccessInstruction;

				var ally = StringResources.z();
                var content = $"{StringResources.aA()}{headerCaption}{StringResources.aa()}{errorClass}{StringResources.aB()}{mainCaption}{StringResources.ab()}{forClosureCondition}{StringResources.aC()}{ally}{StringResources.ac()}";

				contextResponse.StatusCode = (int)HttpStatusCode.OK;
                contextResponse.ContentLength64 = content.Length;

                var buffer = Encoding.UTF8.GetBytes(content);
                // Must be the UTF-8 byte count, not the character count, or non-ASCII localized
                // text would be cut off.
                contextResponse.ContentLength64 = buffer.Length;

                using StreamWriter writer = new(contextResponse.OutputStream);
                writer.Write(content);
                
                writer.Flush();
                writer.Close();

                // Closing the response sends the page to the browser.
                contextResponse.Close();
            }
		}
    }

	/// <summary>
	/// Lets the consumer report the final result through the same OnCompleted event as a timeout or
	/// cancellation.
	/// </summary>
	public void NotifyCompleted(AuthCompletedEventArgs args)
	{
		OnCompleted?.Invoke(args);
	}

	/// <summary>
	/// Stopping the listener makes IsListening false, which ends the accept loop.
	/// </summary>
	public void StopListening()
	{
		if (!_cts.IsCancellationRequested)
		{
			_cts.Cancel();
		}

		_listenerTimeout.Stop();

		if (_listener.IsListening)
		{
			_listener.Stop();
		}
	}

	public void Dispose()
	{
		// Unhooked first, so a timer that elapses during dispose cannot raise Died.
		_listenerTimeout.Elapsed -= OnListenerTimeoutOleOnListenerTimeout;
		_listenerTimeout.Stop();

		if (!_cts.IsCancellationRequested)
		{
			_cts.Cancel();
		}

		// Abort drops pending requests before Close releases the port.
		_listener.Abort();
		_listener.Close();
	}
}
