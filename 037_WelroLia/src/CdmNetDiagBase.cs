/*
 * Defines result metadata that turns a network test's outcome into a hex result code, and a base
 * wrapper for network diagnostic tools. Subclasses supply Subtest and the default command-line
 * arguments. The wrapper can run the underlying tool once for each configured instance and stop at
 * the first failure. It builds its metadata from Subtest, the framework's cancellation state and
 * the process output.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using System.Xml.Serialization;
using System.Linq.Expressions;
using ToolFrameworkPackage;

namespace WelroLia
{
	public class CdmNetDiagMetadata : CdmResultMetaData
	{
		public CdmNetDiagMetadata()
		{

		}

		public enum ToolName
		{
			NetworkTest = 0xf00,
		}

		public ToolName TestName { get; set; }

		/// <summary>
		/// Cancellation takes precedence over the tool error, so a cancelled run reports Cancelled
		/// even when ToolError is NoError. Otherwise NoError gives Pass and any other error gives
		/// Fail.
		/// </summary>
		protected virtual ETestResult Result => IsCancelled ? ETestResult.Cancelled :
			ToolError == CdmToolError.NoError ? ETestResult.Pass : ETestResult.Fail;

	[Ceement("d31")]
		public string NetworkTestCeementResult
		{
			get
			{
				// A new instance has TestName at its default of 0, which is not NetworkTest, so it
				// yields an empty string until TestName is set.
				if (TestName != ToolName.NetworkTest)
				{
					return "";
				}
				// Adds the result's integer value to 0xf00. For example, if Result converts to 2,
				// failCode is 0xf02 and the returned string is "f02", in lowercase with no prefix.
				int failCode = Convert.ToInt32(Result) + Convert.ToInt32(TestName);

				return failCode.ToString("x");
			}
		}
	}

	public abstract class CdmNetDiagsBase : CdmToolWrapperBase
	{
		protected IInstanceDictionary<NetworkDevice> NetworkDevices { get; init; }
		public CdmNetDiagsBase(IInstanceDictionary<NetworkDevice> networkDevices)
		{
			NetworkDevices = networkDevices;
		}
		/// <summary>
		/// Builds a new object on each read, and counts the test as cancelled if the framework is
		/// either cancelled or still cancelling.
		/// </summary>
		protected override IResultMetaData ResultMetaData => new CdmNetDiagMetadata()
		{
			TestName = Subtest,
			FrameworkCancelledTest = FrameworkContext.Cancelled || FrameworkContext.Cancelling,
			ExecutionOutput = processExecutionResult.Output,
		};

		protected abstract CdmNetDiagMetadata.ToolName Subtest { get; }

		/// <summary>
		/// Retrieve Net Instance Info at initialization
		/// </summary>
		/// <param name="instance"></param>
		/// <returns></returns>
		protected Tuple<string, int> GetNetInstanceInfo(string instance)
		{
			return new(NetworkDevices[instance].Name, NetworkDevices[instance].AdapterIndex);
		}
		protected bool IsPCIAcceptable(string pnpDeviceId)
		{

			bool strValue = (pnpDeviceId.StartsWith(@"PCI\VEN_8086&DEV_37CC&SUBSYS_81C5103C", StringComparison.InvariantCultureIgnoreCase) ||
								pnpDeviceId.StartsWith(@"PCI\VEN_8086&DEV_37CC&SUBSYS_81C6103C", StringComparison.InvariantCultureIgnoreCase) ||
								pnpDeviceId.StartsWith(@"PCI\VEN_8086&DEV_37CC&SUBSYS_81C7103C", StringComparison.InvariantCultureIgnoreCase));
			// Returns true unless the ID starts, ignoring case, with one of the three listed
			// prefixes.
			return (!strValue);
		}
		public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string? instance = null, string? commandLineArgs = null)
		{
			ITestResult returnValue = null;
			// Enable Multiple instances since Wireless 3 TS tests use more than one adapter. 
			// In the case when we run the test without instance, its just hardcode as "1" and we will the config from our config file.
			if (Instances.Count() > 0 && string.IsNullOrEmpty(instance))
			{
				// Each configured instance gets its own arguments, while the instance passed to
				// the base stays null or empty. The loop stops at the first result that does not
				// evaluate as passing and returns it; otherwise it returns the last result.
				foreach (string tmpInstance in Instances)
				{
					commandLineArgs = GetDefaultCommandLineArgs(duration, logfile, tmpInstance);
					returnValue = await base.ExExecute(duration, framework, instance, commandLineArgs);
					if (!returnValue.Evaluate())
						break;
				}
			}
			else
			{
				returnValue = await base.ExExecute(duration, framework, instance, commandLineArgs);
			}
			return returnValue;
		}

		public override abstract string GetDefaultCommandLineArgs(TimeSpan duration, string? logFile = null, string? instance = null);   
	
	}
}
