using ToolFrameworkPackage;
using ToolFrameworkPackage.Legacy;
using ToolFrameworkPackage.SystemAbstractions;
using ToolFrameworkPackage.Wmi;
using Wek.Diagnostics.Instrumentation;

namespace WelroLia
{
}
