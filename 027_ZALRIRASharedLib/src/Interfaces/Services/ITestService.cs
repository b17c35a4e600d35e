/*
 * Declares test operations: it gets system tests, and device checks by tool group, and runs test
 * items as a cancellable asynchronous stream of results. It also reads history as of an optional
 * date, exports logs through a JavaScript runtime, and clears the tool install batch.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Interfaces.Services;

public interface ITestService
{
	Task<IEnumerable<TestGroup>> GetSystemTests();

	void ClearToolInstallBatch();

	Task<IEnumerable<TestGroup>> GetDeviceChecks(ToolGroupEnumerator toolGroup);
	IAsyncEnumerable<TestResultItem> PerformComputerTestsAsync(IEnumerable<TestItem> items, CancellationToken ct = default);
	Task<IEnumerable<TestResultItem>> GetHistoryAsync(DateTime? asOf, CancellationToken ct = default);
	Task ExportLogsAsync(IJSRuntime jsRuntime, CancellationToken ct = default);
}
