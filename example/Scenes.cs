/*
 * The engine's part of loading a scene: makes the objects of garage (0), PlayOne (1) and Home (2) with
 * their components and inspector values, as the scripts read them. Blank objects stand for art.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Effects;

/// <summary>
/// Build makes every object of a scene in a fixed order and wires the scripts' fields to them; the
/// counts below size the arrays, and KeyIndex gives each job its unlock key.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Cities times JobsPerCity gives 20 missions and job objects; Trucks, four, matches the four
    /// truck names and prices; Loaders sets the trailer sprites and the loader slots per trailer.
    /// </summary>
    public const int Cities = 4, JobsPerCity = 5, Trucks = 4, Loaders = 3;

    /// <summary>Seeded unlock keys open the first two jobs of each city; the rest unlock in turn.</summary>
    public static readonly int[][] KeyIndex =
    {
        new[] { 3, 5, 7, 9, 11 }, new[] { 17, 23, 25, 27, 29 }, new[] { 41, 43, 45, 47, 49 }, new[] { 61, 67, 69, 71, 73 },
    };

    /// <summary>
    /// The tag is applied only when given; SetActive comes last, and New&lt;T&gt; adds its
    /// component only after this, so the component goes onto an object already in its final active
    /// state.
    /// </summary>
    static GameObject New(string name, Transform parent = null, string tag = null, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        if (tag != null)
            go.tag = tag;
        go.SetActive(active);
        return go;
    }

    static T New<T>(string name, Transform parent = null, string tag = null) where T : Component, new() =>
        New(name, parent, tag).AddComponent<T>();

    /// <summary>
    /// Names run from 0: Many&lt;Image&gt;(4, "MapPoint", p) makes MapPoint0 to MapPoint3 under p.
    /// </summary>
    static T[] Many<T>(int count, string name, Transform parent) where T : Component, new() =>
        Enumerable.Range(0, count).Select(i => New<T>(name + i, parent)).ToArray();

    /// <summary>
    /// A sprite with only a name, which is what the show command prints for an image.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };

    /// <summary>
    /// Like Many, but bare objects, all active or all inactive.
    /// </summary>
    static GameObject[] Objects(int count, string name, Transform parent, bool active = true) =>
        Enumerable.Range(0, count).Select(i => New(name + i, parent, null, active)).ToArray();

    /// <summary>
    /// Every scene name gets the same objects; only Home adds one more at the end.
    /// </summary>
    public static void Build(string scene)
    {
        // Made first, so their Start runs before the managers' Start, as the scripts need.
        MapSelection map = New<MapSelection>("MapSelection");
        NewGameManager games = New<NewGameManager>("GameManager");
        NewUIManager ui = New<NewUIManager>("UIManager");
        PlayManager pm = New<PlayManager>("PlayManager");
        UIAnimation anim = New<UIAnimation>("UIAnimation");
        // Panels are made under Canvas, whose direct children the show command lists as panel
        // headings.
        Transform canvas = New("Canvas").transform;

        // Panels
        GameObject Panel(string name) => New(name, canvas);
        pm.VersionText = New<Text>("Version", canvas);
        pm.JobPanel = Panel("JobPanel");
        // UIAnimation.Show looks for this tween and plays it forward on show and backward on hide;
        // panels without one just switch on or off.
        pm.JobPanel.AddComponent<DOTweenAnimation>();
        pm.TimerPanel = Panel("TimerPanel");
        pm.MiniMap = Panel("MiniMap");
        // Anchored at the top-right corner, anchor (1, 1).
        RectTransform mapRect = pm.MiniMap.AddComponent<RectTransform>();
        mapRect.anchorMin = mapRect.anchorMax = new Vector2(1, 1);
        pm.MiniButton = Panel("MiniMapButton");
        pm.PlayPanel = Panel("PlayPanel");
        pm.CompletePanel = New("CompletePanel", canvas, "contractsPage");
        pm.CompletePanel.AddComponent<DOTweenAnimation>();
        pm.PausePanel = Panel("PausePanel");
        pm.ExitPanel = Panel("ExitPanel");
        pm.SettingPanel = Panel("SettingPanel");
        pm.InfoPanel = Panel("InfoPanel");
        pm.StorePanel = Panel("StorePanel");
        pm.HomeGarage = Panel("HomeGarage");
        pm.GarageMiddlePanel = Panel("GarageMiddlePanel");
        pm.GoodsPanel = Panel("GoodsPanel");
        pm.TimeOutPanel = Panel("TimeOutPanel");
        pm.ProfileTopPanel = Panel("ProfileTopPanel");
        pm.ProfileBottomPanel = Panel("ProfileBottomPanel");
        pm.TruckPanel = Panel("TruckPanel");
        pm.TrailerPanel = Panel("TrailerPanel");
        pm.SettingBack = Panel("SettingBack");
        pm.FinePanel = Panel("FinePanel");
        pm.GoodsInfoPanel = Panel("GoodsInfoPanel");
        pm.CityMapPanel = Panel("CityMapPanel");
        pm.LoadingScreen = Panel("LoadingScreen");
        Objects(3, "LoadingDot", pm.LoadingScreen.transform);
        pm.QualityPanel = Panel("QualityPanel");
        // The no-coin prompt and the offer panel start hidden; UIAnimation.ClosePrompt hides the
        // prompt again.
        pm.NoCoinPromptPanel = New("NoCoinPrompt", canvas, null, false);
        pm.SpacialOfferButton = Panel("SpecialOfferButton");
        pm.SpacialOfferPanel = New("SpecialOfferPanel", canvas, null, false);
        pm.unclockTrucksButton = Panel("UnlockTrucksButton");
        pm.unclockJobsButton = Panel("UnlockJobsButton");
        pm.MinMapObj = Panel("MiniMapObject");
        pm.TutorialPanel = Panel("TutorialPanel");
        // Each tutorial step is a child of TutorialPanel.
        Transform tut = pm.TutorialPanel.transform;
        pm.StartTut = New("StartTutorial", tut);
        pm.AcceleratorTut = New("AcceleratorTutorial", tut);
        pm.TrailerTut = New("TrailerTutorial", tut);
        pm.MapTut = New("MapTutorial", tut);
        pm.NewTut = New("NewTutorial", tut);

        // Settings: volumes and control mode
        Transform settings = pm.SettingPanel.transform;
        pm.EffectSlider = New<Slider>("EffectVolume", settings);
        pm.MusicSlider = New<Slider>("MusicVolume", settings);
        pm.EffectSlider.value = pm.MusicSlider.value = 1;
        pm.SteerOn = New("SteerOn", settings);
        pm.TouchOn = New("TouchOn", settings);
        pm.AccelerometerOn = New("AccelerometerOn", settings);
        ui._steeringButtons = New<Image>("SteeringMode", settings).gameObject;
        ui._buttonsCOntrols = New<Image>("ButtonsMode", settings).gameObject;
        // Four named sprites: off then on for steering, then off then on for buttons.
        ui._swipeInages = new[] { Art("SteeringOff"), Art("SteeringOn"), Art("ButtonsOff"), Art("ButtonsOn") };

        // Driving HUD
        Transform hud = pm.PlayPanel.transform;
        pm.DistaceText = New<Text>("Distance", hud);
        pm.SpeedText = New<Text>("Speed", hud);
        pm.FuelSlider = New<Slider>("Fuel", hud);
        pm.LeftIn = New<Image>("LeftIndicator", hud).gameObject;
        pm.RightIn = New<Image>("RightIndicator", hud).gameObject;
        pm.HeadLight_On_UI = New<Image>("HeadLightIcon", hud).gameObject;
        pm.EngineStart_UI = New<Image>("EngineLight", hud).gameObject;
        pm.HandBrake_UI = New<Image>("HandBrakeIcon", hud).gameObject;
        // These four icons start with their Image disabled, so show skips them; the engine light
        // stays on.
        foreach (GameObject off in new[] { pm.LeftIn, pm.RightIn, pm.HeadLight_On_UI, pm.HandBrake_UI })
            off.GetComponent<Image>().enabled = false;
        pm.GearBack = New("GearBack", hud);
        pm.GearForward = New("GearForward", hud);
        // Of the two gear icons, only the forward one starts active.
        pm.GBI = New("GearBackIcon", hud, null, false);
        pm.GFI = New("GearForwardIcon", hud);
        Transform meters = New("Meters", hud).transform;
        pm.Meter1 = New("Meter1", meters);
        pm.Meter2 = New("Meter2", meters);
        pm.Meter3 = New("Meter3", meters);
        pm.Meter4 = New("Meter4", meters);
        pm.Meter5 = New("Meter5", meters);
        pm.SpacialOfferTimer = New<Text>("OfferTimer", hud);
        pm.SpeedFineText = New<Text>("SpeedFine", pm.FinePanel.transform);
        pm.GoodsFineText = New<Text>("GoodsFine", pm.GoodsPanel.transform);
        pm.GoodsInfoText = New<Text>("GoodsInfo", pm.GoodsInfoPanel.transform);
        pm.GoodsDamageSlider = New<Slider>("GoodsQuality", pm.QualityPanel.transform);
        // Inspector numbers read by PlayManager; each loader made further down carries two cargo
        // pieces.
        pm.CargoCount = 2;
        pm.InCityLimit = 50;
        pm.OutCityLimit = 80;

        // Profile and truck garage
        pm.GoldText = New<Text>("Gold", pm.ProfileTopPanel.transform);
        pm.PlayerNameText = New<Text>("PlayerName", pm.ProfileTopPanel.transform);
        pm.PlayerImage = New<Image>("PlayerImage", pm.ProfileTopPanel.transform);
        Transform garage = pm.TruckPanel.transform;
        pm.NameText = New<Text>("TruckName", garage);
        pm.PriceText = New<Text>("TruckPrice", garage);
        pm.BuyInGarage = New<Button>("BuyTruck", garage).gameObject;
        pm.PriceTextButton = New("PriceTag", garage);
        pm.DriveButton = New<Button>("DriveButton", garage);
        // Names and prices are indexed by truck, so entry t belongs to Truck t made below; the
        // last truck costs 0.
        pm.TruckName = new[] { "Road Runner", "Heavy Hauler", "Giant Defender", "City Mover" };
        pm.TruckPrice = new[] { 1500, 3000, 5000, 0 };
        // TruckConfig sits on TruckPanel with five bar objects for each of speed, pickup and
        // handling.
        TruckConfig stats = garage.gameObject.AddComponent<TruckConfig>();
        stats.speed = Objects(5, "SpeedBar", garage);
        stats.pickup = Objects(5, "PickupBar", garage);
        stats.handling = Objects(5, "HandlingBar", garage);

        // City map: point i stands for city 1, 3, 0, 2 (MapSelection)
        map.Selected = Art("MapPointSelected");
        map.UnSelected = Art("MapPointUnselected");
        // MapPoint0 to MapPoint3, one per city.
        map.MapPoint = Many<Image>(Cities, "MapPoint", pm.CityMapPanel.transform);

        // Job page: children 0 to 3 are the details, accept button, prompt and list; 4 to 8 the slots
        Transform jobs = pm.JobPanel.transform;
        // The level select prompt field is the job panel itself.
        ui._lvlSelectPropmt = pm.JobPanel;
        Transform details = New("JobDetails", jobs).transform;
        // Each detail text gets its own tag besides its name.
        New<Text>("Destination", details, "Destination");
        New<Text>("Product", details, "Product");
        New<Text>("JobDistance", details, "distance");
        New<Text>("JobTime", details, "timetex");
        GameObject accept = New("AcceptButton", jobs);
        accept.AddComponent<Button>();
        // The accept script is given the Button on its own object.
        accept.AddComponent<NewAcceptButtonScript>().ThisButton = accept.GetComponent<Button>();
        // Creation order fixes child indexes: details 0, accept 1, prompt 2, list 3, so
        // GetChild(2) is this prompt and the arrow goes under it; inserting an object earlier
        // would put the arrow under something else.
        New("JobsPrompt", jobs, "MissionStartPoint");
        New("PromptArrow", jobs.GetChild(2));
        Transform list = New("JobList", jobs).transform;
        // Eight arrays of five, seven of texts and one of trailer images, one element per job of
        // the shown city, all under JobList and followed by the city name text.
        pm.CourierCompany = Many<Text>(JobsPerCity, "Company", list);
        pm.CourierName = Many<Text>(JobsPerCity, "CourierCity", list);
        pm.CourierType = Many<Text>(JobsPerCity, "CourierType", list);
        pm.TypeName = Many<Text>(JobsPerCity, "CourierDestination", list);
        pm.CourierDest = Many<Text>(JobsPerCity, "CourierDistance", list);
        pm.CourierTime = Many<Text>(JobsPerCity, "CourierTime", list);
        pm.CostText = Many<Text>(JobsPerCity, "JobCost", list);
        pm.TrailerImage = Many<Image>(JobsPerCity, "TrailerImage", list);
        // One trailer sprite per loader kind; jobs use trailer m % Loaders, so jobs 0 and 3 share
        // Trailer0.
        pm.TrailerSprite = Enumerable.Range(0, Loaders).Select(i => Art("Trailer" + i)).ToArray();
        pm.CityNameText = New<Text>("CityName", list);
        pm.CurCityName = new[] { "Harbor City", "Hill Town", "Desert Springs", "Lake Side" };
        // Slots Job1 to Job5 become children 4 to 8 of the job panel, after the four made above.
        for (int m = 0; m < JobsPerCity; m++)
        {
            GameObject slot = New("Job" + (m + 1), jobs);
            slot.AddComponent<Button>();
            MissionButtonScript job = slot.AddComponent<MissionButtonScript>();
            Transform holder = New("TitleHolder", slot.transform).transform;
            job._shipmentTitles = New<Text>("JobTitle", holder);
            // The reward text is a child of the title text, not of the holder.
            job._costs = New<Text>("JobReward", job._shipmentTitles.transform);
            New("Icon", slot.transform);
            New("Frame", slot.transform);
            job.LockImage = New<Image>("Lock", slot.transform);
            job.Lock = Art("Locked");
            job.UnLock = Art("Unlocked");
            // Both indexes start at the slot's job number, and the key comes from city 0's row: 3,
            // 5, 7, 9, 11 for jobs 0 to 4.
            job._missionIndex = job._currentMission = m;
            job.missionkey = KeyIndex[0][m];
        }

        // Timer and level complete counters
        TImerScript timer = New<Text>("Timer", pm.TimerPanel.transform).gameObject.AddComponent<TImerScript>();
        Transform done = pm.CompletePanel.transform;
        // Each counter is a Text on the complete panel with its counter script added to the same
        // object.
        T Counter<T>(string name) where T : MonoBehaviour, new() => New<Text>(name, done).gameObject.AddComponent<T>();
        TotalTImeBonus timeBonus = Counter<TotalTImeBonus>("TimeBonus");
        DistanceBonus distanceBonus = Counter<DistanceBonus>("DistanceBonus");
        ExperiencePts experience = Counter<ExperiencePts>("ExperienceEarned");
        JobMoneyBonus jobMoney = Counter<JobMoneyBonus>("JobMoney");
        GoodDamageCharges damage = Counter<GoodDamageCharges>("DamageCharge");
        TrafficViolationCharges traffic = Counter<TrafficViolationCharges>("TrafficCharge");
        TotalRevenueBonus total = Counter<TotalRevenueBonus>("TotalRevenue");
        Text levelText = New<Text>("Level", done), xpText = New<Text>("XpPoints", done);
        Text timeTaken = New<Text>("TimeTaken", done), distanceTaken = New<Text>("DistanceTaken", done);
        // FinishScreen sits inside the complete panel, and the separate loading object starts
        // hidden.
        ui._levelCompletePannelFinishScreen = New("FinishScreen", done);
        ui._loadingPannel = New("UILoading", canvas, null, false);

        // Tweens and the offer
        anim.FadePanel = New<DOTweenAnimation>("FadePanel", canvas);
        // The settings fade is put on SettingPanel itself, while FadePanel gets an object of its
        // own.
        anim.FadeSettingPanel = pm.SettingPanel.AddComponent<DOTweenAnimation>();
        // Two exit menu tweens, ExitMenu0 and ExitMenu1, under the exit panel.
        anim.ExitMenu = Many<DOTweenAnimation>(2, "ExitMenu", pm.ExitPanel.transform);
        RealTimeCounts offer = New<RealTimeCounts>("SpecialOffer");
        offer.RealTime = New<Text>("RealTime", canvas);
        offer.GameCountDown = New<Text>("CountDown", canvas);
        // The offer button is the same object PlayManager holds as SpacialOfferButton, and the
        // offer window sits inside the hidden offer panel.
        offer.offerUI = pm.SpacialOfferButton;
        offer.specialOfferWindow = New("OfferWindow", pm.SpacialOfferPanel.transform);
        offer.offerTimeLeftText = New<Text>("OfferTimeLeft", offer.specialOfferWindow.transform);

        // World: spawn and pick points, mission objects, job triggers, trailers to fetch
        Transform world = New("World").transform;
        New("Wall", world);
        // One spawn and one pick point per city, and 20 job objects that all start inactive.
        pm.SpawnPoints = Objects(Cities, "Spawn", world);
        pm.PickPoints = Objects(Cities, "PickPoint", world);
        pm.Mission = Objects(Cities * JobsPerCity, "Mission", world, false);
        pm.PlayerTrailer = new GameObject[Cities];
        for (int c = 0; c < Cities; c++)
        {
            // Cities lie 1000 apart on x, with the pick point 100 further on: city 2 spawns at
            // (2000, 0, 0) and picks up at (2100, 0, 0).
            pm.SpawnPoints[c].transform.position = new Vector3(1000 * c, 0, 0);
            pm.PickPoints[c].transform.position = new Vector3(1000 * c + 100, 0, 0);
            New<bl_MiniMapItem>("PickIcon", pm.PickPoints[c].transform);
            // One job trigger per city, JobTrigger0 to JobTrigger3, each with a Collider, which
            // the trigger command can fire by name.
            MissionSelectTrigger trigger = New<MissionSelectTrigger>("JobTrigger" + c, world);
            trigger._currentCityIndex = c;
            trigger.gameObject.AddComponent<Collider>();
            // Only city 0's trigger is handed to the UI manager.
            if (c == 0)
                ui._currentMissionTriggerPoint = trigger.gameObject;
            // Each city also gets an inactive trailer to fetch, tagged TrailerNew like the truck
            // trailers, with its body, three loads and a hitch trigger.
            GameObject fetch = pm.PlayerTrailer[c] = New("CityTrailer" + c, world, "TrailerNew", false);
            TrailerManager fetchManager = fetch.AddComponent<TrailerManager>();
            fetchManager.Trailer = New("TrailerBody", fetch.transform);
            fetchManager.PlayerLoader = Objects(Loaders, "Load", fetch.transform);
            New<SelectTrailerTriggerScript>("TrailerHitch" + c, fetch.transform).gameObject.AddComponent<Collider>();
        }

        // Jobs: four cities of five; a job in city c pays more than the same job in city c - 1
        Transform DropSpot(int c, int m)
        {
            Transform spot = New("DropSpot" + c + "-" + m, world).transform;
            // Drop spot m of city c lies at x = 1000c + 200(m + 1), z = 500: city 1, job 2 lands
            // at (1600, 0, 500).
            spot.position = new Vector3(1000 * c + 200 * (m + 1), 0, 500);
            return spot;
        }
        games._gmMissionsLevels = new List<GameLevels>();
        for (int c = 0; c < Cities; c++)
        {
            var level = new GameLevels { _cityNo = c, _missions = new Missions[JobsPerCity] };
            // For city 1, job 2: _timers 120 + 120 + 40 = 280, exp 260, cash 2100, trailer 2, key
            // 25, product Timber, destination Desert Springs; city 3 wraps around to Harbor City.
            for (int m = 0; m < JobsPerCity; m++)
                level._missions[m] = new Missions
                {
                    _pickUpPoint = pm.PickPoints[c].transform,
                    _dropPoint = DropSpot(c, m),
                    _timers = 120 + 60 * m + 40 * c,
                    _trailerIndex = m % Loaders,
                    _keyIndex = KeyIndex[c][m],
                    _expPoints = 150 + 50 * m + 10 * c,
                    _cashPoints = 1000 + 500 * m + 100 * c,
                    _cityNo = c,
                    _shipMentTitle = "Job " + c + "-" + m,
                    _destination = pm.CurCityName[(c + 1) % Cities],
                    _product = new[] { "Fruit", "Steel", "Timber", "Fuel", "Cars" }[m],
                    _time = (2 + m) + " min",
                    _distance = (3 + m) + " km",
                    CouriorCompany = "Freight " + c + "-" + m,
                    CityName = pm.CurCityName[c],
                    CouriorType = "Trailer " + m % Loaders,
                    CouriorCity = pm.CurCityName[(c + 1) % Cities],
                    ShowDistance = (3 + m) + " km",
                    ShowTime = (2 + m) + " min",
                };
            // Levels are added in city order, so the list index equals _cityNo.
            games._gmMissionsLevels.Add(level);
        }

        // Trucks: root tagged Player, the body tagged mainTruck two levels below, the trailer with its loaders
        pm.playerTruck = new GameObject[Trucks];
        for (int t = 0; t < Trucks; t++)
        {
            // Truck roots have no parent and carry the Player tag; each truck t gets the same
            // parts.
            GameObject truck = pm.playerTruck[t] = New("Truck" + t, null, "Player");
            truck.AddComponent<RCCCarControllerV2>();
            truck.AddComponent<Rigidbody>();
            TrailerManager trailer = truck.AddComponent<TrailerManager>();
            LightManager lights = truck.AddComponent<LightManager>();
            // Two lights on each side.
            lights.LightLeft = Many<Light>(2, "LeftLight", truck.transform);
            lights.LightRight = Many<Light>(2, "RightLight", truck.transform);
            SoundManager sound = truck.AddComponent<SoundManager>();
            sound.Horn = New<AudioSource>("Horn", truck.transform);
            sound.BGMusic = New<AudioSource>("Music", truck.transform);
            GameObject body = New("TruckBody", New("Chassis", truck.transform).transform, "mainTruck");
            body.AddComponent<ManagerOnTruck>();
            body.AddComponent<Collider>();
            // The trailer is a child of the truck, tagged TrailerNew, with three loaders under it.
            trailer.Trailer = New("Trailer", truck.transform, "TrailerNew");
            trailer.PlayerLoader = Objects(Loaders, "Loader", trailer.Trailer.transform);
            foreach (GameObject loader in trailer.PlayerLoader)
            {
                TransportCargo cargo = loader.AddComponent<TransportCargo>();
                cargo.cargo = Objects(2, "Cargo", loader.transform);
                // Select keeps order, so cargoRB[i] is the Rigidbody of cargo[i]; each loader gets
                // two pieces and two slots.
                cargo.cargoRB = cargo.cargo.Select(piece => piece.AddComponent<Rigidbody>()).ToArray();
                cargo.cargoPos = Objects(2, "CargoSlot", loader.transform);
                foreach (GameObject piece in cargo.cargo)
                {
                    // Every cargo piece gets a CargoDamage and a Collider.
                    piece.AddComponent<CargoDamage>();
                    piece.AddComponent<Collider>();
                }
            }
        }

        // The drop point prefab: its trigger removes itself, the root stays until continue
        GameObject drop = New("DropPoint");
        NewDropPoint dropPoint = drop.AddComponent<NewDropPoint>();
        GameObject dropTrigger = New("DropTrigger", drop.transform);
        dropTrigger.AddComponent<Collider>();
        // The trigger's instance field gets the minimap item added to the same trigger object.
        dropTrigger.AddComponent<DropPoinTrigger>().instance = dropTrigger.AddComponent<bl_MiniMapItem>();
        New("LoadedTruck", drop.transform, "loadedTruck");
        dropPoint._gmngInst = games;
        dropPoint._tmInst = timer;
        dropPoint._toytymBonus = timeBonus;
        dropPoint._dstb = distanceBonus;
        dropPoint._jbInst = jobMoney;
        // Both revenue fields get the same TotalRevenueBonus counter.
        dropPoint._toRb = dropPoint._totalrvnInst = total;
        dropPoint._gdch = damage;
        dropPoint._traffcVic = traffic;
        dropPoint._experInts = experience;
        // The drop point is wired to this scene's timer, counters and complete panel texts.
        dropPoint._levelText = levelText;
        dropPoint._exPointsTextRty = xpText;
        dropPoint._timetakentextminutes = timeTaken;
        dropPoint._distancetakentext = distanceTaken;
        games._dropPoint = Engine.MakePrefab(drop);

        // Cameras, minimap, ads, effects
        GameObject cam = New("MainCamera", null, "MainCamera");
        cam.AddComponent<Camera>();
        cam.AddComponent<RCCCarCamera>();
        New<RCCCarChange>("VehicleChange");
        New<bl_MiniMap>("MiniMapSystem");
        // The minimap camera is a second Camera, told apart by its tag.
        New<Camera>("MiniMapCamera", null, "miniMapCamera");
        New<MiniMapManager>("MiniMapManager");
        New<CamRotation>("ShowcaseCamera");
        // The pivot starts at (0, 5, -10).
        New<LookAtObject>("CameraPivot").transform.position = new Vector3(0, 5, -10);
        // Both ad components share one object; each sets its static instance in Awake.
        New<chart_Ads>("Ads").gameObject.AddComponent<UnityAdsExample>();
        GameObject smoke = New("Smoke");
        smoke.AddComponent<AudioSource>();
        // Two named clips for the smoke, with an AudioSource on the same object.
        smoke.AddComponent<SmokeParticles>().extinguishSounds = new[] { new AudioClip { name = "Hiss" }, new AudioClip { name = "Steam" } };
        ParticleSystemMultiplier fire = New<ParticleSystemMultiplier>("Fire");
        // Multiplier 3, with two Flames particle systems as children.
        fire.multiplier = 3;
        Many<ParticleSystem>(2, "Flames", fire.transform);

        // Only Home gets the extra truck tagged homeScr; garage and PlayOne get nothing beyond the
        // shared set.
        if (scene == "Home")
            New("HomeTruck", null, "homeScr");
    }
}
