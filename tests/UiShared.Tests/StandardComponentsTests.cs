using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Xunit;
using ZALRIRA.StandardComponents.AccordionComponents;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;

namespace UiShared.Tests;

public class StandardComponentsTests : BunitContext
{
    [Fact]
    public void Button_renders_its_style_type_and_size_and_fires_click()
    {
        var clicks = 0;
        var cut = Render<Button>(p => p
            .Add(b => b.ButtonStyle, ButtonStyle.Secondary)
            .Add(b => b.ButtonType, ButtonType.Negative)
            .Add(b => b.ButtonSize, ButtonSize.Small)
            .Add(b => b.CssClass, "extra")
            .AddChildContent("Run")
            .AddUnmatched("onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => clicks++)));

        var button = cut.Find("button");
        Assert.Equal("hp-button negative secondary small extra", button.GetAttribute("class"));
        Assert.Equal("Run", button.TextContent);
        button.Click();
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void Button_with_tab_index_minus_one_stops_click_propagation_and_disabled_is_rendered()
    {
        var cut = Render<Button>(p => p.Add(b => b.TabIndex, -1).Add(b => b.Disabled, true));

        var button = cut.Find("button");
        Assert.True(button.HasAttribute("disabled"));
        Assert.Equal("event.stopPropagation();", button.GetAttribute("onclick"));
    }

    [Fact]
    public void Accordion_renders_each_registered_item_once_with_its_header_and_body()
    {
        // ExpandableCard draws its frame from the library's string table, whose data is not in the
        // repo; the stub shows what the accordion hands it.
        ComponentFactories.AddStub<ExpandableCard>(ps => b =>
        {
            b.OpenElement(0, "section");
            b.AddContent(1, ps.Get(c => c.HeaderContent));
            b.AddContent(2, ps.Get(c => c.BodyContent));
            b.CloseElement();
        });

        var cut = Render<Accordion>(p => p.AddChildContent<AccordionItem>(i => i
            .Add(x => x.Id, "one")
            .Add(x => x.HeaderContent, "Header one")
            .Add(x => x.BodyContent, "Body one")));

        var sections = cut.FindAll("div.accordion > section");
        Assert.Single(sections);
        Assert.Equal("Header oneBody one", sections[0].TextContent);
    }
}
