using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using ToolFrameworkPackage;
using Xunit;

namespace Host.Tests
{
    /// <summary>
    /// The framework as the host builds it, with one in-process tool loaded.
    /// </summary>
    internal sealed class HostFramework
    {
        public HostFramework()
        {
            Trace = new Trace("host-tests");
            var handler = new WmiHandler();
            var smbios = new Smbios(handler);
            SystemInfo = new SystemInfo(new SystemInformation(handler, smbios), handler, smbios, Trace);
            Localizer = new SystemLocalizer(Trace);
            var services = new ServiceCollection();
            services.AddSingleton<ITool>(Tool);
            services.AddSingleton<ILocalizedSystemInfo>(new LocalizedSystemInfo(SystemInfo, Trace));
            Provider = services.BuildServiceProvider();
            Framework = new ToolFramework(new Platform(Trace), SystemInfo, Localizer, Trace, new ToolFactory(Provider));
        }

        public Trace Trace { get; }

        public SystemInfo SystemInfo { get; }

        public SystemLocalizer Localizer { get; }

        public ServiceProvider Provider { get; }

        public ToolFramework Framework { get; }

        public HostTool Tool { get; } = new HostTool();

        public Task LoadAsync() => Framework.ToolLoader.Load(new ITool[] { Tool });
    }

    public class HostTool : AssemblyToolBase
    {
        public override Guid Id => new("3C1E5A7B-9D2F-4B6A-8E0C-1F2A3B4C5D6E");

        public override string ToolName => "Host tool";

        public override Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
            => Task.FromResult<ITestResult>(new BoolTestResult(true));
    }

    internal sealed class NoGroupsDirector : Interfaces.ISureCheckDirector
    {
        public bool HasSystemTests => false;

        public IEnumerable<IToolGroup> ToolGroups() => Enumerable.Empty<IToolGroup>();
    }

    public class SureCheckServerTests
    {
        /// <summary>
        /// The 117 web API started as the host starts it, on this machine's loopback address.
        /// </summary>
        private static async Task<(Microsoft.AspNetCore.Builder.WebApplication App, HttpClient Client)> StartWebApiAsync(HostFramework host)
        {
            var app = WelroLia.WebServer.Create(services =>
            {
                services.AddSingleton<IToolFramework>(host.Framework);
                services.AddSingleton<ISystemInfo>(host.SystemInfo);
                services.AddSingleton<ILocalizeContext>(host.Localizer);
                services.AddSingleton<Interfaces.ISureCheckDirector>(new NoGroupsDirector());
                services.AddSingleton(new WelroLia.Settings());
            }, "http://127.0.0.1:0");
            await app.StartAsync();
            return (app, new HttpClient { BaseAddress = new Uri(app.Urls.First()) });
        }

        /// <summary>
        /// GET api/tools/about and api/status answer with the framework's tools over HTTP.
        /// </summary>
        [Fact]
        public async Task FrameworkRoutesAnswerWithTheLoadedToolsOverHttp()
        {
            var host = new HostFramework();
            await host.LoadAsync();
            var (app, client) = await StartWebApiAsync(host);
            await using (app)
            using (client)
            {
                var about = JArray.Parse(await client.GetStringAsync("api/tools/about"));
                var status = JObject.Parse(await client.GetStringAsync("api/status"));

                Assert.Equal("Host tool", (string)Assert.Single(about)["name"]);
                Assert.Equal(host.Tool.Id, (Guid)Assert.Single((JArray)status["statuses"])["id"]);
                await app.StopAsync();
            }
        }

        /// <summary>
        /// GET api/sessions lists the sessions, and an unknown session id is not found.
        /// </summary>
        [Fact]
        public async Task SessionsRoutesAnswerOverHttp()
        {
            var host = new HostFramework();
            var (app, client) = await StartWebApiAsync(host);
            await using (app)
            using (client)
            {
                var list = await client.GetAsync("api/sessions");
                var unknown = await client.GetAsync("api/sessions/" + Guid.NewGuid());

                Assert.Equal(HttpStatusCode.OK, list.StatusCode);
                Assert.Empty(JArray.Parse(await list.Content.ReadAsStringAsync()));
                Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
                await app.StopAsync();
            }
        }

        /// <summary>
        /// 117 SessionRunner: a listing of the sessions can still be read after a POST adds one.
        /// </summary>
        [Fact]
        public void SessionsListingSurvivesAnAddedSession()
        {
            var type = typeof(WelroLia.WebServer).Assembly.GetType("SureCheck.Controllers.SessionRunner");
            using var runner = (IDisposable)Activator.CreateInstance(type);
            var add = type.GetMethod("AddSession");
            add.Invoke(runner, new object[] { new SureCheck.Models.SessionModel { Id = "first" } });
            var listing = ((IEnumerable<SureCheck.Models.SessionModel>)type.GetProperty("Sessions").GetValue(runner)).GetEnumerator();

            Assert.True(listing.MoveNext());
            add.Invoke(runner, new object[] { new SureCheck.Models.SessionModel { Id = "second" } });
            Assert.False(listing.MoveNext());
        }

        /// <summary>
        /// A request whose User-Agent is not the one the host stored is not authorized.
        /// </summary>
        [Fact]
        public async Task RequestsFromAnotherUserAgentAreUnauthorized()
        {
            var host = new HostFramework();
            var (app, client) = await StartWebApiAsync(host);
            await using (app)
            using (client)
            {
                client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0");

                var list = await client.GetAsync("api/sessions");

                Assert.Equal(HttpStatusCode.Unauthorized, list.StatusCode);
                await app.StopAsync();
            }
        }

        /// <summary>
        /// 117 api/login/{agent}/{cso}: the framework takes the agent and CSO and a new history
        /// (History2 with the HTML, CEEment and CSV loggers) that loads in the background; its
        /// load reads the Windows event log, which is not there on this machine.
        /// </summary>
        [Fact]
        public void LoginStartsANewHistoryForTheAgentAndCso()
        {
            var host = new HostFramework();
            var controller = new WelroLia.FrameworkController(host.Framework, null, null, host.SystemInfo, host.Localizer)
            {
                ControllerContext = new ControllerContext { HttpContext = new DefaultHttpContext { RequestServices = host.Provider } }
            };

            var answer = controller.Login("agent7", "cso42");

            Assert.IsType<AcceptedResult>(answer);
            Assert.Equal("agent7", host.Framework.AgentSession);
            Assert.Equal("cso42", host.Framework.CSOSession);
            Assert.NotNull(host.Framework.History);
        }

        /// <summary>
        /// 102 SureCheckComServer Api: LoadTests answers the status of each loaded tool as JSON,
        /// through 117's FrameworkController.
        /// </summary>
        [Fact]
        public async Task ComApiLoadTestsAnswersTheLoadedToolsAsJson()
        {
            var host = new HostFramework();
            await host.LoadAsync();
            var api = new SureCheckComServer.Api(host.SystemInfo);
            api.RegisterFramework(null, null, null, null, host.Framework, host.Localizer);

            var tools = JArray.Parse(api.LoadTests());

            var tool = Assert.Single(tools);
            Assert.Equal(host.Tool.Id, tool.Value<string>("Id") is string id ? Guid.Parse(id) : Guid.Empty);
            Assert.Equal("Host tool", tool.Value<string>("Name"));
        }
    }
}
