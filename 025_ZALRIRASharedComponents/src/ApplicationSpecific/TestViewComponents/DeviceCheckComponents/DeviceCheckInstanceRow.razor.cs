/*
 * Code-behind for a row that shows one TestInstance and re-renders on any PropertyChanged from
 * that instance. The handler subscribed in OnInitialized is removed in Dispose so the instance
 * stops calling into the disposed component.
 */
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using ZALRIRA.StandardComponents.ProgressIndicatorComponents;
using Interfaces;
using Microsoft.AspNetCore.Components;
using System;
using System.ComponentModel;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents
{
    public partial class DeviceCheckInstanceRow : ComponentBase,
        IDisposable
    {
        [Parameter]
        public TestInstance TestInstance { get; set; }

        /// <summary>
        /// Goes from the instance to its parent item and then to that item's group to read the
        /// group enumerator. Each step expects the parent reference to be set.
        /// </summary>
        private TestItem ParentTool => TestInstance.ParentItem;
        private TestGroup ParentGroup => ParentTool.ParentGroup;
        private ToolGroupEnumerator GroupEnum => ParentGroup.ToolGroup.GroupEnum;
        private bool GroupIsGalrirex => GroupEnum == ToolGroupEnumerator.HPImageAssistant;

        protected override void OnInitialized()
        {
            TestInstance.PropertyChanged += TestInstance_PropertyChanged;
        }

        /// <summary>
        /// Unlike the group row, every property name triggers a re-render. InvokeAsync runs
        /// StateHasChanged on the renderer's dispatcher.
        /// </summary>
        private async void TestInstance_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            await InvokeAsync(StateHasChanged);
        }

        public void Dispose()
        {
            TestInstance.PropertyChanged -= TestInstance_PropertyChanged;
        }

    }
}
