namespace ToolFrameworkPackage
{
    public interface IToolFactory
    {
        /// <summary>
        /// this method encapsulate all the needs to create an instance of an OBJECT that derives from the ITool interface 
        /// </summary>

        ITool Create(ITool tool);

    }
}
