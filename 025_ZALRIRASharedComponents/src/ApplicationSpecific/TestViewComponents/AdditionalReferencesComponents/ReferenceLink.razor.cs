using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalReferencesComponents;

/// <summary>
/// A Link that will work like the documentation link.  When it is clicked, it will fade out the component preceding it, switching to whatever content is contained in the link.
/// </summary>
public partial class ReferenceLink : ComponentBase
{
    #region Inject

    /// <summary>
    /// SP Config
    /// </summary>
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    /// <summary>
    /// UI State service (Injected)
    /// </summary>
    [Inject] private IUiState UiState { get; set; } = null!;
        
    /// <summary>
    /// String Localize Service (injected)
    /// </summary>
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
        
    /// <summary>
    /// Helper methods for notifying the user tracking service
    /// </summary>
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    #endregion

    #region Parameters

    /// <summary>
    /// Cascading parent that displays us
    /// </summary>
    [CascadingParameter(Name = nameof(AdditionalReferences))] public AdditionalReferences? Parent { get; set; } = null!;
        
    /// <summary>
    /// The link text
    /// </summary>
    [Parameter] public RenderFragment? ChildContent { get; set; }

    /// <summary>
    /// Do we have a visible link
    /// </summary>
    [Parameter] public bool Disabled { get; set; }

    /// <summary>
    /// Callback for when the link is clicked
    /// </summary>
    [Parameter] public EventCallback<MouseEventArgs> OnLinkClicked { get; set; }

    #endregion
    
    #region Local Properties
    
    /// <summary>
    /// Grab an identifier guid so the parent can track the order and rendering for this link.
    /// </summary>
    public Guid Id { get; } = Guid.NewGuid();

    #endregion
    
    #region OnInitialized & Render
    
    /// <inheritdoc />
    protected override void OnInitialized() => this.Parent!.AddLink(this);

    /// <summary>
    /// The Html content that the Additional References type uses to render out the content.  The holder component will hide all other content once the child links are clicked.
    /// </summary>
    public RenderFragment Render => __builder =>
    {
        // The sequence numbers 0 to 4 must stay constant and keep their order, because the diff
        // algorithm matches frames by sequence. If they are reused or reordered, the button state
        // is mismatched across renders.
        __builder.OpenComponent<LinkButton>(0);
        // Binding the callback with this as receiver makes the handler run against this component,
        // which rerenders it after a click.
        __builder.AddComponentParameter(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnLinkClicked));
        __builder.AddComponentParameter(2, "Disabled", Disabled);
        // ChildContent is wrapped into a new fragment so that LinkButton receives it as its own
        // ChildContent. A null ChildContent renders no text.
        __builder.AddAttribute(3, "ChildContent", (RenderFragment)(contentBuilder => contentBuilder.AddContent(4, ChildContent)));
        __builder.CloseComponent();
    };

    #endregion
}
