/*
 * Describes one test to stage: the constructor sets every field and copies Name into a null
 * Caption, and the JsonIgnore members stay out of JSON while XmlGenerator still reads them.
 */
using System;
using Newtonsoft.Json;

namespace WelroLia.Uefi
{
    public class TestDescription
    {
        [JsonIgnore]
        public string Exception { get; set; }
        public string Name { get; set; }
        [JsonIgnore]
        public string Caption { get; set; }
        public string Description { get; set; } = "";
        public string Arguments { get; set; }
        public string Id { get; set; } = "";
        [JsonIgnore]
        public string FileName { get; set; } = "";

        public TestDescription(string name, string arguments, string caption = null, string exception = "false", string filename = "")
        {
            this.Name = name;
            // Only a null caption is replaced; an empty string is kept.
            this.Caption = caption == null ? this.Name : caption;
            this.Arguments = arguments;
            this.Exception = exception;
            this.FileName = filename;
        }

        public TestDescription()
        {

        }
    }
}
