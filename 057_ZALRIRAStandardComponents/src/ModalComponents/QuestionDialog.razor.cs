/*
 * Renders a question dialog by wrapping a Modal component around an optional title, the question
 * content and a Cancel and a Confirm button, and keeps its Show state in step with a two-way bound
 * parent value. OnParametersSetAsync compares incoming parameters with the last values it saw and
 * re-renders only when one changed. Opening the dialog also arms a focus reset, which
 * OnAfterRenderAsync carries out on the confirm button once that button has rendered. Clicks run
 * OnConfirm or OnCancel, which call the parent's callback and may then close the dialog through
 * SetShowAsync and OnShowChanged, the path that raises OnDismissed and ShowChanged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using ZALRIRA.StandardComponents.ButtonComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Resources;

namespace ZALRIRA.StandardComponents.ModalComponents
{
    public class QuestionDialog : ComponentBase
    {
        /// <summary>
        /// The null! initializer only satisfies nullable analysis; the value is set by injection
        /// when the component is created.
        /// </summary>
        [Inject] private IJSRuntime JsRuntime { get; [param: AllowNull] set; } = null!;
        [Parameter] public bool Show { get; set; }
        [Parameter] public EventCallback<bool> ShowChanged { get; set; }
        [Parameter] public RenderFragment? TitleContent { get; set; }
        [Parameter] public required RenderFragment QuestionContent { get; set; }
        [Parameter] public string? AddContainerCssClasses { get; set; }
        [Parameter] public bool RoundedCorners { get; set; } = false;
        [Parameter] public bool HideDismiss { get; set; } = false;
        [Parameter] public string? CancelButtonCss { get; set; }
        [Parameter] public string? ConfirmButtonCss { get; set; }
        [Parameter] public bool ShowConfirmFirst { get; set; } = false;
        [Parameter] public bool DisableCancel { get; set; } = false;
        [Parameter] public bool DisableConfirm { get; set; } = false;
        [Parameter] public ButtonSize CancelButtonSize { get; set; } = ButtonSize.Small;
        [Parameter] public ButtonSize ConfirmButtonSize { get; set; } = ButtonSize.Small;
        [Parameter] public ButtonStyle CancelButtonStyle { get; set; } = ButtonStyle.Secondary;
        [Parameter] public ButtonStyle ConfirmButtonStyle { get; set; } = ButtonStyle.Primary;
        [Parameter] public ButtonType CancelButtonType { get; set; } = ButtonType.Solid;
        [Parameter] public ButtonType ConfirmButtonType { get; set; } = ButtonType.Solid;
        [Parameter] public string CancelButtonTitle { get; set; } = "Cancel";
        [Parameter] public string ConfirmButtonTitle { get; set; } = "Confirm";
        [Parameter] public EventCallback OnDismissed { get; set; }
        [Parameter] public EventCallback OnDismissClicked { get; set; }
        [Parameter] public EventCallback OnCancelClicked { get; set; }
        [Parameter] public EventCallback OnConfirmClicked { get; set; }
        /// <summary>
        /// When either flag is false, the matching button still calls its callback but leaves Show
        /// unchanged, so the parent decides when to close.
        /// </summary>
        [Parameter] public bool DismissOnCancel { get; set; } = true;
        [Parameter] public bool DismissOnConfirm { get; set; } = true;

        /// <summary>
        /// Starts true, so the first render that captures the confirm button also focuses it.
        /// </summary>
        private bool _resetFocus = true;

        /// <summary>
        /// The import call runs once, on first access, and the cached task is reused after that.
        /// </summary>
        private Task<IJSObjectReference> Module => _module ??= JsRuntime.InvokeAsync<IJSObjectReference>("import", "./_content/ZALRIRA.StandardComponents/ModalComponents/QuestionDialog.js").AsTask();
        private Task<IJSObjectReference>? _module;

        /// <summary>
        /// These hold the values seen in the last parameter pass, so a pass that repeats them
        /// causes no extra render or callback.
        /// </summary>
        private bool _prevShow = false;
        private bool _prevDisableConfirm = false;
        private bool _prevDisableCancel = false;
        
        /// <summary>
        /// Example: the parent sets Show to true while _prevShow is false, so _prevShow becomes
        /// true, focus is re-armed, ShowChanged(true) is raised and a render is queued. A later
        /// pass that still has Show true changes nothing.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            var needsRender = false;
            if (_prevShow != Show)
            {
                _prevShow = Show;
                needsRender = true;
                if (Show)
                    _resetFocus = true;

                // This echoes a Show change that came from the parent back through ShowChanged.
                if (ShowChanged.HasDelegate)
                    await ShowChanged.InvokeAsync(Show);
            }

            if(_prevDisableCancel != DisableCancel)
            {
                _prevDisableCancel = DisableCancel;
                needsRender = true;
            }

            if (_prevDisableConfirm != DisableConfirm)
            {
                _prevDisableConfirm = DisableConfirm;
                needsRender = true;
            }

            if (needsRender)
                await InvokeAsync(StateHasChanged);
        }
        
        /// <summary>
        /// If the confirm button has not rendered yet, the reference stays null and the flag stays
        /// set until a later render captures it.
        /// </summary>
        protected override Task OnAfterRenderAsync(bool firstRender)
        {
            if (_resetFocus && _confirmButtonRef is not null)
            {
                // Clearing the flag before focusing means later renders leave the user's focus
                // alone.
                _resetFocus = false;
                return _confirmButtonRef.FocusAsync().AsTask();
            }
            return base.OnAfterRenderAsync(firstRender);
        }

        private Button? _confirmButtonRef;

        /// <summary>
        /// Does nothing while DisableConfirm is true, even if a click arrives.
        /// </summary>
        private async Task OnConfirm()
        {
            if (!DisableConfirm)
            {
                if (OnConfirmClicked.HasDelegate)
                    await OnConfirmClicked.InvokeAsync();
                
                // This clears Show and reports the close through ShowChanged and OnDismissed, so
                // the page's bound value is updated as well.
                if (DismissOnConfirm)
                    await SetShowAsync(false);
            }
        }

        private async Task OnCancel()
        {
            if (!DisableCancel)
            {
                if (OnCancelClicked.HasDelegate)
                    await OnCancelClicked.InvokeAsync();
                
                if (DismissOnCancel)
                    await SetShowAsync(false);
            }
        }

        /// <summary>
        /// Unlike confirm and cancel, this sets Show directly and raises neither ShowChanged nor
        /// OnDismissed here.
        /// </summary>
        private async Task OnDismiss()
        {
            if (OnDismissClicked.HasDelegate) 
                await OnDismissClicked.InvokeAsync();
            Show = false;
        }

        /// <summary>
        /// Also handed to the Modal as its bool callback, so a Show change the modal reports goes
        /// through the same path as confirm and cancel.
        /// </summary>
        private Task SetShowAsync(bool value)
        {
            Show = value;
            return OnShowChanged();
        }

        /// <summary>
        /// Example: closing while _prevShow is true raises OnDismissed once, sets _prevShow to
        /// false, then raises ShowChanged(false). A repeated close skips OnDismissed but still
        /// raises ShowChanged.
        /// </summary>
        private async Task OnShowChanged()
        {
            Console.WriteLine(StringResources.GetString367());
            if (!Show && _prevShow != Show && OnDismissed.HasDelegate)
                await OnDismissed.InvokeAsync();

            // Updating _prevShow here means that when the parent passes the same Show back,
            // OnParametersSetAsync sees no change and does not raise ShowChanged again.
            _prevShow = Show;
            if (ShowChanged.HasDelegate)
                await ShowChanged.InvokeAsync(Show);
        }

        /// <summary>
        /// Lets outside code request a re-render through the component's dispatcher, for state that
        /// the parameter checks do not track.
        /// </summary>
        public Task RefreshAsync()
        {
            return InvokeAsync(StateHasChanged);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, StringResources.GetString3());
            // The attribute value is one resource string, followed by a second resource string and
            // AddContainerCssClasses only when that text is not blank. Otherwise null is appended,
            // which adds nothing.
            builder.AddAttribute(1, StringResources.GetString5(), StringResources.GetString164() + (!string.IsNullOrWhiteSpace(AddContainerCssClasses) ? StringResources.GetString13() + AddContainerCssClasses : null));
            builder.AddAttribute(2, StringResources.GetString165());
            builder.OpenComponent<Modal>(3);
            builder.AddComponentParameter(4, StringResources.GetString82(), StringResources.GetString166());
            builder.AddComponentParameter(5, StringResources.GetString144(), RoundedCorners);
            builder.AddComponentParameter(6, StringResources.GetString145(), HideDismiss);
            builder.AddComponentParameter(7, StringResources.GetString167(), EventCallback.Factory.Create(this, OnDismiss));
            builder.AddComponentParameter(8, StringResources.GetString146(), Show);
            builder.AddComponentParameter(9, StringResources.GetString147(), EventCallback.Factory.Create<bool>(this, SetShowAsync));
            // The fragment renders nothing when TitleContent is null, but it is still passed to
            // the modal.
            builder.AddAttribute(10, StringResources.GetString148(), (RenderFragment)(titleBuilder =>
            {
                if (TitleContent != null)
                    titleBuilder.AddContent(11, TitleContent);
            }));
            builder.AddAttribute(12, StringResources.GetString149(), (RenderFragment)(questionBuilder =>
            {
                questionBuilder.AddContent(13, QuestionContent);
            }));
            builder.AddAttribute(14, StringResources.GetString150(), (RenderFragment)BuildButtons);
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Both orders capture the confirm button's reference, so focusing works whichever button
        /// comes first. Each branch has its own sequence numbers, so the diff treats the two
        /// layouts as different content.
        /// </summary>
        private void BuildButtons(RenderTreeBuilder builder)
        {
            if (ShowConfirmFirst)
            {
                builder.OpenComponent<Button>(15);
                builder.AddComponentParameter(16, StringResources.GetString92(), ConfirmButtonType);
                builder.AddComponentParameter(17, StringResources.GetString91(), ConfirmButtonSize);
                builder.AddComponentParameter(18, StringResources.GetString93(), ConfirmButtonStyle);
                builder.AddComponentParameter(19, StringResources.GetString76(), ConfirmButtonCss);
                builder.AddComponentParameter(20, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, OnConfirm));
                // The title is inserted as markup rather than encoded text.
                builder.AddAttribute(21, StringResources.GetString2(), (RenderFragment)(titleBuilder => titleBuilder.AddContent(22, (MarkupString)ConfirmButtonTitle)));
                builder.AddComponentReferenceCapture(23, component => _confirmButtonRef = (Button)component);
                builder.CloseComponent();
                // The same resource markup sits between the buttons in both orders.
                builder.AddMarkupContent(24, StringResources.GetString37());
                builder.OpenComponent<Button>(25);
                builder.AddComponentParameter(26, StringResources.GetString92(), CancelButtonType);
                builder.AddComponentParameter(27, StringResources.GetString91(), CancelButtonSize);
                builder.AddComponentParameter(28, StringResources.GetString93(), CancelButtonStyle);
                builder.AddComponentParameter(29, StringResources.GetString76(), CancelButtonCss);
                builder.AddComponentParameter(30, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, OnCancel));
                builder.AddAttribute(31, StringResources.GetString2(), (RenderFragment)(titleBuilder => titleBuilder.AddContent(32, (MarkupString)CancelButtonTitle)));
                builder.CloseComponent();
                return;
            }

            // Default order: Cancel first, then Confirm.
            builder.OpenComponent<Button>(33);
            builder.AddComponentParameter(34, StringResources.GetString92(), CancelButtonType);
            builder.AddComponentParameter(35, StringResources.GetString91(), CancelButtonSize);
            builder.AddComponentParameter(36, StringResources.GetString93(), CancelButtonStyle);
            builder.AddComponentParameter(37, StringResources.GetString76(), CancelButtonCss);
            builder.AddComponentParameter(38, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, OnCancel));
            builder.AddAttribute(39, StringResources.GetString2(), (RenderFragment)(titleBuilder => titleBuilder.AddContent(40, (MarkupString)CancelButtonTitle)));
            builder.CloseComponent();
            builder.AddMarkupContent(41, StringResources.GetString37());
            builder.OpenComponent<Button>(42);
            builder.AddComponentParameter(43, StringResources.GetString92(), ConfirmButtonType);
            builder.AddComponentParameter(44, StringResources.GetString91(), ConfirmButtonSize);
            builder.AddComponentParameter(45, StringResources.GetString93(), ConfirmButtonStyle);
            builder.AddComponentParameter(46, StringResources.GetString76(), ConfirmButtonCss);
            builder.AddComponentParameter(47, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, OnConfirm));
            builder.AddAttribute(48, StringResources.GetString2(), (RenderFragment)(titleBuilder => titleBuilder.AddContent(49, (MarkupString)ConfirmButtonTitle)));
            builder.AddComponentReferenceCapture(50, component => _confirmButtonRef = (Button)component);
            builder.CloseComponent();
        }
    }
}
