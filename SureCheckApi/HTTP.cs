using SureCheckApi.Internal;
using SureCheckApi.Packets;

namespace SureCheckApi
{
    /// <summary>
    /// The feedback server calls of the framework controller.
    /// </summary>
    internal static class HTTP
    {
        internal static bool CheckIfCanReachUrl() => FeedbackService.CheckURLValid();

        internal static bool SendFeedback(CustomerFeedback feedback) => FeedbackService.GetResultURLSimple(feedback);
    }
}
