using Microsoft.AspNetCore.Components;

namespace ZALRIRA.SharedComponents.DialogComponents;

public partial class CommandLineErrorDialog : ComponentBase
{
}
