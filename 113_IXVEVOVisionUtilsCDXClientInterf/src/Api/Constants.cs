/*
 * Defines a preflight constant and the CDX exception hierarchy used to report failures together
 * with log lines and fixed hint texts. CDXException extends AggregateException, gathers log lines
 * through WithLogs and exposes static hint properties. Each subclass hides those statics with its
 * own values and overrides GetDetails and GetExceptionDetail. Static members cannot be virtual, so
 * these overrides are what let a caller holding a CDXException reference get the subclass text.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api
{
    public class Constants
    {
        /// <summary>
        /// Signifies that the control flag does not require preflight to be performed
        /// </summary>
        public const string NoPreflightRequired = "NoPreflightRequired";
    }

    /// <summary>
    /// The static hint properties here belong to the interface itself and are reachable only as
    /// ICDXException members, never through an implementing instance.
    /// </summary>
    public interface ICDXException
    {
        public string ToVerbose();
        public string ToConsise();
        public static string DeveloperCauseHint { get => CDXLogMessages.GeneralFailure; }
        public static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public static string Detail { get => CDXLogMessages.NoFix; }
        /// <summary>
        /// The default body returns the interface's own Detail. CDXException declares a public
        /// GetDetails that implements this member, so this default is not used by the classes in
        /// this file.
        /// </summary>
        public string GetDetails()
        {
            return Detail;
        }
    }

    /// <summary>
    /// Deriving from AggregateException lets an instance carry inner exceptions, whose messages
    /// WithLogs copies into Logs.
    /// </summary>
    public class CDXException : AggregateException, ICDXException
    {
        /// <summary>
        /// Public, mutable and empty for each new instance; in this file only WithLogs adds to it.
        /// </summary>
        public List<string> Logs = new List<string>();

        public CDXException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXException(string msg) : base(msg)
        {
        }

        public CDXException()
        {
        }

        /// <summary>
        /// Base values of the hint statics. Subclasses hide these with new, and
        /// CDXTaskCanceledException is the only one that hides ExceptionDetail.
        /// </summary>
        public static string ExceptionDetail { get => CDXLogMessages.GeneralFailure; }
        public static string DeveloperCauseHint { get => CDXLogMessages.GeneralFailure; }
        public static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public static string Detail { get => CDXLogMessages.NoFix; }

        /// <summary>
        /// Appends the given lines, then this exception's Message, then the Message of each inner
        /// exception. It returns the same instance, so it can be thrown inline, as in throw new
        /// CDXTaskCanceledException(msg).WithLogs(logs). Calling it twice adds the message lines
        /// twice.
        /// </summary>
        public CDXException WithLogs(params string[] logs)
        {
            Logs.AddRange(logs);
            Logs.Add(Message);
            foreach (var innerEx in InnerExceptions)
                Logs.Add(innerEx.Message);

            return this;
        }

        public string ToVerbose()
        {
            // The cast to object lets ?? choose between a Type and a string. With no inner
            // exception, the NoInnerException text follows the message.
            return $"{GetType()}: {Message}: {(object?)InnerException?.GetType() ?? CDXLogMessages.NoInnerException}";
        }
        public string ToConsise()
        {
            return $"{GetType()}: {Message}";
        }
        /// <summary>
        /// Virtual so that a subclass's hidden Detail is returned even through a CDXException
        /// reference; the static it names is fixed at compile time.
        /// </summary>
        public virtual string GetDetails()
        {
            return Detail;
        }

        /// <summary>
        /// Returns the base general-failure text unless a subclass overrides it.
        /// </summary>
        public virtual string GetExceptionDetail()
        {
            return ExceptionDetail;
        }
    }

    /// <summary>
    /// Thrown by CDXExecutionResult when no usable result code is found. It is the only subclass
    /// with its own ExceptionDetail, so its GetExceptionDetail returns the canceled-operation text
    /// rather than the general failure.
    /// </summary>
    public class CDXTaskCanceledException : CDXException
    {
        public CDXTaskCanceledException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXTaskCanceledException(string msg) : base(msg)
        {
        }

        public CDXTaskCanceledException()
        {
        }

        public new static string ExceptionDetail { get => CDXLogMessages.CanceledOperation; }
        public new static string DeveloperCauseHint { get => CDXLogMessages.CanceledByUser; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public new static string Detail { get => CDXLogMessages.NoFix; }

        /// <summary>
        /// Each subclass repeats these two overrides because the static names inside them bind to
        /// the members of the class where the method is written.
        /// </summary>
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return ExceptionDetail;
        }
    }

    /// <summary>
    /// Cause hint NotValidPlatform and Detail NoFix. Like every later subclass in this file, its
    /// GetExceptionDetail returns CDXException.ExceptionDetail, the general-failure text.
    /// </summary>
    public class CDXPlatformUnavailableException : CDXException
    {
        public CDXPlatformUnavailableException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXPlatformUnavailableException(string msg) : base(msg)
        {
        }

        public CDXPlatformUnavailableException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.NotValidPlatform; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix;}
        public new static string Detail { get => CDXLogMessages.NoFix;}
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// Cause hint UnknownCommand, with NoFix as both the resolution and the detail.
    /// </summary>
    public class CDXUnknownCommandException : CDXException
    {
        public CDXUnknownCommandException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXUnknownCommandException(string msg) : base(msg)
        {
        }

        public CDXUnknownCommandException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.UnknownCommand; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public new static string Detail { get => CDXLogMessages.NoFix; }
        
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// One of four subclasses whose Detail comes from a member other than NoFix. Here GetDetails
    /// returns the DontCancel text, which is also the resolution hint.
    /// </summary>
    public class CDXOperationCannotBeCanceledException : CDXException
    {
        public CDXOperationCannotBeCanceledException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXOperationCannotBeCanceledException(string msg) : base(msg)
        {
        }

        public CDXOperationCannotBeCanceledException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.NotCancellable; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.DontCancel; }
        public new static string Detail { get => CDXLogMessages.DontCancel; }
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// GetDetails returns the WaitInstead text, the same text as its resolution hint.
    /// </summary>
    public class CDXOperationAlreadyRunningException : CDXException
    {
        public CDXOperationAlreadyRunningException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXOperationAlreadyRunningException(string msg) : base(msg)
        {
        }

        public CDXOperationAlreadyRunningException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.AlreadyRunning; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.WaitInstead; }
        public new static string Detail { get => CDXLogMessages.WaitInstead; }
        
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// Cause hint OperationFailed, with NoFix as both the resolution and the detail.
    /// </summary>
    public class CDXOperationFailedException : CDXException
    {
        public CDXOperationFailedException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXOperationFailedException(string msg) : base(msg)
        {
        }

        public CDXOperationFailedException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.OperationFailed; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public new static string Detail { get => CDXLogMessages.NoFix; }
        
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// Cause hint NotSupported. CDXExecutionResult maps the unsupported result code prefix to
    /// CDXHardwareUnavailableException rather than to this type.
    /// </summary>
    public class CDXHardwareUnsupportedException : CDXException
    {
        public CDXHardwareUnsupportedException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXHardwareUnsupportedException(string msg) : base(msg)
        {
        }

        public CDXHardwareUnsupportedException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.NotSupported; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public new static string Detail { get => CDXLogMessages.NoFix; }
       
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// Raised by the telemetry overload of CDXExecutionResult.DetermineTestResult for both the
    /// unavailable and the unsupported overall result code prefixes. Its cause hint is
    /// NotAvailable.
    /// </summary>
    public class CDXHardwareUnavailableException : CDXException
    {
        public CDXHardwareUnavailableException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXHardwareUnavailableException(string msg) : base(msg)
        {
        }

        public CDXHardwareUnavailableException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.NotAvailable; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public new static string Detail { get => CDXLogMessages.NoFix; }
        
        public override string GetDetails()
        {
            return Detail;
        }


        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// Cause hint BadCall, with NoFix as both the resolution and the detail.
    /// </summary>
    public class CDXClientDisposed : CDXException
    {
        public CDXClientDisposed(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXClientDisposed(string msg) : base(msg)
        {
        }

        public CDXClientDisposed()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.BadCall; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public new static string Detail { get => CDXLogMessages.NoFix; }
        
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// Cause hint ClientMiscFailure, with NoFix as both the resolution and the detail.
    /// </summary>
    public class CDXObjectNotInitializedException : CDXException
    {
        public CDXObjectNotInitializedException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXObjectNotInitializedException(string msg) : base(msg)
        {
        }

        public CDXObjectNotInitializedException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.ClientMiscFailure; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public new static string Detail { get => CDXLogMessages.NoFix; }
        
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// Thrown by every getter and setter of UnSpecifiedDeviceIdentifer through the parameterless
    /// constructor, so no custom message is set. Its cause hint is SupportTbd.
    /// </summary>
    public class CDXUnspecifiedHardwareException : CDXException
    {
        public CDXUnspecifiedHardwareException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXUnspecifiedHardwareException(string msg) : base(msg)
        {
        }

        public CDXUnspecifiedHardwareException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.SupportTbd; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public new static string Detail { get => CDXLogMessages.NoFix; }
        
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// Declares no Detail of its own, so GetDetails names CDXException.Detail explicitly. Its cause
    /// hint is InvalidRequest.
    /// </summary>
    public class CDXMalformedHardwareIdentificationException : CDXException
    {
        public CDXMalformedHardwareIdentificationException(string msg, Exception innerException) : base(msg,
            innerException)
        {
        }

        public CDXMalformedHardwareIdentificationException(string msg) : base(msg)
        {
        }

        public CDXMalformedHardwareIdentificationException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.InvalidRequest; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        
        public override string GetDetails()
        {
            return CDXException.Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// Cause hint OperationNotCompleted, with NoFix as both the resolution and the detail.
    /// </summary>
    public class CDXDiagnosticCouldNotCompleteException : CDXException
    {
        public CDXDiagnosticCouldNotCompleteException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXDiagnosticCouldNotCompleteException(string msg) : base(msg)
        {
        }

        public CDXDiagnosticCouldNotCompleteException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.OperationNotCompleted; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public new static string Detail { get => CDXLogMessages.NoFix; }
        
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// Cause hint Required, with NoFix as both the resolution and the detail.
    /// </summary>
    public class CDXRequiredInfoMissing : CDXException
    {
        public CDXRequiredInfoMissing(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXRequiredInfoMissing(string msg) : base(msg)
        {
        }

        public CDXRequiredInfoMissing()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.Required; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoFix; }
        public new static string Detail { get => CDXLogMessages.NoFix; }
        
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// The cause hint and Detail both return the NoCompatHardware text; the resolution hint uses
    /// its own separate text.
    /// </summary>
    public class CDXNoCompatibleDevicesException : CDXException
    {
        public CDXNoCompatibleDevicesException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXNoCompatibleDevicesException(string msg) : base(msg)
        {
        }

        public CDXNoCompatibleDevicesException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.NoCompatHardware; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.NoCompatHardwareResolution; }
        public new static string Detail { get => CDXLogMessages.NoCompatHardware; }
        
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }

    /// <summary>
    /// All three hints return the AlreadyRun text, so GetDetails gives that text as well.
    /// </summary>
    public class CDXStorageSelfTestCooldownException : CDXException
    {
        public CDXStorageSelfTestCooldownException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public CDXStorageSelfTestCooldownException(string msg) : base(msg)
        {
        }

        public CDXStorageSelfTestCooldownException()
        {
        }

        public new static string DeveloperCauseHint { get => CDXLogMessages.AlreadyRun; }
        public new static string DeveloperResolutionHint { get => CDXLogMessages.AlreadyRun; }
        public new static string Detail { get => CDXLogMessages.AlreadyRun; }
        
        public override string GetDetails()
        {
            return Detail;
        }

        public override string GetExceptionDetail()
        {
            return CDXException.ExceptionDetail;
        }
    }
}
