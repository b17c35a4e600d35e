/*
 * Layout code-behind whose only input is an exception passed in as a component parameter.
 */
using Microsoft.AspNetCore.Components;
using System;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.DialogComponents;

public partial class ExceptionDialog : LayoutComponentBase
{
    [Parameter]
    public Exception Exception { get; set; }

}
