/*
 * Exposes SessionsController actions to pipe callers by invoking them directly and unwrapping the
 * typed payload from the returned action result. A missing or mismatched result becomes null.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO.Pipes;
using Microsoft.AspNetCore.Mvc;
using ToolFrameworkPackage;
using SureCheck.Controllers;
using SureCheck.Models;

namespace SureCheckServer.Packets
{
	public class PipeServerSessions
	{
		private IToolFramework framework;
		private SessionsController controller;

		public PipeServerSessions(IToolFramework framework)
		{
			this.framework = framework;
			controller = new SessionsController(framework);
		}

		public SessionModel Post(IEnumerable<ToolStatus> tests, string sessionId = null, int launchPoint = 0)
		{
			// ToList materializes the sequence for the controller. A null tests argument throws
			// here.
			var result = controller.Post(tests.ToList(), sessionId, launchPoint);
			// Post signals success with AcceptedResult, not OkObjectResult.
			return (result as AcceptedResult)?.Value as SessionModel;
		}

		public IEnumerable<SessionModel> Get()
		{
			var result = controller.Get();
			return (result as OkObjectResult)?.Value as IEnumerable<SessionModel>;
		}

		public SessionModel Get(string id)
		{
			// The id is expected to be a full request path. For "/api/sessions/abc", the
			// 14-character prefix is dropped, leaving "abc". Shorter input throws
			// ArgumentOutOfRangeException.
			var startIndex = "/api/sessions/".Length;
			var realId = id.Substring(startIndex);
			var result = controller.Get(realId);
			return (result as OkObjectResult)?.Value as SessionModel;
		}
	}
}
