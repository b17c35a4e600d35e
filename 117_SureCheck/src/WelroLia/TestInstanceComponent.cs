/*
 * Data holder for a single test instance: its id, state, error code and failure id.
 */
using Interfaces;
using ToolFrameworkPackage;

namespace WelroLia
{
    internal class TestInstanceComponent : ITestInstanceComponent
    {
        public string ErrorCode { get; set; }
        public string Id { get; set; }
        public State State { get; set; }
        public string FailureId { get; set; }
    }
}
