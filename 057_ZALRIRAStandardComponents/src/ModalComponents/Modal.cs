namespace ZALRIRA.StandardComponents.ModalComponents
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Web;
    using global::Resources;

    /// <summary>
    ///     Modal component for displaying modal messages/dialogs to the user
    /// </summary>
    public class Modal : ComponentBase
    {
        /// <summary>
        /// Per-instance id, so several modals on one page get distinct element ids. The header's id
        /// and an attribute on the inner element share the same prefix plus _id and must stay in
        /// step.
        /// </summary>
        private readonly String _id = Guid.NewGuid().ToString();
        /// <summary>
        /// Open state kept apart from the Show parameter, so the dismiss button can close the modal
        /// even if the parent ignores ShowChanged. It starts false, so a first render with Show
        /// true counts as a change.
        /// </summary>
        private Boolean _show;

        /// <summary>
        ///     Header content to display
        /// </summary>
        [Parameter]
        public RenderFragment? HeaderContent { get; set; }

        /// <summary>
        ///     Main dialog content to display
        /// </summary>
        [Parameter]
        public RenderFragment? BodyContent { get; set; }

        /// <summary>
        ///     Footer content to display
        /// </summary>
        [Parameter]
        public RenderFragment? FooterContent { get; set; }

        /// <summary>
        ///     Whether to hide the dismiss button or not. It is considered best practice
        ///     to not have a dismiss button if there is a footer button to dismiss the modal
        /// </summary>
        [Parameter]
        public Boolean HideDismiss { get; set; }

        /// <summary>
        ///     Whether the modal corners are rounded or not
        /// </summary>
        [Parameter]
        public Boolean RoundedCorners { get; set; }

        /// <summary>
        ///     Whether the modal is open or not
        /// </summary>
        [Parameter]
        public Boolean Show { get; set; }

        /// <summary>
        ///     Event to notify of changes to Show
        /// </summary>
        [Parameter]
        public EventCallback<bool> ShowChanged { get; set; }

        /// <summary>
        ///     Any additional CSS classes defined
        /// </summary>
        [Parameter]
        public String? AdditionalCssClass { get; set; }

        /// <summary>
        ///     Event to invoke when the dismiss button is clicked. Sets the modal
        ///     to closed by default.
        /// </summary>
        [Parameter]
        public EventCallback OnDismissClicked { get; set; }

        /// <summary>
        ///     Attributes applied to the container div
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)]
        public Dictionary<string, object>? AdditionalContainerAttributes { get; set; }

        /// <summary>
        /// ShowChanged is raised only when the parameter differs from the internal state. A parent
        /// re-rendering with the echoed value causes no further notification.
        /// </summary>
        protected override Task OnParametersSetAsync()
        {
            if (this._show != this.Show)
            {
                this._show = this.Show;

                if (this.ShowChanged.HasDelegate)
                {
                    return this.ShowChanged.InvokeAsync(this._show);
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// OnDismissClicked runs before the state is cleared. The component's own re-render after
        /// the event hides it, with or without a ShowChanged handler.
        /// </summary>
        private async Task OnCloseClicked()
        {
            if (this.OnDismissClicked.HasDelegate)
            {
                await this.OnDismissClicked.InvokeAsync();
            }

            // The Show parameter is unchanged here. If the parent never passes false and later
            // re-renders with Show still true, the mismatch reopens the modal.
            this._show = false;


            if (this.ShowChanged.HasDelegate)
            {
                await this.ShowChanged.InvokeAsync(this._show);
            }
        }

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Rendering follows the internal state, not the Show parameter directly.
            if (this._show)
            {
                __builder.OpenElement(0, "div");
                // A null AdditionalCssClass leaves a trailing space in the class value.
                __builder.AddAttribute(1, "class", StringResources.GetString154() + (this.RoundedCorners ? StringResources.GetString155() : String.Empty) + " " + this.AdditionalCssClass);
                __builder.AddAttribute(2, StringResources.GetString4(), this._id);
                // Captured attributes are added after the two above. Blazor keeps the later value
                // for a duplicate name, so these can override them.
                __builder.AddMultipleAttributes(3, this.AdditionalContainerAttributes);
                __builder.AddAttribute(4, StringResources.GetString156());
                __builder.OpenElement(5, StringResources.GetString64());
                __builder.AddAttribute(6, "class", StringResources.GetString157());
                __builder.AddAttribute(7, StringResources.GetString66(), StringResources.GetString29());
                __builder.AddAttribute(8, StringResources.GetString89(), StringResources.GetString158() + this._id);
                __builder.AddAttribute(9, StringResources.GetString156());
                // With HideDismiss set, the modal closes only through the Show parameter or
                // controls placed in FooterContent.
                if (!this.HideDismiss)
                {
                    __builder.OpenElement(10, "div");
                    __builder.AddAttribute(11, "class", StringResources.GetString159());
                    __builder.AddAttribute(12, StringResources.GetString156());
                    __builder.OpenElement(13, StringResources.GetString31());
                    __builder.AddAttribute<MouseEventArgs>(14, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, this.OnCloseClicked));
                    __builder.AddAttribute(15, StringResources.GetString156());
                    __builder.AddContent(16, StringResources.GetString160());
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                if (this.HeaderContent != null)
                {
                    __builder.OpenElement(17, "div");
                    __builder.AddAttribute(18, "class", StringResources.GetString161());
                    __builder.AddAttribute(19, StringResources.GetString4(), StringResources.GetString158() + this._id);
                    __builder.AddAttribute(20, StringResources.GetString156());
                    __builder.AddContent(21, this.HeaderContent);
                    __builder.CloseElement();
                }
                // The body wrapper is always rendered, even when BodyContent is null; header and
                // footer wrappers are omitted when null.
                __builder.OpenElement(22, "div");
                __builder.AddAttribute(23, "class", StringResources.GetString162());
                __builder.AddAttribute(24, StringResources.GetString156());
                __builder.AddContent(25, this.BodyContent);
                __builder.CloseElement();
                if (this.FooterContent != null)
                {
                    __builder.OpenElement(26, "div");
                    __builder.AddAttribute(27, "class", StringResources.GetString163());
                    __builder.AddAttribute(28, StringResources.GetString156());
                    __builder.AddContent(29, this.FooterContent);
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.CloseElement();
            }
        }
    }
}
