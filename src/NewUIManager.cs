/*
 * Runs the menus and the delivery results. It fills the mission select buttons from
 * NewGameManager's table for the current city, and it switches between steering wheel and button
 * controls, stored under "con". It also computes the time, traffic, goods damage, job money and
 * distance figures that NewDropPoint collects at a delivery. After a delivery,
 * ContinueLevelCOmplete zeroes the result counters, removes the delivered truck and the drop
 * point, and points the camera back at the main truck. Drive does the same camera handoff from the
 * home screen truck.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Stores;
public class NewUIManager : MonoBehaviour
{
    //Level select prompt ui
    public static NewUIManager instance;
    public NewGameManager _gmInstance;
    public GameObject _lvlSelectPropmt;
    public GameObject[] _garageAttributesPannel;
    public GameObject _currTruck;
    public GameObject _loadingPannel;
    //Level complete UI
    public Text _totalTimeBonus;
    public Text _totalDistancePoints;
    public Text _jobMoney;
    public Text _goodDamagedCharges;
    public Text _trafficViolations;
    public Text _totalRevenue;

    public TrafficViolationCharges _trafficInstance;
    public GoodDamageCharges _goodsDamage;
    public TotalTImeBonus _tymBonusInstance;
    public JobMoneyBonus _jbInstance;
    public DistanceBonus _distInstance;
    public GameObject _conCompltPannel;
    public Sprite[] _swipeInages;
    public GameObject _steeringButtons;
    public GameObject _buttonsCOntrols;

    public GameObject _homscrTruck;
    public Text _truckText;
    public Sprite _buySprite;
    public Sprite _selectSprite;
    public GameObject _priceTag;
    public GameObject _cashText;
    public GameObject _homeScreenPannel;
    public int currentSelectdTruck;
    public Text _truckNameText;
    public Transform _truckInstantiatePosition;
    public GameObject _garagePannelUIObject;

    public GameObject _currentMissionTriggerPoint;
    public GameObject _levelCompletePannelFinishScreen;

    private void Awake()
    {
        instance = this;
    }


    /// <summary>
    /// Scene lookups fill the references. If one throws, the exception is only logged and the
    /// lookups after it are skipped. HomeScreen is invoked half a second later.
    /// </summary>
    private void Start()
    {
        try {
            _gmInstance = FindObjectOfType<NewGameManager>();
            _trafficInstance = FindObjectOfType<TrafficViolationCharges>();
            _goodsDamage = FindObjectOfType<GoodDamageCharges>();
            _tymBonusInstance = FindObjectOfType<TotalTImeBonus>();
            _jbInstance = FindObjectOfType<JobMoneyBonus>();
            _distInstance = FindObjectOfType<DistanceBonus>();
            _conCompltPannel = GameObject.FindGameObjectWithTag("contractsPage");
            _totRvInstance = FindObjectOfType<TotalRevenueBonus>();
            _tymResetInstance = FindObjectOfType<TImerScript>();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
        
        Invoke("HomeScreen", 0.5f);
        

    }

    public void StartEngine()
    {
        RCCCarControllerV2 _rcc = FindObjectOfType<RCCCarControllerV2>();
        _currTruck = _rcc.gameObject;
        _rcc.engineRunning = true;
    }

    public void LevelSelectScreenPrompt()
    {
        // Hides the mission start point and its first child before the select prompt is filled.
        GameObject _nextPoint = GameObject.FindGameObjectWithTag("MissionStartPoint");
        _nextPoint.SetActive(false);
        _nextPoint.transform.GetChild(0).gameObject.SetActive(false);
        int _missionIndex = 0;
        // Prompt children 4 through 8 are the five mission buttons, mapped in order to missions 0
        // to 4 of the current city.
        for (int i = 4; i <= 8; i++)
        {
            //Level title
            _lvlSelectPropmt.transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).transform.gameObject.GetComponent<Text>().text =
               _gmInstance._gmMissionsLevels[_gmInstance._currentCityNo]._missions[_missionIndex]._shipMentTitle;
            //Level Reward Text
            _lvlSelectPropmt.transform.GetChild(i).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Text>().text = _gmInstance._gmMissionsLevels[_gmInstance._currentCityNo]._missions[_missionIndex]._cashPoints.ToString();
            //mission key
            _lvlSelectPropmt.transform.GetChild(i).GetComponent<MissionButtonScript>().missionkey = _gmInstance._gmMissionsLevels[_gmInstance._currentCityNo]._missions[_missionIndex]._keyIndex;
            _lvlSelectPropmt.transform.GetChild(i).GetComponent<MissionButtonScript>().LockUnlockMission();
            _missionIndex++;
        }

    }
    public void EnableStartButtons()
    {
        // GUI.enabled governs Unity's immediate-mode GUI controls drawn after it; Canvas UI
        // elements ignore it.
        GUI.enabled = true;
    }

    public void DisableStartButtons()
    {
        GUI.enabled = false;
       
    }

    //Time Bonus

    public float CalculateTimeBonus()
    {
        float _rewards = 0;
        try
        {
            float _timeLimit = _gmInstance._gmMissionsLevels[_gmInstance._currentCityNo]._missions[_gmInstance._currMissionIndex]._timers;
            float _timeTaken = FindObjectOfType<TImerScript>()._thetimetaken;
            // Seconds left under the limit, rounded, times 25. A 300 s limit and 240.4 s taken
            // give 60 × 25 = 1500, and a run over the limit gives a negative bonus. Any failure
            // leaves the result at 0.
            _rewards = Mathf.RoundToInt(_timeLimit - _timeTaken) * 25;
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
            
        }
        return _rewards;
    }
    public float trafficViolationPenalty()
    {
        float _rewards = 0;
         // 250 per traffic ticket, so 3 tickets give 750.
         _rewards = _gmInstance._trafficTickets * 250;
        return _rewards;
    }
    public float GoodsDamageCharges()
    {
        float _rewards = 0;
        float _damage = PlayManager.instance.GoodsDamage;
        float _basePoints = _gmInstance._gmMissionsLevels[_gmInstance._currentCityNo]._missions[_gmInstance._currMissionIndex]._cashPoints;
         // Damage scales the mission's cash value, so 1000 with damage 0.1 gives 100.
         _rewards = _basePoints * _damage;
        // A delivery with no damage adds to the count of secured drops; the first one creates the
        // key at 1.
        if(_rewards==0)
        {
            if(!PlayerPrefs.HasKey("SecuredDrop"))
            {
                PlayerPrefs.SetInt("SecuredDrop",1);
            }
            else
            {
                PlayerPrefs.SetInt("SecuredDrop", PlayerPrefs.GetInt("SecuredDrop")+1);
            }
        }


        return _rewards;
    }
    public float JobMoneyBonus()
    {
        // The mission's cash value is paid as it is.
        float _points = _gmInstance._gmMissionsLevels[_gmInstance._currentCityNo]._missions[_gmInstance._currMissionIndex]._cashPoints;
        return _points;
    }
    public float TDistanceBonus()
    {
        // A fixed 200 for every mission.
        return 200;
    }
    public void LevelCompletePannelEnable()
    {
        
    }
    public void EnableLoadingPannel()
    {
        _loadingPannel.SetActive(true);
    }
    public void DisableLoadingPannel()
    {
        _loadingPannel.SetActive(false);
    }

    public void PausePannel()
    {
        DisableSteeringCOntrols();
        DisableStartButtons();
    }
    public void ContinuePauseButton()
    {
        EnableStartButtons();
        GUI.enabled = true;
         // Restores whichever control scheme is stored under "con".
         SteeringOrButtons();
    }

    public void SteeringSelect()
    {
        // A value of 1 means steering wheel, and SteeringOrButtons reads it back. Sprites 1 and 2
        // mark this choice; 0 and 3 mark button controls.
        PlayerPrefs.SetInt("con", 1);
        _steeringButtons.GetComponent<Image>().sprite = _swipeInages[1];
        _buttonsCOntrols.GetComponent<Image>().sprite = _swipeInages[2];
    }

    public void ButtonControl()
    {
        PlayerPrefs.SetInt("con", 0);
        _steeringButtons.GetComponent<Image>().sprite = _swipeInages[0];
        _buttonsCOntrols.GetComponent<Image>().sprite = _swipeInages[3];
    }
   
    public void EnableSteeringControls()
    {
        RCCCarControllerV2 _rcc = FindObjectOfType<RCCCarControllerV2>();
        _rcc.steeringWheelControl = true;
    }
    public void DisableSteeringCOntrols()
    {
        RCCCarControllerV2 _rcc = FindObjectOfType<RCCCarControllerV2>();
        _rcc.steeringWheelControl = false;
    }
    public void SteeringOrButtons()
    {
        // With no key, GetInt returns 0 and button controls apply. Any value other than 0 or 1
        // leaves the controller unchanged.
        if (PlayerPrefs.GetInt("con") == 0)
        {
            DisableSteeringCOntrols();
        }
        else if (PlayerPrefs.GetInt("con") == 1)
        {
            EnableSteeringControls();
        }
        
    }
    /// <summary>
    /// Zeroes both fields of each result counter so the next delivery starts from nothing. The
    /// revenue counter is not reset here.
    /// </summary>
    public void ContinueLevelCOmplete()
    {
        GameObject _deathTruck = GameObject.FindGameObjectWithTag("loadedTruck");
        Transform _jj = _deathTruck.transform;
        
         _trafficInstance._rewards = 0;
        _trafficInstance._earnedRewards = 0;

        _goodsDamage._rewards = 0;
        _goodsDamage._earnedRewards = 0;

        _tymBonusInstance._earnedRewards = 0;
        _tymBonusInstance._rewards = 0;

        _jbInstance._earnedRewards = 0;
        _jbInstance._rewards = 0;

        _distInstance._earnedRewards = 0;
        _distInstance._rewards = 0;
        DestroyImmediate(_deathTruck);

        // Points the camera at the main truck's grandparent object, the same lookup DriveRoutine
        // uses.
        GameObject _instTruck = GameObject.FindGameObjectWithTag("mainTruck").transform.parent.transform.parent.gameObject;
        _currentMissionTriggerPoint.SetActive(true);
        RCCCarCamera _rccCrCam = FindObjectOfType<RCCCarCamera>();

        _rccCrCam.playerCar = _instTruck.transform;
        StartCoroutine(ContinueButtonLevelCOmpleteRoutine());
    }
    public TImerScript _tymResetInstance;
    public TotalRevenueBonus _totRvInstance;
    /// <summary>
    /// Removes the drop point that ran this delivery. It then hides the finish screen for 1.8 s,
    /// shows it again and resets the timer for the next mission.
    /// </summary>
    public IEnumerator ContinueButtonLevelCOmpleteRoutine()
    {
        _tymBonusInstance._rewards = 0;
        _tymBonusInstance._earnedRewards = 0;
        DestroyImmediate(NewDropPoint.instance.gameObject);
        yield return new WaitForSeconds(1.4f);
        _loadingPannel.SetActive(false);
        EnableStartButtons();
        _levelCompletePannelFinishScreen.SetActive(false);
        yield return new WaitForSeconds(1.8f);
        _levelCompletePannelFinishScreen.SetActive(true);
        _tymResetInstance.ResetTImer();
    }
    public void HomeScreen()
    {
    }
    public void Drive()
    {
        StartCoroutine(DriveRoutine());
    }
    /// <summary>
    /// Removes the home screen truck after a 0.12 s wait behind the loading panel. GUI input comes
    /// back only once the camera is on the main truck.
    /// </summary>
    public IEnumerator DriveRoutine()
    {
        _loadingPannel.SetActive(true);
        _homscrTruck = GameObject.FindGameObjectWithTag("homeScr");
           yield return new  WaitForSeconds(0.12f);
        DestroyImmediate(_homscrTruck);
        RCCCarCamera _rccCrCam = FindObjectOfType<RCCCarCamera>();
        GameObject _instTruck = GameObject.FindGameObjectWithTag("mainTruck").transform.parent.transform.parent.gameObject;
        _rccCrCam.playerCar = _instTruck.transform;
        _loadingPannel.SetActive(false);
        yield return new WaitForSeconds(0.18f);
        EnableStartButtons();

    }

}
