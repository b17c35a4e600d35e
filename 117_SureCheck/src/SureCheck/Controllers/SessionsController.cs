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
    /// Static, so every controller instance shares one runner and one queue; each request reassigns
    /// the injected framework.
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
        return (IActionResult) this.Unauthorized();
      if (tests == null)
        return (IActionResult) this.BadRequest();
      // The whole request is rejected if any single test is unsupported.
      if (!sessionRunner.TestsAreSupported((IEnumerable<ToolStatus>) tests))
        return (IActionResult) this.BadRequest((object) "Cannot execute unknown or non-applicable diagnostics");
      string str;
      if (!string.IsNullOrEmpty(sessionId))
      {
        // A duplicate is only detected among the ten retained sessions, ignoring case.
        if (sessionRunner.Sessions.FirstOrDefault<SessionModel>((Func<SessionModel, bool>) (x => x.Id.Equals(sessionId, StringComparison.OrdinalIgnoreCase))) != null)
          return (IActionResult) this.BadRequest((object) ("Supplied sessionId " + sessionId + " already used."));
        str = sessionId;
      }
      else
        str = Guid.NewGuid().ToString();
      SessionModel sessionModel = new SessionModel()
      {
        Id = str,
        Description = "IXVEVO diagnostics session",
        StartTime = DateTime.Now,
        Url = "/api/sessions/" + str,
        Tests = tests,
        Status = null,
        SessionData = new SessionData()
        {
          LaunchPoint = launchPoint,
          SessionId = str
        }
      };
      sessionRunner.AddSession(sessionModel);
      // Returns 202 right away; callers poll the Url for progress.
      return (IActionResult) this.Accepted(sessionModel.Url, (object) sessionModel);
    }

    [HttpGet]
    [Route("")]
    [ProducesResponseType(200, Type = typeof (List<SessionModel>))]
    [ProducesResponseType(401)]
    public IActionResult Get()
    {
      // Newest first, the reverse of the storage order.
      return WelroLia.HttpSecurity.Authorized(this.HttpContext) ? (IActionResult) this.Ok((object) sessionRunner.Sessions.Reverse<SessionModel>()) : (IActionResult) this.Unauthorized();
    }

    [HttpGet]
    [Route("{id}")]
    [ProducesResponseType(200, Type = typeof (SessionModel))]
    [ProducesResponseType(401)]
    [ProducesResponseType(404)]
    public IActionResult Get(string id)
    {
      if (!WelroLia.HttpSecurity.Authorized(this.HttpContext))
        return (IActionResult) this.Unauthorized();
      SessionModel session = sessionRunner.GetSession(id);
      return session == null ? (IActionResult) this.NotFound() : (IActionResult) this.Ok((object) session);
    }

    [HttpPut]
    [Route("{id}")]
    [ProducesResponseType(201, Type = typeof (SessionModel))]
    [ProducesResponseType(401)]
    [ProducesResponseType(404)]
    public IActionResult Put(string id, [FromQuery] bool cancel = false)
    {
      if (!WelroLia.HttpSecurity.Authorized(this.HttpContext))
        return (IActionResult) this.Unauthorized();
      SessionModel session = sessionRunner.GetSession(id);
      if (session == null)
        return (IActionResult) this.NotFound();
      if (cancel)
        sessionRunner.CancelSession(session);
      // Answers 201 whether or not the cancel reached a running session.
      return (IActionResult) this.Created(session.Url, (object) session);
    }
  }
}
