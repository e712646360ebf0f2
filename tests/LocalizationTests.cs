using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game's statics (TipManager, singletons, PlayerPrefs, the scene) are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LocalizationTests
{
    [Theory]
    [InlineData("en-US", "Play")]
    [InlineData("zh-CN", "开始游戏")]
    public void LabelShowsTheTextOfItsKeyInTheSystemLanguage(string culture, string expected)
    {
        Player.Reset();
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        new GameObject("LocalizationManager").AddComponent<LocalizationManager>();
        GameObject label = new GameObject("PlayLabel");
        Text text = label.AddComponent<Text>();
        label.AddComponent<LocalizitionText>().key = "PlayButton";

        Player.Frame();

        Assert.Equal(expected, text.text);
    }
}
