/*
 * Base class for interactive tests that block inside ExExecute until the framework cancels or
 * aborts the tool. ExCancel records a pass and ExAbort records a fail, and both release the
 * semaphore that WaitForUserResult awaits. Pass and Fail log a message and then call the
 * framework's CancelTool or AbortTool. A separate one-second countdown timer reports each
 * remaining second and can run an action on timeout.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia;
public abstract class TimerTestBase : AssemblyToolBase
{

    private PeriodicTimer _timer;

    private CancellationTokenSource _cts;

    /// <summary>
    /// It starts at 0 with a maximum of 1, so WaitAsync blocks until ExCancel or ExAbort releases
    /// it.
    /// </summary>
    private SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(0, 1);

    private Task _timerTask;

    /// <summary>
    /// This flag gates StopTimer, which disposes resources only while a countdown is marked
    /// running.
    /// </summary>
    private bool _timerRunning = false;

    private bool _testPassed;

    /// Starts a countdown timer that counts down every second from the `seconds`.
    /// When invoking the countdown event, it will call `onTick` with the current time. 
    /// When the countdown reaches 0, it will invoke the `onTimeout` action if provided.
    /// This is typically used in timed tests or timed userinterfaces that require a countdown mechanism.
    public void StartTimer(int seconds, Action onTimeoutAction = null, Action<int> onTickAction = null)
    {
        // Starting again cancels any countdown that is still running.
        StopTimer();

        int initial = seconds;
        _cts = new CancellationTokenSource();
        _timer = new PeriodicTimer(TimeSpan.FromSeconds(1));

        _timerTask = TestTimerAsync(
            initial,
            onTimeoutAction,
            onTickAction,
            _cts.Token
        );

        _timerRunning = true;

        // The start value is reported at once. For example, StartTimer(3) reports 3 now, then 2, 1
        // and 0 about a second apart, and then runs the timeout action.
        onTickAction?.Invoke(initial);
    }

    private async Task TestTimerAsync(int initialSeconds, Action? onTimeoutAction, Action<int>? onTickAction, CancellationToken cancellationToken)
    {
        if (_timer == null)
            return;

        int seconds = initialSeconds;

        try
        {
            // The tick is awaited before seconds is checked. With seconds at 0 the loop waits one
            // tick, exits, and never runs the timeout action.
            while (await _timer.WaitForNextTickAsync(cancellationToken) && seconds > 0)
            {
                seconds--;
                onTickAction?.Invoke(seconds);

                if (seconds <= 0)
                {
                    // The timer is stopped before the timeout action, so that action sees
                    // IsTimerRunning as false and can start a new countdown.
                    StopTimer();
                    onTimeoutAction?.Invoke();
                    break;
                }
            }
        }
        catch (OperationCanceledException) { }
        catch (Exception ex)
        {
            Log($"Timer loop error: {ex.Message}");
        }
        finally
        {
            // After a cancellation StopTimer has already cleared the flag, and a newer StartTimer
            // may have set it again, so it is left untouched.
            if (!cancellationToken.IsCancellationRequested)
                _timerRunning = false;
        }
    }


    /// <summary>
    /// Stops the countdown timer if it is currently running.
    /// Cancels and disposes of the timer resources.
    /// </summary>
    public void StopTimer()
    {
        if (_timerRunning)
        {
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = null;

            _timer?.Dispose();
            _timer = null;

            _timerRunning = false;
            _timerTask = null;
        }
    }

    public bool IsTimerRunning => _timerRunning;

    public virtual void Pass(string msg)
    {
        Log(msg);
        base.FrameworkContext.CancelTool();
    }

    public virtual void Fail(string msg)
    {
        Log(msg);
        base.FrameworkContext.AbortTool();
    }

    public override bool ExCancel()
    {
        StopTimer();
        _testPassed = true;
        _semaphoreSlim.Release();
        return base.ExCancel();
    }

    public override bool ExAbort()
    {
        StopTimer();
        _testPassed = false;
        _semaphoreSlim.Release();
        return base.ExAbort();
    }

    public virtual bool Log(string msg)
    {
        // Messages are appended with no separator or newline.
        base.FrameworkContext.LogData += msg;
        return true;
    }

    public virtual void InitializeTest(string instance)
    {
        // A fresh semaphore is created for each run, so a release from an earlier run cannot end
        // this run's wait.
        _semaphoreSlim = new SemaphoreSlim(0, 1);
        base.FrameworkContext.LogData = "";
    }

    public async Task WaitForUserResult()
    {
        await _semaphoreSlim.WaitAsync();
    }

    public virtual void CleanupTest()
    {

    }


    public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
    {
        InitializeTest(instance);
        await WaitForUserResult();
        CleanupTest();

        // The result metadata goes into the log before the pass or fail result is returned.
        base.FrameworkContext.LogData += ResultMetaData?.ToString();
        return new BoolTestResult(_testPassed, "", ResultMetaData);
    }
}
