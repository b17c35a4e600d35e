/*
 * Framework services: a pass ID from a Guid, QR code strings for pass and failure IDs, warranty
 * codes and their submission, and feedback sending after a reachability check.
 */
using System;

namespace Interfaces
{
    public interface IFrameworkController
    {
        string GetPassId(Guid id);
        string GetPassIdQrCode(string passId);
        string GetFailureIdQrCode(string failId, string testId = null);
        string GetWarrantyCode(string failureId, string testId);
        bool CanReachFeedbackServer();
        bool SendFeedback(string helpful, string message, string subcontext = "Home");
        bool SubmitWarrantyCode(string failureId, string testId);

    }
}
