/*
 * Drives the screens and session state of a truck-driving game across the scenes named "Home",
 * "garage" and "PlayOne", through one static instance that other components reach. Saved values
 * (scene choice, selected truck, spawn point, money, tutorial flag, purchase flags, counters) live
 * in PlayerPrefs and are read in Start, which picks a panel layout, activates the saved truck and,
 * in PlayOne, places it at the saved spawn point and fills the job list. Mission data comes from
 * NewGameManager, indexed by its current city number and current mission index. Update polls the
 * player's car controller every frame for engine state and speed; in PlayOne it also runs fines,
 * distance, fuel and camera-view checks. Whenever the active truck changes, playerIns has to be
 * looked up again by its "Player" tag (PlayerUpdate) so that the map, camera and controls follow
 * the new truck.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class PlayManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so other components can reach it only after this object has woken; a later
    /// instance overwrites it.
    /// </summary>
    public static PlayManager instance;

    [Separator("UI Settings")]
    public Text VersionText;
    public GameObject JobPanel;
    public GameObject TimerPanel;
    public GameObject MiniMap;
    public GameObject MiniButton;
    public GameObject PlayPanel;
    public GameObject CompletePanel;
    public GameObject PausePanel;
    public GameObject ExitPanel;
    public GameObject SettingPanel;
    public GameObject InfoPanel;
    public GameObject StorePanel;
    public GameObject HomeGarage;
    public GameObject GarageMiddlePanel;
    public GameObject GoodsPanel;
    public GameObject TimeOutPanel;
    public GameObject ProfileTopPanel;
    public GameObject ProfileBottomPanel;
    public GameObject TruckPanel;
    public GameObject TrailerPanel;
    public GameObject GearBack;
    public GameObject GearForward;
    public GameObject GBI;
    public GameObject GFI;
    public GameObject SettingBack;
    public GameObject FinePanel;
    public GameObject GoodsInfoPanel;
    /// <summary>
    /// Flipped by getDirection.
    /// </summary>
    public bool cangoreverse;
    public GameObject PassLightOB;
    public Sprite PassLightOn;
    public Sprite PassLightOff;
    public GameObject CityMapPanel;
    public GameObject LoadingScreen;
    public Slider EffectSlider;
    public Slider MusicSlider;
    public GameObject LeftIn;
    public GameObject RightIn;
    public GameObject HeadLight_On_UI;
    public GameObject EngineStart_UI;
    public GameObject HandBrake_UI;
    public Slider FuelSlider;
    public GameObject SteerOn;
    public GameObject TouchOn;
    public GameObject AccelerometerOn;
    public GameObject Meter1;
    public GameObject Meter2;
    public GameObject Meter3;
    public GameObject Meter4;
    public GameObject Meter5;
    public GameObject MinMapObj;
    public GameObject MapTransform;

    [Separator("Scene Settings")]
    private RCCCamManager CamManager;
    private RCCCameraOrbit CamOrbit;
    public TrailerManager Tmanager;
    public Rigidbody PlayerRB;

    [Separator("Map Settings")]
    public GameObject[] Mission;
    public GameObject[] PickPoints;

    [Separator("PlayerXP Settings")]
    public float xp;
    /// <summary>
    /// Set by GetDamageFine to a value that is zero or negative while the damage slider stays
    /// within 0 to 100.
    /// </summary>
    public float GoodsDamage;
    /// <summary>
    /// Distance to the current drop point, already divided down for display by GetDistance.
    /// </summary>
    public float NewDistace;
    public Image PlayerImage;
    public Sprite PlayerGuestImage;
    public Text PlayerNameText, NameText, PriceText, DistaceText, SpeedText, GoldText, SpeedFineText, GoodsFineText, GoodsInfoText;
    public string PlayerName;
    public string[] TruckName;
    public Slider GoodsDamageSlider;
    public int[] TruckPrice;
    /// <summary>
    /// Copied from the player's car controller every frame in Update and read by the speed-fine
    /// check.
    /// </summary>
    public float speed;
    public float InCityLimit;
    public float OutCityLimit;
    public string InCityFine = "Ragular speed limit = 50 KMPH\nTotal Fine = 500 $";
    public string OutCityFine = "Ragular speed limit = 80 KMPH\nTotal Fine = 1000 $";
    public GameObject BuyInGarage, PriceTextButton, QualityPanel;
    public Button DriveButton;
    /// <summary>
    /// Starting money when no "MyMoney" key exists yet; GetGold replaces it with the saved amount.
    /// </summary>
    public int Gold = 200;
    public float[] speedlimit = new float[] { 50, 50, 50, 50, 80 };
    /// <summary>
    /// The last fine charged; its value is kept and reused in the fine text when a panel is shown
    /// again without a new charge.
    /// </summary>
    public float CurruntFine = 100;

    [Separator("Real Time Settings")]
    public GameObject playerIns;// Drag your Player Truck here in the Inspector
    public GameObject SpawnPoint;
    public GameObject[] SpawnPoints;
    public GameObject currentMissionTrigger;
    public GameObject[] playerTruck;
    public GameObject[] PlayerTrailer;
    /// <summary>
    /// CurrentTruck indexes playerTruck and TruckPrice and is saved as "ThisTruck"; CurrentTrailer
    /// indexes the trailer manager's PlayerLoader.
    /// </summary>
    public int CurrentTrailer, CurrentTruck, MissionNum;
    /// <summary>
    /// PauseGame is set by the pause layout (PanelSettings case 4) and cleared by GameContinue, and
    /// the settings layouts read it to decide whether the pause panel stays visible.
    /// </summary>
    public bool MissionActive, PauseGame;
    /// <summary>
    /// Compared with 6 in CheckCamView and with 1 in StartCameraUI.
    /// </summary>
    public int CameraCount;
    public int fuelTank = 100;

    /// <summary>
    /// Anchors of the mini map in its normal layout, captured in Awake before anything moves it.
    /// </summary>
    private Vector2 MapMin, MapMax;
    /// <summary>
    /// Saved as "Preview"; it is 1 when a scene load starts from Home or garage (and from
    /// SceneTwo), otherwise 0.
    /// </summary>
    public int ShowPreview = 1;
    /// <summary>
    /// 1 means tutorial steps may be shown; Start replaces it with the saved "Tutorial" value when
    /// that key exists.
    /// </summary>
    public int TutorialOn = 1;
    private bool turnLeftOn, turnRightOn, turnBothOn, EngineStartOn, InfoPanelON, AccelActive;
    /// <summary>
    /// Mirrors the saved "ThisScene" value: 0 for the home layout, 1 for the play layout, 2 for the
    /// truck layout.
    /// </summary>
    private int ActiveScene;
    /// <summary>
    /// At most one of these is true at a time; while either is set, a new speed fine is not charged
    /// until the speed falls back into the fine-free range.
    /// </summary>
    bool SpeedLimitFifty, SpeedLimitEighty;

    [Separator("Tutorial Settings")]
    public GameObject TutorialPanel;
    public GameObject StartTut, AcceleratorTut, TrailerTut, MapTut, NewTut;

    //Achivement
    [Separator("Achievements Setup")]
    public bool firstCargoKey;
    public bool FirstSpeedKey;
    public bool FiveKey, TenKey, TwoCargoKey, FiveCargoKey, FourCityKey, FirstPerchaseKey, ThreeNoDamageKey, TwoCityCargo, SecondSpeedKey;

    [Separator("Job Settings")]
    public Text[] CourierCompany;
    public Text[] CourierName, CourierType, TypeName, CourierDest, CourierTime, CostText;
    public Text CityNameText;
    public string CityName;
    public string[] CurCityName;
    public Image[] TrailerImage;
    public Sprite[] TrailerSprite;

    [Separator("Start Camera Setup")]
    public Transform[] T1, T2, T3, T4;

    [Separator("Purchase Setup")]
    public GameObject SpacialOfferButton;
    public GameObject SpacialOfferPanel;
    public Text SpacialOfferTimer;
    public GameObject unclockTrucksButton, unclockJobsButton, NoCoinPromptPanel;

    public bool debugOn;
    private bool SteeringGet;
    public bool GearUp = true;

    /// <summary>
    /// dropCount is reused for both the total and the city delivery counters in MissionUiTrigger,
    /// so it holds whichever was written last.
    /// </summary>
    public int dropCount, CargoCount;

    //Timer Setup
    float timetaken, minutes, seconds = 60;


    private void Awake()
    {
        // GearUp starts true so the forward gear is assumed before the gear button is first
        // pressed.
        instance = this;
        GearUp = true;
        // The scene's own mini map layout, which MiniMapCall restores after full screen.
        MapMin = MiniMap.GetComponent<RectTransform>().anchorMin;
        MapMax = MiniMap.GetComponent<RectTransform>().anchorMax;
    }
    /// <summary>
    /// The later steps depend on this order: prefs are read before CurrentSelectTruck activates the
    /// saved truck, the player is found before the map target and camera bind to it, and in PlayOne
    /// the trailer manager is taken from the player before JobStatus and GameStart run.
    /// </summary>
    void Start()
    {
        if (VersionText)
            VersionText.text = Application.version;

        // In garage, Home and PlayOne this seeds a missing purchase key with 0 and shows or hides
        // the matching offer button.
        SpacialPurchaseCheck();
        ExitPanel.SetActive(false);
        LoadingScreen.SetActive(false);

        // The hand brake object is made active but its image hidden, because HandBreackButton
        // treats the image's enabled flag as the brake state.
        if (!HandBrake_UI.activeInHierarchy)
        {
            HandBrake_UI.SetActive(true);
            HandBrake_UI.GetComponent<Image>().enabled = false;
        }

        // A first run stores 0, which selects the home layout below.
        if (!PlayerPrefs.HasKey("ThisScene"))
        {
            ActiveScene = 0;
            PlayerPrefs.SetInt("ThisScene", ActiveScene);
        }
        else
        {
            ActiveScene = PlayerPrefs.GetInt("ThisScene");
        }

        // The saved value is used directly as an index into SpawnPoints, so it has to stay within
        // that array.
        if (!PlayerPrefs.HasKey("SpawnPoint"))
        {
            SpawnPoint = SpawnPoints[0];
            PlayerPrefs.SetInt("SpawnPoint", 0);
        }
        else
        {
            int num = PlayerPrefs.GetInt("SpawnPoint");
            SpawnPoint = SpawnPoints[num];
        }

        if (debugOn)
            Debug.Log("Active Scene" + ActiveScene);

        // PanelSettings hides every panel before showing its set, so when the scene-name check
        // below runs afterwards, its layout is the one that stays.
        if (ActiveScene == 1) // Play Start
        {
            PanelSettings(1);
        }
        else if (ActiveScene == 2) // Play Start
        {
            PanelSettings(16);
        }
        else //Home Start
        {
            PanelSettings(0);
        }

        if (SceneManager.GetActiveScene().name == "Home")
        {
            PanelSettings(16);
        }
        else if (SceneManager.GetActiveScene().name == "garage")
        {
            PanelSettings(0);
        }
        else
        {
            PanelSettings(1);
        }

        // A first run selects truck index 3 and saves it, so playerTruck needs at least four
        // entries on that run.
        if (!PlayerPrefs.HasKey("ThisTruck"))
        {
            CurrentTruck = 3;
            PlayerPrefs.SetInt("ThisTruck", CurrentTruck);
            CurrentTruck = PlayerPrefs.GetInt("ThisTruck");
            if (debugOn)
                Debug.Log("Truck Pref Set");
        }
        else
        {
            CurrentTruck = PlayerPrefs.GetInt("ThisTruck");
        }

        // When the key is missing, the inspector value of TutorialOn is saved as the first value.
        if (!PlayerPrefs.HasKey("Tutorial"))
        {
            PlayerPrefs.SetInt("Tutorial", TutorialOn);
        }
        else
        {
            TutorialOn = PlayerPrefs.GetInt("Tutorial");
        }

        // Only an active object can be found by tag, so this returns whichever truck the scene
        // starts with active; CurrentSelectTruck below repeats the lookup after switching trucks.
        playerIns = GameObject.FindGameObjectWithTag("Player");

        CurrentSelectTruck();

        GetMapTartget();

        // Resets timeScale to 1 in case the previous scene left the game paused.
        GameContinue();

        PlayerUpdate();

        GetPlayerProfile();

        AccelActive = false;
        // Rebinds the trailer manager and rigidbody to the truck just activated, shows every pick
        // point, and moves the truck onto the saved spawn point.
        if (SceneManager.GetActiveScene().name == "PlayOne")
        {
            Tmanager = playerIns.GetComponent<TrailerManager>();
            PlayerRB = playerIns.GetComponent<Rigidbody>();
            PickPointActive(0, 1);

            int num = PlayerPrefs.GetInt("SpawnPoint");

            playerIns.transform.position = SpawnPoints[num].transform.position;
            playerIns.transform.rotation = SpawnPoints[num].transform.rotation;

        }

        // Clearing both flags lets the first speeding in the new scene be charged.
        SpeedLimitFifty = false;
        SpeedLimitEighty = false;

        if (SceneManager.GetActiveScene().name == "PlayOne")
        {
            JobStatus();
            Tmanager.GameStart();
        }
        UIAnimation.instance.GameStart();

    }
    /// <summary>
    /// Engine state and speed are pulled from the car controller every frame, so the UI and the
    /// fine check see at most one frame of delay.
    /// </summary>
    private void Update()
    {
        if (playerIns != null)
        {
            EngineStartOn = playerIns.GetComponent<RCCCarControllerV2>().engineRunning;
        }

        // The engine icon is shown only while the engine runs and the pause panel is closed.
        if (EngineStartOn)
        {
            if (PausePanel.activeInHierarchy)
            {
                EngineStart_UI.GetComponent<Image>().enabled = false;
            }
            else
            {
                EngineStart_UI.SetActive(true);
                EngineStart_UI.GetComponent<Image>().enabled = true;
            }

            // AccelActive makes this tutorial call run once per scene after the engine first
            // starts.
            if (TutorialOn == 1 && !AccelActive)
            {
                AccelActive = true;
                TutorialSetting(2);
            }
        }
        else
        {
            EngineStart_UI.GetComponent<Image>().enabled = false;
        }
        // While the truck panel is open, prices, money and buttons are refreshed every frame from
        // PlayerPrefs.
        if (TruckPanel.activeInHierarchy)
        {
            CheckTruckPrice();
        }

        if (playerIns != null)
        {
            speed = playerIns.GetComponent<RCCCarControllerV2>().speed;
        }

        // The mission and camera checks run only in the play scene, where the mission data and HUD
        // objects are in use.
        if (SceneManager.GetActiveScene().name == "PlayOne")
        {
            CheckMissionStatus();
            CheckCamView();
        }

    }

    public void getDirection()
    {
        cangoreverse = !cangoreverse;

    }

    #region Login/Achivement
    /// <summary>
    /// Picks the displayed player name and copies the two volume sliders to the sound manager. When
    /// the local user is authenticated the saved "name" is shown; otherwise the platform user name
    /// is saved first and then shown. An empty name in either case shows "Welcome Guest".
    /// </summary>
    void AchivementCheck()
    {
        if (Social.localUser.authenticated)
        {
            PlayerNameText.text = PlayerPrefs.GetString("name");
            if (PlayerNameText.text == string.Empty)
            {
                PlayerName = "Welcome Guest";
                PlayerNameText.text = PlayerName;
            }
        }
        else
        {
            PlayerPrefs.SetString("name", Social.localUser.userName);
            PlayerNameText.text = PlayerPrefs.GetString("name");

            if (PlayerNameText.text == string.Empty)
            {
                PlayerName = "Welcome Guest";
                PlayerNameText.text = PlayerName;
            }
        }

        // Uses the player truck's SoundManager when a player exists, otherwise the first
        // SoundManager found in the scene.
        if (playerIns)
        {
            if (playerIns.GetComponent<SoundManager>().Horn)
                playerIns.GetComponent<SoundManager>().Horn.volume = EffectSlider.value;
            if (playerIns.GetComponent<SoundManager>().BGMusic)
                playerIns.GetComponent<SoundManager>().BGMusic.volume = MusicSlider.value;

        }
        else
        {
            if (FindObjectOfType<SoundManager>().Horn)
                FindObjectOfType<SoundManager>().Horn.volume = EffectSlider.value;
            FindObjectOfType<SoundManager>().BGMusic.volume = MusicSlider.value;
        }
    }

    /// <summary>
    /// When the user is not signed in, sign-in is requested first and the achievements screen opens
    /// only if the callback finds the user authenticated.
    /// </summary>
    public void showMyAchievement()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (Social.localUser.authenticated)
                {
                    Social.ShowAchievementsUI();
                }
            });
        }
    }
    #endregion Login/Achivement

    #region Scene Change

    /// <summary>
    /// Removes every saved key, so the next Start runs with all first-run defaults: money 200,
    /// truck 3, spawn point 0, home layout.
    /// </summary>
    public void ResetSaveData()
    {
        PlayerPrefs.DeleteAll();
        Debug.Log("Data Reset Done");
    }

    //Moregames
    public void MoreGames(string AppLink)
    {
        Application.OpenURL(AppLink);
    }

    /// <summary>
    /// Makes the main camera clear to plain black.
    /// </summary>
    public void SceneOne()
    {
        Camera.main.clearFlags = CameraClearFlags.SolidColor;
        Camera.main.backgroundColor = Color.black;
    }

    /// <summary>
    /// Saves scene choice 1 so the next Start chooses the play layout, then shows the loading
    /// screen and loads build index 1. From the garage with the home garage panel open an ad is
    /// shown first.
    /// </summary>
    public void SceneTwo()
    {
        if (SceneManager.GetActiveScene().name == "garage")
        {
            if (HomeGarage.activeInHierarchy)
            {
                chart_Ads.Instance.ShowAds();

            }
            ShowPreview = 1;
            PlayerPrefs.SetInt("Preview", ShowPreview);
        }
        else if (SceneManager.GetActiveScene().name == "Home")
        {
            ShowPreview = 1;
            PlayerPrefs.SetInt("Preview", ShowPreview);
        }

        PlayerPrefs.SetInt("ThisScene", 1);
        ActiveScene = PlayerPrefs.GetInt("ThisScene");
        LoadingScreen.SetActive(true);
        StartCoroutine(LoadingImage());
        // LoadScene is synchronous, so the loading animation started above gets little or no time
        // to run.
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Saves scene choice 2, for the truck layout on the next Start, and loads build index 2.
    /// Leaving PlayOne ends the active mission and shows an ad; the preview flag is 1 only when
    /// leaving Home or garage.
    /// </summary>
    public void SceneThree()
    {
        PlayerPrefs.SetInt("ThisScene", 2);
        ActiveScene = PlayerPrefs.GetInt("ThisScene");
        if (SceneManager.GetActiveScene().name == "PlayOne")
        {
            MissionActive = false;
            chart_Ads.Instance.ShowAds();
        }
        LoadingScreen.SetActive(true);
        StartCoroutine(LoadingImage());

        if (SceneManager.GetActiveScene().name == "Home" || SceneManager.GetActiveScene().name == "garage")
        {
            ShowPreview = 1;
            PlayerPrefs.SetInt("Preview", ShowPreview);

        }
        else
        {
            ShowPreview = 0;
            PlayerPrefs.SetInt("Preview", ShowPreview);
        }

        SceneManager.LoadScene(2);
    }

    /// <summary>
    /// Each second shows one more of the loading screen's first three children: none, then 0, then
    /// 0 and 1, then all three. It then starts a fresh copy of itself, so the cycle repeats for as
    /// long as this object lives. The loading screen needs at least three children.
    /// </summary>
    IEnumerator LoadingImage()
    {
        yield return new WaitForSeconds(1);
        LoadingScreen.transform.GetChild(0).gameObject.SetActive(false);
        LoadingScreen.transform.GetChild(1).gameObject.SetActive(false);
        LoadingScreen.transform.GetChild(2).gameObject.SetActive(false);
        yield return new WaitForSeconds(1);
        LoadingScreen.transform.GetChild(0).gameObject.SetActive(true);
        LoadingScreen.transform.GetChild(1).gameObject.SetActive(false);
        LoadingScreen.transform.GetChild(2).gameObject.SetActive(false);
        yield return new WaitForSeconds(1);
        LoadingScreen.transform.GetChild(0).gameObject.SetActive(true);
        LoadingScreen.transform.GetChild(1).gameObject.SetActive(true);
        LoadingScreen.transform.GetChild(2).gameObject.SetActive(false);
        yield return new WaitForSeconds(1);
        LoadingScreen.transform.GetChild(0).gameObject.SetActive(true);
        LoadingScreen.transform.GetChild(1).gameObject.SetActive(true);
        LoadingScreen.transform.GetChild(2).gameObject.SetActive(true);

        StartCoroutine(LoadingImage());
    }
    public void Retry()
    {
        SceneTwo();
    }

    /// <summary>
    /// Resumes driving after the completion screen: closes the damage panel, brings back the map
    /// and the mission trigger, releases the truck's rigidbody and hides the city trailer, then
    /// shows every pick point again.
    /// </summary>
    public void MissionContinue()
    {
        UnityAdsExample.instance.SkipableVideo();
        UIAnimation.instance.CompleteToGame();
        QualityPanel.SetActive(false);
        MiniMap.SetActive(true);
        MiniButton.SetActive(true);
        currentMissionTrigger.SetActive(true);
        PlayerHoltGo();
        TrailerUnload();

        if (TutorialOn == 1)
        {
            TutorialSetting(5);
        }

        PickPointActive(0, 1);
    }

    /// <summary>
    /// Runs when a delivery finishes: plays the completion animation, hides the mini map, turns the
    /// trailer off and marks its cargo complete, disables the accept button and raises both saved
    /// delivery counters.
    /// </summary>
    public void MissionUiTrigger()
    {
        UIAnimation.instance.CompleteJob();
        MiniMap.SetActive(false);
        MiniButton.SetActive(false);

        Tmanager.TrailerOff();

        // Only loaders that carry a TransportCargo component are marked complete.
        if (Tmanager.PlayerLoader[CurrentTrailer].GetComponent<TransportCargo>())
        {
            Tmanager.PlayerLoader[CurrentTrailer].GetComponent<TransportCargo>().SetOnComplete();
        }

        NewAcceptButtonScript.instance.ThisButton.interactable = false;

        // On the first completion the keys are created at 1 without raising dropCount; later
        // completions save the stored value plus one.
        if (!PlayerPrefs.HasKey("DropCount"))
        {
            PlayerPrefs.SetInt("DropCount", 1);
        }
        else
        {
            dropCount = PlayerPrefs.GetInt("DropCount") + 1;
            PlayerPrefs.SetInt("DropCount", dropCount);
        }

        if (!PlayerPrefs.HasKey("DropCountCity"))
        {
            PlayerPrefs.SetInt("DropCountCity", 1);
        }
        else
        {
            dropCount = PlayerPrefs.GetInt("DropCountCity") + 1;
            PlayerPrefs.SetInt("DropCountCity", dropCount);
        }
    }

    /// <summary>
    /// Puts the selected truck back at the saved spawn point; in PlayOne it is also held for one
    /// second.
    /// </summary>
    public void RetryTransform()
    {
        SpawnOnStart();
    }

    /// <summary>
    /// Undoes the pause from PanelSettings and other callers by restoring normal time and clearing
    /// the pause flag.
    /// </summary>
    public void GameContinue()
    {
        Time.timeScale = 1;
        PauseGame = false;
    }

    /// <summary>
    /// Resumes time first, so the fade and loading coroutine are not frozen by a zero timeScale. It
    /// then saves scene choice 0 for the home layout, shows an ad when leaving PlayOne, and loads
    /// build index 0 asynchronously.
    /// </summary>
    public void HomeCall()
    {
        GameContinue();
        PlayerPrefs.SetInt("ThisScene", 0);
        ActiveScene = PlayerPrefs.GetInt("ThisScene");

        UIAnimation.instance.FadePanel.DOPlayBackwards();

        if (SceneManager.GetActiveScene().name == "PlayOne")
            UnityAdsExample.instance.SkipableVideo();

        if (ActiveScene == 1 && TutorialOn == 0)
        {
            TutorialSetting(6);
        }

        LoadingScreen.SetActive(true);
        StartCoroutine(LoadingImage());
        SceneManager.LoadSceneAsync(0);
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    #endregion Scene Change

    #region General Buttons

    /// <summary>
    /// Closes the exit menu and replays the transition that matches UIAnimation.screenNum: 0 and 2
    /// go from store to garage, 1 from garage to store, 3 to the city map, 4 to the job page and 5
    /// to the completion screen. Any other value skips the transition. Time is resumed at the end.
    /// </summary>
    public void ExitToGame()
    {
        ExitPanel.SetActive(false);
        UIAnimation.instance.DoReset();

        if (UIAnimation.instance.screenNum == 0)
            UIAnimation.instance.StoreToGarage();
        else if (UIAnimation.instance.screenNum == 1)
            UIAnimation.instance.GarageToStore();
        else if (UIAnimation.instance.screenNum == 2)
            UIAnimation.instance.StoreToGarage();
        else if (UIAnimation.instance.screenNum == 3)
            UIAnimation.instance.GarageToCityMap();
        else if (UIAnimation.instance.screenNum == 4)
            UIAnimation.instance.GameToJobPage();
        else if (UIAnimation.instance.screenNum == 5)
            UIAnimation.instance.CompleteJob();

        UIAnimation.instance.FadeSettingPanel.gameObject.SetActive(false);
        UIAnimation.instance.FadeSettingPanel.DOPlayBackwards();
        foreach (DG.Tweening.DOTweenAnimation anims in UIAnimation.instance.ExitMenu)
        {
            anims.DOPlayBackwards();
        }
        GameContinue();
    }

    /// <summary>
    /// Continues after the goods warning: closes the exit menu and checks the cargo. It then
    /// refills CargoCount from the current trailer's cargo, sets the damage slider to half its
    /// maximum (a maximum of 100 gives 50), resumes time, reloads the trailer and restores the play
    /// layout.
    /// </summary>
    public void GoodFailedContinue()
    {
        ExitPanel.SetActive(false);
        UIAnimation.instance.DoReset();
        UIAnimation.instance.FadeSettingPanel.gameObject.SetActive(false);
        UIAnimation.instance.FadeSettingPanel.DOPlayBackwards();
        foreach (DG.Tweening.DOTweenAnimation anims in UIAnimation.instance.ExitMenu)
        {
            anims.DOPlayBackwards();
        }

        // Runs with the CargoCount left from before the reset two lines below; a value of 0
        // freezes time and opens the goods layout.
        CheckCargo();

        CargoCount = Tmanager.PlayerLoader[Tmanager.CurrentTrailer].GetComponent<TransportCargo>().cargo.Length;
        GoodsDamageSlider.value = GoodsDamageSlider.maxValue / 2;
        GameContinue();
        Tmanager.GetTrailer(Tmanager.CurrentTrailer);
        PanelSettings(1);
    }

    /// <summary>
    /// A count of zero stops time and shows the goods panel. Exceptions thrown by the panel calls
    /// are only logged, so the caller carries on.
    /// </summary>
    public void CheckCargo()
    {
        try
        {
            if (CargoCount == 0)
            {
                GoodsPanel.SetActive(true);
                Time.timeScale = 0;

                // The layout call hides every panel first and then shows the goods panel again as
                // part of case 19.
                PanelSettings(19);
            }
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }

    /// <summary>
    /// Only reports whether the money, tutorial and Truck0 to Truck3 keys exist, and only when
    /// debugOn is set; nothing is written.
    /// </summary>
    void SaveDataCheck()
    {
        if (!PlayerPrefs.HasKey("MyMoney"))
        {
            if (debugOn)
                Debug.Log("MyMoney is not set");
        }
        else
        {
            if (debugOn)
                Debug.Log("MyMoney is already set");
        }

        if (!PlayerPrefs.HasKey("Tutorial"))
        {
            if (debugOn)
                Debug.Log("Tutorial is not set");
        }
        else
        {
            if (debugOn)
                Debug.Log("Key is already set Tutorial");
        }

        for (int i = 0; i < TruckPrice.Length; i++)
        {
            string name = string.Empty;
            if (i == 0)
                name = "Truck0";
            else if (i == 1)
                name = "Truck1";
            else if (i == 2)
                name = "Truck2";
            else if (i == 3)
                name = "Truck3";

            if (!PlayerPrefs.HasKey(name))
            {
                if (debugOn)
                    Debug.Log("Key is not set = " + name);
            }
            else
            {
                if (debugOn)
                    Debug.Log("Key is already set = " + name);


            }
        }
    }
    void GetPlayerProfile()
    {
        GetGold();
    }

    /// <summary>
    /// A missing "MyMoney" key is created with 200, so the display shows 200 on first run;
    /// otherwise the saved amount replaces Gold.
    /// </summary>
    public void GetGold()
    {
        if (!PlayerPrefs.HasKey("MyMoney"))
        {
            Gold = 200;
            PlayerPrefs.SetInt("MyMoney", Gold);
            Gold = PlayerPrefs.GetInt("MyMoney");
            GoldText.text = Gold.ToString();
        }
        else
        {
            Gold = PlayerPrefs.GetInt("MyMoney");
            GoldText.text = Gold.ToString();
        }
    }

    //Get more Gold.
    public void GetMoreGold(int money)
    {
        Gold += money;
        PlayerPrefs.SetInt("MyMoney", Gold);
        GetGold();
    }

    /// <summary>
    /// Saves the in-memory Gold as it is and updates the text, without reading the saved value
    /// back.
    /// </summary>
    public void SetGold()
    {
        PlayerPrefs.SetInt("MyMoney", Gold);
        GoldText.text = Gold.ToString();
    }

    /// <summary>
    /// Refreshes the truck screen for CurrentTruck: money, stored prices, name and price. A price
    /// of 0 counts as owned, which hides the buy controls and enables Drive. The "AdRemove"
    /// purchase unlocks the truck named "Giant Defender", and "UnlockAllTruck" set to 1 unlocks
    /// every truck; both override the price check.
    /// </summary>
    void CheckTruckPrice()
    {
        if (TruckPanel.activeInHierarchy)
        {
            GetGold();
            CheckTruckPrefs(false);
            NameText.text = TruckName[CurrentTruck];
            PriceText.text = "$ " + TruckPrice[CurrentTruck].ToString();
            if (TruckPrice[CurrentTruck] != 0)
            {
                BuyInGarage.SetActive(true);
                PriceTextButton.SetActive(true);
                DriveButton.interactable = false;
            }
            else
            {
                BuyInGarage.SetActive(false);
                PriceTextButton.SetActive(false);
                DriveButton.interactable = true;
            }

            if (PlayerPrefs.GetInt("AdRemove") == 1 && TruckName[CurrentTruck] == "Giant Defender")
            {
                BuyInGarage.SetActive(false);
                PriceTextButton.SetActive(false);
                DriveButton.interactable = true;
            }

            if (PlayerPrefs.HasKey("UnlockAllTruck") && PlayerPrefs.GetInt("UnlockAllTruck") == 1)
            {
                BuyInGarage.SetActive(false);
                PriceTextButton.SetActive(false);
                DriveButton.interactable = true;
            }
        }
    }

    /// <summary>
    /// Example: Gold 500 and price 300 leave Gold at 200; the price becomes 0, which marks the
    /// truck as owned, and every price is saved. With too little Gold only the no-coin prompt
    /// opens.
    /// </summary>
    public void BuyTruck()
    {
        if (Gold >= TruckPrice[CurrentTruck])
        {
            Gold = Gold - TruckPrice[CurrentTruck];
            TruckPrice[CurrentTruck] = 0;
            SetGold();
            CheckTruckPrefs(true);
        }
        else
        {
            NoCoinPromptPanel.SetActive(true);
        }
    }

    /// <summary>
    /// With true, every price in TruckPrice is written to PlayerPrefs. With false, missing keys are
    /// seeded from the inspector prices and existing keys overwrite the array, so a bought truck
    /// stays at price 0 across sessions. Only indices 0 to 3 get their own key names.
    /// </summary>
    void CheckTruckPrefs(bool CheckOn)
    {
        if (CheckOn)
        {
            for (int i = 0; i < TruckPrice.Length; i++)
            {
                string name = string.Empty;
                if (i == 0)
                    name = "Truck0";
                else if (i == 1)
                    name = "Truck1";
                else if (i == 2)
                    name = "Truck2";
                else if (i == 3)
                    name = "Truck3";

                if (debugOn)
                    Debug.Log("New key is set");
                if (!PlayerPrefs.HasKey(name))
                {
                    PlayerPrefs.SetInt(name, TruckPrice[i]);
                }
                else
                {
                    PlayerPrefs.SetInt(name, TruckPrice[i]);
                }
            }
        }
        else
        {
            for (int i = 0; i < TruckPrice.Length; i++)
            {
                string name = string.Empty;
                if (i == 0)
                    name = "Truck0";
                else if (i == 1)
                    name = "Truck1";
                else if (i == 2)
                    name = "Truck2";
                else if (i == 3)
                    name = "Truck3";

                if (!PlayerPrefs.HasKey(name))
                {
                    PlayerPrefs.SetInt(name, TruckPrice[i]);
                }
                else
                {
                    TruckPrice[i] = PlayerPrefs.GetInt(name);
                }
            }
        }
    }

    /// <summary>
    /// In PlayOne the mini map follows whatever object currently has the "Player" tag.
    /// </summary>
    public void GetMapTartget()
    {
        if (SceneManager.GetActiveScene().name == "PlayOne")
        {
            bl_MiniMap.instance.m_Target = GameObject.FindGameObjectWithTag("Player");
        }
    }
    #endregion General Buttons

    #region Interface Settings
    /// <summary>
    /// Hands the selection to RCCCarChange.
    /// </summary>
    public void PlayGame()
    {
        RCCCarChange.instance.SelectClick();
    }

    public void MapClick()
    {
    }

    /// <summary>
    /// The two gear icons are shown one at a time, and GearUp follows whichever is visible: the
    /// forward icon means true.
    /// </summary>
    public void GearChange()
    {
        if (GFI.activeInHierarchy)
        {
            GBI.SetActive(true);
            GFI.SetActive(false);
            GearUp = false;
        }
        else
        {
            GBI.SetActive(false);
            GFI.SetActive(true);
            GearUp = true;
        }
    }

    /// <summary>
    /// Resumes time, releases the truck and returns to driving. When the job panel was open, the
    /// map comes back and the mission trigger is re-enabled ten seconds later.
    /// </summary>
    public void DeclineMission()
    {
        Time.timeScale = 1;
        PlayerHoltGo();
        if (JobPanel.gameObject.activeInHierarchy)
        {
            MiniMap.SetActive(true);
            MiniButton.SetActive(true);
            StartCoroutine(MissionTriggerActive());
        }

        UIAnimation.instance.JobPageToGame();
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so with timeScale at 0 the trigger is not re-enabled until
    /// time runs again.
    /// </summary>
    IEnumerator MissionTriggerActive()
    {
        yield return new WaitForSeconds(10);
        currentMissionTrigger.SetActive(true);
        StopCoroutine(MissionTriggerActive());
    }

    /// <summary>
    /// Resets the goods damage slider to full (100 of 100) and takes the cargo count from the
    /// trailer currently selected in the trailer manager. It then closes the job panel if open,
    /// brings back the driving HUD and attaches the trailer for the chosen mission.
    /// </summary>
    public void AcceptMission()
    {
        TutorialSetting(3);
        GoodsDamageSlider.maxValue = 100;
        GoodsDamageSlider.value = 100;
        CargoCount = Tmanager.PlayerLoader[Tmanager.CurrentTrailer].GetComponent<TransportCargo>().cargo.Length;
        QualityPanel.SetActive(true);
        if (JobPanel.gameObject.activeInHierarchy)
        {
            JobPanel.SetActive(false);
            MiniMap.SetActive(true);
            MiniButton.SetActive(true);
            PlayPanel.SetActive(true);
            MinMapObj.SetActive(true);
        }
        ActiveOnMissionTrailer();

        UIAnimation.instance.JobPageToGame();
    }

    //MissionPanel && Start
    public void MissionPanelActivate()
    {
        if (!JobPanel.gameObject.activeInHierarchy)
        {
            MiniMap.SetActive(false);
            MiniButton.SetActive(false);

            UIAnimation.instance.GameToJobPage();
        }
    }

    /// <summary>
    /// The trailer object is taken by city number from PlayerTrailer, and the trailer index comes
    /// from the current mission, so PlayerTrailer needs one entry per city.
    /// </summary>
    void ActiveOnMissionTrailer()
    {
        if (debugOn)
            Debug.Log("Loading Trailer Active Number = " + MissionNum);

        int currentCity = NewGameManager.instance._currentCityNo;
        int currTrailerIndex = NewGameManager.instance._gmMissionsLevels[currentCity]._missions[NewGameManager.instance._currMissionIndex]._trailerIndex;

        PlayerTrailer[currentCity].GetComponent<TrailerManager>().GetTrailer(currTrailerIndex);
    }

    /// <summary>
    /// Whatever num is, this hides the tutorial panel and each of its step objects.
    /// </summary>
    public void TutorialSetting(int num)
    {
        if (debugOn)
            Debug.Log("Tutorial Time");

        TutorialPanel.SetActive(false);
        StartTut.SetActive(false);
        AcceleratorTut.SetActive(false);
        TrailerTut.SetActive(false);
        MapTut.SetActive(false);
        NewTut.SetActive(false);
    }

    //New Panel Set Fully
    public void PanelSettings(int Num)
    {
        // Every panel listed here is hidden before the switch, so each case only names what it
        // shows; the settings back button is the only one turned on by default.
        PlayPanel.SetActive(false);
        TimerPanel.SetActive(false);
        MiniMap.SetActive(false);
        MiniButton.SetActive(false);
        GoodsPanel.SetActive(false);
        TimeOutPanel.SetActive(false);
        PausePanel.SetActive(false);
        SettingPanel.SetActive(false);
        InfoPanel.SetActive(false);
        StorePanel.SetActive(false);
        CompletePanel.SetActive(false);
        HomeGarage.SetActive(false);
        GarageMiddlePanel.SetActive(false);
        JobPanel.SetActive(false);
        ProfileTopPanel.SetActive(false);
        ProfileBottomPanel.SetActive(false);
        FinePanel.SetActive(false);
        GoodsInfoPanel.SetActive(false);
        CityMapPanel.SetActive(false);
        LoadingScreen.SetActive(false);
        MinMapObj.SetActive(false);
        SettingBack.SetActive(true);
        TruckPanel.SetActive(false);
        TrailerPanel.SetActive(false);

        switch (Num)
        {
            // The garage layout: home garage, middle panel and both profile panels.
            case 0: //All Of Them.
                HomeGarage.SetActive(true);
                GarageMiddlePanel.SetActive(true);
                ProfileTopPanel.SetActive(true);
                ProfileBottomPanel.SetActive(true);
                return;
            case 1: //Normal Game/Play Start/Inside Game
                // The driving layout; the goods damage panel is shown only while a mission is
                // active.
                if (TutorialOn == 1)
                {
                    TutorialSetting(1);
                }

                if (MissionActive)
                {
                    QualityPanel.SetActive(true);
                }
                else
                {
                    QualityPanel.SetActive(false);
                }

                MinMapObj.SetActive(true);
                PlayPanel.SetActive(true);
                TimerPanel.SetActive(true);
                MiniMap.SetActive(true);

                MiniButton.SetActive(true);
                return;
            case 2: //Gear Off-On/Gear Change
                return;
            case 3: //Gear Office
                return;
            // Stops time and marks the game paused, which the settings layouts read to decide
            // whether the pause panel stays up.
            case 4: //Pause What's Gameplay
                Time.timeScale = 0;
                PauseGame = true;
                SettingPanel.SetActive(true);
                SettingBack.SetActive(false);
                PausePanel.SetActive(true);
                return;
            case 5: //Setting in Pause/Home menu
                SettingPanel.SetActive(true);
                return;
            case 6: //TimeOut Move To More Show
                Time.timeScale = 0;
                TimeOutPanel.SetActive(true);
                return;
            case 7: //Goods Show Mission Finish/Almost
                Time.timeScale = 0;
                GoodsPanel.SetActive(true);
                return;
            case 8: //Level Complete.
                UIAnimation.instance.CompleteJob();
                return;
            case 9: //Mission Page tab
                JobPanel.SetActive(true);
                return;
            case 10: //Store Tab Box
                StorePanel.SetActive(true);
                return;
            // Each call flips the info panel while the garage panels are shown again, so two calls
            // in a row close it.
            case 11: //Info Panel Setup
                if (InfoPanelON != true)
                {
                    InfoPanelON = true;
                    InfoPanel.SetActive(true);

                }
                else
                {
                    InfoPanelON = false;
                    InfoPanel.SetActive(false);
                }


                GarageMiddlePanel.SetActive(true);
                HomeGarage.SetActive(true);
                ProfileTopPanel.SetActive(true);
                ProfileBottomPanel.SetActive(true);
                return;
            case 12: //Fine Panel
                return;
            // Cases 13 to 15 open settings and keep the pause panel only if the game is paused.
            // They then select steering-wheel, touch or accelerometer control on the player's car
            // controller and mark the matching option; case 15 changes only the accelerometer
            // flag.
            case 13: //Setting Layout Steering
                SettingPanel.SetActive(true);
                if (PauseGame)
                {
                    SettingBack.SetActive(false);
                    PausePanel.SetActive(true);
                }
                else
                {
                    SettingBack.SetActive(true);
                    PausePanel.SetActive(false);
                }
                SteerOn.SetActive(true);
                TouchOn.SetActive(false);
                AccelerometerOn.SetActive(false);
                playerIns.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
                playerIns.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
                SteeringGet = true;
                return;
            case 14: //Setting Layout Steering
                SettingPanel.SetActive(true);
                if (PauseGame)
                {
                    SettingBack.SetActive(false);
                    PausePanel.SetActive(true);
                }
                else
                {
                    SettingBack.SetActive(true);
                    PausePanel.SetActive(false);
                }
                SteerOn.SetActive(false);
                TouchOn.SetActive(true);
                AccelerometerOn.SetActive(false);
                playerIns.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
                playerIns.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
                SteeringGet = false;
                return;
            case 15: //Setting Layout Steering
                SettingPanel.SetActive(true);
                if (PauseGame)
                {
                    SettingBack.SetActive(false);
                    PausePanel.SetActive(true);
                }
                else
                {
                    SettingBack.SetActive(true);
                    PausePanel.SetActive(false);
                }
                SteerOn.SetActive(false);
                TouchOn.SetActive(false);
                AccelerometerOn.SetActive(true);
                playerIns.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
                return;
            // Shows the top profile panel and toggles the truck panel; since that panel was just
            // hidden, it opens, and outside Home the truck is also moved to the spawn point.
            case 16:
                ProfileTopPanel.SetActive(true);
                TruckPanelC();
                return;
            case 17:
                return;
            case 18:
                SettingPanel.SetActive(true);
                return;
            // The play layout plus the goods panel. Time stops and the damage panel stays up only
            // when a mission is active and the damage slider has reached 0 or less.
            case 19: //Quality Panel
                if (MissionActive)
                {
                    if (GoodsDamageSlider.value <= 0)
                    {
                        Time.timeScale = 0;
                        QualityPanel.SetActive(true);
                    }
                }
                else
                {
                    QualityPanel.SetActive(false);
                }
                GoodsPanel.SetActive(true);
                PlayPanel.SetActive(true);
                TimerPanel.SetActive(true);
                MiniMap.SetActive(true);
                MiniButton.SetActive(true);
                MinMapObj.SetActive(true);
                return;
            // Shows the time-out panel over the driving HUD; time stops while a mission is active
            // and runs otherwise.
            case 20: //Float Buttons
                if (MissionActive)
                {
                    Time.timeScale = 0;
                    QualityPanel.SetActive(true);
                }
                else
                {
                    Time.timeScale = 1;
                    QualityPanel.SetActive(false);
                }
                TimeOutPanel.SetActive(true);
                PlayPanel.SetActive(true);
                MinMapObj.SetActive(true);
                TimerPanel.SetActive(true);
                MiniMap.SetActive(true);
                MiniButton.SetActive(true);
                return;
            case 21:
                if (MissionActive)
                {
                    QualityPanel.SetActive(true);
                }
                else
                {
                    QualityPanel.SetActive(false);
                }
                PlayPanel.SetActive(true);
                MinMapObj.SetActive(true);
                TimerPanel.SetActive(true);
                MiniMap.SetActive(true);
                MiniButton.SetActive(true);
                return;
            // Resumes time and adds half the slider's maximum to the fuel; with a maximum of 100,
            // a value of 30 becomes 80.
            case 22:
                Time.timeScale = 1;
                float Fills = FuelSlider.maxValue / 2;
                FuelSlider.value = FuelSlider.value + Fills;
                if (MissionActive)
                {
                    QualityPanel.SetActive(true);
                }
                else
                {
                    QualityPanel.SetActive(false);
                }
                PlayPanel.SetActive(true);
                MinMapObj.SetActive(true);
                TimerPanel.SetActive(true);
                MiniMap.SetActive(true);
                MiniButton.SetActive(true);
                return;
            case 23:

                Time.timeScale = 1;
                float TimerCal = NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex]._timers;
                // Worked example: a mission timer of 8 sets the running timer minutes to 2, and the
                // timer counts down again.
                TimerCal /= 4;
                TImerScript.instance.minutes = TimerCal;
                TImerScript.instance.startCounter = true;

                if (MissionActive)
                {
                    QualityPanel.SetActive(true);
                }
                else
                {
                    QualityPanel.SetActive(false);
                }
                PlayPanel.SetActive(true);
                TimerPanel.SetActive(true);
                MinMapObj.SetActive(true);
                MiniMap.SetActive(true);
                MiniButton.SetActive(true);
                return;
            case 24:
                CityMapPanel.SetActive(true);
                return;
            // Returns with every panel hidden, since nothing is shown for this case.
            case 25: //Camera Start Panel
                return;
            case 26:
                LoadingScreen.SetActive(true);
                return;
        }
    }

    //Fuel Core
    public void GetFuel()
    {
        if (MissionActive)
        {
            if (FuelSlider.value <= FuelSlider.maxValue)
            {
                FuelSlider.value = FuelSlider.value + Time.deltaTime;
            }
            else
            {
                FuelSlider.value = FuelSlider.maxValue;
            }
        }
    }

    /// <summary>
    /// The straight-line distance to the current drop point is shown in two scales. Example: 1000.7
    /// units is at least 250, truncated to 1000 and divided by 250 to show "4 km"; 200 units shows
    /// 200 / 4 = "50 m". The speed text updates whether a mission is active or not.
    /// </summary>
    void GetDistance()
    {
        if (MissionActive)
        {
            Transform a = playerIns.transform;
            Transform b = NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex]._dropPoint;

            float Dis = Vector3.Distance(a.position, b.position);

            NewDistace = Dis;
            if (Dis >= 250)
            {
                NewDistace = ((int)Dis / 250f);
                DistaceText.text = Mathf.Round(NewDistace).ToString() + " km";
            }
            else
            {
                NewDistace = ((int)Dis / 4f);
                DistaceText.text = Mathf.Round(NewDistace).ToString() + " m";
            }
        }
        SpeedText.text = Mathf.Round(speed).ToString() + " Km/h";
    }

    /// <summary>
    /// During a mission the speed fine, distance and fuel run each frame; otherwise only the
    /// distance and speed text update.
    /// </summary>
    void CheckMissionStatus()
    {
        if (MissionActive)
        {
            GetSpeedFine();
            GetDistance();
            GetFuel();
        }
        else
        {
            GetDistance();
        }
    }

    /// <summary>
    /// The result is the mission's cash scaled by the slider, minus the full cash. Example: slider
    /// 80 and cash 1000 give 800 - 1000 = -200; a full slider of 100 gives 0.
    /// </summary>
    public void GetDamageFine()
    {
        float Cash = NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex]._cashPoints;
        float DamageFine = (GoodsDamageSlider.value * Cash) / 100;
        DamageFine = DamageFine - Cash;
        GoodsDamage = DamageFine;
    }

    /// <summary>
    /// Speed above 60 and below 80 charges 100 and speed above 80 charges 500, once per excursion.
    /// Gold cannot drop below 0: with 60 Gold a fine of 100 leaves 0. The panel is filled only when
    /// it is closed, and exactly 80 or 60 and below fall to the last branch.
    /// </summary>
    void GetSpeedFine()
    {
        if (MissionActive)
        {
            if (speed > 60 && speed < 80)
            {
                if (!FinePanel.activeInHierarchy)
                {
                    // The flag check keeps a second fine from being charged when the panel is
                    // reopened, or when the speed moves between the two bands, before dropping
                    // back to the fine-free range.
                    if (!SpeedLimitFifty && !SpeedLimitEighty)
                    {
                        CurruntFine = 100;
                        if (Gold >= CurruntFine)
                        {
                            Gold -= (int)CurruntFine;
                        }
                        else
                        {
                            Gold = 0;
                        }
                        // The reduced amount is saved right away, while the gold text is left as
                        // it was.
                        PlayerPrefs.SetInt("MyMoney", Gold);
                        if (debugOn)
                            Debug.Log("Limit Fine Current Gold = " + Gold);

                    }
                    SpeedLimitFifty = true;
                    SpeedLimitEighty = false;
                    FinePanel.SetActive(true);
                    SpeedFineText.text = @"Ragular speed limit = " + InCityLimit + " KMPH" + "\nTotal Fine = " + CurruntFine + " $";
                }
            }
            else if (speed > 80)
            {
                if (!FinePanel.activeInHierarchy)
                {
                    if (!SpeedLimitEighty && !SpeedLimitFifty)
                    {
                        CurruntFine = 500;
                        if (Gold >= CurruntFine)
                        {
                            Gold -= (int)CurruntFine;
                        }
                        else
                        {
                            Gold = 0;
                        }
                        PlayerPrefs.SetInt("MyMoney", Gold);
                        if (debugOn)
                            Debug.Log("Limit Fine Current Gold = " + Gold);
                    }

                    SpeedLimitFifty = false;
                    SpeedLimitEighty = true;
                    FinePanel.SetActive(true);
                    SpeedFineText.text = @"Ragular speed limit = " + OutCityLimit + " KMPH" + "\nTotal Fine = " + CurruntFine + " $";
                }
            }
            else
            {
                // Back in range, both flags clear, so the next speeding is charged again.
                SpeedLimitFifty = false;
                SpeedLimitEighty = false;
                FinePanel.SetActive(false);
                SpeedFineText.text = @"No Mission Active Now";
            }
        }
    }

    /// <summary>
    /// Each call toggles the goods info panel. During a mission it also builds the panel text from
    /// the current mission's company, product, destination, cash, distance and time text.
    /// </summary>
    public void GetGoodsInfo()
    {

        if (!GoodsInfoPanel.activeInHierarchy)
        {
            GoodsInfoPanel.SetActive(true);
        }
        else
        {
            GoodsInfoPanel.SetActive(false);
        }

        if (MissionActive)
        {
            if (MissionActive)
            {
                string info;
                string CompanyName = NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex].CouriorCompany;
                string ProductType = NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex].CouriorType;
                string Distance;
                string CourCity = NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex].CouriorCity;
                string Cash = NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex]._cashPoints.ToString();
                Distance = NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex].ShowDistance;
                string DropTime = NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex].ShowTime;

                info = "Logistics = " + CompanyName + "\nProduct = " + ProductType + "\nDestination = " + CourCity + "\nEarnings = " + Cash + " $" + "\nTravel Distance = " + Distance + "\n" + DropTime;
                GoodsInfoText.text = info;
            }
        }
    }

    /// <summary>
    /// The headlight icon is set to match the controller's flag after the toggle.
    /// </summary>
    public void HeadLightON()
    {
        playerIns.GetComponent<RCCCarControllerV2>().headLightsOn = !playerIns.GetComponent<RCCCarControllerV2>().headLightsOn;
        if (playerIns.GetComponent<RCCCarControllerV2>().headLightsOn)
        {
            HeadLight_On_UI.GetComponent<Image>().enabled = true;
        }
        else
        {
            HeadLight_On_UI.GetComponent<Image>().enabled = false;
        }
    }

    /// <summary>
    /// Turning one side on clears the other and the hazard flag; each call starts a new blink
    /// coroutine, which also handles the off case.
    /// </summary>
    public void TurnLeft()
    {
        turnLeftOn = !turnLeftOn;
        turnRightOn = false;
        turnBothOn = false;
        StartCoroutine(IndecatorOn());
    }

    public void TurnRight()
    {
        turnRightOn = !turnRightOn;
        turnLeftOn = false;
        turnBothOn = false;
        StartCoroutine(IndecatorOn());
    }

    /// <summary>
    /// The hazard toggle drives both sides together, so one call sets or clears all three flags.
    /// </summary>
    public void TurnBothOn()
    {
        if (!turnBothOn)
        {
            turnBothOn = true;
            turnLeftOn = true;
            turnRightOn = true;
        }
        else
        {
            turnBothOn = false;
            turnLeftOn = false;
            turnRightOn = false;
        }
        StartCoroutine(IndecatorOn());
    }

    /// <summary>
    /// The mode is picked once at the start from the flags. The loop blinks the truck's lights and
    /// the matching icons every half second and checks its flag only after a full on-off cycle, so
    /// clearing a flag stops it within about one second, lights off.
    /// </summary>
    IEnumerator IndecatorOn()
    {

        if (turnLeftOn && turnRightOn)
        {
            do
            {
                yield return new WaitForSeconds(0.5f);
                foreach (Light light in playerIns.GetComponent<LightManager>().LightLeft)
                {
                    light.enabled = true;
                }
                LeftIn.GetComponent<Image>().enabled = true;

                foreach (Light light in playerIns.GetComponent<LightManager>().LightRight)
                {
                    light.enabled = true;
                }
                RightIn.GetComponent<Image>().enabled = true;

                yield return new WaitForSeconds(0.5f);
                foreach (Light light in playerIns.GetComponent<LightManager>().LightLeft)
                {
                    light.enabled = false;
                }
                LeftIn.GetComponent<Image>().enabled = false;

                foreach (Light light in playerIns.GetComponent<LightManager>().LightRight)
                {
                    light.enabled = false;
                }
                RightIn.GetComponent<Image>().enabled = false;

            } while (turnLeftOn);
        }
        else if (turnLeftOn && !turnRightOn)
        {
            do
            {
                yield return new WaitForSeconds(0.5f);
                foreach (Light light in playerIns.GetComponent<LightManager>().LightLeft)
                {
                    light.enabled = true;
                }
                LeftIn.GetComponent<Image>().enabled = true;

                yield return new WaitForSeconds(0.5f);
                foreach (Light light in playerIns.GetComponent<LightManager>().LightLeft)
                {
                    light.enabled = false;
                }
                LeftIn.GetComponent<Image>().enabled = false;

            } while (turnLeftOn);
        }
        else if (turnRightOn && !turnLeftOn)
        {
            do
            {
                yield return new WaitForSeconds(0.5f);
                foreach (Light light in playerIns.GetComponent<LightManager>().LightRight)
                {
                    light.enabled = true;
                }
                RightIn.GetComponent<Image>().enabled = true;

                yield return new WaitForSeconds(0.5f);
                foreach (Light light in playerIns.GetComponent<LightManager>().LightRight)
                {
                    light.enabled = false;
                }
                RightIn.GetComponent<Image>().enabled = false;

            } while (turnRightOn);
        }
    }


    /// <summary>
    /// Saves the chosen city's spawn index; SpawnOnStart and the next Start read it back.
    /// </summary>
    public void CitySelected(int num)
    {
        SpawnPoint = SpawnPoints[num];
        PlayerPrefs.SetInt("SpawnPoint", num);
    }

    /// <summary>
    /// Full screen anchors the map at the screen centre; otherwise the anchors captured in Awake
    /// are restored.
    /// </summary>
    public void MiniMapCall()
    {
        if (bl_MiniMap.isFullScreen)
        {
            MiniMap.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            MiniMap.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
        }
        else
        {
            MiniMap.GetComponent<RectTransform>().anchorMin = MapMin;
            MiniMap.GetComponent<RectTransform>().anchorMax = MapMax;
        }
    }

    /// <summary>
    /// In PlayOne, binds the mini map, the car camera and the first RCCCarChange vehicle to the
    /// truck that currently has the "Player" tag.
    /// </summary>
    public void PlayerUpdate()
    {
        if (SceneManager.GetActiveScene().name == "PlayOne")
        {
            playerIns = GameObject.FindGameObjectWithTag("Player");
            bl_MiniMap.instance.m_Target = playerIns;
            if (SceneManager.GetActiveScene().name == "PlayOne")
            {
                RCCCarCamera.instance.playerCar = playerIns.transform;
                RCCCarChange.instance.vehicles[0] = playerIns.GetComponent<RCCCarControllerV2>();
            }
        }
    }

    /// <summary>
    /// A kinematic rigidbody ignores forces, so the truck stays put while it is moved or a screen
    /// is shown.
    /// </summary>
    public void PlayerHolt()
    {
        playerIns.GetComponent<Rigidbody>().isKinematic = true;
    }

    public void PlayerHoltGo()
    {
        playerIns.GetComponent<Rigidbody>().isKinematic = false;
    }

    /// <summary>
    /// The brake state is held by the icon's enabled flag: on freezes the truck's position, off
    /// removes every rigidbody constraint.
    /// </summary>
    public void HandBreackButton()
    {
        if (!HandBrake_UI.GetComponent<Image>().enabled)
        {
            HandBrake_UI.GetComponent<Image>().enabled = true;
            playerIns.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
        }
        else
        {
            HandBrake_UI.GetComponent<Image>().enabled = false;
            playerIns.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        }
    }

    /// <summary>
    /// Keeps the truck that was the player and looks the player up again, then holds the new player
    /// still. The selected truck is given the old truck's position and rotation, and is released
    /// half a second later.
    /// </summary>
    public void TrailerLoad()
    {
        if (debugOn)
            Debug.Log("Load player trailer");

        GameObject lastTruck = playerIns;
        PlayerUpdate();
        PlayerHolt();
        playerTruck[CurrentTruck].transform.position = lastTruck.transform.position;
        playerTruck[CurrentTruck].transform.rotation = lastTruck.transform.rotation;

        if (TutorialOn == 1)
        {
            TutorialSetting(4);
        }
        // Invoke finds the method by name, so renaming HoltGo needs this string changed as well.
        Invoke("HoltGo", 0.5f);
    }

    void HoltGo()
    {
        PlayerHoltGo();
    }

    /// <summary>
    /// Copies the old player truck's position and rotation to the selected truck the same way, then
    /// hides the current city's trailer.
    /// </summary>
    public void TrailerUnload()
    {
        if (debugOn)
            Debug.Log("Unload player trailer");

        GameObject lastTruck = playerIns;
        PlayerUpdate();
        playerTruck[CurrentTruck].transform.position = lastTruck.transform.position;
        playerTruck[CurrentTruck].transform.rotation = lastTruck.transform.rotation;

        PlayerTrailer[NewGameManager.instance._currentCityNo].SetActive(false);
    }

    /// <summary>
    /// Wraps to the first trailer after the last: with three loaders, index 2 is set to -1 and the
    /// repeated call steps it to 0. PlayerLoader must have at least one entry.
    /// </summary>
    public void TrailerNext()
    {
        if (CurrentTrailer < Tmanager.PlayerLoader.Length - 1)
        {
            CurrentTrailer++;
            Tmanager.GetTrailer(CurrentTrailer);
        }
        else
        {
            CurrentTrailer = -1;
            TrailerNext();
        }
    }

    /// <summary>
    /// Wraps to the last trailer before the first: at index 0 it is set to Length, and the repeated
    /// call steps it down to Length - 1.
    /// </summary>
    public void TrailerPre()
    {
        if (CurrentTrailer > 0)
        {
            CurrentTrailer--;
            Tmanager.GetTrailer(CurrentTrailer);
        }
        else
        {
            CurrentTrailer = Tmanager.PlayerLoader.Length;
            TrailerPre();
        }
    }

    /// <summary>
    /// Turns the trailer on before loading the chosen index.
    /// </summary>
    public void TrailerSet(int Num)
    {
        CurrentTrailer = Num;
        Tmanager.TrailerOn();
        Tmanager.GetTrailer(CurrentTrailer);
    }

    /// <summary>
    /// Wraps from the last truck to index 0 the same way the trailer selector does, then activates
    /// the new truck.
    /// </summary>
    public void TruckNext()
    {
        if (CurrentTruck < playerTruck.Length - 1)
        {
            CurrentTruck++;
            CurrentSelectTruck();
        }
        else
        {
            CurrentTruck = -1;
            TruckNext();
        }
    }

    public void TruckPrev()
    {
        if (CurrentTruck > 0)
        {
            CurrentTruck--;
            CurrentSelectTruck();
        }
        else
        {
            CurrentTruck = playerTruck.Length;
            TruckPrev();
        }
    }

    /// <summary>
    /// All trucks are turned off before the chosen one is turned on, so only one is active. The
    /// saved "ThisTruck" then matches the selection, and the tag lookup can find only the active
    /// truck. The current trailer is then attached again when a trailer manager is bound.
    /// </summary>
    public void CurrentSelectTruck()
    {
        foreach (GameObject obj in playerTruck)
        {
            obj.SetActive(false);
        }

        PlayerPrefs.SetInt("ThisTruck", CurrentTruck);

        playerTruck[CurrentTruck].SetActive(true);
        playerIns = GameObject.FindGameObjectWithTag("Player");
        if (Tmanager)
        {
            Tmanager.GetTrailer(CurrentTrailer);
        }
    }

    /// <summary>
    /// When the truck panel is open this closes it by switching to the play layout. When it is
    /// closed it opens it, and outside Home the selected truck is also put on the spawn point.
    /// </summary>
    public void TruckPanelC()
    {
        if (TruckPanel.activeInHierarchy)
        {
            PanelSettings(1);
        }
        else
        {
            TruckPanel.SetActive(true);
            if (SceneManager.GetActiveScene().name != "Home")
            {
                SpawnOnStart();
            }
        }
    }

    public void TrailerPanelC()
    {
        TrailerPanel.SetActive(true);
    }

    /// <summary>
    /// Closes the truck and trailer panels, restores the driving HUD and rebinds the map and camera
    /// to the chosen truck.
    /// </summary>
    public void TruckPanelDone()
    {
        TruckPanel.SetActive(false);
        PlayPanel.SetActive(true);
        MiniMap.SetActive(true);
        MiniButton.SetActive(true);
        TrailerPanel.SetActive(false);
        PlayerUpdate();
    }
    #endregion Trailer Start

    #region Pick Points
    /// <summary>
    /// With done equal to 0 only pick point num stays visible on the scene and the mini map; any
    /// other value shows all of them. Each pick point needs a bl_MiniMapItem in its children.
    /// </summary>
    public void PickPointActive(int num, int done)
    {
        if (done == 0)
        {
            foreach (GameObject obj in PickPoints)
            {
                obj.SetActive(false);
                obj.GetComponentInChildren<bl_MiniMapItem>().HideItem();
            }
            PickPoints[num].SetActive(true);
            PickPoints[num].GetComponentInChildren<bl_MiniMapItem>().ShowItem();
        }
        else
        {
            foreach (GameObject obj in PickPoints)
            {
                obj.SetActive(true);
                obj.GetComponentInChildren<bl_MiniMapItem>().ShowItem();
                Debug.Log("Point Active true " + obj);
            }
        }
    }
    #endregion Pick Points

    #region Spawn On Start
    /// <summary>
    /// Resets playerIns to the selected truck only when a player already exists, then uses the
    /// saved spawn index for the position. In PlayOne the truck is held, time is resumed, the play
    /// layout is shown and the truck is released one second later.
    /// </summary>
    public void SpawnOnStart()
    {
        if (playerIns)
        {
            playerIns = playerTruck[CurrentTruck];
        }

        if (SpawnPoint)
        {
            int num = PlayerPrefs.GetInt("SpawnPoint");
            SpawnPoint = SpawnPoints[num];
        }

        if (SceneManager.GetActiveScene().name == "PlayOne")
        {
            int num = PlayerPrefs.GetInt("SpawnPoint");

            playerIns.transform.position = SpawnPoints[num].transform.position;
            playerIns.transform.rotation = SpawnPoints[num].transform.rotation;
            PlayerHolt();
            Time.timeScale = 1;
            PanelSettings(1);
            // Invoke looks the method up by name, so this string has to match PlayerHoltGo.
            Invoke("PlayerHoltGo", 1);
        }
        else
        {
            int num = PlayerPrefs.GetInt("SpawnPoint");

            playerIns.transform.position = SpawnPoints[num].transform.position;
            playerIns.transform.rotation = SpawnPoints[num].transform.rotation;
        }
    }

    /// <summary>
    /// Unlike PickPointActive, this leaves the mini map markers as they are.
    /// </summary>
    public void PickPointsActive()
    {
        foreach (GameObject obj in PickPoints)
        {
            obj.SetActive(true);
        }
    }

    #endregion Spawn On Start

    #region Horn & Effects

    public void HornPlay()
    {
        playerIns.GetComponent<SoundManager>().PlayHorn();
    }

    #endregion Horn & Effects

    #region CameraSetup & Tutorial & Mini map

    /// <summary>
    /// Runs every frame in PlayOne. A count of 6 hides the mini map and all five meters. Otherwise
    /// they are shown again only when the game is not paused and the play panel is active, so a
    /// paused screen keeps them hidden.
    /// </summary>
    public void CheckCamView()
    {
        if (CameraCount == 6)
        {
            MiniMap.SetActive(false);
            MiniButton.SetActive(false);
            Meter1.SetActive(false);
            Meter2.SetActive(false);
            Meter3.SetActive(false);
            Meter4.SetActive(false);
            Meter5.SetActive(false);
        }
        else
        {
            if (!PauseGame)
            {
                if (PlayPanel.activeInHierarchy)
                {
                    MiniMap.SetActive(true);
                    MiniButton.SetActive(true);
                    Meter1.SetActive(true);
                    Meter2.SetActive(true);
                    Meter3.SetActive(true);
                    Meter4.SetActive(true);
                    Meter5.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// A count of 1 selects case 25, which leaves every panel hidden; any other count shows the
    /// play layout.
    /// </summary>
    public void StartCameraUI()
    {
        if (CameraCount == 1)
        {
            PanelSettings(25);
        }
        else
        {
            PanelSettings(1);
        }
    }

    #endregion CameraSetup & Tutorial & Mini map

    #region City and job UI status
    /// <summary>
    /// Fills the job list from the current city's missions: one row per entry in CourierCompany,
    /// with the trailer picture picked by each mission's trailer index. Every row array and the
    /// city's mission list must be at least as long as CourierCompany, and CurCityName needs an
    /// entry for the current city.
    /// </summary>
    public void JobStatus()
    {
        int currentCity = NewGameManager.instance._currentCityNo;

        int currTrailerIndex = NewGameManager.instance._gmMissionsLevels[currentCity]._missions[NewGameManager.instance._currMissionIndex]._trailerIndex;
        #region Trailer Update
        for (int i = 0; i < CourierCompany.Length; i++)
        {
            TrailerImage[i].sprite = TrailerSprite[NewGameManager.instance._gmMissionsLevels[currentCity]._missions[i]._trailerIndex];
        }
        #endregion Trailer Update

        #region UI_Called
        for (int i = 0; i < CourierCompany.Length; i++)
        {
            CourierCompany[i].text = NewGameManager.instance._gmMissionsLevels[currentCity]._missions[i].CouriorCompany;
            CourierName[i].text = NewGameManager.instance._gmMissionsLevels[currentCity]._missions[i].CityName;
            CourierType[i].text = NewGameManager.instance._gmMissionsLevels[currentCity]._missions[i].CouriorType;
            TypeName[i].text = NewGameManager.instance._gmMissionsLevels[currentCity]._missions[i].CouriorCity;
            CourierDest[i].text = NewGameManager.instance._gmMissionsLevels[currentCity]._missions[i].ShowDistance;
            CourierTime[i].text = NewGameManager.instance._gmMissionsLevels[currentCity]._missions[i].ShowTime;
            CostText[i].text = "$" + NewGameManager.instance._gmMissionsLevels[currentCity]._missions[i]._cashPoints.ToString();
        }
        #endregion UI_Called

        CityName = CurCityName[NewGameManager.instance._currentCityNo];
        CityNameText.text = "Selected City " + CityName;
    }
    #endregion City and job UI status

    #region Spacial Offers
    /// <summary>
    /// Each scene checks its own purchase flag: garage "AdRemove", Home "UnlockAllTruck", PlayOne
    /// "unlockAllJobs". A missing key is saved as 0, and the offer button is hidden only when the
    /// flag is 1.
    /// </summary>
    public void SpacialPurchaseCheck()
    {
        if (SceneManager.GetActiveScene().name == "garage")
        {
            if (PlayerPrefs.HasKey("AdRemove"))
            {
                if (PlayerPrefs.GetInt("AdRemove") == 1)
                {
                    SpacialOfferButton.SetActive(false);
                }
                else
                {
                    SpacialOfferButton.SetActive(true);
                }
            }
            else
            {
                PlayerPrefs.SetInt("AdRemove", 0);
                SpacialOfferButton.SetActive(true);
            }
        }

        if (SceneManager.GetActiveScene().name == "Home")
        {
            if (PlayerPrefs.HasKey("UnlockAllTruck"))
            {
                if (PlayerPrefs.GetInt("UnlockAllTruck") == 1)
                {
                    unclockTrucksButton.SetActive(false);
                }
                else
                {
                    unclockTrucksButton.SetActive(true);
                }
            }
            else
            {
                PlayerPrefs.SetInt("UnlockAllTruck", 0);
                unclockTrucksButton.SetActive(true);
            }
        }


        if (SceneManager.GetActiveScene().name == "PlayOne")
        {
            if (PlayerPrefs.HasKey("unlockAllJobs"))
            {
                if (PlayerPrefs.GetInt("unlockAllJobs") == 1)
                {
                    unclockJobsButton.SetActive(false);
                }
                else
                {
                    unclockJobsButton.SetActive(true);
                }
            }
            else
            {
                PlayerPrefs.SetInt("unlockAllJobs", 0);
                unclockJobsButton.SetActive(true);
            }

        }
    }

    /// <summary>
    /// Toggles the special offer panel.
    /// </summary>
    public void spacialOfferCall()
    {
        if (SpacialOfferPanel.activeInHierarchy)
        {
            SpacialOfferPanel.SetActive(false);
        }
        else
        {
            SpacialOfferPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Asks each mission button to refresh its lock first. Buttons still showing the lock image are
    /// then made clickable, have their fourth child hidden, are given their title and cash text
    /// from the mission data, and get the unlocked sprite with the image hidden. Each button needs
    /// at least four children.
    /// </summary>
    public void UnclockAllJobs()
    {
        MissionButtonScript[] alljobslock = FindObjectsOfType<MissionButtonScript>();

        foreach (MissionButtonScript jobs in alljobslock)
        {
            jobs.LockUnlockMission();
            if (jobs.LockImage.enabled == true)
            {
                jobs.clickableTrue = true;
                jobs.gameObject.transform.GetChild(3).gameObject.SetActive(false);
                jobs.gameObject.GetComponent<Button>().interactable = true;

                jobs._shipmentTitles.text = NewGameManager.instance._gmMissionsLevels[jobs._currentCity]._missions[jobs._missionIndex]._shipMentTitle;

                //SHOW THIS IN CITY TAB ...............
                jobs._costs.text = NewGameManager.instance._gmMissionsLevels[jobs._currentCity]._missions[jobs._missionIndex]._cashPoints.ToString();

                jobs.LockImage.sprite = jobs.UnLock;
                jobs.LockImage.enabled = false;
            }
        }
    }

    /// <summary>
    /// Closes the no-coin prompt and moves from the garage to the store screen.
    /// </summary>
    public void PromptToStore()
    {
        NoCoinPromptPanel.SetActive(false);
        UIAnimation.instance.GarageToStore();
    }

    public void SuccessPromtCall()
    {
        UIAnimation.instance.ClosePrompt();
    }

    #endregion Spacial Offers
}
