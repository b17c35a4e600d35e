using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage;

/// <summary>
/// A test tool hosted by the framework. Running, install and suspend members take the Ex prefix.
/// </summary>
public interface ITool
{
    bool HasTroubleshootingUI { get;  }

    /// <summary>
    /// Keys are ToolContextKey values, which compare by Id and Instance.
    /// </summary>
    List<ToolContextKey> Keys { get; }

    Task GuiEventReceived(string data);

    string GuiJavascript { get; }

    string GuiHtml { get; }

    Type GuiType { get; }

    IFrameworkContext FrameworkContext { get; set; }

    List<string> Instances { get; }

    /// <summary>
    /// The instance the next run works on; tools that keep no instance ignore it.
    /// </summary>
    string Instance { get => string.Empty; set { } }

    Guid Id { get; }

    string ToolVersion { get; }

    string ToolName { get; }

    string ToolNameInvariant { get; }

    string Description { get; }

    /// <summary>
    /// What the user is to do during the test, shown with the test; tools without any give null.
    /// </summary>
    string Instructions => null;

    /// <summary>
    /// Further text shown with the test when not empty.
    /// </summary>
    string AdditionalInfo => null;

    /// <summary>
    /// HandlesUpdateProgress and HandlesDuration report whether the tool handles these itself.
    /// </summary>
    bool HandlesUpdateProgress { get; }

    bool HandlesDuration { get; }

    TimeSpan DefaultWatchdogTimerIncrement { get; }

    string DefaultLogFileName { get; }

    string DefaultProgramName { get; set; }

    TimeSpan Duration { get; set; }

    bool InternetRequired { get; }

    /// <summary>
    /// instance defaults to an empty string and commandLineArgs to null. ExExecuteCommandLine has
    /// the same defaults.
    /// </summary>
    Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework,
                                string             instance        = "", string commandLineArgs = null);

    Task<ITestResult> ExExecuteCommandLine(TimeSpan duration, IFrameworkContext framework,
                                           string             instance        = "", string commandLineArgs = null);

    bool ExPreInstall();

    bool ExPostInstall();

    bool ExInstall();

    bool ExUninstall();

    /// <summary>
    /// ExSuspend returns a state string that ExResume takes back.
    /// </summary>
    string ExSuspend();

    void ExResume(string state);

    bool ExCancel();

    bool ExAbort();

    bool Install(IToolContext context);

    bool Uninstall(IToolContext context);
}
