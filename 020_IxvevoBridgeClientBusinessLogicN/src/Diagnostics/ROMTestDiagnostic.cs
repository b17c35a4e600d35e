/*
 * Runs a network ROM test for a device through the CDX connector and turns the service's final
 * reply into a diagnostic result. RunDiagnosticAsync calls RunDiagnostics, which builds a request
 * from the device plus the MAC address and MAC regex (PrepareJsonRequest), sends it once, then
 * polls through Status until the service reports completed or failed. The final return code is
 * mapped into a TaskResponse and a WinDiags error code. That code is kept in a field that
 * RunDiagnosticAsync reads afterwards, so the call order matters. CancellationPending is read on
 * each poll and cleared when polling ends.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models;
using IXVEVO.Vision.Models.CDX;

using Ixvevo.Bridge.Client.SDKs.CDXConnectorSDK;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using IXVEVO.Vision.Utils.Logging;
using ReturnCodeMapping;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
	public class ROMTestDiagnostic : BaseDiagnosticPackage, INetworkDiagnostic, IDiagnostic
	{
		private string _MACAddress  = Constants.EMPTY_STRING;
		private string _MACRegex = Constants.EMPTY_STRING;
		/// <summary>
		/// Set only when return-code mapping in RunDiagnostics succeeds; after a failed mapping it
		/// keeps the value from the previous run on this instance, or stays empty on the first run.
		/// </summary>
		string WinDiagsErrorCode = string.Empty;

		/// <summary>
		/// PrepareJsonRequest adds the two values as task arguments only when both are non-null;
		/// empty strings still pass that check and are sent.
		/// </summary>
		public ROMTestDiagnostic(string macAddress, string macRegex) : base()
		{
			base.Name = Constants.NETWORK_TEST;
			Description = StringResource.DIAGNOSTIC_ROM_TEST_DESCRIPTION;
			NetworkDiagnosticId = (int) DiagnosticType.ROMTest;
			DiagnosticId = NetworkDiagnosticId;
			MinimumFusionVersion = new Version(1, 59);
			_MACAddress = macAddress;
			_MACRegex = macRegex;
		}

		public string Description { get; }

		public int NetworkDiagnosticId { get; }

		public int DiagnosticId { get; }

		public Version MinimumFusionVersion { get; set; }

		/// <summary>
		/// Setting this while polling makes the next poll send a cancel-in-progress status instead
		/// of in-progress; Status sets it back to false once polling stops.
		/// </summary>
		public bool CancellationPending { get; set; } = false;

		public string MACAddress
		{
			get
			{
				return _MACAddress;
			}
			set
			{
				_MACAddress = value;
			}
		}

		public string MACRegex
		{
			get
			{
				return _MACRegex;
			}
			set
			{
				_MACRegex = value;
			}
		}

		public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
		{
			// Same as the full overload with no progress reporting and an empty instance.
			return await RunDiagnosticAsync(device, null, string.Empty);
		}

		/// <summary>
		/// Returns null instead of throwing when any exception reaches the catch below, so callers
		/// must handle a null result.
		/// </summary>
		public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> progress = null, string instance = "")
		{

			Dictionary<TaskResponse, List<ISolution>> output = new Dictionary<TaskResponse, List<ISolution>>();
			List<ISolution> solutions = new List<ISolution>();
			TaskResponse taskResponse = new NullTaskResponse();
			BaseDiagnosticResult diagnosticResult = null;

			try
			{
				INetworkSolution solution;
				RunDiagnostics(out taskResponse, out solution, device, progress);
				if (solution != null)
				{
					solutions.Add(solution);
				}
				// The result dictionary holds a single entry, keyed by the one task response.
				output.Add(taskResponse, solutions);
				EventClass eventClass = new EventClass(taskResponse);
				EventClass.WinDiagsVersionInfo WinDiagsInfo = new EventClass.WinDiagsVersionInfo
				{
					TestId = 25,
					TestType = 2,
				};

				eventClass.SetWinDiagsTestInfo(WinDiagsInfo);
				// WinDiagsErrorCode is written inside RunDiagnostics, so it must run before this
				// line for the event to carry the current run's code.
				eventClass.SetErrorCode(WinDiagsErrorCode);
				eventClass.PopulatePassOrFailId();
				diagnosticResult = new BaseDiagnosticResult(output, device, eventClass);
			}

			catch (Exception e)
			{
				// Failures in request building, in the connector calls or in parsing the status id
				// arrive here, are logged with code 997, and leave diagnosticResult null.
				Ixvevo.Bridge.Client.BusinessLogic.CommonBL.CDXCmnData.GetInstance().LogOut.Error(997, Name + StringResource.DIAGNOSTIC_NETWORK_ERROR_AT_RUN_DIAGNOSTIC + e.Message, (double)0.0);
			}        
			return diagnosticResult;
		}
		/// <summary>
		/// Builds a new-task CDX request from the device. The NIC WMI index is read from properties
		/// refreshed by DeviceCollector, not from the converted model.
		/// </summary>
		private CDXDataContract PrepareJsonRequest(IDeviceItem device)
		{
			CDXDataContract requestContract = device.ConvertToCDXModel();

			requestContract.CoreData.TaskName = Constants.DIAGNOSTIC_TEST;
			requestContract.CoreData.TaskID = Constants.TEST_ID;
			requestContract.CoreData.Status = Constants.FW_CDX_NEW;

			requestContract.CoreData.DiagnosticInfo = new IXVEVO.Vision.Models.CDX.DiagnosticInfo();
			requestContract.CoreData.DiagnosticInfo.DiagnosticID = Constants.EMPTY_STRING;
			requestContract.CoreData.DiagnosticInfo.DiagnosticName = requestContract.CoreData.TaskName;

			// Created when missing so the WMI index assignment below has an object to write to.
			if (requestContract.CoreData.DeviceInfo.NICData == null)
			{
				requestContract.CoreData.DeviceInfo.NICData = new NICData();
			}
			device = DeviceCollector.CollectSystemDevicesProperties(device);
			requestContract.CoreData.DeviceInfo.NICData.NICWmiIndexNumber = BLNICData.GetInstance().ConvertToInt(device.DeviceProperties.GetValueByName(Constants.NICWMIINDEX));
			// Both values are needed; the MAC address argument is always appended before the regex
			// argument.
			if (_MACAddress != null && _MACRegex != null)
			{
				if (requestContract.CoreData.TaskArguments == null)
				{
					requestContract.CoreData.TaskArguments = new TaskArguments();
				}

				ArgumentData argument = new ArgumentData();
				argument.TaskArgumentName = Constants.MACADDRESS;
				argument.TaskArgumentValue = _MACAddress;

				requestContract.CoreData.TaskArguments.ArgumentList.Add(argument);

				argument = new ArgumentData();
				argument.TaskArgumentName = Constants.MACREGEX;
				argument.TaskArgumentValue = _MACRegex;

				requestContract.CoreData.TaskArguments.ArgumentList.Add(argument);
			}
			return requestContract;
		}

		/// <summary>
		/// Replaces outputContract with a copy of the input first, so if the very first reply is
		/// null or cannot be parsed, the caller gets that copy back unchanged.
		/// </summary>
		private void Status(CDXDataContract inputContract, ref CDXDataContract outputContract, IProgress<int> progress = null)
		{
			outputContract = new CDXDataContract(inputContract);
			// Polls every 300 ms until the returned state is completed or failed. A null reply, or
			// one that is no contract (the connector could not reach the service or the call
			// failed), can never change the state, so polling ends there with the last good reply.
			do
			{
				System.Threading.Thread.Sleep(300);
				if (CancellationPending)
				{
					inputContract.CoreData.Status = Constants.FW_CDX_CANCEL_INPROGRESS;
				}
				else
				{
					inputContract.CoreData.Status = Constants.FW_CDX_STATUS_INPROGRESS;
				}
				var incomingJson = inputContract.Serialize();
				// Blocks the calling thread until the connector returns.
				var outgoingJson = System.Threading.Tasks.Task.Run(async () => await ConnectorHelper.CDXConnection(incomingJson)).Result;
				if (outgoingJson != null && outputContract.Deserialize(outgoingJson))
				{
					// Feeds the reply back into the request contract so that the next poll sends
					// the latest state returned by the service.
					inputContract.Deserialize(outgoingJson);
					progress?.Report(outputContract.CoreData.StateInfo.Progress);
				}
				else
				{
					break;
				}

			}
			while (!(outputContract.CoreData.StateInfo.State == Constants.FW_CDX_STATE_COMPLETED || outputContract.CoreData.StateInfo.State == Constants.FW_CDX_STATUS_FAIL));

			CancellationPending = false;
		}

		/// <summary>
		/// Returns the parsed network status id as an int. The task response is always assigned,
		/// either from the mapped return code or from the fixed failure values in the catch.
		/// </summary>
		private int RunDiagnostics(out TaskResponse taskResponse, out INetworkSolution solution, IDeviceItem device, IProgress<int> progress = null)
		{
			solution = null;
			var startTime = DateTime.UtcNow;
			var guid = Guid.Empty;
			var requestJson = string.Empty;
			NetworkStatusId networkStatusId = NetworkStatusId.Undefined;
			string responseJson = string.Empty;
			var resultContract = new CDXDataContract();
			var requestContract = PrepareJsonRequest(device);
			requestJson = requestContract.Serialize();
			ReturnCode finalReturnCode = new ReturnCode(StringResource.DIAGNOSTIC_FAIL, Constants.EMPTY_STRING, Constants.EMPTY_STRING, Constants.EMPTY_STRING, Constants.EMPTY_STRING, Constants.EMPTY_STRING);
			// Always true here, because PrepareJsonRequest sets the status to new; the request is
			// sent exactly once.
			if (requestContract.CoreData.Status == Constants.FW_CDX_NEW)
			{
				responseJson = System.Threading.Tasks.Task.Run(async () => await ConnectorHelper.CDXConnection(requestJson)).Result;
			}
			System.Threading.Thread.Sleep(100);
			CDXDataContract outputContract = new CDXDataContract();
			// The parse result is not checked; Status starts polling with whatever this contract
			// holds.
			outputContract.Deserialize(responseJson);
			Status(outputContract, ref resultContract, progress);
			CDXCmnData.GetInstance().LogOut.Dbg2(824, StringResource.DIAGNOSTIC_NETWORK_ROM_TEST_RESULT + resultContract.Serialize(), (double)0.0);
			// Runs outside the try below, so an exception here goes up to RunDiagnosticAsync
			// rather than producing a failure response.
			networkStatusId = NetworkDiagnosticPackage.ParseStatusId(resultContract.CoreData.ReturnCode.ToString());
			try
			{
				// Maps the service code in two passes: the local code value goes through
				// BusinessLogicCodeMapper, that code's local string goes through ResourceMapper
				// for the RunFiveDR module, and the result supplies the description, the numeric
				// code and the WinDiags code.
				string tempCode = IXVEVO.Vision.Utils.Logging.LoggerEngine.GetLocalCodeValueFromReturnCode(resultContract.CoreData.ReturnCode).ToString();
				finalReturnCode = new BusinessLogicCodeMapper(tempCode).GetReturnCode(resultContract.CoreData.ReturnCode.ToString());
				tempCode = IXVEVO.Vision.Utils.Logging.LoggerEngine.GetLocalCodeStringFromReturnCodeString(finalReturnCode.Code);
				BLNICData.GetInstance().LogOut.Dbg1((int)StatusCode.RUN_5_DR_MARKET_ADAPTER_RESULT, string.Format(StringResource.DIAGNOSTIC_RESIDENTIAL_GATEWAY_RESULT, tempCode), (double)0.0);
				finalReturnCode = new ResourceMapper(tempCode, DiagnosticModule.RunFiveDR).MapReturnCode();
				WinDiagsErrorCode = finalReturnCode.WinDiagsCode;
				// A task ID that is not a GUID leaves guid as Guid.Empty.
				Guid.TryParse(resultContract.CoreData.TaskID, out guid);
				string AuditInfo = NetworkDiagnosticPackage.GetAssemblyVersion();
			    taskResponse = new TaskResponse(Name, Description, finalReturnCode.ErrorDescription, startTime, DateTime.UtcNow, guid, resultContract.CoreData.TaskVersion, (int) networkStatusId, finalReturnCode.CodeAsInt, (SolutionType)(-1), resultContract.CoreData.DeviceInfo.DUID, resultContract.CoreData.ReturnCode, AuditInfo);
            }
			catch (Exception ex)
			{
				CDXCmnData.GetInstance().LogOut.Error((int)StatusCode.DIAG_FAIL_RETURN, Name + StringResource.DIAGNOSTIC_NETWORK_ERROR_AT_RUN_DIAGNOSTIC_ANALYSIS + ex.Message, (double)0.0);
				// Reports FixNotRun with the DIAG_FAIL_RETURN code and empty identifiers;
				// WinDiagsErrorCode is not updated on this path.
				taskResponse = new TaskResponse(Name, Description, Constants.DIAGNOSTIC_FAIL, startTime, DateTime.UtcNow, Guid.Empty, Constants.EMPTY_STRING, (int)NetworkStatusId.FixNotRun, (int)StatusCode.DIAG_FAIL_RETURN, (SolutionType)(-1), Constants.EMPTY_STRING,0, Constants.EMPTY_STRING);
				networkStatusId = NetworkStatusId.FixNotRun;
			}
            return (int)networkStatusId;
		}

		/// <summary>
		/// Explicit interface member returning the base name, which the constructor sets to the
		/// network test name.
		/// </summary>
		string IDiagnostic.Name
		{
			get { return base.Name; }
		}
	}
}
#pragma warning restore CS1591
