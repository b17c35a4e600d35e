/*
 * Plain data carriers between a UI and the tool: Tool2Ui holds a description, input and output
 * device lists with per-device results, and the tested device; Ui2Tool carries a description as
 * event data.
 */
using System;
using System.Collections.Generic;

namespace WelroLia
{
    class Tool2Ui
    {
        public string description { get; set; }
        public List<ToolAudioInstance> inputinstances { get; set; }
        public List<ToolAudioInstance> outputinstances { get; set; }

        public string devicetested { get; set; }
    }
    class Ui2Tool : EventArgs
    {   
        public string description { get; set; }
       
    }

    class ToolAudioInstance
    {
        public string name { get; set; }
        public int devicenumber { get; set; }

        public ToolAudioResult result { get; set; }
    }

    class ToolAudioResult
    {
        /// <summary>
        /// Nothing here links min, max and the three flags to each other, so whatever code fills
        /// them must keep them consistent.
        /// </summary>
        public float max { get; set; }

        public float min { get; set; }

        public bool lowsound { get; set; }

        public bool nosound { get; set; }

        public bool passed { get; set; }

    }
}
