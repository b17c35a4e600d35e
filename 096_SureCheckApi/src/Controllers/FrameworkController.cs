/*
 * Serves requests from the diagnostics UI. It looks up run history in a ±5 second window, turns
 * failure IDs into warranty URLs and QR codes, opens warranty URLs through the shell, computes
 * pass IDs and sends customer feedback. The failure-ID paths share one order: uppercase the ID,
 * check it with IsValidFailureId, then call GetWarrantyUrl, which builds a query string from
 * system info and the app version. The QR paths draw text with Zen.Barcode, save the image as GIF,
 * base64-encode it and add a data URI prefix from resources. Injected services and settings are
 * only read, never changed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Helpers;
using ZALRIRA.SharedLib.General;
using Interfaces;
using SureCheckApi.Packets;
using ToolFrameworkPackage;

namespace SureCheckApi.Controllers
{
	public class FrameworkController : IFrameworkController
	{
		/// <summary>
		/// Source of the test history records that GetHistory reads.
		/// </summary>
		private readonly IToolFramework framework;
		/// <summary>
		/// systemInfo supplies the product and application version, and systemInformation supplies
		/// the OS, build, model and product ID used in URLs and feedback.
		/// </summary>
		private readonly ISystemInfo systemInfo;
		private readonly ISystemInformation systemInformation;
		/// <summary>
		/// Settings supply the launch point and an optional fixed session ID.
		/// </summary>
		private readonly AppSettings settings;

		public FrameworkController(IToolFramework framework, ISystemInfo system, ISystemInformation systemInformation, AppSettings settings)
		{
			this.framework = framework;
			this.systemInfo = system;
			this.systemInformation = systemInformation;
			this.settings = settings;
		}

		public IEnumerable<HistoryRecord> GetHistory(string starttime)
		{
			try
			{
				// Input that cannot be parsed gives an empty sequence instead of an error.
				if (!DateTime.TryParse(starttime, out DateTime start))
				{
					return Enumerable.Empty<HistoryRecord>();
				}

				//add a window of time around the start so even if the start times do not perfectly
				//line up we will still succeed in getting the history record
				var begin = start.AddSeconds(-5);
				// For example, a start of 10:00:00 gives an inclusive range from 09:59:55 to
				// 10:00:05.
				var end = start.AddSeconds(5);

				// Waits on the history task here, but the filter runs lazily when the caller
				// enumerates, so the catch below only covers errors raised before that.
				return framework.History.Instance.Result.Records.Where(h=>h.StartTime >= begin && h.StartTime <= end);
			}
			catch (Exception)
			{
				return Enumerable.Empty<HistoryRecord>();
			}
		}

		public bool SubmitWarrantyCode(string failureId, string testId)
		{
			// A null failureId throws here, and both validation and the URL see the uppercase
			// form.
			failureId = failureId.ToUpper();

			if (!IsValidFailureId(failureId))
			{
				return false;
			}

			string warrantyUrl = GetWarrantyUrl(failureId, testId);

            if (string.IsNullOrEmpty(warrantyUrl))
            {
                return false;
            }

			// Rejects anything that is not a well-formed absolute http or https URL before it
			// reaches the shell.
			if (!IsValidWarrantyUrl(warrantyUrl))
			{
				return false;
			}

			// The result of the launch is ignored, so true only means the URL passed every check.
			HandleWarrantyCodeSubmit(warrantyUrl);

			return true;
		}

		private static bool IsValidWarrantyUrl(string warrantyUrl)
		{
			// There are two gates: the string must be a well-formed absolute URI, then its scheme
			// must be http or https, so an ftp or file URL fails the second.
			if (!Uri.IsWellFormedUriString(warrantyUrl, UriKind.Absolute))
			{
				return false;
			}

			if (!Uri.TryCreate(warrantyUrl, UriKind.Absolute, out Uri uriResult))
			{
				return false;
			}

			return uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps;
		}

		public string GetPassIdQrCode(string passId)
		{
			// Pass IDs take the branch with no testId, so the ID text itself is encoded and
			// IsValidFailureId is not applied.
			return GetQrCode(passId);
		}

		public string GetFailureIdQrCode(string failId, string testId = null)
		{
			return GetQrCode(failId, testId);
		}

		private string GetQrCode(string failId, string testId = null)
		{
			if (string.IsNullOrWhiteSpace(failId))
			{
				return string.Empty;
			}

			// Uppercase keeps letters inside the QR alphanumeric character set, which has no
			// lowercase letters.
			failId = failId.ToUpper();

			Image qr;
			// With a testId the QR encodes the warranty URL; without one it encodes the ID itself.
			if (!string.IsNullOrWhiteSpace(testId))
			{
				if (!IsValidFailureId(failId))
				{
					return string.Empty;
				}

				string warrantyUrl = GetWarrantyUrl(failId, testId);

				if (string.IsNullOrWhiteSpace(warrantyUrl))
				{
					return string.Empty;
				}

				qr = GetQrCodeImage(warrantyUrl);
			}
			else
			{
				qr = GetQrCodeImage(failId);
			}

			if (qr == null)
			{
				return string.Empty;
			}

			string base64Image = ConvertImageToString(qr);

			if (string.IsNullOrWhiteSpace(base64Image))
			{
				return string.Empty;
			}

			// The result is the resource prefix followed by base64 GIF data.
			return resources.QrCodeDataUriPrefix() + base64Image;
		}

		public string GetWarrantyCode(string failureId, string testId)
		{
			// Runs the same checks as SubmitWarrantyCode but returns the URL, or null at any
			// failed step, without launching anything.
			failureId = failureId.ToUpper();

			if (!IsValidFailureId(failureId))
			{
				return null;
			}

			string warrantyUrl = GetWarrantyUrl(failureId, testId);

			if (string.IsNullOrEmpty(warrantyUrl))
			{
				return null;
			}

			return warrantyUrl;
		}

		private static bool IsValidFailureId(string failureId)
		{
			string TestFailureId_10d = Helpers.resources.FailureIdPattern();
			// Builds the regex on each call by formatting the pattern into the format string; the
			// result depends only on whether a match is found.
			Match matchDec123 = new Regex(string.Format(Helpers.resources.FailureIdRegexFormat(), TestFailureId_10d)).Match(failureId);

			return matchDec123.Success;
		}

		private string GetWarrantyUrl(string failureId, string testId)
		{
			// testId is accepted here, but the URL is built from failureId alone.
			return GetLegacyWarrantyUrl(failureId);
		}

		private string GetLegacyWarrantyUrl(string failureId)
		{
			var WarrantyBaseUrl = resources.WarrantyBaseUrl();
			var CultureCountry = resources.CultureCountry();

            var querystring = new List<KeyValuePair<string, string>>();
            querystring.Add(new KeyValuePair<string, string>(resources.FailureIdKey(), failureId));
            querystring.Add(new KeyValuePair<string, string>(resources.ProductKey(), systemInfo.Product));
            querystring.Add(new KeyValuePair<string, string>(resources.CountryKey(), CultureCountry));
            // Only the first space-separated token of the OS version is sent, so "10.0 Pro"
            // becomes "10.0".
            querystring.Add(new KeyValuePair<string, string>(resources.OsVersionKey(), systemInformation.InstalledOSVersion.Split(' ')[0]));
            querystring.Add(new KeyValuePair<string, string>(resources.BuildVersionKey(), systemInformation.BuildVersion));
            querystring.Add(new KeyValuePair<string, string>(resources.AppVersionKey(), GetSureCheckVersion()));

            var encodedQueryString = new List<string>();
			// Values are escaped with Uri.EscapeDataString and keys are not; a null value makes
			// EscapeDataString throw ArgumentNullException.
			querystring.ForEach(kv => encodedQueryString.Add(kv.Key + resources.KeyValueSeparator() + Uri.EscapeDataString(kv.Value)));

            var eqsString = string.Join(resources.QueryParameterSeparator(), encodedQueryString.ToArray());

			// No separator is inserted between the base URL, the path and the query, so they join
			// exactly as the resources give them.
			var fullUrl = WarrantyBaseUrl + resources.WarrantyUrlPath() + eqsString;

			return fullUrl;
		}

		public bool CanReachFeedbackServer()
		{
			return HTTP.CheckIfCanReachUrl();
		}

		public bool SendFeedback(string helpful, string message, string subcontext = "Home")
		{
			// A null or empty subcontext falls back to the resource default; the "Home" default
			// applies only when the argument is left out.
			if (string.IsNullOrEmpty(subcontext))
			{
				subcontext = resources.DefaultSubcontext();
			}

			string MainResult;
			string SubResult;

			// The yes value maps to given/none, the no value to given/not-helpful, and any other
			// value, including null, to none/none.
			if (helpful == resources.HelpfulYes())
			{
				MainResult = resources.FeedbackGiven();
				SubResult = resources.FeedbackNone();
			}
			else if (helpful == resources.HelpfulNo())
			{
				MainResult = resources.FeedbackGiven();
				SubResult = resources.FeedbackNotHelpful();
			}
			else
			{
				MainResult = resources.FeedbackNone();
				SubResult = resources.FeedbackNone();
			}

			// UUID is the first product UUID, or null when none is returned; region and language
			// come from the current culture, so "en-US" gives "US" and "en".
			CustomerFeedback Feedback = new CustomerFeedback
			{
				SessionId = GetSessionId(),
				UUID = WmiBase.GetComputerSystemProductUuids().FirstOrDefault(),
				Dordalio = DORDALIO.GetVersion(),
				LP = GetLaunchPoint(),
				OS = DORDALIO.GetOSVersion(),
                Pn = systemInformation.ProductId,
				Pl = resources.FeedbackPlatform(),

				Pname = systemInformation.Model,
				Mfr = DORDALIO.GetManufacturer(),
				Cc = new RegionInfo(CultureInfo.CurrentCulture.Name).TwoLetterISORegionName,
				Lc = CultureInfo.CurrentCulture.TwoLetterISOLanguageName,
				MainR = MainResult,
				SubR = SubResult,
				Reason = resources.Unspecified(),
				Context = resources.FeedbackContext(),
				Comments = message,

                Fusion = resources.Unspecified(),

                appVer = GetSureCheckVersion(),
				subcontext = resources.SubcontextPrefix() + subcontext
			};

			// Returns whatever HTTP.SendFeedback reports.
			return HTTP.SendFeedback(Feedback);
		}

		private string GetLaunchPoint()
		{
			return settings.LaunchPoint.ToString();
		}

		private string GetSessionId()
		{
			if (!string.IsNullOrEmpty(settings.SessionID))
			{
				return settings.SessionID;
			}

			// Without a configured session ID each call makes a new GUID, so separate feedback
			// sends get different IDs.
			Guid g = Guid.NewGuid();
			return g.ToString();
		}

		private string GetSureCheckVersion()
		{
			var appver = systemInfo.ApplicationVersion;

			// A missing version gives an empty string, which then flows into the warranty URL and
			// the feedback.
			if (appver == null) return string.Empty;

			// Revision and the other version fields are dropped; with a "." separator, 2, 5, 1
			// gives "2.5.1".
			return $"{appver.Major}{resources.VersionSeparator()}{appver.Minor}{resources.VersionSeparator()}{appver.PatchLevel}";
		}

		private HistoryRecord FindHistoryRecordInCacheData(Guid id, string failureId)
		{
			// The null-conditional covers a missing History, and the task is waited on
			// synchronously.
			var records = framework.History?.Instance.GetAwaiter().GetResult().Records.Where(h => h.Id == id && h.FailureId == failureId);

			if (records == null || !records.Any()) return null;

			// Among several matches, the record with the latest StartTime is returned.
			var record = records.OrderByDescending(d => d.StartTime).FirstOrDefault();

			return record;
		}

		public static Image GetQrCodeImage(string text)
		{
			// Low error correction, alphanumeric mode and scale 4 are fixed for every caller.
			Zen.Barcode.BarcodeMetricsQr metrics = new Zen.Barcode.BarcodeMetricsQr
			{
				ErrorCorrection = Zen.Barcode.QrErrorCorrection.Low,
				EncodeMode = Zen.Barcode.QrEncodeMode.AlphaNumeric,
				Scale = 4
			};
			var draw = Zen.Barcode.BarcodeDrawFactory.CodeQr;
			Image image = draw.Draw(text, metrics);
			return image;
		}

		private static string ConvertImageToString(Image i)
		{
			if (i == null)
			{
				return string.Empty;
			}

			using (var ms = new MemoryStream())
			{
				// The image is saved as GIF into memory, then the bytes are base64-encoded into
				// one string.
				i.Save(ms, ImageFormat.Gif);
				ms.Position = 0;
				return Convert.ToBase64String(ms.ToArray());
			}
		}

		public string GetPassId(Guid id)
		{
			if (id == Guid.Empty)
			{
				return null;
			}

			// The pass ID depends on the run GUID, the app type and the version string; an empty
			// result becomes null, so callers test a single value.
			var passId = PassID.CalculatePassID(id, PassID.AppType.SureCheck, GetSureCheckVersion());

			if (string.IsNullOrEmpty(passId))
			{
				return null;
			}

			return passId;
		}

		private static bool CheckUri(string uri)
		{
			// Same scheme test as IsValidWarrantyUrl, but without the well-formed check.
			return Uri.TryCreate(uri, UriKind.Absolute, out Uri uriResult)
				&& (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps);
		}

		private static Process HandleWarrantyCodeSubmit(string warrantyUrl)
		{
			// UseShellExecute passes the URL to the system's default handler instead of running it
			// as a program.
			ProcessStartInfo info = new ProcessStartInfo(warrantyUrl) { UseShellExecute = true };
			// Checked again here, so this helper never launches a target that is not http or
			// https.
			if (IsValidWarrantyUrl(warrantyUrl))
			{
				// Process.Start can return null when no new process is started.
				return Process.Start(info);
			}

			return null;
		}
	}
}
