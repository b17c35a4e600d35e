/*
 * Lets non-HTTP callers use FrameworkController actions directly. The constructor builds the
 * controller from the same dependencies it stores. Each method calls one action and unwraps the
 * OkObjectResult payload.
 */
using System.Collections.Generic;
using ToolFrameworkPackage;
using Interfaces;
using WelroLia;
using Microsoft.AspNetCore.Mvc;

namespace SureCheckServer.Packets
{
	public class PipeServerFramework
	{
		private IToolFramework framework;
		private WelroLia.Settings settings;
		private ISystemInfo system;
		private ILocalizeContext localize;
		private ISureCheckDirector director;
		private FrameworkController controller;

		public PipeServerFramework(IToolFramework framework, ISureCheckDirector director, WelroLia.Settings settings, ISystemInfo system, ILocalizeContext localize)
		{
			this.framework = framework;
			this.director = director;
			this.settings = settings;
			this.system = system;
			this.localize = localize;
			controller = new FrameworkController(framework, director, settings, system, localize);
		}

		public IEnumerable<string> GetSupportedTests()
		{
			var result = controller.SupportedTests();
			// Yields null when the action returns any result other than OkObjectResult, or when
			// its value is not a string sequence.
			return (result as OkObjectResult)?.Value as IEnumerable<string>;
		}

		public IEnumerable<HistoryRecord> GetHistory(string startTime)
		{
			// startTime is passed to the controller unchanged. Any parsing or validation happens
			// there.
			var result = controller.GetHistory(startTime);
			return (result as OkObjectResult)?.Value as IEnumerable<HistoryRecord>;
		}
	}
}
