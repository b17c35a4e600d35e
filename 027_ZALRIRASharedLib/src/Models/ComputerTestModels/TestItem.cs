/*
 * Models one tool as a selectable test that raises change events for its progress, status,
 * selection and per-instance children. Setting ToolLoadContext builds TestInstances from the
 * tool's instance names, or one unnamed instance when there are none. For named instances it
 * subscribes to their change events, so the progress of selected instances rolls up into
 * PercentageComplete. UpdateTestInstances later rebuilds that list. The class also supplies custom
 * GUI content: a Blazor component or raw HTML fragment, and a CustomComponentInfo for JavaScript
 * GUIs. ToolLoadContext must be set before Tool, TestInstances or the properties built on them are
 * read.
 */
using ZALRIRA.SharedLib.AbstractClasses;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Models.CustomTestModels;
using ToolFrameworkPackage;
using Microsoft.AspNetCore.Components;


namespace ZALRIRA.SharedLib.Models.ComputerTestModels
{
	public class TestItem : BaseNotifyPropertyChanges
	{
		protected int _percentageComplete;
		protected TestResultStatus _resultStatus;
		protected bool _descriptionShowing;
		protected bool _selected;

		public TestGroup ParentGroup{ get; set; }

		public IToolContext ToolContext{ get; set; }

		public virtual TestResultItem TestResultItem{ get; set; }

		/// <summary>
		/// Dereferences ParentGroup and its ToolGroup, so both must be set before this is read.
		/// </summary>
		public TestCategory TestCategory => ParentGroup.ToolGroup.GroupEnum.ToTestCategory();

		public int PercentageComplete
		{
			get => _percentageComplete;
			set => SetProperty(ref _percentageComplete, value);
		}
		public TestResultStatus ResultStatus
		{
			get => _resultStatus;
			set => SetProperty(ref _resultStatus, value);
		}
		public bool DescriptionShowing
		{
			get => _descriptionShowing;
			set => SetProperty(ref _descriptionShowing, value);
		}
		public bool Selected
		{
			get => _selected;
			set => SetProperty(ref _selected, value);
		}

		public IToolLoadContext ToolLoadContext
		{
			get => _toolLoadContext;
			set
			{
				// Stored first because the Tool property reads it on the very next line.
				_toolLoadContext = value;
				if (Tool.Instances.Any())
				{
					TestInstances = Tool.Instances.Select(a => new TestInstance(this, a)).ToList();
					foreach (var instanceItem in TestInstances)
					{
						instanceItem.PropertyChanging += RaisePropertyChanging;
						instanceItem.PropertyChanged += OnInstancePropertyChanged;
					}
				}
				else
				{
					// This fallback instance has an empty name and gets no event handlers, so its
					// changes do not update PercentageComplete.
					TestInstances = new[] { new TestInstance(this, string.Empty) }.ToList();
				}
			}
		}

		public ITool Tool => ToolLoadContext.Tool;

		public IReadOnlyList<TestInstance> TestInstances { get; private set; }

		/// <summary>
		/// Rebuilds instances from the tool's current list and keeps Selected for instances whose
		/// name still matches. New instances are left unselected and dropped ones are discarded.
		/// The rebuilt instances get the same change events wired up as in ToolLoadContext.
		/// </summary>
		public void UpdateTestInstances()
		{
			if (Tool.Instances.Any())
			{
				var instancesCopy = TestInstances;
				TestInstances = Tool.Instances.Select(a => new TestInstance(this, a)).ToList();
				foreach (var instanceItem in TestInstances)
				{
					instanceItem.PropertyChanging += RaisePropertyChanging;
					instanceItem.PropertyChanged += OnInstancePropertyChanged;
				}

				// Copy over selected state of existing instances
				foreach (var existingInstance in instancesCopy)
				{
					// Matches by instance name only. If names repeat, each old instance updates
					// the first new one with that name, so the last old one wins.
					var matchingInstance = TestInstances.FirstOrDefault(a => a.Instance == existingInstance.Instance);
					if (matchingInstance != null)
					{
						matchingInstance.Selected = existingInstance.Selected;
					}
				}
			}
			else
			{
				// With no named instances, the previous selection states are not carried over.
				TestInstances = new[] { new TestInstance(this, string.Empty) }.ToList();
			}
		}

		/// <summary>
		/// Ready counts as running too. The item is running if its own status, or any instance's
		/// status, is InProgress, Ready or Canceling.
		/// </summary>
		public bool TestRunning => ResultStatus is TestResultStatus.InProgress or
									 TestResultStatus.Ready or
									 TestResultStatus.Canceling ||
									RunningInstances.Any();

		public IEnumerable<TestInstance> RunningInstances => TestInstances
			.Where(d => d.ResultStatus is TestResultStatus.InProgress or
									  TestResultStatus.Ready or
									  TestResultStatus.Canceling);

		public bool ShowInstances { get; set; }

		/// <summary>
		/// Uses a null check, so a null Instances list gives false here.
		/// </summary>
		public bool HasInstances => Tool.Instances?.Any() is true;

		/// <summary>
		/// Without named instances, the item's own Selected flag stands in for instance selection.
		/// </summary>
		public bool HasSelectedInstances => !HasInstances ? Selected : TestInstances.Any(a => a.Selected);

		public bool HasCancelingInstances => TestInstances.Any(a => a.ResultStatus == TestResultStatus.Canceling);
		/// <summary>
		/// True when the tool has non-blank HTML or a component type. A null Tool gives false.
		/// </summary>
		public bool HasCustomGui => !string.IsNullOrWhiteSpace(Tool?.GuiHtml) || Tool?.GuiType != null;

		/// <summary>
		/// Returns null when no instance has that exact name.
		/// </summary>
		public IToolContextKey? GetKey(string forInstance) => TestInstances.FirstOrDefault(c => c.Instance == forInstance)?.ToolContextKey;

		public ITool RenderingTool
		{
			// Falls back to Tool until a value is assigned; assigning null restores the fallback.
			get => _renderingTool ?? Tool;
			set => SetProperty(ref _renderingTool, value);
		}

		/// <summary>
		/// A component type takes priority. HTML is used only when GuiType is null, and
		/// CustomHtmlContent reads Tool rather than RenderingTool.
		/// </summary>
		public RenderFragment? CustomTestViewContent => RenderingTool.GuiType == null ? CustomHtmlContent : CustomBlazorContent;

		RenderFragment? CustomBlazorContent => RenderingTool.GuiType is null
		? null
		: builder =>
		{
			// Sequence numbers go up by one per builder call, 0 through 3 here.
			int i = 0;
			builder.OpenElement(i++, "div");
			builder.AddAttribute(i++, "class", "customGuiContent");
			builder.OpenComponent(i++, RenderingTool.GuiType);
			builder.AddAttribute(i++, "Tool", RenderingTool);
			builder.CloseComponent();
			builder.CloseElement();
		};

		RenderFragment? CustomHtmlContent => !string.IsNullOrWhiteSpace(Tool.GuiHtml)
			? b =>
			{
				int i = 0;
				b.OpenElement(i++, "div");
				// For a tool named "Foo.Bar" the class becomes "customGuiContent foo_bar".
				b.AddAttribute(i++, "class", "customGuiContent " + Tool.ToolNameInvariant.ToLower().Replace(".", "_"));
				// Cast to MarkupString, so the HTML is rendered as markup rather than as encoded
				// text.
				b.AddContent(i++, (MarkupString)Tool.GuiHtml);
				b.CloseElement();
			}
			: null;

		/// <summary>
		/// Returns null when the tool has no JavaScript. Otherwise it uses the named instance's
		/// info, or builds a default when that instance is missing or returns null.
		/// </summary>
		public CustomComponentInfo? CreateCustomComponentInfo(string forInstance, ILocalizeContext localizeContext, Dictionary<string, KeyValuePair<string, string>> supportedLanguages)
		{
			if (string.IsNullOrWhiteSpace(Tool.GuiJavascript))
			{
				return null;
			}

			var instance = TestInstances.FirstOrDefault(c => c.Instance == forInstance);
			var componentInfo = instance?.GetCustomComponentInfo(localizeContext, supportedLanguages);

			if (componentInfo == null)
			{
				componentInfo = new CustomComponentInfo
				{
					Js = Tool.GuiJavascript,
					TestContext = new TestContext
					{
						Id = Tool.Id.ToString(),
						Instance = forInstance,
						FontSizeSettings = new FontSizeSetting()
						{
							FontSizeMod = 1,
							BaseFontSizePx = 18,
							BaseFontStepPx = 2,
							FontZoomMod = -1
						},
						SelectedLanguage = localizeContext.Language,
						Languages = supportedLanguages.Values.Select(d => d.Value).Distinct().ToArray()
					}
				};
			}

			return componentInfo;
		}

		void OnInstancePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// With two selected instances at 40 and 80: divisor 200, sum 120, and 120*100/200
			// gives 60. With none selected the divisor is 100 and the result 0. Integer division
			// truncates.
			var instanceCount = Math.Max(1, TestInstances.Count(a => a.Selected)) * 100;
			var progress = TestInstances.Where(a => a.Selected).Sum(c => c.PercentageComplete);
			PercentageComplete = progress * 100 / instanceCount;
		}

		IToolLoadContext _toolLoadContext;
		ITool _renderingTool;
	}
}
