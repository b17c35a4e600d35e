/*
 * Describes one input field of a prompt: its type, value, placeholder text and whether it is
 * hidden.
 */
using System;
using System.Text.Json.Serialization;

namespace Interfaces
{
    public interface IInputHtmlOption
    {
        public bool Hidden { get; set; }
        public string Placeholder { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }

    }
}
