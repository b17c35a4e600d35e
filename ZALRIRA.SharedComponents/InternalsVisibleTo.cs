// The skin tests reach the hardware tab's compare rule, whose members are internal.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Skins.Tests")]
