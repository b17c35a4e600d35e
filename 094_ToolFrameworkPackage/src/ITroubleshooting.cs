/*
 * Contract that reports internet connectivity and opens an audio and microphone troubleshooting
 * web page.
 */
namespace ToolFrameworkPackage;

public interface ITroubleshooting
{
    bool HasInternetConnection { get; }

    void PopWebPageAudioMicrophoneTroubleshooting();
}
