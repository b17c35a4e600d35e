/*
 * Renders the customer feedback page as a hand-built render tree: a header, a helpfulness radio
 * group and a free-text message, both bound into a private Info model, a privacy consent block,
 * and Back and Send buttons. The Send button stays disabled, and the consent block stays shown,
 * until the injected registry reports that the user agreed. The consent button sets that flag, and
 * the re-render after the click hides the block and enables sending. Sending passes the chosen
 * option and the message to the framework controller, then navigates to the app root.
 */
using System;
using System.Linq.Expressions;
using Interfaces;
using ZALRIRA.LegacySkin.Shared;
using static ZALRIRA.SharedLocalizer.SharedLocalizerContext;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ZALRIRA.LegacySkin.Pages;

[Route("/customerfeedback")]
public class CustomerFeedback : ComponentBase
{
    /// <summary>
    /// Added as a valueless attribute to every element this component emits, including the literal
    /// br markup, so that style rules keyed on it match only this page's elements.
    /// </summary>
    private const string CssScope = "b-nm722t8a2r";

    [Inject]
    private IWindowsRegistry WindowsRegistry { get; set; }
    [Inject]
    private IFrameworkController FrameworkController { get; set; }
    [Inject]
    private ViewModel Model { get; set; }
    [Inject]
    private LocalizedContent Localizer { get; set; }
    [Inject]
    private NavigationManager NavigationManager { get; set; }

    /// <summary>
    /// Form state for one page visit, holding the selected radio value and the textarea text; both
    /// are read only when Send is clicked.
    /// </summary>
    private Info info = new();

    protected override void OnInitialized()
    {
        // Each initialization starts from the defaults in Info, so the "Yes" option is preselected
        // and the message is empty.
        info = new Info();
        base.OnInitialized();
    }

    private void UserAgreedToPrivacyStatement()
    {
        // The click callback's receiver is this component, so it re-renders afterwards; the next
        // render then skips the consent block and leaves Send enabled.
        WindowsRegistry.UserAgreedToPrivacyStatement = true;
    }

    private void SendFeedback()
    {
        // IsHelpful is one of the radio values "Yes", "No" or "NotSure", and the message can be
        // empty; "Home" is passed as a fixed third argument on every send.
        FrameworkController.SendFeedback(info.IsHelpful, info.Message, "Home");
        // An empty relative URI resolves against the base URI, so this returns to the application
        // root and the Info state is dropped along with the component.
        NavigationManager.NavigateTo("");
    }

    /// <summary>
    /// Sequence numbers are fixed literals tied to source position. The conditional consent block
    /// keeps its own range (49–70), so the diff can match elements across renders whether or not
    /// the block is present.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "page-container-flex bg-white flex column-container");
        builder.AddAttribute(2, CssScope, true);

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "page-header-container");
        builder.AddAttribute(5, CssScope, true);
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "primary-section-header-24");
        builder.AddAttribute(8, CssScope, true);
        builder.AddContent(9, Localizer.CustomerFeedback);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "content");
        builder.AddAttribute(12, CssScope, true);
        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "id", "main-message");
        builder.AddAttribute(15, CssScope, true);

        builder.OpenElement(16, "p");
        builder.AddAttribute(17, CssScope, true);
        builder.AddContent(18, Localizer.FeedbackBodyContent);
        builder.CloseElement();

        builder.OpenElement(19, "p");
        builder.AddAttribute(20, CssScope, true);
        builder.AddContent(21, Localizer.WasYourProblemResolved);
        builder.CloseElement();

        builder.OpenComponent<EditForm>(22);
        builder.AddAttribute(23, "Model", info);
        // The EditContext argument is ignored. The EditForm exists to cascade an EditContext built
        // from info, which the input components require.
        builder.AddAttribute(24, "ChildContent", (RenderFragment<EditContext>)(context => RenderHelpfulGroup));
        builder.CloseComponent();

        // Written as raw markup, so the scope attribute appears literally in the tag instead of
        // through AddAttribute.
        builder.AddMarkupContent(25, "<br " + CssScope + ">");

        builder.OpenElement(26, "p");
        builder.AddAttribute(27, CssScope, true);
        builder.AddContent(28, Localizer.TellUsMore);
        builder.CloseElement();

        builder.OpenElement(29, "table");
        builder.AddAttribute(30, "style", "width:100%");
        builder.AddAttribute(31, CssScope, true);
        builder.OpenElement(32, "tr");
        builder.AddAttribute(33, CssScope, true);
        builder.OpenElement(34, "td");
        builder.AddAttribute(35, "style", "width:80%");
        builder.AddAttribute(36, CssScope, true);
        builder.OpenElement(37, "textarea");
        builder.AddAttribute(38, "name", "message");
        builder.AddAttribute(39, "rows", "4");
        builder.AddAttribute(40, "style", "width:100%");
        builder.AddAttribute(41, "maxlength", "1000");
        // Together with the oninput binder, this gives two-way binding that updates info.Message
        // on every keystroke, not only on change. The 1000-character limit is enforced only by the
        // browser attribute.
        builder.AddAttribute(42, "value", BindConverter.FormatValue(info.Message));
        builder.AddAttribute(43, "oninput", EventCallback.Factory.CreateBinder(this, value => info.Message = value, info.Message));
        // Tells the renderer that the "value" attribute is changed by the preceding event, so the
        // DOM value and the diff stay consistent.
        builder.SetUpdatesAttributeName("value");
        builder.AddAttribute(44, CssScope, true);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(45, "<br " + CssScope + ">");

        builder.OpenElement(46, "p");
        builder.AddAttribute(47, CssScope, true);
        builder.AddContent(48, Localizer.FeedbackNotAnsweringIndividual);
        builder.CloseElement();

        // The flag is read from the registry on every render, not cached, so the block disappears
        // as soon as it turns true.
        if (!WindowsRegistry.UserAgreedToPrivacyStatement)
        {
            builder.OpenElement(49, "div");
            builder.AddAttribute(50, CssScope, true);

            builder.OpenElement(51, "p");
            builder.AddAttribute(52, CssScope, true);
            builder.AddContent(53, Localizer.PrivacyForbidUseInfo);
            builder.CloseElement();

            builder.OpenElement(54, "h3");
            builder.AddAttribute(55, CssScope, true);
            builder.OpenElement(56, "a");
            builder.AddAttribute(57, "draggable", "false");
            builder.AddAttribute(58, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (Action)Model.PopWebPagePrivacyStatement));
            builder.AddAttribute(59, CssScope, true);
            builder.AddContent(60, Localizer.ClickHpPrivacyInstruction);
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(61, "<br " + CssScope + ">");

            builder.OpenElement(62, "button");
            builder.AddAttribute(63, "id", "btn-update");
            builder.AddAttribute(64, "class", "hp-btn primary");
            builder.AddAttribute(65, "style", "font-size: 1em; height:auto; line-height:normal;");
            builder.AddAttribute(66, "aria-hidden", "true");
            builder.AddAttribute(67, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, UserAgreedToPrivacyStatement));
            builder.AddAttribute(68, CssScope, true);
            builder.AddContent(69, " ");
            builder.AddContent(70, Localizer.AllowHpToUseInformation);
            builder.CloseElement();

            builder.CloseElement();
        }

        // Closes the main-message div and then the content div opened above.
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(71, "div");
        builder.AddAttribute(72, "class", "bottom style-override");
        builder.AddAttribute(73, CssScope, true);

        builder.OpenElement(74, "button");
        builder.AddAttribute(75, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationManager.NavigateTo("")));
        builder.AddAttribute(76, "class", " hp-btn primary");
        builder.AddAttribute(77, CssScope, true);
        builder.AddContent(78, Localizer.Back);
        builder.CloseElement();

        builder.OpenElement(79, "button");
        // A false value makes Blazor omit the disabled attribute entirely, so the button is
        // enabled only after consent.
        builder.AddAttribute(80, "disabled", !WindowsRegistry.UserAgreedToPrivacyStatement);
        builder.AddAttribute(81, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SendFeedback));
        builder.AddAttribute(82, "class", "hp-btn primary");
        builder.AddAttribute(83, CssScope, true);
        builder.AddContent(84, Localizer.SendFeedback);
        builder.CloseElement();

        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Numbering restarts at 0 because this method builds a separate render fragment with its own
    /// sequence space.
    /// </summary>
    private void RenderHelpfulGroup(RenderTreeBuilder builder)
    {
        builder.OpenComponent<InputRadioGroup<string>>(0);
        builder.AddAttribute(1, "Value", info.IsHelpful);
        builder.AddAttribute(2, "ValueChanged", EventCallback.Factory.Create<string>(this, value => info.IsHelpful = value));
        // The input components require ValueExpression to identify the bound field, and they throw
        // without it.
        builder.AddAttribute(3, "ValueExpression", (Expression<Func<string>>)(() => info.IsHelpful));
        builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderHelpfulOptions);
        builder.CloseComponent();
    }

    private void RenderHelpfulOptions(RenderTreeBuilder builder)
    {
        builder.OpenComponent<InputRadio<string>>(0);
        // These string values must match IsHelpful; the "Yes" default means this option renders
        // checked at first.
        builder.AddAttribute(1, "Value", "Yes");
        builder.CloseComponent();
        // A non-breaking space keeps each radio button and its label together on one line.
        builder.AddContent(2, "\u00A0");
        builder.AddContent(3, Localizer.Yes);
        builder.AddMarkupContent(4, "<br " + CssScope + ">");

        builder.OpenComponent<InputRadio<string>>(5);
        builder.AddAttribute(6, "Value", "No");
        builder.CloseComponent();
        builder.AddContent(7, "\u00A0");
        builder.AddContent(8, Localizer.No);
        builder.AddMarkupContent(9, "<br " + CssScope + ">");

        builder.OpenComponent<InputRadio<string>>(10);
        builder.AddAttribute(11, "Value", "NotSure");
        builder.CloseComponent();
        builder.AddContent(12, "\u00A0");
        builder.AddContent(13, Localizer.NotSure);
    }

    class Info
    {
        public string Message { get; set; } = "";
        /// <summary>
        /// Must equal one of the radio values, or no option appears selected.
        /// </summary>
        public string IsHelpful { get; set; } = "Yes";
    }
}
