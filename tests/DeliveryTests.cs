/*
 * Plays whole deliveries through the shared Game helpers. It checks the level-complete panel, the
 * money and experience saved in PlayerPrefs, and continuing to the next job. The last two tests
 * call NewDropPoint methods directly on the live NewGameManager instance and read back the saved
 * keys.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Delivering a job: the level-complete counters, the saved rewards, continuing.</summary>
public class DeliveryTests : Game
{
    [Fact]
    public void DeliveryInCity2PaysThatCitysJobAndSavesProgress()
    {
        Deliver(2, 1, 30);
        float taken = TImerScript.instance._thetimetaken;
        // The bonus is 25 for each whole second left of 260. A timer reading of 30 gives
        // RoundToInt(230) * 25 = 5750, so the expected text is computed from the timer rather than
        // fixed.
        int timeBonus = Mathf.RoundToInt(260 - taken) * 25;
        Assert.True(Shown("CompletePanel"));
        Assert.Equal("$" + timeBonus, Text("TimeBonus"));
        Assert.Equal("$200", Text("DistanceBonus"));
        Assert.Equal("220", Text("ExperienceEarned"));
        Assert.Equal("$1700", Text("JobMoney"));
        Assert.Equal("$0", Text("DamageCharge"));
        Assert.Equal("$0", Text("TrafficCharge"));
        // Revenue is the time bonus plus the 200 distance bonus and the 1700 job money. The saved
        // money adds that revenue to the 200 a fresh save starts with.
        Assert.Equal("$" + (timeBonus + 1900), Text("TotalRevenue"));
        Assert.Equal(200 + timeBonus + 1900, PlayerPrefs.GetInt("MyMoney"));
        Assert.Equal(220, PlayerPrefs.GetInt("xpPoints"));
        Assert.Equal("Level 1", Text("Level"));
        Assert.True(PlayerPrefs.HasKey("45"));
        Assert.False(Shown("Mission11"));
        Assert.False(Pm.MissionActive);
        Assert.DoesNotContain(Engine.Objects, g => g.name == "DropTrigger");
    }

    [Fact]
    public void ReadmeSessionDeliversAndContinuesToTheNextJob()
    {
        string readme = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "README.md"));
        // Keeps the README part between that heading and the next level-two heading, then only its
        // four-space-indented lines, which are the commands.
        string[] session = readme.Split("### One delivery, from a fresh save")[1].Split("\n## ")[0]
            .Split('\n').Where(line => line.StartsWith("    ")).ToArray();
        // next is one past the wait 11 line, so the first run ends with that wait and the second
        // run starts on the line after it.
        int next = Array.FindIndex(session, line => line.Trim() == "wait 11") + 1;
        string output = Do(session[..next]);
        Assert.Contains("TotalRevenue: $", output);
        Assert.DoesNotContain(Engine.Objects, g => g.name == "DropPoint(Clone)");
        Assert.False(Shown("CompletePanel"));
        Assert.False(Shown("CityTrailer2"));
        Assert.Equal("00 : 00", Text("Timer"));
        output += Do(session[next..]);
        Assert.DoesNotMatch("error|Exception", output);
        Assert.True(Pm.MissionActive);
        Assert.True(Shown("Mission12"));
        Assert.Single(Engine.Objects, g => g.name == "DropPoint(Clone)");
    }

    [Fact]
    public void QuickerDeliveryEarnsMoreTimeBonus()
    {
        Deliver(0, 0, 10);
        float quick = Get<TotalTImeBonus>("TimeBonus")._earnedRewards;
        Do("call NewUIManager.ContinueLevelCOmplete", "call PlayManager.MissionContinue", "wait 11");
        OpenBoard(0);
        Do("click Job1", "click AcceptButton");
        Fetch(0);
        Do("wait 60", "trigger DropTrigger TruckBody", "wait 5");
        float slow = Get<TotalTImeBonus>("TimeBonus")._earnedRewards;
        // The slow run waits 50 seconds longer, so its bonus should be 50 * 25 = 1250 lower. The
        // margin of 50 allows two seconds of timing and rounding.
        Assert.InRange(quick - slow, 50 * 25 - 50, 50 * 25 + 50);
    }

    [Fact]
    public void DamageIsChargedAgainstTheJobMoney()
    {
        Accept(0, 1);
        Fetch(0);
        Do("collide TruckBody Wall 20", "trigger DropTrigger TruckBody", "wait 5");
        Assert.Equal("$-300", Text("DamageCharge"));
        TotalRevenueBonus total = Get<TotalRevenueBonus>("TotalRevenue");
        // Job 1 of city 0 pays 1500, and the 300 damage charge comes off the same sum that carries
        // the 200 distance bonus.
        Assert.Equal(Get<TotalTImeBonus>("TimeBonus")._earnedRewards + 200 + 1500 - 300, total._earnedRewards);
    }

    [Fact]
    public void XpLevelsFollowTheBounds()
    {
        NewDropPoint drop = NewGameManager.instance._dropPoint.GetComponent<NewDropPoint>();
        int Level(int xp)
        {
            // curLvl is reset to -1 first, so a result of -1 means no bound matched. 99 and 15000
            // fall outside the bounds, while 14999 still gives 15.
            PlayerPrefs.SetInt("curLvl", -1);
            PlayerPrefs.SetInt("xpPoints", xp);
            drop.XpPointsAndLevelUp();
            return PlayerPrefs.GetInt("curLvl");
        }
        Assert.Equal(-1, Level(99));
        Assert.Equal(1, Level(100));
        Assert.Equal(3, Level(750));
        Assert.Equal(4, Level(1200));
        Assert.Equal(15, Level(14999));
        Assert.Equal(-1, Level(15000));
    }

    [Fact]
    public void OnlyJobsBeforeTheLastUnlockAFollowUp()
    {
        NewGameManager games = NewGameManager.instance;
        NewDropPoint drop = games._dropPoint.GetComponent<NewDropPoint>();
        games._currentCityNo = 3;
        games._currMissionIndex = 3;
        drop.UnlockNextMission();
        Assert.True(PlayerPrefs.HasKey("73"));
        string before = Do("prefs");
        // With index 4 the whole prefs dump must equal the dump taken before this call, so nothing
        // is written.
        games._currMissionIndex = 4;
        drop.UnlockNextMission();
        Assert.Equal(before, Do("prefs"));
    }
}
