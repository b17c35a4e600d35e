using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using Xunit;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLocalizer.Extensions;

namespace UiShared.Tests;

public class SharedLocalizerTests
{
    private static (SharedLocalizerContext Shared, SystemLocalizer Language) Build()
    {
        // The program's SystemLocalizer is the language context here (its tables are in the repo).
        var services = new ServiceCollection();
        var language = new SystemLocalizer(null!);
        services.AddSingleton<ILocalizeContext>(language);
        services.AddSharedLocalizerContext();
        var provider = services.BuildServiceProvider();
        return (provider.GetRequiredService<SharedLocalizerContext>(), language);
    }

    [Fact]
    public void Switching_the_language_changes_what_Localized_returns()
    {
        var (shared, language) = Build();
        language.Language = SharedLocalizerContext.SupportedLanguages["en"].Value;
        var english = shared.Localized.Battery;

        language.Language = SharedLocalizerContext.SupportedLanguages["de"].Value;
        var german = shared.Localized.Battery;

        Assert.False(string.IsNullOrEmpty(english));
        Assert.False(string.IsNullOrEmpty(german));
        Assert.NotEqual(english, german);
        Assert.Equal(german, shared["battery"]);
        // The invariant texts stay on the fallback language.
        Assert.Equal(english, shared.English.Battery);
    }

    [Fact]
    public void A_text_no_localization_holds_is_empty_and_an_unknown_key_comes_back_unchanged()
    {
        var (shared, _) = Build();

        Assert.Equal(string.Empty, shared.Localized.WarrantyStatus);
        Assert.Equal("NoSuchText", shared.GetLocalizedString("NoSuchText"));
    }

    [Fact]
    public void A_language_the_tables_do_not_have_gives_empty_texts_rather_than_failing()
    {
        var shared = new SharedLocalizerContext(new FixedLanguage("Klingon"));

        Assert.Equal(string.Empty, shared.Localized.Battery);
    }

    private sealed class FixedLanguage(string language) : ILocalizeContext
    {
        public string Language { get; set; } = language;
        public bool IsRTL => false;
        public event System.ComponentModel.PropertyChangedEventHandler LanguageChanged { add { } remove { } }
    }
}
