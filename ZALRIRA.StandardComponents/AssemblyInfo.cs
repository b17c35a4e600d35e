using System.Runtime.CompilerServices;

// The standard skin calls the CascadeRenderHelper compiled into this assembly.
[assembly: InternalsVisibleTo("ZALRIRA.StandardSkin")]
