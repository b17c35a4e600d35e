/*
 * Renders the tools reported by the injected framework as collapsible rows: each row has a name
 * header and, when open, a localized version line and a description. LoadAboutInfo clears the
 * ready flag, fetches the tools, wraps each one in a collapsed UI packet, sorts them by name,
 * stores them in UiToolList and requests a rerender. Clicking a header, or pressing Enter while it
 * has focus, calls ToggleToolContent. BuildRenderTree reads isInitialized and UiToolList on every
 * render to decide whether to show the loading text and which rows are open.
 */
using Interfaces;
using static ZALRIRA.SharedLocalizer.SharedLocalizerContext;
using ToolFrameworkPackage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZALRIRA.LegacySkin.Shared;

public class TestDescriptionComponent : ComponentBase {
	private const string ScopeAttribute = "b-rm3ax6hipe";

	[Inject] private IToolFramework Framework { get; set; }
	[Inject] private LocalizedContent Localizer { get; set; }
	public List<IUIToolPacket> UiToolList { get; set; } = [];

	private List<ToolPacket> toolList = [];
	private bool isInitialized;

	/// <summary>
	/// Only a key code of exactly "Enter" runs the action. Numpad Enter reports "NumpadEnter", so
	/// it does not match.
	/// </summary>
	private void CheckForEnter(KeyboardEventArgs args, Action action) {
		if (args.Code == "Enter") {
			action.Invoke();
		}
	}

	/// <summary>
	/// Clearing the flag first makes any render before the fetch finishes show the loading text.
	/// </summary>
	public void LoadAboutInfo() {
		isInitialized = false;
		GetToolsAbout(this);
	}

	/// <summary>
	/// Every "%s" in the localized template is replaced. For example, "Version %s" with "2.1" gives
	/// "Version 2.1".
	/// </summary>
	public string FormatVersionInfo(string versionNumber) {
		return Localizer.VersionTemplate.Replace("%s", versionNumber);
	}

	/// <summary>
	/// Every row's flag is recomputed. A row opens only when its name matches the clicked tool's
	/// name and the clicked tool was closed. With distinct names, clicking a closed tool opens it
	/// and closes all the others, and clicking the open tool closes every row.
	/// </summary>
	public void ToggleToolContent(IUIToolPacket uiTool) {
		foreach (var tool in UiToolList) {
			tool.IsExpanded = tool.Tool.Name == uiTool.Tool.Name && !uiTool.IsExpanded;
		}
	}

	/// <summary>
	/// New lists are assigned rather than mutated. ToList materializes the framework result once
	/// before each entry is wrapped as collapsed (false) and ordered by name.
	/// </summary>
	private async void GetToolsAbout(TestDescriptionComponent tac) {
		UiToolList = [];
		toolList = [];
		toolList = Framework.ToolsAbout().ToList();
		UiToolList = toolList.Select(x => (IUIToolPacket)new UIToolPacket(false, x))
						.OrderBy(x => x.Tool.Name)
						.ToList();
		isInitialized = true;
		// Requests a rerender so the loading text gives way to the tool rows.
		StateHasChanged();
	}

	/// <summary>
	/// Sequence numbers are tied to source positions. Every tool row therefore reuses the same
	/// numbers from 13 to 62, which is what Blazor's diffing expects for content produced inside a
	/// loop.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder builder) {
		builder.OpenElement(0, "div");
		builder.AddAttribute(1, "id", "testsdescription-window");
		builder.AddAttribute(2, ScopeAttribute, true);
		builder.AddMarkupContent(3, "\r\n");

		if (!isInitialized) {
			builder.AddMarkupContent(4, "\t\t");
			builder.OpenElement(5, "div");
			builder.AddAttribute(6, "class", "loading-text flashing-text-animation");
			builder.AddAttribute(7, ScopeAttribute, true);
			builder.AddMarkupContent(8, "\r\n\t\t\t");
			builder.AddContent(9, Localizer.InitializingDiagnostics);
			builder.AddMarkupContent(10, "...\r\n\t\t");
			builder.CloseElement();
			builder.AddMarkupContent(11, "\r\n");
		}
		builder.AddMarkupContent(12, "\r\n");

		// An empty list renders no rows, leaving only the outer div and possibly the loading text.
		foreach (var uiTool in UiToolList) {
			var headerClass = "tool-header " + (uiTool.IsExpanded ? "tool-open" : string.Empty);
			var iconClass = "glyphicon about-icon " + (uiTool.IsExpanded ? "glyphicon-triangle-bottom" : "glyphicon-triangle-right");

			builder.AddMarkupContent(13, "\t\t");
			builder.OpenElement(14, "div");
			builder.AddAttribute(15, "class", "row");
			builder.AddAttribute(16, "id", "testsdescription-toollist");
			builder.AddAttribute(17, ScopeAttribute, true);
			builder.AddMarkupContent(18, "\r\n\t\t\t");

			builder.OpenElement(19, "div");
			// A tabindex of 0 makes the header focusable so that it receives keyup events.
			builder.AddAttribute(20, "tabindex", "0");
			// Each iteration captures its own uiTool, so each header toggles the tool it displays.
			builder.AddAttribute(21, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, e => CheckForEnter(e, () => ToggleToolContent(uiTool))));
			builder.AddAttribute(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleToolContent(uiTool)));
			builder.AddAttribute(23, "class", headerClass);
			builder.AddAttribute(24, "id", "testsdescription-toolitem");
			builder.AddAttribute(25, ScopeAttribute, true);
			builder.AddMarkupContent(26, "\r\n\r\n\t\t\t\t");

			builder.OpenElement(27, "span");
			builder.AddAttribute(28, "class", iconClass);
			builder.AddAttribute(29, "aria-hidden", "true");
			builder.AddAttribute(30, "style", "font-family:'Glyphicons Halflings';");
			builder.AddAttribute(31, ScopeAttribute, true);
			builder.AddMarkupContent(32, "\r\n\t\t\t\t");
			builder.CloseElement();
			builder.AddMarkupContent(33, "\r\n\r\n\t\t\t\t");

			builder.OpenElement(34, "span");
			builder.AddAttribute(35, "id", "testsdescription-toolname");
			builder.AddAttribute(36, ScopeAttribute, true);
			builder.AddContent(37, uiTool.Tool.Name);
			builder.CloseElement();
			builder.AddMarkupContent(38, "\r\n\t\t\t");
			builder.CloseElement();
			builder.AddMarkupContent(39, "\r\n");

			// Only an open row renders its version and description block.
			if (uiTool.IsExpanded) {
				builder.AddMarkupContent(40, "\t\t\t\t");
				builder.OpenElement(41, "div");
				builder.AddAttribute(42, "class", "tool-content");
				builder.AddAttribute(43, "id", "testsdescription-toolinfo");
				builder.AddAttribute(44, ScopeAttribute, true);
				builder.AddMarkupContent(45, "\r\n\t\t\t\t\t");

				builder.OpenElement(46, "div");
				builder.AddAttribute(47, ScopeAttribute, true);
				builder.AddContent(48, FormatVersionInfo(uiTool.Tool.Version));
				builder.CloseElement();
				builder.AddMarkupContent(49, "\r\n\r\n");

				// A null or empty description shows a fixed message instead.
				if (string.IsNullOrEmpty(uiTool.Tool.Description)) {
					builder.AddMarkupContent(50, "\t\t\t\t\t\t");
					builder.AddMarkupContent(51, "<div " + ScopeAttribute + ">No description provided.</div>\r\n");
				} else {
					builder.AddMarkupContent(52, "\t\t\t\t\t\t");
					builder.OpenElement(53, "div");
					builder.AddAttribute(54, ScopeAttribute, true);
					builder.AddMarkupContent(55, "\r\n\t\t\t\t\t\t\t");
					// Wrapping the description in MarkupString makes it render as HTML rather than
					// as escaped text.
					builder.AddContent(56, new MarkupString(uiTool.Tool.Description));
					builder.AddMarkupContent(57, "\r\n\t\t\t\t\t\t");
					builder.CloseElement();
					builder.AddMarkupContent(58, "\r\n");
				}

				builder.AddMarkupContent(59, "\t\t\t\t");
				builder.CloseElement();
				builder.AddMarkupContent(60, "\r\n");
			}

			builder.AddMarkupContent(61, "\t\t");
			builder.CloseElement();
			builder.AddMarkupContent(62, "\r\n");
		}

		builder.AddMarkupContent(63, "\r\n");
		builder.CloseElement();
	}
}
