/*
 * Checks each city's job board, from opening it at a job trigger to accepting a job and hitching
 * its trailer. Tests click slots by name and read the slots' MissionButtonScript fields, the
 * NewGameManager mission index and PlayManager state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The job board, accepting a job and fetching its trailer.</summary>
public class JobTests : Game
{
    /// <summary>
    /// Slots are named Job1 to Job5, counting from one.
    /// </summary>
    static MissionButtonScript Slot(int job) => Get<MissionButtonScript>("Job" + job);

    [Fact]
    public void JobBoardShowsTheCitysJobsAndAnUnlockedJobsDetails()
    {
        ToCity(2);
        OpenBoard(2);
        Assert.True(Shown("JobPanel"));
        // While the board is open, the UI is on screen 4 and the trigger that opened it is hidden.
        Assert.Equal(4, UIAnimation.instance.screenNum);
        Assert.False(Shown("JobTrigger2"));
        Assert.Equal("Selected City Desert Springs", Text("CityName"));
        Assert.Equal("Freight 2-3", Text("Company3"));
        Assert.Equal("$2700", Text("JobCost3"));
        Do("click Job2");
        Assert.Equal("Steel", Text("Product"));
        Assert.Equal("3 min", Text("JobTime"));
        // Slot names count from one and the mission index from zero, so clicking Job2 selects
        // index 1.
        Assert.Equal(1, NewGameManager.instance._currMissionIndex);
        Assert.True(Get<Button>("AcceptButton").interactable);
    }

    [Fact]
    public void LockedSlotIgnoresClicks()
    {
        ToCity(0);
        OpenBoard(0);
        Do("click Job1");
        // Job3 is locked on a fresh save, so the click only prints a message and the index stays
        // at 0 from Job1.
        Assert.Contains("not clickable", Do("click Job3"));
        Assert.False(Slot(3).clickableTrue);
        Assert.Equal(0, NewGameManager.instance._currMissionIndex);
        // After every Hill Town is removed the destination text must be empty.
        Assert.Equal("", Text("Destination").Replace("Hill Town", ""));
    }

    [Fact]
    public void DeclinedBoardComesBackAfterTenSeconds()
    {
        ToCity(0);
        OpenBoard(0);
        // The board comes back ten seconds after declining: at 9.5 seconds the trigger is still
        // hidden, and by 10.5 it is shown.
        Do("call PlayManager.DeclineMission", "wait 9.5");
        Assert.False(Shown("JobPanel"));
        Assert.False(Shown("JobTrigger0"));
        Do("wait 1");
        Assert.True(Shown("JobTrigger0"));
    }

    [Fact]
    public void LevelSelectPromptLocksSlotsByTheCitysKeys()
    {
        // Key 45 set before entering city 2 opens Job3 there but leaves Job4 locked, with its
        // child at index 3 active.
        PlayerPrefs.SetInt("45", 1);
        ToCity(2);
        OpenBoard(2);
        Do("call NewUIManager.LevelSelectScreenPrompt");
        Assert.False(Shown("JobsPrompt"));
        Assert.True(Get<Button>("Job3").interactable);
        Assert.False(Get<Button>("Job4").interactable);
        Assert.True(Obj("Job4").transform.GetChild(3).gameObject.activeSelf);
        // Slot titles count jobs from zero within the city. Job5 of city 2 reads Job 2-4, and in
        // the next test Job3 of city 1 reads Job 1-2.
        Assert.Equal(("Job 2-4", "3200"), (Slot(5)._shipmentTitles.text, Slot(5)._costs.text));
    }

    [Fact]
    public void UnlockAllJobsOpensEverySlot()
    {
        ToCity(1);
        OpenBoard(1);
        Do("call PlayManager.UnclockAllJobs", "click Job5");
        Assert.All(Enumerable.Range(1, 5), j => Assert.True(Slot(j).clickableTrue && Get<Button>("Job" + j).interactable));
        Assert.Equal(("Job 1-2", "2100"), (Slot(3)._shipmentTitles.text, Slot(3)._costs.text));
        Assert.Equal(4, NewGameManager.instance._currMissionIndex);
        Assert.Equal("Cars", Text("Product"));
    }

    [Fact]
    public void AcceptingPlacesTheDropPointAndStartsTheJob()
    {
        Accept(2, 0);
        Assert.Equal(Obj("DropSpot2-0").transform.position.x, Obj("DropPoint(Clone)").transform.position.x);
        // Minutes and seconds together must make 200 seconds of job time.
        Assert.Equal(200, TImerScript.instance.minutes * 60 + TImerScript.instance.seconds, 0);
        Assert.True(TImerScript.instance.startCounter);
        // In city 2 mission objects are 10 plus the job index: job 0 shows Mission10 here, and
        // delivery hides Mission11 for job 1.
        Assert.True(Shown("Mission10"));
        Assert.Equal(10, Pm.MissionNum);
        // Only the accepted city's pickup point and its minimap marker are shown, while city 0's
        // stay hidden.
        Assert.True(Pm.PickPoints[2].activeSelf && Pm.PickPoints[2].GetComponentInChildren<bl_MiniMapItem>().shown);
        Assert.False(Pm.PickPoints[0].activeSelf || Pm.PickPoints[0].GetComponentInChildren<bl_MiniMapItem>().shown);
        Assert.True(Shown("CityTrailer2"));
        Assert.Equal(100, Pm.GoodsDamageSlider.value);
        Assert.Equal(200, Pm.FuelSlider.maxValue);
        Assert.True(Pm.MissionActive);
        Assert.False(Shown("JobPanel"));
    }

    [Fact]
    public void GoodsInfoShowsTheJobInProgress()
    {
        Accept(3, 1);
        // GetGoodsInfo toggles: the first call shows the panel and the second hides it.
        Do("call PlayManager.GetGoodsInfo");
        Assert.True(Shown("GoodsInfoPanel"));
        Assert.Contains("Logistics = Freight 3-1", Text("GoodsInfo"));
        Assert.Contains("Earnings = 1800 $", Text("GoodsInfo"));
        Do("call PlayManager.GetGoodsInfo");
        Assert.False(Shown("GoodsInfoPanel"));
    }

    [Fact]
    public void PickingUpTheTrailerLoadsItOnTheTruck()
    {
        Accept(2, 1);
        Fetch(2);
        Assert.False(Shown("CityTrailer2"));
        // Job 1 loads trailer 1. Only loader 1 is active, with all its cargo shown, and the
        // truck's rigidbody is no longer kinematic.
        Assert.Equal(1, Pm.CurrentTrailer);
        Assert.True(Pm.Tmanager.Trailer.activeSelf);
        Assert.True(Pm.Tmanager.PlayerLoader[1].activeSelf);
        Assert.False(Pm.Tmanager.PlayerLoader[0].activeSelf);
        Assert.All(Pm.Tmanager.PlayerLoader[1].GetComponent<TransportCargo>().cargo, c => Assert.True(c.activeInHierarchy));
        Assert.False(Pm.PlayerRB.isKinematic);
    }

    [Fact]
    public void TrailerChoiceWrapsAround()
    {
        ToCity(0);
        // TrailerPre from 0 wraps to the last loader, Scenes.Loaders - 1, and TrailerNext from
        // there wraps back to 0.
        Do("call PlayManager.TrailerPre");
        Assert.Equal(Scenes.Loaders - 1, Pm.CurrentTrailer);
        Assert.True(Pm.Tmanager.PlayerLoader[Scenes.Loaders - 1].activeSelf);
        Do("call PlayManager.TrailerNext");
        Assert.Equal(0, Pm.CurrentTrailer);
    }
}
