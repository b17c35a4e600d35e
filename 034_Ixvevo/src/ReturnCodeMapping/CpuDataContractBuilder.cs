using System;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.Models.CDX;

using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;

using App.Text;

namespace ReturnCodeMapping
{

	/// <summary>
	/// CPU Specific CDXDataContractBuilder
	/// </summary>
	class CpuDataContractBuilder : ICDXDataContractBuilder
	{
		CPUData CPUData;

		string CoreDataTaskName;

		CDXDataContract DataContract;

		IDeviceItem Device;

		/// <summary>
		/// Internal Ctor
		/// </summary>
		/// <param name="cpuData"></param>
		/// <param name="coreDataTaskName"></param>
		/// <param name="device"></param>
		internal CpuDataContractBuilder(CPUData cpuData, string coreDataTaskName, IDeviceItem device)
		{
			// Stores references as given; the CPU data and device are read later when the contract
			// is built, so later changes to them show up in it.
			this.CPUData = cpuData;
			this.CoreDataTaskName = coreDataTaskName;
			this.Device = device;
		}


		/// <summary>
		/// Builds and returns an instance of CDXDataContract
		/// </summary>
		/// <returns></returns>
		public CDXDataContract GetDataContract()
		{
			//Build and return the data contract
			CDXDataContract dataContract = new CDXDataContract
			{
				CoreData = new CoreData
				{
					TaskName = CoreDataTaskName,
					DeviceInfo = new DeviceInfo
					{
						DeviceID = Device.DeviceID,
						DeviceInstanceID = Device.DeviceInstanceID,
						DUID = Device.DUID,
						Type = StringTable.GetString121(),
						CPUData = CPUData,
					}
				}
			};

			return dataContract;
		}
	}
}
