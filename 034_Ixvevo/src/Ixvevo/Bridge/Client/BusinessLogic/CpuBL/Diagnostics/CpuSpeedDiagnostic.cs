using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.Logging;

using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics.Tests;

using App.Text;
using ReturnCodeMapping;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
	/// <summary>
	/// CpuSpeedDiagnostic defines the diagnostic test to run to determine the CPU Speed.
	/// </summary>
	public class CpuSpeedDiagnostic : BaseDiagnostic
	{
		//This diagnostic test will perform the CPU Speed test
		public CpuSpeedDiagnostic (BaseDiagnosticPackage package):base(StringTable.GetString124())
		{
			Name = StringTable.GetString125();
			Description = StringTable.GetString126();
			// The speed diagnostic identifies itself with id 0, and DiagnosticId mirrors it.
			CpuDiagnosticId = 0;
			DiagnosticId = CpuDiagnosticId;
			MinimumFusionVersion = new Version(1, 52);
			Package = package;
		}



		public override string Name
		{
			get;
		}

		public override string Description
		{
			get;
		}

		public int CpuDiagnosticId
		{
			get;
		}

		public override int DiagnosticId
		{
			get;
		}

		public override Version MinimumFusionVersion
		{
			get;
			set;
		}

		private BaseDiagnosticPackage Package 
		{
			get;
			set;
		}

		/// <summary>
		/// Runs the CPU speed diagnostic for the given device.
		/// </summary>
		/// <param name="deviceItem"></param>
		/// <returns></returns>
		public async override Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem deviceItem)
		{
			// Create results data  
			Dictionary<TaskResponse, List<ISolution>> dictionaryDiagnostic = new Dictionary<TaskResponse, List<ISolution>>();
			List<ISolution> listSolutionsDefault = new List<ISolution>();
			// we are building the results from the test
			TaskResponse baseResult = new NullTaskResponse();
			try
			{

				// The test object is built but never run here, so the result below comes only from
				// the null response.
				var cpuSpeedTest = new CpuSpeedTest(deviceItem);

				// Maps the placeholder response's result code through the lookup table; with no
				// test run, this always starts from the null response's code.
				var cpuReturnItem = new DiagnosticReturnCodeMapper(StringTable.GetString185()).GetReturnCode(baseResult.ResultCode.ToString());
				int nReturnCode = 0;
				// A code that does not parse as an integer leaves the null response in place
				// unchanged.
				bool bValidResultCode = int.TryParse(cpuReturnItem.Code, out nReturnCode);
				if (bValidResultCode == true)
				{
					// create new 
					baseResult = new TaskResponse(baseResult.Name, baseResult.Description, baseResult.ErrorDescription,
											baseResult.StartTime, baseResult.EndTime, baseResult.TestId, baseResult.Version, baseResult.StatusId,
											nReturnCode, baseResult.SolutionType, StringTable.GetString66(), 0,
											StringTable.GetString66());
				}
				// Only one entry is ever added, keyed by the response, with an empty solution
				// list.
				dictionaryDiagnostic.Add(baseResult, listSolutionsDefault);
				BaseDiagnosticResult results = new BaseDiagnosticResult(dictionaryDiagnostic, deviceItem);
				return results;

			}
			catch
			{
				// Any exception yields a result with an empty dictionary rather than propagating,
				// so callers cannot tell failure from no data except by the missing entry.
				BaseDiagnosticResult results = new BaseDiagnosticResult(dictionaryDiagnostic, deviceItem);
				return results;
			}
		}

		/// <summary>
		/// Method demonstrates how to translate the HRESULT into the appropriate CpuStatusId
		/// </summary>
		/// <param name="statusCode">Should ideally be an HRESULT.</param>
		/// <returns></returns>
		private CpuStatusId GetStatus(string statusCode)
		{
			CpuStatusId result = CpuStatusId.Undefined;
			// Throws on an empty string and a null reference; only the first character decides the
			// status.
			string firstChar = statusCode.Substring(0, 1);
			if (firstChar == StringTable.GetString50())
			{
				result = CpuStatusId.NoIssuesDetected;
			}
			else if (firstChar == StringTable.GetString51())
			{
				result = CpuStatusId.IssueDetected;
			}
			else if (firstChar == "")
			{
				// An empty first character cannot occur after Substring(0, 1) on a non-empty
				// string, so this branch is never reached.
				result = CpuStatusId.IssueDetected;
			}
			else if (firstChar == StringTable.GetString52())
			{
				result = CpuStatusId.FixNotRun;
			}
			// Any first character not matched above leaves the status as Undefined.
			return result;
		}
	}
}
