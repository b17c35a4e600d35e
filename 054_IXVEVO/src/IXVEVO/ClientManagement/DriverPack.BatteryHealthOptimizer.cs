/*
 * Applies a chosen battery option as BIOS setting changes. Each Options member maps to name/value
 * pairs; the three battery settings are read once, and each pair is written through
 * BiosSettingsManager.ApplySetting. Failures come back as false, not as an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BiosSettings;
using static BiosSettings.BiosSettingsManager;

namespace IXVEVO.ClientManagement
{
	public class BatteryHealthUpdater
	{

		public enum Options
		{
			EnableAdaptiveBatteryOptimizer,
			SetBatteryCareFunctionTo80,
			LetHPManageMyBatteryCharging,
			MaximizeMyBatteryHealth,
			ManageMyBatteryCharging,
			EnableBatteryCareFunction,

		}

		private ToolFrameworkPackage.ITrace Trace { get; }
		private ToolFrameworkPackage.IPlatform Platform { get; }

		public BatteryHealthUpdater(ToolFrameworkPackage.ITrace trace, ToolFrameworkPackage.IPlatform platform)
		{
			Trace = trace;
			Platform = platform;
		}
		/// <summary>
		/// Runs synchronously and returns a completed task. An unknown option gives false without
		/// touching the BIOS. Any exception stops the loop and gives false, so writes already made
		/// for the same option stay applied.
		/// </summary>
		public Task<bool> SetOption(Options option)
		{
			if (!biosOptions.ContainsKey(option))
			{
				return Task.FromResult(false);
			}
			try
			{
				using var biosSettingsManager = new BiosSettingsManager(Trace);
				var candidates = biosSettingsManager.GetSettings(_settingsList.ToList());
				foreach (var biosSetting in biosOptions[option])
				{
					biosSettingsManager.ApplySetting(candidates, biosSetting);
				}
				return Task.FromResult(true);
			}
			catch (Exception)
			{
				return Task.FromResult(false);
			}
		}


		/// <summary>
		/// These settings are read before any write. Every name used in biosOptions must appear
		/// here, or ApplySetting cannot find it in candidates and throws.
		/// </summary>
		static readonly List<BiosSettingName> _settingsList = new()
		{
			BiosSettingName.AdaptiveBatteryOptimizer,
			BiosSettingName.BatteryCareFunction,
			BiosSettingName.BatteryHealthManager
		};

		/// <summary>
		/// Some options share a change: two write the same BatteryHealthManager value, and two set
		/// BatteryCareFunction to its 80 value.
		/// </summary>
		static readonly Dictionary<Options, Dictionary<BiosSettingName, BiosSettingValue>> biosOptions = new Dictionary<Options, Dictionary<BiosSettingName, BiosSettingValue>>()
		{
			{Options.EnableAdaptiveBatteryOptimizer,new Dictionary<BiosSettingName, BiosSettingValue>{{BiosSettingName.AdaptiveBatteryOptimizer,BiosSettingValue.Enable}} },
			{Options.LetHPManageMyBatteryCharging,new Dictionary<BiosSettingName, BiosSettingValue>{{BiosSettingName.BatteryHealthManager,BiosSettingValue.LetHPManageMyBatteryCharging}} },
			{Options.MaximizeMyBatteryHealth,new Dictionary<BiosSettingName, BiosSettingValue>{{BiosSettingName.BatteryHealthManager,BiosSettingValue.MaximizeMyBatteryHealth}} },
			{Options.SetBatteryCareFunctionTo80,new Dictionary<BiosSettingName, BiosSettingValue>{{BiosSettingName.BatteryCareFunction,BiosSettingValue.EightyPercent}} },
			{Options.ManageMyBatteryCharging,new Dictionary<BiosSettingName, BiosSettingValue>{{BiosSettingName.BatteryHealthManager,BiosSettingValue.LetHPManageMyBatteryCharging}} },
			{Options.EnableBatteryCareFunction,new Dictionary<BiosSettingName, BiosSettingValue>{{BiosSettingName.BatteryCareFunction,BiosSettingValue.EightyPercent}} }

		};
	}

}
