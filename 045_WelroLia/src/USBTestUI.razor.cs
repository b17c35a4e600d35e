/*
 * Pages a USB test's discovered device ports in groups of 15 for a Blazor view, then walks through
 * two device-tree screens before asking the user for a verdict. The ViewModel splits the test's
 * discovered devices once, at construction. Reset loads the first group and returns to the port
 * view, and Next advances through the groups before switching to FirstDeviceTree and then
 * LastDeviceTree. Yes and No log the user's answer and resume the test. The Show* properties
 * derive what the view displays from CurrentState and the current Ports group. The Get* helpers
 * map raw port strings to localized text and colors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using System.ComponentModel.DataAnnotations;

namespace WelroLia
{
    public partial class USBTestUI : ComponentBase
    {
        [Inject]
        private IDiscovery Discovery { get; set; }
        [Inject]
        private IToolFramework Context { get; set; }
    }

    public class ViewModel
    {
        public enum ViewStates {
            Ports = 0,
            FirstDeviceTree,
            LastDeviceTree
        };

        public ViewModel(BlazorUsbTest test)
        {
            Test = test;
            this.ChunkedDiscoveredDevices = this.ChunkBy(Test.DiscoveredDevices.Values.ToList(), 15).ToArray();
        }

        public event EventHandler ModelHasChanged;

        private BlazorUsbTest Test { get; }

        /// <summary>
        /// Holds the index of the next group to load, not the shown one: after Reset with any
        /// groups it is 1.
        /// </summary>
        private int ChunkedDiscoveredDevicesIndex = 0;
        private List<BlazorDeviceEventPort>[] ChunkedDiscoveredDevices;
        /// <summary>
        /// Assigned only by Reset and Next, so Reset must run before any Show* property that reads
        /// Ports.
        /// </summary>
        public IList<BlazorDeviceEventPort> Ports;

        public int ErrorNumber { get; set; }
        public bool Show { get; set; } = true;
        public ViewStates CurrentState { get; set; }


        //-----UI attributes-----
        public bool ShowSpinner { get; set; }
        public bool ShowPorts => CurrentState == ViewStates.Ports && Ports.Count() > 0;
        public bool ShowDeviceTree => CurrentState != ViewStates.Ports;
        public bool ShowNextButton => CurrentState != ViewStates.LastDeviceTree;
        public bool ShowYesNoButtons => CurrentState == ViewStates.LastDeviceTree;
        public bool ShowPortNote1 => CurrentState == ViewStates.Ports && Ports.Count() == 0;
        public bool ShowUseUsbDevice3 => CurrentState != ViewStates.LastDeviceTree;
        public bool ShowUseUsbDevice1And2 => CurrentState == ViewStates.FirstDeviceTree;
        public bool ShowVerifyDevice => CurrentState == ViewStates.LastDeviceTree;
        /// <summary>
        /// Is true if any port in the current group is inactive or not "Enable"; an empty group
        /// gives false.
        /// </summary>
        public bool ShowPortNote2 => Ports.Any(x => x.Active != "True" || x.CurrentValue != "Enable");

        private void FireStateHasChanged()
        {
            // Only Reset raises this; Next changes state without notifying subscribers.
            ModelHasChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Reset()
        {
            Show = true;
            ErrorNumber = 0;
            ChunkedDiscoveredDevicesIndex = 0;
            // With no discovered devices there are no groups, so Ports becomes empty and
            // ShowPortNote1 turns on.
            Ports = ChunkedDiscoveredDevicesIndex < ChunkedDiscoveredDevices.Length
                ? ChunkedDiscoveredDevices[ChunkedDiscoveredDevicesIndex++]
                : new List<BlazorDeviceEventPort>();
            CurrentState = ViewStates.Ports;
            FireStateHasChanged();
        }

        public void Next()
        {
            // Example with 2 groups: Reset shows group 0 and sets the index to 1, the first Next
            // shows group 1 (index 2), the second moves to FirstDeviceTree (index 3), and the
            // third empties Ports and moves to LastDeviceTree.
            if (CurrentState == ViewStates.Ports && ChunkedDiscoveredDevicesIndex < ChunkedDiscoveredDevices.Length)
                Ports = ChunkedDiscoveredDevices[ChunkedDiscoveredDevicesIndex++];
            else if (ChunkedDiscoveredDevicesIndex == ChunkedDiscoveredDevices.Length)
            {
                // Stepping past Length keeps later calls out of this branch, so the next call
                // falls to LastDeviceTree.
                ChunkedDiscoveredDevicesIndex++;
                CurrentState = ViewStates.FirstDeviceTree;
            }
            else
            {
                Ports = new List<BlazorDeviceEventPort>();
                CurrentState = ViewStates.LastDeviceTree;
            }
        }

        public void Yes()
        {
            Test.LogMsg("Test success. User reported no issues.");
            Test.ContinueExecution();
        }

        public void No()
        {
            // Only No sets a nonzero ErrorNumber; Reset clears it back to 0.
            ErrorNumber = 11;
            Test.LogMsg("Test failed. User reported issues.");
            Test.ContinueExecution();
        }

        public List<List<BlazorDeviceEventPort>> ChunkBy(IList<BlazorDeviceEventPort> source, int chunkSize)
        {
            // Called from the constructor, so it also starts the paging index at 0.
            this.ChunkedDiscoveredDevicesIndex = 0;
            // Numbers items by position and groups them by integer division, e.g. 32 devices with
            // size 15 give groups of 15, 15 and 2.
            return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / chunkSize)
                .Select(x => x.Select(v => v.Value).ToList())
                .ToList();
        }

        public string GetDeviceCurrentValue(string val)
        {
            switch (val)
            {
                case "Enable":
                    return Test.Localized.Enabled;
                case "Disable":
                    return Test.Localized.Disabled;
                default:
                    // Removes real line breaks and the two-character text \n from values not
                    // mapped above.
                    return val
                        .Replace("\r\n", "")
                        .Replace("\n", "")
                        .Replace("\\n", "")
                        .Replace("\r", "");
            }
        }

        public string GetDeviceCurrentValueColor(string val)
        {
            switch (val)
            {
                case "Enable":
                    return "green";
                case "Disable":
                    return "red";
                default:
                    return "black";
            }
        }

        public string GetDeviceActive(string val)
        {
            switch (val)
            {
                case "True":
                    return Test.Localized.Active;
                case "False":
                    return Test.Localized.Inactive;
                default:
                    return "Active = " + val
                        .Replace("\r\n", "")
                        .Replace("\n", "")
                        .Replace("\\n", "")
                        .Replace("\r", "");
            }
        }
    }
}
