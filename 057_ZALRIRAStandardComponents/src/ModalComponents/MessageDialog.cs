/*
 * Shows a text message in a modal dialog with a single OK button, and reports closing to the
 * parent through ShowChanged and OnDismiss. Nothing is rendered unless Show is true; when it is,
 * the dialog wraps a Modal and passes it the header, body and footer as render fragments built by
 * the methods below. The OK button and the Modal's own ShowChanged both feed a new Show value into
 * NotifyUpdatedState. That method uses _prevShow to tell a real close from a repeated one.
 */
namespace ZALRIRA.StandardComponents.ModalComponents
{
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using global::ZALRIRA.StandardComponents.ButtonComponents;
    using global::Resources;

    /// <summary>
    ///     Message dialog component for displaying a message to the user
    /// </summary>
    public class MessageDialog : ComponentBase
    {
        /// <summary>
        /// Show as recorded by the last NotifyUpdatedState call. It starts false and is written
        /// nowhere else, so a Show that arrives only as a parameter is not recorded here.
        /// </summary>
        private bool _prevShow;

        /// <summary>
        ///     Whether the modal is open or not
        /// </summary>
        [Parameter]
        public bool Show { get; set; }

        /// <summary>
        ///     Event to notify of changes to Show
        /// </summary>
        [Parameter]
        public EventCallback<bool> ShowChanged { get; set; }

        /// <summary>
        ///     2. Header content to display
        /// </summary>
        [Parameter]
        public string? HeaderText { get; set; }

        /// <summary>
        ///     3. Main dialog content to display
        /// </summary>
        [Parameter]
        [EditorRequired]
        public required string BodyText { get; set; }

        /// <summary>
        ///     The text for the OK button. Defaults to "OK"
        /// </summary>
        [Parameter]
        public string OkButtonText { get; set; } = "OK";

        /// <summary>
        ///     Event to invoke when the dismiss button is clicked. Sets the modal
        ///     to closed by default.
        /// </summary>
        [Parameter]
        public EventCallback OnDismiss { get; set; }

        // The same parameters under the names the Commercial layout passes them with.
        [Parameter] public string? DialogHeaderContent { get => HeaderText; set => HeaderText = value; }
        [Parameter] public string BodyContent { get => BodyText; set => BodyText = value; }
        [Parameter] public string ButtonContent { get => OkButtonText; set => OkButtonText = value; }
        [Parameter] public bool IsOpen { get => Show; set => Show = value; }
        [Parameter] public EventCallback<bool> IsOpenChanged { get => ShowChanged; set => ShowChanged = value; }

        /// <summary>
        /// Runs when the footer button is clicked. Show is cleared before notifying so that
        /// NotifyUpdatedState sees the dialog as closed.
        /// </summary>
        private async Task OnCloseClicked()
        {
            this.Show = false;

            await this.NotifyUpdatedState();
        }

        /// <summary>
        /// OnDismiss fires only on a change from a recorded true to false. For example, with
        /// _prevShow true and Show false, OnDismiss runs, _prevShow becomes false, and then
        /// ShowChanged(false) runs. Calling again with Show still false skips OnDismiss, but
        /// ShowChanged still fires.
        /// </summary>
        private async Task NotifyUpdatedState()
        {
            if (!this.Show && this._prevShow != this.Show && this.OnDismiss.HasDelegate)
            {
                await this.OnDismiss.InvokeAsync();
            }

            // Recorded after OnDismiss so that the next call compares against this value.
            this._prevShow = this.Show;

            if (this.ShowChanged.HasDelegate)
            {
                await this.ShowChanged.InvokeAsync(this.Show);
            }
        }

        /// <summary>
        /// Receives the Modal's ShowChanged, so a close from inside the Modal takes the same
        /// notification path as the OK button.
        /// </summary>
        private Task OnShowChanged(bool show)
        {
            this.Show = show;

            return this.NotifyUpdatedState();
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // When Show is false the whole subtree, including the Modal, is left out of the render
            // tree.
            if (this.Show)
            {
                __builder.OpenElement(0, "div");
                __builder.AddAttribute(1, "class", StringResources.GetString142());
                __builder.AddAttribute(2, StringResources.GetString143());
                __builder.OpenComponent<Modal>(3);
                __builder.AddComponentParameter(4, StringResources.GetString144(), true);
                __builder.AddComponentParameter(5, StringResources.GetString145(), true);
                __builder.AddComponentParameter(6, StringResources.GetString146(), this.Show);
                // Binds the Modal's change callback to this component, so the Modal's state
                // changes come back through OnShowChanged.
                __builder.AddComponentParameter(7, StringResources.GetString147(), EventCallback.Factory.Create<bool>(this, this.OnShowChanged));
                // Header, body and footer are passed as method-group render fragments. Their
                // frames take sequence numbers 9–12, 14–17 and 19–22, which fill the gaps left
                // here.
                __builder.AddAttribute(8, StringResources.GetString148(), (RenderFragment)this.RenderHeader);
                __builder.AddAttribute(13, StringResources.GetString149(), (RenderFragment)this.RenderBody);
                __builder.AddAttribute(18, StringResources.GetString150(), (RenderFragment)this.RenderFooter);
                __builder.CloseComponent();
                __builder.CloseElement();
            }
        }

        private void RenderHeader(RenderTreeBuilder builder)
        {
            // With no header text, the header fragment renders nothing.
            if (this.HeaderText != null)
            {
                builder.OpenElement(9, StringResources.GetString152());
                builder.AddAttribute(10, "class", StringResources.GetString153());
                builder.AddAttribute(11, StringResources.GetString143());
                // Casting to MarkupString inserts the text as HTML markup rather than as encoded
                // text. The same applies to the body and the button text.
                builder.AddContent(12, (MarkupString)this.HeaderText);
                builder.CloseElement();
            }
        }

        private void RenderBody(RenderTreeBuilder builder)
        {
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class");
            builder.AddAttribute(16, StringResources.GetString143());
            builder.AddContent(17, (MarkupString)this.BodyText);
            builder.CloseElement();
        }

        private void RenderFooter(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Button>(19);
            // The button's click is wired to OnCloseClicked, which closes the dialog and notifies
            // the parent.
            builder.AddComponentParameter(20, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, this.OnCloseClicked));
            builder.AddAttribute(21, StringResources.GetString2(), (RenderFragment)this.RenderOkButtonText);
            builder.CloseComponent();
        }

        private void RenderOkButtonText(RenderTreeBuilder builder)
        {
            builder.AddContent(22, (MarkupString)this.OkButtonText);
        }
    }
}
