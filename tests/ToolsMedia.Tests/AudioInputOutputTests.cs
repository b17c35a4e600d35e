using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using AudioTools;
using NAudio.Wave;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsMedia.Tests;

/// <summary>
/// 083 AudioInputOutputTest: offered only where winmm lists wave-in and wave-out devices; each
/// microphone's recording is judged by WaveEvaluation (low under 0.02, silent within one 16-bit
/// step of zero).
/// </summary>
public class AudioInputOutputTests
{
    [Fact]
    public void IsNotOfferedWithoutWaveDevices()
    {
        var tool = new AudioInputOutputTest(new TestGuids());

        Assert.Equal(new Guid("1C0A7D50-5B29-4E6A-8DFC-4B3A2A190E01"), tool.Id);
        Assert.False(tool.ExPreInstall());
    }

    [Theory]
    [InlineData(0.5f, false, false)]
    [InlineData(0.01f, true, false)]
    [InlineData(0f, true, true)]
    public void RecordingIsJudgedByItsLoudestSample(float amplitude, bool low, bool silent)
    {
        string file = Path.Combine(Path.GetTempPath(), "h8-wave-" + Guid.NewGuid().ToString("N") + ".wav");
        try
        {
            using (var writer = new WaveFileWriter(file, new WaveFormat(44100, 16, 1)))
            {
                for (int i = 0; i < 4410; i++)
                {
                    writer.WriteSample(amplitude * (float)Math.Sin(2 * Math.PI * 1000 * i / 44100));
                }
            }

            var evaluation = new WaveEvaluation(file);

            Assert.Equal(low, evaluation.LowSound);
            Assert.Equal(silent, evaluation.NoSound);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void TruncatedRecordingIsJudgedOnWhatItHolds()
    {
        string file = Path.Combine(Path.GetTempPath(), "h8-wave-" + Guid.NewGuid().ToString("N") + ".wav");
        try
        {
            using (var writer = new WaveFileWriter(file, new WaveFormat(44100, 16, 1)))
            {
                for (int i = 0; i < 4410; i++)
                {
                    writer.WriteSample(0.5f * (float)Math.Sin(2 * Math.PI * 1000 * i / 44100));
                }
            }
            using (var stream = File.OpenWrite(file))
            {
                stream.SetLength(stream.Length - 2000);
            }

            var evaluation = Task.Run(() => new WaveEvaluation(file));

            Assert.True(evaluation.Wait(TimeSpan.FromSeconds(10)));
            Assert.False(evaluation.Result.NoSound);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void AnUnreadableRecordingIsJudgedSilent()
    {
        string file = Path.Combine(Path.GetTempPath(), "h8-wave-" + Guid.NewGuid().ToString("N") + ".wav");
        try
        {
            File.WriteAllText(file, "not a wave file");

            var evaluation = new WaveEvaluation(file);

            Assert.True(evaluation.NoSound);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Theory]
    [InlineData("Eesti")]
    [InlineData("Íslenska")]
    [InlineData("Shqiptare")]
    public void DeviceSelectPromptsHaveTexts(string language)
    {
        var texts = new AudioInputOutputTest.LocalizedContent(new Context { Language = language });

        Assert.NotEmpty(texts.MicSelect);
        Assert.NotEmpty(texts.SpeakerSelect);
    }

    [Fact]
    public async Task RunLogIsHandedToTheFrameworkAtCleanup()
    {
        var tool = new AudioInputOutputTest(new TestGuids());
        var host = new ToolHost(tool);

        // An empty payload is only logged and leaves the tool running.
        await tool.GuiEventReceived("null");
        tool.CleanupTest();

        Assert.Contains(tool.Localized.TestCancelledByUser, host.LogData);
    }

    private sealed class Context : ILocalizeContext
    {
        public string Language { get; set; }

        public bool IsRTL => false;

        public event PropertyChangedEventHandler LanguageChanged { add { } remove { } }
    }
}
