/*
 * Code-behind for a dialog that takes, as parameters, a component type to host and the parameter
 * values for it.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.DialogComponents;

public partial class Dialog : ComponentBase
{
    [Parameter]
    public Type ChildComponentType { get; set; }

    [Parameter]
    public IDictionary<string, object> ComponentParameters { get; set; }
}
