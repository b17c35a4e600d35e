/*
 * Resolves a tool from the service provider by the given tool's runtime type, returning null when
 * resolution yields no ITool.
 */
using ToolFrameworkPackage;

namespace ToolFrameworkPackage
{
    public class ToolFactory : IToolFactory
    {
        private readonly IServiceProvider serviceProvider;

        public ToolFactory(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public ITool Create(ITool tool)
        {
            return this.serviceProvider.GetService(tool.GetType()) as ITool;
        }
    }
}
