/*
 * Checks a fresh start in the garage, moving between scenes, the truck shop, the city map, the
 * timed special offer and the menu buttons. Each test begins on the new empty save that Game
 * creates. Results are read from the active scene, PlayerPrefs, PlayManager fields and command
 * output. Two offer tests rewrite the saved offer start and call Restart to see how the next start
 * treats it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Starting, travelling between scenes, the garage, the city map and the offer.</summary>
public class StartTests : Game
{
    [Fact]
    public void FirstRunOpensTheGarageAndSavesTheDefaults()
    {
        // Before any command the host is in the garage scene on screen 0, with 200 money saved.
        Assert.Equal("garage", SceneManager.GetActiveScene().name);
        Assert.True(Shown("HomeGarage") && Shown("GarageMiddlePanel") && Shown("ProfileTopPanel"));
        Assert.False(Shown("PlayPanel") || Shown("JobPanel") || Shown("TruckPanel"));
        Assert.Equal(0, UIAnimation.instance.screenNum);
        Assert.Equal("200", Text("Gold"));
        Assert.Equal(200, PlayerPrefs.GetInt("MyMoney"));
        Assert.Equal(3, PlayerPrefs.GetInt("ThisTruck"));
        Assert.Equal(0, PlayerPrefs.GetInt("SpawnPoint"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        // Only the presence of these keys after a fresh start is checked, not their values.
        Assert.All(new[] { "3", "5", "17", "23", "41", "43", "61", "67", "curLvl", "xpPoints" }, k => Assert.True(PlayerPrefs.HasKey(k)));
        Do("call PlayManager.SceneThree");
        Assert.True(Shown("TruckPanel"));
        Assert.False(Shown("JobPanel") || Shown("PausePanel"));
        Do("call PlayManager.SceneTwo", "wait 0.1");
        Assert.True(Shown("PlayPanel") && Shown("TimerPanel") && Shown("MiniMap"));
        Assert.False(Shown("HomeGarage"));
    }

    [Fact]
    public void ScenesChangeWithLoadingScreenAndAds()
    {
        // Scene changes are seen through their [ads] console lines. SceneTwo loads PlayOne and
        // saves ThisScene 1, and HomeCall loads the garage and saves 0.
        string output = Do("call PlayManager.SceneTwo");
        Assert.Contains("[ads]", output);
        Assert.Equal("PlayOne", SceneManager.GetActiveScene().name);
        Assert.Equal(1, PlayerPrefs.GetInt("ThisScene"));
        Assert.Contains("[ads]", Do("call PlayManager.SceneThree"));
        Assert.Equal("Home", SceneManager.GetActiveScene().name);
        Do("call PlayManager.Retry");
        Assert.Equal("PlayOne", SceneManager.GetActiveScene().name);
        Assert.Contains("[ads] a skippable", Do("call PlayManager.HomeCall"));
        Assert.Equal("garage", SceneManager.GetActiveScene().name);
        Assert.Equal(0, PlayerPrefs.GetInt("ThisScene"));
        Do("call PlayManager.SceneOne");
        Assert.Equal(CameraClearFlags.SolidColor, Camera.main.clearFlags);
    }

    [Fact]
    public void TruckGarageBrowsesShowsAndBuys()
    {
        // The shop starts on truck 3, and TruckNext wraps to 0, which shows two speed bars and
        // five pickup bars.
        Do("call PlayManager.SceneThree", "wait 0.1", "call PlayManager.TruckNext", "call TruckConfig.CurTruck");
        Assert.Equal(0, Pm.CurrentTruck);
        Assert.True(Shown("Truck0"));
        Assert.False(Shown("Truck3"));
        Assert.Equal(2, Engine.Objects.Count(g => g.name.StartsWith("SpeedBar") && g.activeSelf));
        Assert.Equal(5, Engine.Objects.Count(g => g.name.StartsWith("PickupBar") && g.activeSelf));
        Assert.Equal("Road Runner", Text("TruckName"));
        Assert.Equal("$ 1500", Text("TruckPrice"));
        Assert.False(Pm.DriveButton.interactable);
        // With 200 against a price of 1500 the purchase only opens the no-coin prompt, and the
        // money is unchanged.
        Do("call PlayManager.BuyTruck");
        Assert.True(Shown("NoCoinPrompt"));
        Assert.Equal(200, PlayerPrefs.GetInt("MyMoney"));
        Do("call PlayManager.PromptToStore");
        Assert.True(Shown("StorePanel"));
        Assert.False(Shown("NoCoinPrompt"));
        // After 2000 more gold the purchase goes through: 2200 - 1500 leaves 700, Truck0 reads 0
        // and the price shows $ 0.
        Do("call PlayManager.GetMoreGold 2000", "call PlayManager.BuyTruck");
        Assert.Equal(700, PlayerPrefs.GetInt("MyMoney"));
        Assert.Equal(0, PlayerPrefs.GetInt("Truck0"));
        Assert.True(Pm.DriveButton.interactable);
        Assert.Equal("$ 0", Text("TruckPrice"));
    }

    [Fact]
    public void TruckChoiceWrapsAroundAndIsSaved()
    {
        // Trucks run from 0 to 3 and wrap both ways. Next from 3 gives 0, saved in ThisTruck, and
        // previous from 0 gives 3.
        Do("call PlayManager.TruckNext");
        Assert.Equal(0, PlayerPrefs.GetInt("ThisTruck"));
        Do("call PlayManager.TruckPrev");
        Assert.Equal(3, Pm.CurrentTruck);
        // The choice of truck 2 survives reloading the Home scene.
        Do("call PlayManager.TruckPrev", "call PlayManager.SceneThree", "wait 0.1");
        Assert.Equal(2, Pm.CurrentTruck);
        Assert.Equal("Giant Defender", Text("TruckName"));
    }

    [Fact]
    public void OwnedOrUnlockedTrucksCanBeDriven()
    {
        PlayerPrefs.SetInt("AdRemove", 1);
        // With AdRemove set, stepping back from truck 3 to 2 makes it drivable. Truck 1 is not
        // drivable until UnlockAllTruck is set, which shows after a frame.
        Do("call PlayManager.SceneThree", "wait 0.1", "call PlayManager.TruckPrev", "wait 0.1");
        Assert.True(Pm.DriveButton.interactable);
        Do("call PlayManager.TruckPrev", "wait 0.1");
        Assert.False(Pm.DriveButton.interactable);
        PlayerPrefs.SetInt("UnlockAllTruck", 1);
        Do("wait 0.1");
        Assert.True(Pm.DriveButton.interactable);
    }

    [Fact]
    public void MapPointDecidesTheSpawnPointOfTheNextScene()
    {
        // Point 3 gets the selected sprite, and entering the city saves SpawnPoint 2 and places
        // the truck at Spawn2.
        Do("call UIAnimation.GarageToCityMap", "call MapSelection.SelectPoint 3");
        Assert.Equal(3, UIAnimation.instance.screenNum);
        Assert.Equal("MapPointSelected", Get<Image>("MapPoint3").sprite.name);
        Assert.Equal("MapPointUnselected", Get<Image>("MapPoint2").sprite.name);
        Do("call PlayManager.SceneTwo", "wait 0.1");
        Assert.Equal(2, PlayerPrefs.GetInt("SpawnPoint"));
        Assert.Equal(Obj("Spawn2").transform.position.x, Pm.playerIns.transform.position.x);
    }

    [Fact]
    public void EachMapPointStandsForItsCity()
    {
        // The inverse of Game's PointOf: point 2 is city 0, and PointOf[0] is 2.
        int[] cityOfPoint = { 1, 3, 0, 2 };
        for (int point = 0; point < 4; point++)
        {
            Do("call MapSelection.SelectPoint " + point, "call PlayManager.HomeCall", "wait 0.1");
            Assert.Equal(cityOfPoint[point], PlayerPrefs.GetInt("SpawnPoint"));
        }
    }

    [Fact]
    public void SpecialOfferCountsDownAndSurvivesARestart()
    {
        int hours = PlayerPrefs.GetInt("OFFER_DUR");
        // The offer lasts a multiple of 12 hours, from 12 to 72. Just after it starts the display
        // reads one hour less with 59 minutes, so 24 hours shows 23:59.
        Assert.Contains(hours, new[] { 12, 24, 36, 48, 60, 72 });
        Assert.True(Shown("SpecialOfferButton"));
        Assert.Matches(@"^\d\d:\d\d:\d\d$", Text("OfferTimeLeft"));
        Assert.StartsWith((hours - 1).ToString("00") + ":59", Text("OfferTimeLeft"));
        Do("call PlayManager.spacialOfferCall", "call RealTimeCounts.SetOfferWindowOn True");
        Assert.True(Shown("OfferWindow"));
        // Moving the start to two hours before the end makes the restart find an old offer with
        // under two hours left. Its timer then starts with 01:, and the duration is kept.
        PlayerPrefs.SetString("OFFER_START", DateTime.Now.AddHours(-hours + 2).ToString());
        Assert.Contains("Found an old offer", Restart());
        Assert.StartsWith("01:", Text("OfferTimer"));
        Assert.Equal(hours, PlayerPrefs.GetInt("OFFER_DUR"));
    }

    [Fact]
    public void SpecialOfferEndsWhenItsTimeIsUpOrOnKeyT()
    {
        // A start 100 hours back is past even the 72-hour maximum, so the restart ends the offer.
        // The next restart makes one available again.
        PlayerPrefs.SetString("OFFER_START", DateTime.Now.AddHours(-100).ToString());
        Restart();
        Assert.Equal(0, PlayerPrefs.GetInt("OFFER_AVAIL"));
        Assert.False(Shown("SpecialOfferButton"));
        Restart();
        Assert.Equal(1, PlayerPrefs.GetInt("OFFER_AVAIL"));
        // Key T ends a running offer, and a second press with none left only prints a message.
        Do("key T");
        Assert.Equal(0, PlayerPrefs.GetInt("OFFER_AVAIL"));
        Assert.False(Shown("SpecialOfferButton"));
        Assert.Contains("NO OFFERS TO DESTROY!", Do("key T"));
    }

    [Fact]
    public void PurchaseButtonsFollowTheSavedFlags()
    {
        PlayerPrefs.SetInt("UnlockAllTruck", 1);
        Do("call PlayManager.SceneThree", "wait 0.1");
        // UnlockAllTruck hides the truck unlock button in Home, and unlockAllJobs hides the job
        // unlock button once PlayOne is reloaded.
        Assert.False(Shown("UnlockTrucksButton"));
        Do("call PlayManager.SceneTwo", "wait 0.1");
        Assert.True(Shown("UnlockJobsButton"));
        PlayerPrefs.SetInt("unlockAllJobs", 1);
        Do("call PlayManager.Retry", "wait 0.1");
        Assert.False(Shown("UnlockJobsButton"));
    }

    [Fact]
    public void AchievementsNeedASignInThatIsNotThere()
    {
        string output = Do("call PlayManager.showMyAchievement");
        Assert.Contains("[sign-in]", output);
        // Without a sign-in the call stops at the sign-in line and never prints the achievements
        // text.
        Assert.DoesNotContain("achievements would show", output);
    }

    [Fact]
    public void ResetMoreGamesAndQuit()
    {
        // ResetSaveData removes every key, so the prefs dump prints nothing.
        Do("call PlayManager.ResetSaveData");
        Assert.False(PlayerPrefs.HasKey("MyMoney"));
        Assert.Equal("", Do("prefs"));
        Assert.Contains("[url] would open http://example.invalid/more", Do("call PlayManager.MoreGames http://example.invalid/more"));
        Do("call PlayManager.QuitGame");
        Assert.True(Engine.QuitRequested);
    }
}
