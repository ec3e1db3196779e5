/*
 * Drives one mission slot in the job list. After a short delay it fills in the title and cost and
 * locks or unlocks the slot, depending on whether a save key exists. A click on an unlocked slot
 * copies its details into the shared detail texts, records it as the current mission and enables
 * the accept button.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionButtonScript : MonoBehaviour
{
    /// <summary>
    /// Every slot writes itself here in Awake, so the field ends up pointing at whichever slot woke
    /// last.
    /// </summary>
    public static MissionButtonScript instance;

    public Text _shipmentTitles;
    public Text _costs;

    public Text _destination;
    public Text _product;
    public Text _distance;
    public Text _timetext;
    public Image LockImage;
    public Sprite Lock;
    public Sprite UnLock;
    /// <summary>
    /// Set only by LockUnlockMission; it gates what a click does and whether ChangeColorGreen
    /// enables the accept button.
    /// </summary>
    public bool clickableTrue;
    /// <summary>
    /// Used as a PlayerPrefs key through its string form, so a value of 3 checks key "3". Only the
    /// key's presence matters, not its stored value.
    /// </summary>
    public float missionkey;
    public int missionNumber;

    public Button _thisbutton;

    /// <summary>
    /// These two indices select the entry in
    /// NewGameManager._gmMissionsLevels[_currentCity]._missions[_missionIndex]; LockUnlockMission
    /// and ClickFunction replace _currentCity with the city chosen by the trigger.
    /// </summary>
    public int _currentCity;
    public int _currentMission;
    public int _missionIndex;

    public NewAcceptButtonScript _nwaccptbtnInstance;

    private void Awake()
    {
        instance = this;
    }
    private void Start()
    {
        _thisbutton = gameObject.GetComponent<Button>();

        // The detail texts are shared scene objects found by tag, so every slot writes into the
        // same panel.
        _destination = GameObject.FindGameObjectWithTag("Destination").GetComponent<Text>();
        _product = GameObject.FindGameObjectWithTag("Product").GetComponent<Text>();
        _distance = GameObject.FindGameObjectWithTag("distance").GetComponent<Text>();
        _timetext = GameObject.FindGameObjectWithTag("timetex").GetComponent<Text>();

        // The lock state is resolved half a second after Start rather than in it.
        Invoke("LockUnlockMission", 0.5f);
        _thisbutton.onClick.AddListener(ClickFunction);
        // clickableTrue has not been set by LockUnlockMission yet, so this enables the accept
        // button only if the field was already true from the Inspector.
        ChangeColorGreen();
    }
    public void LockUnlockMission()
    {
        _currentCity = NewGameManager.instance._currentCityNo;
        _shipmentTitles.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._shipMentTitle;
        _costs.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._cashPoints.ToString();

        if (PlayerPrefs.HasKey(missionkey.ToString()))
        {

            // Both branches assume the slot has at least four children and use the child at index
            // 3 as the lock overlay.
            Debug.Log("3 " + transform.GetChild(3).gameObject.name);
            clickableTrue = true;
            transform.GetChild(3).gameObject.SetActive(false);
            gameObject.GetComponent<Button>().interactable = true;

            _shipmentTitles.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._shipMentTitle;
            _costs.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._cashPoints.ToString();



            // An unlocked slot swaps to the unlock sprite but also hides the image, so no lock
            // icon shows.
            LockImage.sprite = UnLock;
            LockImage.enabled = false;

        }


        else if (!PlayerPrefs.HasKey(missionkey.ToString()))
        {
                    Debug.Log(transform.GetChild(3).gameObject.name);
                    transform.GetChild(3).gameObject.SetActive(true);
                    clickableTrue = false;
                    gameObject.GetComponent<Button>().interactable = false;
             
                    _shipmentTitles.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._shipMentTitle;
                     _costs.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._cashPoints.ToString();
             
                     LockImage.sprite = Lock;
                     LockImage.enabled = true;

        }
    }

    void ClickFunction()
    {
        // Re-reading the city here makes the slot follow the city set by MissionSelectTrigger, not
        // the value it was configured with.
        _currentCity = NewGameManager.instance._currentCityNo;

        if (clickableTrue)
        {
            _destination.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._destination;
            _product.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._product;
            _distance.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._distance;
            _timetext.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._time;

            // This index is what NewAcceptButtonScript later uses to start the chosen mission.
            NewGameManager.instance._currMissionIndex = _missionIndex;
            ChangeColorGreen();
        }

        // The title and cost are refreshed on every click, locked or not, using the newly read
        // city.
        _shipmentTitles.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._shipMentTitle;
        _costs.text = NewGameManager.instance._gmMissionsLevels[_currentCity]._missions[_missionIndex]._cashPoints.ToString();



    }

    /// <summary>
    /// Does no colouring; it only enables the accept button, and only for an unlocked slot.
    /// </summary>
    public void ChangeColorGreen()
    {
        if (clickableTrue)
        {
            NewAcceptButtonScript.instance.CurrCityMission();
        }

    }
    public void ChangeColorWhite()
    {
        if (clickableTrue)
        {
        }
    }
}
