/*
 * Renders one carousel slide that registers with the enclosing Carousel on initialization and is
 * drawn through its Render fragment. A click runs the caller's callback, then asks the Carousel to
 * activate this item by its index. During rendering, ItemIndex sets the slide's id and Active sets
 * its class and state attributes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Resources;

namespace ZALRIRA.StandardComponents.CarouselComponents;

public class CarouselItem : ComponentBase
{
    [CascadingParameter(Name = "Parent")]
    public Carousel Parent { get; set; } = null!;

    [Parameter]
    public RenderFragment ChildContent { get; set; } = null!;

    [Parameter]
    public EventCallback<CarouselItem> OnClicked { get; set; }

    /// <summary>
    /// The same callback under the name the Standard skin passes it with.
    /// </summary>
    [Parameter]
    public EventCallback<CarouselItem> OnChange { get => OnClicked; set => OnClicked = value; }

    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalContainerAttributes { get; set; } = null!;

    /// <summary>
    /// These are plain properties, not parameters, so markup can't set them; rendering uses
    /// whatever value code has assigned.
    /// </summary>
    public int ItemIndex { get; set; }

    public bool Active { get; set; }

    public RenderFragment Render => RenderItem;

    protected override void OnInitialized()
    {
        Parent.AddItem(this);
    }

    private async Task HandleClickAsync()
    {
        if (OnClicked.HasDelegate)
        {
            // The callback is awaited before activation, so it sees this item before SetActiveItem
            // runs.
            await OnClicked.InvokeAsync(this);
        }

        await Parent.SetActiveItem(ItemIndex);
    }

    private void RenderItem(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, StringResources.GetString3());
        // For example, at ItemIndex 2 the id is the Carousel's Id, a resource separator, then "2".
        builder.AddAttribute(1, StringResources.GetString4(), Parent.Id + StringResources.GetString289() + ItemIndex.ToString());
        builder.AddAttribute(2, StringResources.GetString5(), StringResources.GetString294() + (Active ? StringResources.GetString291() : string.Empty));
        builder.AddAttribute(3, StringResources.GetString295(), Active.ToString().ToLower());
        builder.AddAttribute(4, StringResources.GetString17(), StringResources.GetString276());
        builder.AddAttribute(5, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, HandleClickAsync));
        // Added last, so a caller attribute with the same name overrides the fixed id or class.
        builder.AddMultipleAttributes(6, AdditionalContainerAttributes);
        builder.AddContent(7, ChildContent);
        builder.CloseElement();
    }
}
