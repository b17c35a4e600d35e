using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Xunit;
using ZALRIRA.StandardComponents.AccordionComponents;
using ZALRIRA.StandardComponents.AnimatedComponents;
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

    [Fact]
    public void Accordion_item_removed_from_the_content_is_no_longer_drawn_and_comes_back_when_added_again()
    {
        ComponentFactories.AddStub<ExpandableCard>(ps => b => b.AddContent(0, ps.Get(c => c.HeaderContent)));
        RenderFragment Items(bool second) => b =>
        {
            b.OpenComponent<AccordionItem>(0);
            b.AddComponentParameter(1, "Id", "one");
            b.AddComponentParameter(2, "HeaderContent", (RenderFragment)(h => h.AddContent(0, "One")));
            b.CloseComponent();
            if (second)
            {
                b.OpenComponent<AccordionItem>(3);
                b.AddComponentParameter(4, "Id", "two");
                b.AddComponentParameter(5, "HeaderContent", (RenderFragment)(h => h.AddContent(0, "Two")));
                b.CloseComponent();
            }
        };
        var cut = Render<Accordion>(p => p.Add(a => a.ChildContent, Items(true)));

        cut.Render(p => p.Add(a => a.ChildContent, Items(false)));
        cut.WaitForAssertion(() => Assert.Equal("One", cut.Find("div.accordion").TextContent));
        cut.Render(p => p.Add(a => a.ChildContent, Items(true)));
        cut.WaitForAssertion(() => Assert.Equal("OneTwo", cut.Find("div.accordion").TextContent));
    }

    [Fact]
    public async Task Accordion_item_toggled_by_the_user_tells_the_parent_bound_to_it()
    {
        ComponentFactories.AddStub<ExpandableCard>();
        var expanded = false;
        var cut = Render<Accordion>(p => p.AddChildContent<AccordionItem>(i => i
            .Add(x => x.Id, "one")
            .Add(x => x.Expanded, expanded)
            .Add(x => x.ExpandedChanged, (bool value) => expanded = value)));

        var card = cut.FindComponent<Stub<ExpandableCard>>();
        await cut.InvokeAsync(() => card.Instance.Parameters.Get(c => c.ExpandedChanged).InvokeAsync(true));

        Assert.True(expanded);
    }

    [Fact]
    public void Toggle_that_is_on_with_only_the_active_label_visible_hides_the_off_label()
    {
        var cut = Render<ToggleButton>(p => p
            .Add(t => t.On, true)
            .Add(t => t.LabelPosition, LabelPosition.SplitOnlyActiveVisible));

        var offLabel = cut.FindAll("span")[0];
        Assert.Equal("Off", offLabel.TextContent);
        Assert.Contains("inactive", offLabel.ClassList);
        Assert.Contains("hidden", offLabel.ClassList);
    }

    [Fact]
    public void Flippable_card_set_to_flip_turns_its_inner_card()
    {
        ComponentFactories.AddStub<Flippable>();
        var cut = Render<FlippableCard>(p => p.Add(c => c.Flip, true));

        Assert.True(cut.FindComponent<Stub<Flippable>>().Instance.Parameters.Get(f => f.Flip));
    }
}
