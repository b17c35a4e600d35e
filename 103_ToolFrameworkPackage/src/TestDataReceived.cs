namespace ToolFrameworkPackage
{
    /// <summary>
    /// A class used for TestDataReceived Events
    /// </summary>
    public class TestDataReceived
    {
        /// <summary>
        /// Data is untyped; subscribers must know the shape each tool sends.
        /// </summary>
        public TestDataReceived(ITool sender, object data)
        {
            Sender = sender;
            Data = data;
        }

        public ITool Sender { get; }
        public object Data { get; }
    }
}
