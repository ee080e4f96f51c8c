/*
 * Builds small scenes to test the loading bar, the language choice for texts and images,
 * platform-based hiding and the start counter. Static or culture settings that a test changes are
 * restored in finally blocks so they do not leak into other tests.
 */
using System.Collections.Generic;
using System.Globalization;
using Assets.Scripts.Core.InternalControllers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingTests : EngineTest
{
    [Fact]
    public void TheBarFillsAndTheNextSceneLoads()
    {
        Image bar = null;
        // NextLoadingScene is static, so it is reset to "Runner" afterwards.
        LoadingController.NextLoadingScene = "Next";
        try
        {
            // Scenes take indexes 0 Loading, 1 Runner and 2 Next, so level 2 at the end shows that
            // the chosen scene loaded instead of Runner.
            Host.StartScenes(("Loading", () =>
            {
                bar = new GameObject("Bar").AddComponent<Image>();
                bar.fillAmount = 0;
                new GameObject("Loading").AddComponent<LoadingController>().ImageProgressBar = bar;
            }), ("Runner", () => { }), ("Next", () => { }));

            var fills = new List<float>();
            // Runs at most 100 frames while the loading scene is still active, recording the fill
            // after each one.
            for (var frame = 0; frame < 100 && Application.loadedLevel == 0; frame++)
            {
                Host.RunFrames(1);
                fills.Add(bar.fillAmount);
            }

            Assert.Equal(2, Application.loadedLevel);
            // The sixth recorded frame has the bar at 0.2, and the last frame before the load is
            // past half.
            Assert.Equal(0.2f, fills[5], 3);
            Assert.True(fills[fills.Count - 1] > 0.5f);
        }
        finally
        {
            LoadingController.NextLoadingScene = "Runner";
        }
    }
}

public class LanguageTests : EngineTest
{
    [Theory]
    [InlineData("ru-RU", "Хоккей", "Russian")]
    [InlineData("de-DE", "Hockey", "English")]
    public void RussianUnderARussianCultureEnglishUnderAnyOther(string culture, string text, string sprite)
    {
        var before = CultureInfo.CurrentUICulture;
        // The label and the logo pick their language from this culture as they start in the scene;
        // the previous culture is restored afterwards.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        try
        {
            Text label = null;
            Image image = null;
            Scene(() =>
            {
                var title = new GameObject("Title").AddComponent<MultyLanguageText>();
                title.EnglishLanguage = "Hockey";
                title.RussianLanguage = "Хоккей";
                label = title.GetComponent<Text>();
                var logo = new GameObject("Logo").AddComponent<MultyLanguageImage>();
                logo.EnglishLanguage = new Sprite { name = "English" };
                logo.RussianLanguage = new Sprite { name = "Russian" };
                image = logo.GetComponent<Image>();
            });

            Assert.Equal(text, label.text);
            Assert.Equal(sprite, image.sprite.name);
        }
        finally
        {
            CultureInfo.CurrentUICulture = before;
        }
    }
}

public class PlatformTests : EngineTest
{
    [Fact]
    public void HiddenOnAnotherPlatformKeptOnThisOne()
    {
        GameObject here = null, elsewhere = null;
        Scene(() =>
        {
            here = new GameObject("Here");
            // One object is marked for the current platform and stays active; the other is marked
            // for Android and is hidden.
            here.AddComponent<HidePlatformDependent>().platform = Application.platform;
            elsewhere = new GameObject("Elsewhere");
            elsewhere.AddComponent<HidePlatformDependent>().platform = RuntimePlatform.Android;
        });

        Assert.True(here.activeSelf);
        Assert.False(elsewhere.activeSelf);
    }
}

public class StartCounterTests : EngineTest
{
    [Fact]
    public void OneMenuManagerCountsTheStartAndSurvivesALoad()
    {
        Host.StartScenes(("Menu", () =>
        {
            // Two managers start in one scene, but after one frame only one remains and the start
            // is counted once. After a load, the one with destroyOnLoad set to false is the one
            // left, and the count stays at 1.
            new GameObject("First").AddComponent<MenuManager>().destroyOnLoad = false;
            new GameObject("Second").AddComponent<MenuManager>();
        }), ("Other", () => { }));
        Host.RunFrames(1);

        Assert.Single(Object.FindObjectsOfType<MenuManager>());
        Assert.Equal(1, PrefabController.GetCountingStart());

        Application.LoadLevel("Other");
        Host.RunFrames(2);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("First", MenuManager.Initiates.gameObject.name);
        Assert.Equal(1, PrefabController.GetCountingStart());
    }
}
