using System;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace Interfaces
{
    /// <summary>
    /// One test and its instances as the UI lists them.
    /// </summary>
    public interface ITestComponent
    {
        Guid Id { get; set; }
        string Name { get; set; }
        string Instructions { get; set; }
        string Description { get; set; }
        string AdditionalInfo { get; set; }
        string TroubleshootingInfo { get; set; }
        State State { get; set; }
        State LastResult { get; set; }
        List<ITestInstanceComponent> Instances { get; set; }
    }
}
