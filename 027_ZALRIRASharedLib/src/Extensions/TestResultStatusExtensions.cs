/*
 * Translates framework run states into the UI's test result statuses. It maps each status to a CSS
 * class, an icon class, an icon and a summary-display option. Static arrays group statuses and
 * states for membership checks: pass-or-fail, counting toward a percentage, passing states and
 * cancelled states.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.StandardComponents.IconComponents;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Extensions
{
    using State = ToolFrameworkPackage.State;

    public static class TestResultStatusExtensions
    {
        public static TestResultStatus[] PassOrFail { get; } =
            [TestResultStatus.Passed, TestResultStatus.Failed];
        /// <summary>
        /// ContributesToPercentage returns true for every status not listed here, including
        /// Canceled and InProgress.
        /// </summary>
        public static TestResultStatus[] NonPercentageContributingStatuses { get; } =
            [TestResultStatus.NotRun, TestResultStatus.NoResults, TestResultStatus.Skipped];

        public static State[] PassStates { get; } = [State.COMPLETE, State.SUCCESS];
        public static State[] CancelStates { get; } = [State.SKIPPED, State.USER_CANCELED];

        /// <summary>
        /// Skipped and Warning share the warning class. Every other unlisted status returns null,
        /// so callers must handle a missing class.
        /// </summary>
        public static string? GetCssClass(this TestResultStatus resultStatus)
        {
            return resultStatus switch
            {
                TestResultStatus.Skipped => /*lang=text*/ "warning",
                TestResultStatus.Passed => /*lang=text*/ "success",
                TestResultStatus.Failed => /*lang=text*/ "danger",
                TestResultStatus.Warning => /*lang=text*/ "warning",
                _ => null
            };
        }

        /// <summary>
        /// Unlike GetCssClass, Skipped has no case here, so it returns null.
        /// </summary>
        public static string? GetIconClass(this TestResultStatus resultStatus)
        {
            return resultStatus switch
            {
                TestResultStatus.Passed => /*lang=text*/ "fa-solid zalrira-check",
                TestResultStatus.Failed => /*lang=text*/ "fa-solid zalrira-times",
                TestResultStatus.Warning => /*lang=text*/ "fa-solid zalrira-exclamation-triangle",
                _ => null
            };
        }

        public static IconName GetIcon(this TestResultStatus resultStatus)
        {
            return resultStatus switch
            {
                TestResultStatus.Passed => IconName.check2,
                TestResultStatus.Failed => IconName.xmark,
                TestResultStatus.Warning => IconName.triangle_exclamation,
                _ => IconName.unknown
            };
        }

        public static bool IsPassOrFail(this TestResultStatus resultStatus)
        {
            return PassOrFail.Contains(resultStatus);
        }

        public static bool ContributesToPercentage(this TestResultStatus resultStatus)
        {
            return !NonPercentageContributingStatuses.Contains(resultStatus);
        }

        /// <summary>
        /// Several states collapse into one status. SKIPPED and USER_CANCELED both become Canceled,
        /// and four error-type states become Failed. States without a case, SUCCESS among them,
        /// become Ready.
        /// </summary>
        public static TestResultStatus ToTestResultStatus(this State state) => state switch
        {
            State.MARKED_FOR_SKIPPING => TestResultStatus.Canceling,
            State.SKIPPED => TestResultStatus.Canceled,
            State.USER_CANCELED => TestResultStatus.Canceled,
            State.COMPLETE => TestResultStatus.Passed,
            State.RUNNING => TestResultStatus.InProgress,
            State.CONTINUING => TestResultStatus.Warning,
            State.TIMEOUT or State.ERROR or State.LOST or State.FAILURE => TestResultStatus.Failed,
            _ => TestResultStatus.Ready
        };

        public static bool IsPassState(this State resultStatus)
        {
            return PassStates.Contains(resultStatus);
        }

        public static bool IsCancelState(this State resultStatus)
        {
            return CancelStates.Contains(resultStatus);
        }

        /// <summary>
        /// Warning shares the success option with Passed, and Canceled and Canceling share the
        /// cancel option. Other statuses, such as Ready, InProgress and Skipped, map to Never.
        /// </summary>
        public static SummaryDisplayOptions GetSummaryDisplayOption(this TestResultStatus resultStatus)
        {
            return resultStatus switch
            {
                TestResultStatus.NoResults => SummaryDisplayOptions.OnNoResults,
                TestResultStatus.Passed => SummaryDisplayOptions.OnSuccess,
                TestResultStatus.Failed => SummaryDisplayOptions.OnFailure,
                TestResultStatus.Warning => SummaryDisplayOptions.OnSuccess,
                TestResultStatus.Canceled or TestResultStatus.Canceling => SummaryDisplayOptions.OnCancel,
                _ => SummaryDisplayOptions.Never
            };
        }
    }
}
