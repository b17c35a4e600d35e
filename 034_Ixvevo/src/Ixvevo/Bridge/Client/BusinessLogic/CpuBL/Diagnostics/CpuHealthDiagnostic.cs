using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Newtonsoft.Json;

using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;

using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics.Tests;
using Ixvevo.Bridge.Client.SDKs.CpuSDK;

using App.Text;
using ReturnCodeMapping;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
	/// <summary>
	/// CPU Health Diagnostic runs through all the subtests individually.
	/// </summary>
	public class CpuHealthDiagnostic : IDiagnostic
	{
		//We're going to pack the Tests into this list when the diagnostic runs.
		private IList<ICDXTask<CpuSpeedTestParameters, Task<TaskResponse>>> TaskList;

		private IList<ICDXTask> ActionList;
		private IList<DeviceItem> Devices;
		
		#region Properties

		/// <summary>
		/// A name that is created by application for this diagnostic.
		/// Must be unique!
		/// </summary>
		string IDiagnostic.Name 
		{
			get;
		}

		/// <summary>
		/// The description for this diagnostic that the user will see
		/// </summary>
		string IDiagnostic.Description
		{
			get;
		}
		int IDiagnostic.DiagnosticId
		{
			get;
		}
		
		Version IDiagnostic.MinimumFusionVersion
		{
			get;
		}
		#endregion
		
		/// <summary>
		/// NoArg Version of the Async Run Diagnostic
		/// </summary>
		/// <returns></returns>
		public async Task<BaseDiagnosticResult> RunDiagnosticAsync()
		{
			Dictionary<TaskResponse, List<ISolution>> TaskDictionary = new Dictionary<TaskResponse, List<ISolution>>();
			InitTaskList();

			// The token source is never cancelled or disposed, so running tests cannot be stopped
			// from here.
			var cts = new System.Threading.CancellationTokenSource();
			BaseDiagnosticResult result = await Task.Run(
				() => {
					foreach (ICDXTask<CpuSpeedTestParameters, Task<TaskResponse>> task in TaskList)
					{
						// Each test runs to its end in order and its response goes into the dictionary.
						TaskDictionary.Add(task.ExecuteAsync(cts.Token, new Progress<int>(p => CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString184() + p)),
										new CpuSpeedTestParameters()).Result, new List<ISolution>());
					}

					InitActionList();

					// Throws if Devices is empty, and the task list build above also needs Devices
					// to be set.
					return new BaseDiagnosticResult(TaskDictionary, Devices.First());
				});
			return result;

		}
		
		/// <summary>
		/// When called by SOS passes the device filtered by MinimumFusionVersion
		/// </summary>
		/// <param name="device">The device.</param>
		/// <returns></returns>
		public async Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device)
		{
			Dictionary<TaskResponse, List<ISolution>> TaskDictionary = new Dictionary<TaskResponse, List<ISolution>>();
			// Nothing else sets Devices: the device passed in is the one tested.
			Devices ??= new List<DeviceItem> { new DeviceItem(device) };
			InitTaskList();

			var cts = new System.Threading.CancellationTokenSource();
            BaseDiagnosticResult result = await Task.Run(
				() =>
				{
					foreach (ICDXTask<CpuSpeedTestParameters, Task<TaskResponse>> task in TaskList)
					{
						TaskDictionary.Add(task.ExecuteAsync(cts.Token, new Progress<int>(p => CDXCmnData.GetInstance().LogOut.Normal(0, StringTable.GetString184() + p)),
										new CpuSpeedTestParameters()).Result, new List<ISolution>());
					}

					InitActionList();

					// Uses the passed device for the result even though tests ran for every device
					// in Devices.
					return new BaseDiagnosticResult(TaskDictionary, device);
				});
			return result;
        }


		public Task<BaseDiagnosticResult> RunDiagnosticAsync(IDeviceItem device, IProgress<int> progress, string instance)
		{
			return RunDiagnosticAsync(device);
		}

		/// <summary>
		/// For CPU, we've gone with individual "Tests" so that we can package individual info up
		/// in the DataContract.
		/// </summary>
		private void InitTaskList()
		{
            //Initialize Task List with all the tests to be run
			TaskList = new List<ICDXTask<CpuSpeedTestParameters, Task<TaskResponse>>>();

            // Each device adds two tasks, a speed test and a standard stress test, so n devices
            // give 2n tasks; the list is rebuilt on every run.
            foreach (DeviceItem device in Devices)
			{
				TaskList.Add(new CpuSpeedTest(device));
				TaskList.Add(new CpuStressTask(device, CpuStressTaskDiagnostic.CpuStressTaskVariant.Standard));
			}
		}
		
		/// <summary>
		/// Just a lazy holdover for now.
		/// </summary>
		private void InitActionList()
		{
			//There are no Actions
		}
	}
}
