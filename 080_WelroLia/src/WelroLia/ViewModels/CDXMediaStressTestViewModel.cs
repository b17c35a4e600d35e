/*
 * Connects a media stress test to a Blazor view. On initialization it subscribes to the test's
 * update events, which copy progress and execution status into observable properties the view
 * binds to. The cancel command passes straight through to the test.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using WelroLia;
using WelroLia.Models;
using Microsoft.AspNetCore.Components;

namespace WelroLia.ViewModels
{
    public partial class CDXMediaStressTestViewModel : ToolViewModelBase<CDXMediaStressTest>
    {
        [ObservableProperty]
        public partial int Progress { get; set; } = -1;

        [ObservableProperty]
        public partial TestExecutionStatus TestExecutionStatus { get; set; }

        [ObservableProperty]
        public partial List<ElementReference> VideoRefs { get; set; } = [];

        public override async Task InitializeAsync(CDXMediaStressTest tool)
        {
            await base.InitializeAsync(tool);
            // Creates one default element reference per media window, giving the view a slot to
            // fill for each video.
            VideoRefs = new List<ElementReference>(
                Enumerable.Range(0, Test.NUMBER_OF_MEDIA_WINDOWS).Select(_ => new ElementReference())
            );
            Test.OnUpdateViewModel += CDX_OnUpdateViewModel;
        }

        private void CDX_OnUpdateViewModel(object? sender, UpdateMediaStressTestViewModelEventArgs e)
        {
            // The cast drops the fractional part, so 42.9 becomes 42.
            Progress = (int)e.Progress;
            TestExecutionStatus = e.TestExecutionStatus;
        }

        [RelayCommand]
        public void CancelTest()
        {
            Test.CancelExecution();
        }
    }
}
