/*
 * Gathers the framework and component-library namespaces in one using list. The _Imports class
 * holds no state, and its empty Execute method gives the file no runtime behaviour.
 */
using System.Net.Http;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.JSInterop;
using ZALRIRA.StandardComponents;
using ZALRIRA.StandardComponents.AnimatedComponents;
using ZALRIRA.StandardComponents.NavMenuComponents;
using ZALRIRA.StandardComponents.TimeComponents;
using ZALRIRA.StandardComponents.ToastComponents;

namespace ZALRIRA.StandardComponents
{
    public class _Imports
    {
        protected void Execute()
        {
        }
    }
}
