/*
 * Holds an injected service provider and framework object, and builds machine-wide file paths
 * under the common application data folder.
 */
using System;
using System.IO;

namespace ZALRIRA.SharedComponents.Core
{
    internal class CommonSecurityScanLogic
    {
        private readonly IServiceProvider _services;//依赖注入
        private readonly ToolFrameworkPackage.IToolFramework _framework;

        public CommonSecurityScanLogic(IServiceProvider serv,ToolFrameworkPackage.IToolFramework framework, bool challengeLockModel = false)
        {
            _services = serv;
            _framework = framework;
        }

        /// <summary>
        /// Static fields initialize in textual order, so this must stay above OutputJsonPathLocal,
        /// which reads it.
        /// </summary>
        private static readonly string ProgramDataVendorDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), pa.yy.Fk());
        private static readonly string OutputJsonPathLocal = Path.Combine(ProgramDataVendorDir, pa.yy.FM());
    }
}
