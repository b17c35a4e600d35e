/*
 * Marker attribute, allowed on any code element, that carries no data of its own.
 */
using System;

namespace ToolFrameworkPackage
{
    [AttributeUsage(AttributeTargets.All)]
    public class HideifEmptyAttribute : System.Attribute
    {
        public HideifEmptyAttribute() { }
    }
}
