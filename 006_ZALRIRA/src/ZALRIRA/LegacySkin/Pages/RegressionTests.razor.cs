/*
 * Page at /regression that loads functional test results for the running app version once, showing
 * a spinner until they arrive, then renders them as raw HTML.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Pages {
  [Route ("/regression")]
  public class RegressionTests : ComponentBase {
    string testResults = "";
    bool loading = true;

    [Inject]
    ISystemInfo SystemInfo { get; set; } = null!;

    [Inject]
    ZALRIRA.SharedLib.General.AppSettings Settings { get; set; } = null!;

    protected override async Task OnInitializedAsync () {
      this.testResults = await this.Settings.FunctionalTestResults (this.SystemInfo.ApplicationVersion);
      // Cleared only after the await, so the first render shows the spinner and the render after
      // initialization shows the results.
      this.loading = false;
      }

    protected override void BuildRenderTree (RenderTreeBuilder builder) {
      if (this.loading) {
        builder.OpenComponent<ZALRIRA.LegacySkin.Shared.SpinnerComponent> (0);
        builder.AddAttribute (1, "Message", "Loading test results");
        builder.CloseComponent ();
        builder.AddMarkupContent (2, "\r\n");
        }
      builder.AddMarkupContent (3, "\r\n\r\n");
      // The MarkupString cast makes Blazor insert the text as HTML rather than as encoded text.
      builder.AddContent (4, (MarkupString)this.testResults);
      }
    }
  }
