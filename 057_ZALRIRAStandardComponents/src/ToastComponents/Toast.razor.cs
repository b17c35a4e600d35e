/*
 * Shows a stack of notifications pushed by an injected toast service. The component subscribes to
 * the service's OnToast event on initialization and unsubscribes on disposal. Each message is
 * copied into an ActiveToast and kept in _toasts, the list the render loop reads. Showing and
 * removing both run on the component's dispatcher. Removal has two phases: a toast is first marked
 * as leaving and re-rendered, then dropped after a fixed delay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Resources;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardComponents.ToastComponents
{
    public class Toast : ComponentBase, IDisposable
    {
        [Inject]
        IToastService ToastService { get; set; }

        private readonly List<ActiveToast> _toasts = new List<ActiveToast>();

        protected override void OnInitialized()
        {
            ToastService.OnToast += ShowToast;
        }

        void ShowToast(ToastMessage msg)
        {
            // The event may be raised outside the renderer's context, so the list changes and
            // renders below go through InvokeAsync. Its task is not awaited, so the service's call
            // returns at once.
            var active = new ActiveToast(msg);

            // Emulate that it first disappears before it will be reused

            InvokeAsync(async () =>
            {
                // Selects earlier toasts with the same Instance whose own DeleteWhenInstanceReused
                // flag is set. ToList takes a copy because RemoveToast changes _toasts, which
                // cannot be enumerated while it is being modified.
                var toasts = this._toasts.Where(t => t.Instance.Equals(active.Instance) && t.DeleteWhenInstanceReused).ToList();

                // Each removal is awaited in turn, so with two matching toasts the new one appears
                // only after about 700 ms of leaving animations.
                foreach (var toast in toasts)
                    await RemoveToast(toast.Id);

                _toasts.Add(active);
                StateHasChanged();

                // A DurationMs of zero or less keeps the toast until its close button is clicked.
                // With 3000, the toast starts leaving after 3000 ms and is gone about 350 ms
                // later.
                if (active.DurationMs > 0)
                {
                    await Task.Delay(active.DurationMs);
                    await RemoveToast(active.Id);
                }
            });
           
        }

        async Task RemoveToast(Guid id)
        {
            var toast = _toasts.FirstOrDefault(t => t.Id == id);
            // Returns quietly when the toast is already gone or already leaving, so a timer expiry
            // and a close click on the same toast remove it only once.
            if (toast == null || toast.IsLeaving) return;

            // Animation
            toast.IsLeaving = true;
            // This render switches the toast's class to its leaving variant while the toast stays
            // in the list.
            StateHasChanged();

            // Gives the leaving animation 350 ms before the entry is dropped.
            await Task.Delay(350);

            _toasts.Remove(toast);
            StateHasChanged();
        }

        /// <summary>
        /// Detaches the handler so the service no longer calls into this component after it is
        /// removed.
        /// </summary>
        public void Dispose() =>
            ToastService.OnToast -= ShowToast;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, StringResources.GetString3());
            __builder.AddAttribute(1, StringResources.GetString5(), StringResources.GetString20());
            __builder.AddAttribute(2, StringResources.GetString21());

            foreach (var toast in _toasts)
            {
                __builder.OpenElement(3, StringResources.GetString3());
                // The class combines a prefix, the lowercase toast type and either the leaving or
                // the normal state class, so IsLeaving alone changes the toast's look.
                __builder.AddAttribute(4, StringResources.GetString5(),
                    StringResources.GetString22() + toast.Type.ToString().ToLower() + StringResources.GetString13() +
                    (toast.IsLeaving ? StringResources.GetString24() : StringResources.GetString23()));
                __builder.AddAttribute(5, StringResources.GetString17(), StringResources.GetString25());
                __builder.AddAttribute(6, StringResources.GetString26(), StringResources.GetString27());
                __builder.AddAttribute(7, StringResources.GetString28(), StringResources.GetString29());
                __builder.AddAttribute(8, StringResources.GetString21());

                __builder.OpenElement(9, StringResources.GetString3());
                __builder.AddAttribute(10, StringResources.GetString5(), StringResources.GetString30());
                __builder.AddAttribute(11, StringResources.GetString21());

                __builder.OpenElement(12, StringResources.GetString31());
                __builder.AddAttribute(13, StringResources.GetString5(), StringResources.GetString32());
                __builder.AddAttribute(14, StringResources.GetString21());
                // Info, Success and Warning each get their own icon markup, and any other type
                // value falls to the default icon.
                switch (toast.Type)
                {
                    case ToastType.Info:
                        __builder.AddMarkupContent(15, StringResources.GetString33());
                        break;
                    case ToastType.Success:
                        __builder.AddMarkupContent(16, StringResources.GetString34());
                        break;
                    case ToastType.Warning:
                        __builder.AddMarkupContent(17, StringResources.GetString35());
                        break;
                    default:
                        __builder.AddMarkupContent(18, StringResources.GetString36());
                        break;
                }
                __builder.CloseElement();

                __builder.AddMarkupContent(19, StringResources.GetString37());

                __builder.OpenElement(20, StringResources.GetString38());
                __builder.AddAttribute(21, StringResources.GetString5(), StringResources.GetString39());
                __builder.AddAttribute(22, StringResources.GetString21());
                __builder.AddContent(23, toast.Title);
                __builder.CloseElement();

                __builder.AddMarkupContent(24, StringResources.GetString37());

                __builder.OpenElement(25, StringResources.GetString40());
                __builder.AddAttribute(26, StringResources.GetString41(), StringResources.GetString40());
                __builder.AddAttribute(27, StringResources.GetString5(), StringResources.GetString42());
                __builder.AddAttribute(28, StringResources.GetString43(), StringResources.GetString44());
                // The close button goes through the same two-phase RemoveToast as the timer.
                __builder.AddAttribute(29, StringResources.GetString19(), EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveToast(toast.Id)));
                __builder.AddAttribute(30, StringResources.GetString21());
                __builder.AddMarkupContent(31, StringResources.GetString45());
                __builder.CloseElement();

                __builder.CloseElement();

                if (!string.IsNullOrWhiteSpace(toast.Message))
                {
                    __builder.OpenElement(32, StringResources.GetString3());
                    __builder.AddAttribute(33, StringResources.GetString5(), StringResources.GetString46());
                    __builder.AddAttribute(34, StringResources.GetString21());
                    __builder.AddContent(35, toast.Message);
                    __builder.CloseElement();
                }

                // Only timed toasts get this nested indicator, which embeds DurationMs in one of
                // its attribute values. Toasts that never expire get none.
                if (toast.DurationMs > 0)
                {
                    __builder.OpenElement(36, StringResources.GetString3());
                    __builder.AddAttribute(37, StringResources.GetString5(), StringResources.GetString47());
                    __builder.AddAttribute(38, StringResources.GetString21());
                    __builder.OpenElement(39, StringResources.GetString3());
                    __builder.AddAttribute(40, StringResources.GetString5(), StringResources.GetString48() + toast.Type.ToString().ToLower());
                    __builder.AddAttribute(41, StringResources.GetString49(), StringResources.GetString50() + toast.DurationMs.ToString() + StringResources.GetString51());
                    __builder.AddAttribute(42, StringResources.GetString21());
                    __builder.CloseElement();
                    __builder.CloseElement();
                }

                __builder.CloseElement();
            }

            __builder.CloseElement();
        }
    }

    /// <summary>
    /// Snapshot of a ToastMessage taken when it is shown. Only IsLeaving changes afterwards, set by
    /// RemoveToast to start the exit phase.
    /// </summary>
    public class ActiveToast
    {
        public ActiveToast(ToastMessage msg)
        {
            Instance = msg.Instance;
            Id = msg.Id;
            Title = msg.Title;
            Message = msg.Message;
            Type = msg.Type;
            DurationMs = msg.DurationMs;
            DeleteWhenInstanceReused = msg.DeleteWhenInstanceReused;
        }

        public string Instance { get; }
        public Guid Id { get; }
        public string Title { get; }
        public string Message { get; }
        public ToastType Type { get; }
        public int DurationMs { get; }
        public bool DeleteWhenInstanceReused { get; }
        public bool IsLeaving { get; set; }
    }
}
