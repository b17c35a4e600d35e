/*
 * Data holder describing one diagnostic tool: its identity, texts, current state and last result.
 * Instances starts as an empty list, so callers can add instance entries without a null check.
 */
using System;
using System.Collections.Generic;

namespace WelroLia.WebApi
{
    using Interfaces;
    using ToolFrameworkPackage;
    internal class TestComponent : ITestComponent
    {
        public List<ITestInstanceComponent> Instances { get; set; } = new List<ITestInstanceComponent>();
        public Guid Id { get; set; }
        public string Instructions { get; set; }
        public string Name { get; set; }
        public State State { get; set; }
        public State LastResult { get; set; }
        public string Description { get; set; }
        public string AdditionalInfo { get; set; }
        public string TroubleshootingInfo { get; set; }
    }
}
