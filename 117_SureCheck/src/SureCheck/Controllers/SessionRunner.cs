/*
 * Runs queued diagnostic sessions one at a time on a background loop started by the constructor,
 * against a tool framework assigned later through Framework. A session whose Status is null counts
 * as queued. The loop marks it executing, waits for the framework to go idle, stages the session's
 * tests and executes them, polling status into the session. Afterwards it unstages everything,
 * writes the session as JSON to the Windows event log and forwards the framework's history
 * records. The list holds at most ten sessions, is seeded at startup from the newest logged
 * sessions, and is shared under a lock with callers that add sessions.
 */
using SureCheck.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using ToolFrameworkPackage;

namespace SureCheck.Controllers
{
  internal class SessionRunner : IDisposable
  {
    public IToolFramework Framework { get; set; }

    /// <summary>
    /// One shared instance is assigned to each session as it is picked up. A non-null Status keeps
    /// the loop from taking that session again until polling assigns the framework's own status.
    /// </summary>
    private Status StatusExecuting = new Status()
    {
        Cancelling = false,
        Executing = true,
        PercentComplete = 0,
        RemainingTime = 0
    };

    /// <summary>
    /// Dispose cancels this, which ends both the run loop and any status polling.
    /// </summary>
    private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
    private SessionModel runningSession;
    private const int maxNumberOfSessions = 10;
    /// <summary>
    /// The field initializer runs before the constructor, so restored sessions are in place before
    /// the loop starts. A restored session whose logged Status is non-null is not picked up again.
    /// </summary>
    private IList<SessionModel> sessions { get; } = RestoreSessions().ToList<SessionModel>();

    public SessionRunner()
    {
      // The loop runs on the thread pool and its task is never awaited or observed.
      Task.Run((Func<Task>) (async () => await RunSessionsAsync()), cancellationTokenSource.Token);
    }

    private async Task RunSessionsAsync()
    {
      while (!cancellationTokenSource.Token.IsCancellationRequested)
      {
        // Controllers assign Framework after construction, so the loop idles once a second until
        // one is set.
        if (Framework == null)
        {
          await Task.Delay(1000);
          continue;
        }
        // AddSession appends at the end, so the first session with a null Status is the oldest one
        // still queued.
        SessionModel session = Sessions.FirstOrDefault<SessionModel>(s => s.Status == null);
        if (session == null)
        {
          await Task.Delay(1000);
          continue;
        }
        session.Status =  StatusExecuting;
        // The session is marked before this wait so later passes skip it, and the wait covers any
        // run the framework is already executing or cancelling.
        await WaitWhileTestsAreExecutingAsync();
        // Clears leftover staging and instances so that only this session's tests are staged for
        // Execute.
        UnstageAll();
        StageSession(session);
        // This is set before Execute so that CancelSession can match the session while it runs and
        // the polling loop can detect a change.
        runningSession = session;
        Framework.Execute(session.SessionData);
        await UpdateStatusWhileSessionIsExecutingAsync(session);
        runningSession = null;
        UnstageAll();
        EventLogSession(session);
        await Task.Delay(1000);
        ProcessResult(session);
      }
    }

    /// <summary>
    /// A copy taken under the lock that AddSession holds, so callers can enumerate it while a
    /// session is added.
    /// </summary>
    public IEnumerable<SessionModel> Sessions
    {
      get
      {
        lock (sessions)
          return sessions.ToList<SessionModel>();
      }
    }

    public SessionModel GetSession(string id)
    {
      return Sessions.FirstOrDefault<SessionModel>(s => s.Id == id);
    }

    /// <summary>
    /// Only the running session can be cancelled. A queued or finished session is ignored and keeps
    /// its state.
    /// </summary>
    public void CancelSession(SessionModel session)
    {
      if (session != runningSession)
        return;
      Framework.Cancel(null);
    }

    public void AddSession(SessionModel session)
    {
      lock (sessions)
      {
        // Evicts by position from the front, which holds the oldest entries, until there is room.
        // With the cap of 10, adding an eleventh session drops the first, even one that has not
        // run yet.
        while (sessions.Count<SessionModel>() >= maxNumberOfSessions)
          sessions.RemoveAt(0);
        sessions.Add(session);
      }
    }

    public void Dispose()
    {
      cancellationTokenSource.Cancel();
    }

    /// <summary>
    /// Every requested id must match a tool offered by some tool group whose ExPreInstall returns
    /// true. An empty list passes.
    /// </summary>
    public bool TestsAreSupported(IEnumerable<ToolStatus> testsToExecute)
    {
      IEnumerable<ITool> supportedTools = GetSupportedTools();
      foreach (ToolStatus test in testsToExecute)
      {
        if (supportedTools.FirstOrDefault<ITool>(st => st.Id == test.Id) == null)
          return false;
      }
      return true;
    }

    /// <summary>
    /// Stages each test with sequence 0. When instances are given, each one is URL-decoded and
    /// assigned to the tool's Instance property in order.
    /// </summary>
    private void StageSession(SessionModel session)
    {
      foreach (ToolStatus test in session.Tests)
      {
        Framework.Stage(test.Id, sequenceId: 0);
        if (test.Instances != null)
        {
          ITool itool = Framework.Tool(test.Id);
          if (itool != null)
          {
            foreach (string encodedInstance in test.Instances)
              itool.Instance = HttpUtility.UrlDecode(encodedInstance);
          }
        }
      }
    }

    /// <summary>
    /// Unstages every tool the framework reports and clears its Instance, covering all tools, not
    /// only those staged by the last session.
    /// </summary>
    private void UnstageAll()
    {
      foreach (ToolStatus toolStatus in Framework.GetToolStatus())
      {
        Framework.UnStage(toolStatus.Id, 0);
        ITool itool = Framework.Tool(toolStatus.Id);
        if (itool != null)
          itool.Instance = null;
      }
    }

    /// <summary>
    /// Polls once a second. It returns early if runningSession no longer refers to this session and
    /// stops once SessionIsExecuting reports false. A null status leaves session.Status unchanged.
    /// </summary>
    private async Task UpdateStatusWhileSessionIsExecutingAsync(SessionModel session)
    {
      while (!cancellationTokenSource.Token.IsCancellationRequested)
      {
        if (runningSession != session)
          return;
        Status status = Framework.GetStatus();
        if (status != null)
          session.Status = status;
        if (!SessionIsExecuting(status, session))
          break;
        await Task.Delay(1000);
      }
    }

    private async Task WaitWhileTestsAreExecutingAsync()
    {
      while (!cancellationTokenSource.Token.IsCancellationRequested && TestsAreExecuting(Framework.GetStatus()))
        await Task.Delay(1000);
    }

    /// <summary>
    /// The status Timestamp is read as DateTime ticks and compared with StartTime, which is set
    /// when the session is posted. For example, with StartTime 10:00:00, a status stamped 10:00:03
    /// counts as executing even with Executing false, while at 10:00:06 only Executing decides.
    /// </summary>
    private static bool SessionIsExecuting(Status status, SessionModel session)
    {
      return (new DateTime(status.Timestamp) - session.StartTime).TotalSeconds < 5.0 || status.Executing;
    }

    private static bool TestsAreExecuting(Status status)
    {
      return status.Executing || status.Cancelling;
    }

    private static void EventLogSession(SessionModel session)
    {
      try
      {
        // The whole session goes into the second event string, which GetSession reads back from
        // Properties[1]. RestoreSessions queries this same provider and event ID.
        new EventLogger("IXVEVO Diagnostics").Information("Session", 133, new string[2]
        {
           "Session Test Results", 
          session.AsJson()
        });
      }
      catch (Exception ex)
      {
        new EventLogger("IXVEVO Diagnostics").Error("Sessions Controler", 132, new string[1]
        {
           ex.Message
        });
      }
    }

    private static IEnumerable<SessionModel> RestoreSessions()
    {
      try
      {
        // Records come newest first and at most ten are kept. Reverse restores oldest-first order
        // to match the list, where new sessions are appended.
        return GetEventRecords("IXVEVO Diagnostics", "*[System/Provider[@Name='Session']][System/EventID=133]", maxNumberOfSessions).Select<EventRecord, SessionModel>(r => GetSession(r)).Reverse<SessionModel>().ToList();
      }
      catch (Exception ex)
      {
        new EventLogger("IXVEVO Diagnostics").Error("Sessions Controler", 130, new string[1]
        {
           ex.Message
        });
        // Any failure is logged and the runner starts with an empty list.
        return Enumerable.Empty<SessionModel>();
      }
    }

    private static SessionModel GetSession(EventRecord eventRecord)
    {
      // A null record, or one with fewer than two properties, maps to null.
      return eventRecord == null || eventRecord.Properties.Count < 2 ? null : SessionExtensions.FromJson<SessionModel>(eventRecord.Properties[1].Value as string);
    }

    private static IEnumerable<EventRecord> GetEventRecords(string logName, string query, int count)
    {
      EventLogQuery eventQuery = new EventLogQuery(logName, PathType.LogName, query)
      {
        ReverseDirection = true
      };
      using (EventLogReader eventLogReader = new EventLogReader(eventQuery))
      {
        // The iterator is lazy, so the reader opens only when enumerated. The ToList in
        // RestoreSessions forces that inside its try block. ReverseDirection makes the records
        // arrive newest first.
        for (EventRecord eventInstance = eventLogReader.ReadEvent(); eventInstance != null && count-- > 0; eventInstance = eventLogReader.ReadEvent())
          yield return eventInstance;
      }
    }

    private IEnumerable<ITool> GetSupportedTools()
    {
      foreach (IToolGroup2 toolGroup in Framework.Director.ToolGroups())
      {
         foreach (ITool t in ((IToolGroup) toolGroup).Tools.Select(t => t.Tool).Where(t => t.ExPreInstall()))
          yield return t;
      }
    }

    private void ProcessResult(SessionModel session)
    {
      try
      {
        // Reads the history for this session's data and hands each record on. Any exception here
        // is swallowed so the loop continues with the next session.
        List<HistoryRecord> records = Framework.History.GetRecords(session.SessionData).ToList<HistoryRecord>();
        foreach (HistoryRecord record in records)
          WelroLia.MonitoringProcessor.ProcessRecord(record);
      }
      catch
      {
      }
    }
  }
}
