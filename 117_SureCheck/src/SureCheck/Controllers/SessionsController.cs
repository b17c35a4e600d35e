/*
 * Exposes the session queue over HTTP. POST validates and queues a new session, GET lists sessions
 * newest first or fetches one by id, and PUT can request cancellation. Every action first checks
 * authorization. All requests share one static SessionRunner, and each controller construction
 * assigns the injected framework to it, so the runner's loop starts working only after a request
 * has created this controller.
 */
using Microsoft.AspNetCore.Mvc;
using SureCheck.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;

namespace SureCheck.Controllers
{
  [Route("api/sessions")]
  [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
  public class SessionsController : Controller
  {
    /// <summary>
    /// Static so the queue and its background loop outlive each per-request controller instance.
    /// </summary>
    private static SessionRunner sessionRunner = new SessionRunner();
    private const string rootRoute = "/api/sessions";

    public SessionsController(IToolFramework framework)
    {
      sessionRunner.Framework = framework;
    }

    [HttpPost]
    [Route("")]
    [ProducesResponseType(202, Type = typeof (SessionModel))]
    [ProducesResponseType(400)]
    [ProducesResponseType(401)]
    public IActionResult Post(
      [FromBody] IList<ToolStatus> tests,
      [FromQuery] string sessionId = null,
      [FromQuery] int launchPoint = 0)
    {
      if (!WelroLia.HttpSecurity.Authorized(this.HttpContext))
        return this.Unauthorized();
      if (tests == null)
        return this.BadRequest();
      if (!sessionRunner.TestsAreSupported(tests))
        return this.BadRequest("Cannot execute unknown or non-applicable diagnostics");
      string id;
      // A caller-supplied id is accepted only if no held session uses it, compared
      // case-insensitively. Only the last ten sessions are checked, so an evicted id can be used
      // again.
      if (!string.IsNullOrEmpty(sessionId))
      {
        if (sessionRunner.Sessions.FirstOrDefault<SessionModel>(x => x.Id.Equals(sessionId, StringComparison.OrdinalIgnoreCase)) != null)
          return this.BadRequest("Supplied sessionId " + sessionId + " already used.");
        id = sessionId;
      }
      else
        id = Guid.NewGuid().ToString();
      // Status is left null, which is what marks the session as queued for the runner.
      SessionModel sessionModel = new SessionModel()
      {
        Id = id,
        Description = "IXVEVO diagnostics session",
        StartTime = DateTime.Now,
        Url = "/api/sessions/" + id,
        Tests = tests,
        Status = null,
        SessionData = new SessionData()
        {
          LaunchPoint = launchPoint,
          SessionId = id
        }
      };
      sessionRunner.AddSession(sessionModel);
      // Returns 202 with the session's URL, since the run happens later on the runner's loop.
      return this.Accepted(sessionModel.Url, sessionModel);
    }

    [HttpGet]
    [Route("")]
    [ProducesResponseType(200, Type = typeof (List<SessionModel>))]
    [ProducesResponseType(401)]
    public IActionResult Get()
    {
      // Sessions are held oldest first, so Reverse lists the newest first.
      return WelroLia.HttpSecurity.Authorized(this.HttpContext) ? (IActionResult) this.Ok(sessionRunner.Sessions.Reverse<SessionModel>()) : (IActionResult) this.Unauthorized();
    }

    [HttpGet]
    [Route("{id}")]
    [ProducesResponseType(200, Type = typeof (SessionModel))]
    [ProducesResponseType(401)]
    [ProducesResponseType(404)]
    public IActionResult Get(string id)
    {
      if (!WelroLia.HttpSecurity.Authorized(this.HttpContext))
        return this.Unauthorized();
      SessionModel session = sessionRunner.GetSession(id);
      return session == null ? (IActionResult) this.NotFound() : (IActionResult) this.Ok(session);
    }

    [HttpPut]
    [Route("{id}")]
    [ProducesResponseType(201, Type = typeof (SessionModel))]
    [ProducesResponseType(401)]
    [ProducesResponseType(404)]
    public IActionResult Put(string id, [FromQuery] bool cancel = false)
    {
      if (!WelroLia.HttpSecurity.Authorized(this.HttpContext))
        return this.Unauthorized();
      SessionModel session = sessionRunner.GetSession(id);
      if (session == null)
        return this.NotFound();
      // Cancellation only affects the running session. Either way the current session is returned
      // with 201.
      if (cancel)
        sessionRunner.CancelSession(session);
      return this.Created(session.Url, session);
    }
  }
}
