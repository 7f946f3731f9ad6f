/*
 * Checks the Ads behaviour against the stub engine. Each test adds new touch, store and Ads
 * objects, captures console output, then drives frames, input and ad settings by hand and reads
 * the printed text and Application.loadedLevelName. The stub scene list is static and never
 * emptied, so Dispose deactivates the store and player objects; FindObjectOfType then skips them,
 * and later tests reach only their own.
 */
using System.Globalization;
using SIS;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : IDisposable {
    StringWriter output = new();
    GameObject touch = new(), store = new(), player = new();
    Ads ads;

    public AdsTests() {
        Console.SetOut(output);
        CultureInfo.CurrentUICulture = new CultureInfo("ja");
        touch.AddComponent<TouchController>();
        store.AddComponent<DBManager>();
        ads = player.AddComponent<Ads>();
        MonoBehaviour.RunFrame();
    }

    public void Dispose() {
        store.SetActive(false);
        player.SetActive(false);
    }

    string Load(string sceneName) {
        ads.LoadScene(sceneName);
        MonoBehaviour.RunFrame();
        // Two frames are needed because the stub scene load raises progress to 0.5 in the first
        // and reaches 1, then calls LoadLevel, in the second.
        MonoBehaviour.RunFrame();
        return output.ToString();
    }

    [Fact]
    public void SceneStartHidesTouchControlsFlashesATipAndFallsBackToEnglish() {
        Assert.False(touch.activeSelf);
        Assert.Matches("Flash: Use (WASD|mouse|Comma|E - Running)", output.ToString());
        Assert.Contains("Loading...", Load("Level 1"));
    }

    [Fact]
    public void RegionOpensAtItsKillCountAndLoadsOverFrames() {
        DBManager.SetPlayerData("level", 9);
        Assert.Contains("Flash: You need at least 10 kills to access this region", Load("Level 2"));
        Assert.DoesNotContain("loading", output.ToString());
        DBManager.SetPlayerData("level", 10);
        ads.LoadScene("");
        ads.LoadScene("Level 2");
        Assert.Contains("50%", Load("Level 1"));
        Assert.Equal("Level 2", Application.loadedLevelName);
    }

    [Fact]
    public void GatedRegionLoadsWithoutAStoreDatabase() {
        // With the store inactive, DBManager.GetInstance finds nothing and returns null.
        store.SetActive(false);
        Load("Level 7");
        Assert.Equal("Level 7", Application.loadedLevelName);
    }

    [Fact]
    public void OnlyAFinishedAdPaysCoins() {
        Advertisement.ready = false;
        ads.ShowRewardedAd();
        Assert.Contains("Flash: No Videos To Show, Try again Later!", output.ToString());
        // Advertisement settings are static, so the test ends with their starting values restored.
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Skipped;
        ads.ShowRewardedAd();
        Assert.DoesNotContain("coins", output.ToString());
        Advertisement.result = ShowResult.Finished;
        ads.ShowRewardedAd();
        Assert.Contains("coins: 100", output.ToString());
    }

    [Fact]
    public void ShortcutsLoadStoreAndTheFirstScene() {
        Input.pressed.Add("RateUs");
        // RunFrame clears Input.pressed at its end, so each added name counts for one frame only;
        // "Backslash" matches KeyCode.Backslash by name.
        MonoBehaviour.RunFrame();
        Assert.Equal("Store", Application.loadedLevelName);
        Input.pressed.Add("Backslash");
        MonoBehaviour.RunFrame();
        Assert.Equal("build index 0", Application.loadedLevelName);
    }
}
