/*
 * Drives jobs and the open city by console commands and checks the timer, fines, fuel, cargo
 * damage, pause menus, control modes, audio, lights and cameras. Each test reaches a city with
 * ToCity or Accept, changes fields with set commands and advances time with wait so the game's
 * per-frame updates run. Results are read from Time.timeScale, PlayerPrefs, PlayManager fields and
 * whether named objects are shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Effects;
using Xunit;

/// <summary>Driving a job: timer, fines, fuel, damage; pause and settings; sound, controls, cameras.</summary>
public class DrivingTests : Game
{
    /// <summary>
    /// The timer instance that set TImerScript commands change and the countdown test reads.
    /// </summary>
    static TImerScript Timer => TImerScript.instance;

    [Fact]
    public void TimerCountsDownBorrowingMinutesAndTimesOut()
    {
        Accept(1, 0);
        Do("wait 10");
        // Ten seconds after accepting city 1's first job the clock reads 2:30, so the seconds
        // rolled over into the minutes. _thetimetaken counts up by the same 10 seconds.
        Assert.Equal(2, Timer.minutes);
        Assert.InRange(Timer.seconds, 29, 31);
        Assert.InRange(Timer._thetimetaken, 9.9f, 10.1f);
        Assert.Equal("02 : 30", Text("Timer"));
        // Forcing 0:01 and waiting just over a second runs the clock out. That shows the time-out
        // panel and stops game time.
        Do("set TImerScript.minutes 0", "set TImerScript.seconds 1", "wait 1.1");
        Assert.True(Shown("TimeOutPanel"));
        Assert.Equal("00 : 00", Text("Timer"));
        Assert.Equal(0, Time.timeScale);
        Do("call PlayManager.PanelSettings 23", "wait 3");
        // PanelSettings 23 resumes time with the clock going on from 40:00, so three seconds later
        // it reads 39 : 57.
        Assert.Equal("39 : 57", Text("Timer"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("TimeOutPanel"));
    }

    [Fact]
    public void DistanceAndSpeedAreShown()
    {
        Accept(0, 0);
        Do("set RCCCarControllerV2.speed 42.4", "wait 0.1");
        Assert.Equal("42 Km/h", Text("Speed"));
        Assert.Equal("2 km", Text("Distance"));
    }

    [Fact]
    public void SpeedingIsFinedOncePerEpisodeAndNeverBelowZero()
    {
        Accept(0, 0);
        // 70 km/h is above the 50 km/h named on the fine panel, and the fine takes 100 of the 200
        // starting money.
        Do("set RCCCarControllerV2.speed 70", "wait 1");
        Assert.Equal(100, Pm.Gold);
        Assert.True(Shown("FinePanel"));
        Assert.Contains("50 KMPH", Text("SpeedFine"));
        // While the fine panel stays up, a higher speed adds no second fine. Only dropping to 30
        // closes the panel, which lets the next overspeed be fined again.
        Do("set RCCCarControllerV2.speed 90", "wait 1");
        Assert.Equal(100, Pm.Gold);
        Do("set RCCCarControllerV2.speed 30", "wait 0.1");
        Assert.False(Shown("FinePanel"));
        Do("set RCCCarControllerV2.speed 90", "wait 1");
        // The second fine empties the remaining 100, and the saved money reads 0, not a negative
        // value.
        Assert.Equal(0, PlayerPrefs.GetInt("MyMoney"));
        Assert.Contains("80 KMPH", Text("SpeedFine"));
    }

    [Fact]
    public void FuelFillsDuringAJobAndTopsUpByHalfATank()
    {
        Accept(0, 0);
        Do("wait 10");
        Assert.InRange(Pm.FuelSlider.value, 9.9f, 10.1f);
        Do("set Fuel.value 100", "call PlayManager.PanelSettings 22");
        // From a slider value of 100, code 22 leaves 120, compared to one decimal place.
        Assert.Equal(120, Pm.FuelSlider.value, 1);
    }

    [Fact]
    public void HitsLowerQualityPerContactAndFailTheJobAtZero()
    {
        Accept(0, 0);
        Fetch(0);
        Do("collide TruckBody Wall 3");
        // Precision 3 compares to three decimals. A wall hit of force 3 takes quality from 100 to
        // 97, while hitting the truck's own cargo with force 2 then takes only 0.02.
        Assert.Equal(97, Pm.GoodsDamageSlider.value, 3);
        Do("collide TruckBody Cargo0 2");
        Assert.Equal(96.98f, Pm.GoodsDamageSlider.value, 3);
        Assert.False(Shown("GoodsPanel"));
        // From quality 1, a wall hit of force 1 reaches zero, which stops time and opens both the
        // goods and quality panels.
        Do("set GoodsQuality.value 1", "collide TruckBody Wall 1");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("GoodsPanel") && Shown("QualityPanel"));
        // Continuing after the failed load resumes time, resets quality to 50 and brings the play
        // panel back.
        Do("call PlayManager.GoodFailedContinue");
        Assert.Equal(50, Pm.GoodsDamageSlider.value);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("GoodsPanel"));
        Assert.True(Shown("PlayPanel"));
    }

    [Fact]
    public void LostCargoOpensTheGoodsPanel()
    {
        Accept(0, 0);
        Fetch(0);
        Assert.Equal(2, Pm.CargoCount);
        // Of these four contacts only Cargo0's leads to a loss, and Cargo0 is unparented. Cargo1
        // touching the trailer and the truck is not counted.
        Do("collide Cargo0 Wall", "collide Cargo0 Wall", "collide Cargo1 Trailer", "collide Cargo1 Truck3");
        Assert.Equal(1, Pm.CargoCount);
        Assert.Null(Obj("Cargo0").transform.parent);
        Assert.False(Shown("GoodsPanel"));
        // Losing the last cargo opens the goods panel and stops time.
        Do("collide Cargo1 Wall");
        Assert.Equal(0, Pm.CargoCount);
        Assert.True(Shown("GoodsPanel"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseSettingsAndBackToTheGame()
    {
        ToCity(0);
        OpenBoard(0);
        // PanelSettings takes a numeric code. 4 pauses and opens settings. 14, 13 and 15 select
        // touch, steering-wheel and accelerometer steering. 5 opens settings without pausing.
        Do("call PlayManager.PanelSettings 4");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("PausePanel") && Shown("SettingPanel"));
        Do("call PlayManager.PanelSettings 14");
        Assert.True(Shown("PausePanel") && Shown("TouchOn"));
        Assert.False(Get<RCCCarControllerV2>("Truck3").steeringWheelControl);
        Do("call PlayManager.PanelSettings 13");
        Assert.True(Get<RCCCarControllerV2>("Truck3").steeringWheelControl);
        Do("call PlayManager.PanelSettings 15");
        Assert.True(Get<RCCCarControllerV2>("Truck3").useAccelerometerForSteer);
        // Leaving the pause menu restores time scale 1 and returns to the job board that was open
        // before pausing.
        Do("call PlayManager.ExitToGame");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("JobPanel"));
        Assert.False(Shown("SettingPanel"));
        Do("call PlayManager.PanelSettings 5");
        Assert.True(Shown("SettingPanel"));
        Assert.False(Shown("PausePanel"));
        Do("call PlayManager.PanelSettings 18", "call PlayManager.GameContinue");
        Assert.False(Pm.PauseGame);
    }

    [Fact]
    public void ResumeRestoresTheChosenControlMode()
    {
        ToCity(0);
        // Pausing after choosing the wheel turns wheel control and immediate-mode GUI off until
        // the game continues. The mode button keeps the SteeringOn sprite.
        Do("call NewUIManager.SteeringSelect", "call NewUIManager.PausePannel");
        Assert.Equal("SteeringOn", Get<Image>("SteeringMode").sprite.name);
        Assert.False(Get<RCCCarControllerV2>("Truck3").steeringWheelControl);
        Assert.False(GUI.enabled);
        Do("call NewUIManager.ContinuePauseButton");
        Assert.True(Get<RCCCarControllerV2>("Truck3").steeringWheelControl);
        Assert.True(GUI.enabled);
        // Button control is saved as con = 0, and resuming then leaves the wheel off.
        Do("call NewUIManager.ButtonControl", "call NewUIManager.ContinuePauseButton");
        Assert.Equal(0, PlayerPrefs.GetInt("con"));
        Assert.False(Get<RCCCarControllerV2>("Truck3").steeringWheelControl);
    }

    [Fact]
    public void VolumeSlidersHornAndMusic()
    {
        ToCity(0);
        // The slider values reach the audio sources only after the short wait, so the sources are
        // read, not the sliders.
        Do("set EffectVolume.value 0.3", "set MusicVolume.value 0.6", "wait 0.1");
        Assert.Equal(0.3f, Get<AudioSource>("Horn").volume);
        Assert.Equal(0.6f, Get<AudioSource>("Music").volume);
        // The horn is observed through the [audio] line it prints to the captured console.
        Assert.Contains("[audio] Horn plays", Do("call PlayManager.HornPlay"));
        Do("call SoundManager.PlayMusic");
        Assert.True(Get<AudioSource>("Music").playOnAwake);
    }

    [Fact]
    public void TruckControlsAndLights()
    {
        ToCity(0);
        Do("call NewUIManager.StartEngine", "wait 0.1");
        Assert.True(Get<Image>("EngineLight").enabled);
        Do("call PlayManager.HeadLightON");
        Assert.True(Get<RCCCarControllerV2>("Truck3").headLightsOn && Get<Image>("HeadLightIcon").enabled);
        // The indicator blinks: it is lit 0.55 seconds after TurnLeft and dark again half a second
        // later.
        Do("call PlayManager.TurnLeft", "wait 0.55");
        Assert.True(Pm.playerIns.GetComponent<LightManager>().LightLeft[0].enabled);
        Do("wait 0.5");
        Assert.False(Pm.playerIns.GetComponent<LightManager>().LightLeft[0].enabled);
        Do("call PlayManager.TurnLeft", "call PlayManager.TurnBothOn", "wait 0.5");
        Assert.True(Get<Image>("LeftIndicator").enabled && Get<Image>("RightIndicator").enabled);
        // The hand brake toggles. The first press freezes the rigidbody's position, and the second
        // clears every constraint.
        Do("call PlayManager.HandBreackButton");
        Assert.Equal(RigidbodyConstraints.FreezePosition, Get<Rigidbody>("Truck3").constraints);
        Do("call PlayManager.HandBreackButton");
        Assert.Equal(RigidbodyConstraints.None, Get<Rigidbody>("Truck3").constraints);
        Do("call PlayManager.GearChange", "call PlayManager.getDirection");
        Assert.True(Shown("GearBackIcon") && !Pm.GearUp && Pm.cangoreverse);
    }

    [Fact]
    public void DriveHandsTheCameraToTheDrivingTruck()
    {
        // Drive, called from the Home scene, removes HomeTruck, points the car camera at Truck3
        // and hides the loading screen within half a second.
        Do("call PlayManager.SceneThree", "wait 0.1", "call NewUIManager.Drive", "wait 0.5");
        Assert.DoesNotContain(Engine.Objects, g => g.name == "HomeTruck");
        Assert.Equal(Obj("Truck3").transform, RCCCarCamera.instance.playerCar);
        Assert.False(Shown("UILoading"));
    }

    [Fact]
    public void MiniMapFollowsTheTruck()
    {
        ToCity(0);
        Assert.Equal(Obj("Truck3"), bl_MiniMap.instance.m_Target);
        // With the minimap camera parented to TruckBody, full screen moves the map's left anchor
        // to 0.5. Leaving full screen puts it back at 1.
        Do("call MiniMapManager.SetCameraChild", "set bl_MiniMap.isFullScreen True", "call PlayManager.MiniMapCall");
        Assert.Equal("TruckBody", Obj("MiniMapCamera").transform.parent.name);
        Assert.Equal(0.5f, Get<RectTransform>("MiniMap").anchorMin.x);
        Do("set bl_MiniMap.isFullScreen False", "call PlayManager.MiniMapCall");
        Assert.Equal(1, Get<RectTransform>("MiniMap").anchorMin.x);
    }

    [Fact]
    public void CamerasAndEffects()
    {
        ToCity(1);
        // The showcase camera is placed at x = 1000, and after 9 seconds it has moved back by
        // about 10 units.
        Obj("ShowcaseCamera").transform.position = new Vector3(1000, 0, 10);
        Do("wait 9");
        Assert.InRange(Obj("ShowcaseCamera").transform.position.x, 989, 991);
        Assert.NotEqual(Quaternion.identity.w, Obj("CameraPivot").transform.rotation.w);
        // CameraCount 6 hides the speed meter and minimap, and camera 1 shows them again.
        Do("set PlayManager.CameraCount 6", "wait 0.1");
        Assert.False(Shown("Meter1") || Shown("MiniMap"));
        Do("set PlayManager.CameraCount 1", "wait 0.1");
        Assert.True(Shown("Meter1") && Shown("MiniMap"));
        Do("call PlayManager.StartCameraUI");
        Assert.False(Shown("PlayPanel"));
        Assert.Equal(3, Get<ParticleSystem>("Flames0").startSize);
        Assert.Equal(2, Get<ParticleSystem>("Flames1").startLifetime);
        Assert.True(Get<ParticleSystem>("Flames1").isPlaying);
        Assert.Contains(Get<AudioSource>("Smoke").clip.name, new[] { "Hiss", "Steam" });
    }
}
