using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;

namespace WelroLia
{
}
