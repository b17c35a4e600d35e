namespace Interfaces
{
    /// <summary>
    /// Text direction the UI asks for; the body of api/flowDirection.
    /// </summary>
    public class TextFlowDirection
    {
        public bool LeftToRight { get; set; }
    }
}
