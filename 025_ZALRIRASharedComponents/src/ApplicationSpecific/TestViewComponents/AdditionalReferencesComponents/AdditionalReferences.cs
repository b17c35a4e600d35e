/*
 * Wraps its child content in a cascading value that exposes the component itself, so descendants
 * can register reference links through AddLink. Registered links are kept in a private list and
 * rendered after the child content, inside a references block with an icon and a localized
 * heading. The block appears only once at least one link is stored, and each AddLink that stores a
 * link triggers a re-render.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.IconComponents;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalReferencesComponents;

public class AdditionalReferences : ComponentBase
{
  protected override void BuildRenderTree(RenderTreeBuilder __builder)
  {
    // The cascade is named nameof(AdditionalReferences) and its value is this instance, so a
    // descendant taking a cascading parameter of this type under that name receives the component
    // and can call AddLink.
    __builder.OpenComponent<CascadingValue<AdditionalReferences>>(0);
    __builder.AddComponentParameter(1, "Name", nameof(AdditionalReferences));
    __builder.AddComponentParameter(2, "Value", this);
    __builder.AddComponentParameter(3, "ChildContent", (RenderFragment)BuildReferencesContent);
    __builder.CloseComponent();
  }

  [Parameter]
  public RenderFragment? ChildContent { get; set; }

  [Parameter]
  public bool HideFromScreenReader { get; set; }

  public void AddLink(ReferenceLink link)
  {
    // Links are deduplicated by Id: a link whose Id is already present is ignored without
    // re-rendering, so the first registered instance is kept.
    if (_links.Any(existing => existing.Id == link.Id))
    {
      return;
    }

    _links.Add(link);
    StateHasChanged();
  }

  [Inject]
  private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;

  [Inject]
  private IUiState UiState { get; set; } = default!;

  [Inject]
  private ILocalizeContext LocalizeContext { get; set; } = default!;

  [Inject]
  private IInteractionTrackerService EventTrackerService { get; set; } = default!;

  private List<ReferenceLink> _links = new List<ReferenceLink>();

  private void BuildReferencesContent(RenderTreeBuilder __builder)
  {
    __builder.AddContent(4, ChildContent);
    // With no links, only the child content is rendered.
    if (_links.Any())
    {
      __builder.OpenElement(5, "div");
      __builder.AddAttribute(6, "class", "references-header-content");
      // When HideFromScreenReader is false the value is null, which makes Blazor omit the
      // aria-hidden attribute; when true it renders as "true".
      __builder.AddAttribute(7, "aria-hidden", HideFromScreenReader ? HideFromScreenReader.ToString().ToLower() : null);
      __builder.OpenComponent<Icon>(9);
      __builder.AddComponentParameter(10, "Name", IconName.Reference);
      __builder.AddComponentParameter(11, "Size", FluentSize.Large);
      __builder.CloseComponent();
      __builder.AddMarkupContent(12, "<br />");
      __builder.OpenElement(13, "div");
      __builder.AddAttribute(14, "class", "references-body-content");
      __builder.OpenElement(16, "div");
      __builder.AddAttribute(17, "class", "reference-header-text");
      __builder.AddContent(19, SharedLocalizerService.Localized.ReferenceDocumentsAvailableMessage);
      __builder.CloseElement();
      __builder.OpenElement(21, "span");
      __builder.AddAttribute(22, "class", "documents");
      // Links render in the order they were added.
      foreach (var link in _links)
      {
        __builder.AddContent(24, link.Render);
      }
      __builder.CloseElement();
      __builder.CloseElement();
      __builder.CloseElement();
    }
  }
}
