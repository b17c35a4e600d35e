/*
 * Asynchronous logging contract with three severity levels, each taking a source name, an
 * EventLoggerInstanceId and an object array of data.
 */
using System.Threading.Tasks;

namespace ToolFrameworkPackage;

public interface IEventLogger
{
    Task ErrorAsync(string source, EventLoggerInstanceId instanceId, object[] data);

    Task InformationAsync(string source, EventLoggerInstanceId instanceId, object[] data);

    Task WarningAsync(string source, EventLoggerInstanceId instanceId, object[] data);
}
