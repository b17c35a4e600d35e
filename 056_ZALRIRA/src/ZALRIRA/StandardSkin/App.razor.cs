/*
 * The root component loads the preferences state during initialization and tells the UI state that
 * JavaScript interop is ready once the first render has finished. It builds its tree by hand: a
 * StyleHelper, some markup, then a Router with two fragments. The first fragment turns route data
 * into a RouteView with MainLayout plus a FocusOnNavigate. The second wraps NoContentsPage in a
 * LayoutView that uses MainLayout.
 */
using System;
using System.Threading.Tasks;
using ZALRIRA.SharedComponents.ApplicationSpecific.NoContentsPageComponents;
using ZALRIRA.SharedComponents.StyleHelperComponents;
using ZALRIRA.StandardSkin.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.JSInterop;

namespace ZALRIRA.StandardSkin
{
	public class App: ComponentBase, IDisposable
	{
        [Inject]
        private IJSRuntime JsRuntime { get; set; } = null!;

        [Inject]
		private global::Interfaces.IMainWindow MainWindow { get; set; } = null!;

		[Inject]
	    private SharedLib.Interfaces.State.IPreferencesState PreferencesState { get; set; } = null!;

	    [Inject]
	    private SharedLib.Interfaces.State.ITestState TestState { get; set; } = null!;

		protected override async Task OnInitializedAsync()
        {
            // WhenAll over one task simply awaits it. If it yields, Blazor renders once before it
            // finishes and again afterwards, and a failure here fails initialization.
            await Task.WhenAll([PreferencesState.InitializeAsync()]);
        }
        public void Dispose(){}

        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                // firstRender is true only on the first render of this instance, so readiness is
                // set once. The call goes through the interface type and not through the injected
                // UiState instance.
                SharedLib.Interfaces.State.IUiState.SetJsRuntimeReady(JsRuntime);
            }
        }

        /// <summary>
        /// Sequence numbers 0 to 16 are fixed literals that are unique across the method and its
        /// lambdas. They must not change between renders, so a new frame needs a new number instead
        /// of a reused one.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<StyleHelper>(0);
            builder.CloseComponent();
            builder.AddMarkupContent(1, global::Localization.StringTable.StringEntry3());
            builder.OpenComponent<Router>(2);
            // The parameter name comes from the string table, and the value is the assembly that
            // contains App.
            builder.AddComponentParameter(3, global::Localization.StringTable.StringEntry4(), typeof(App).Assembly);
            // A RenderFragment<RouteData> that receives the route data from the Router. It passes
            // the same data to RouteView and to FocusOnNavigate, and both take it under the same
            // string-table name.
            builder.AddAttribute(4, global::Localization.StringTable.StringEntry5(), (RenderFragment<RouteData>)(routeData => routeBuilder =>
            {
                routeBuilder.OpenComponent<RouteView>(5);
                routeBuilder.AddComponentParameter(6, global::Localization.StringTable.StringEntry483(), routeData);
                routeBuilder.AddComponentParameter(7, global::Localization.StringTable.StringEntry484(), typeof(MainLayout));
                routeBuilder.CloseComponent();
                routeBuilder.AddMarkupContent(8, global::Localization.StringTable.StringEntry70());
                routeBuilder.OpenComponent<FocusOnNavigate>(9);
                routeBuilder.AddComponentParameter(10, global::Localization.StringTable.StringEntry483(), routeData);
                routeBuilder.AddComponentParameter(11, global::Localization.StringTable.StringEntry485(), global::Localization.StringTable.StringEntry486());
                routeBuilder.CloseComponent();
            }));
            // A plain fragment, needing no route data, that renders NoContentsPage as the body of
            // a LayoutView using MainLayout.
            builder.AddAttribute(12, global::Localization.StringTable.StringEntry6(), (RenderFragment)(layoutBuilder =>
            {
                layoutBuilder.OpenComponent<LayoutView>(13);
                layoutBuilder.AddComponentParameter(14, global::Localization.StringTable.StringEntry482(), typeof(MainLayout));
                layoutBuilder.AddAttribute(15, global::Localization.StringTable.StringEntry2(), (RenderFragment)(pageBuilder =>
                {
                    pageBuilder.OpenComponent<NoContentsPage>(16);
                    pageBuilder.CloseComponent();
                }));
                layoutBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// These injected properties are set by the container when the component is created. The
        /// null! initializers only silence nullable warnings.
        /// </summary>
        [Inject]
        private SharedLocalizer.SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

        [Inject]
        private SharedLib.Interfaces.State.IUiState UiState { get; set; } = null!;

        [Inject]
        private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = null!;

        [Inject]
        private SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; } = null!;
    }
}
