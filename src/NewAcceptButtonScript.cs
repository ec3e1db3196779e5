/*
 * Starts the selected delivery when the accept button is pressed. It stays non-interactable until
 * a mission slot or trigger calls CurrCityMission. On accept it spawns the drop point at the
 * mission's drop position, starts the timer, activates that mission's objects and trailer, and
 * marks the mission active. Awake also creates the "cash" and "xpoints" save keys with 0 when they
 * are missing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class NewAcceptButtonScript : MonoBehaviour {

    public static  NewAcceptButtonScript instance;

    public Button ThisButton;
    
  
	void Awake ()
    {
        instance = this;
        
        if (!PlayerPrefs.HasKey("cash"))
        {
            PlayerPrefs.SetFloat("cash", 0);
        }

        if (!PlayerPrefs.HasKey("xpoints"))
        {
            PlayerPrefs.SetFloat("xpoints", 0);
        }
    }

    void Start ()
    {        
        // The click listener goes on this object's Button, while interactability is controlled
        // through ThisButton.
        this.gameObject.GetComponent<Button>().onClick.AddListener(AcceptClickButton);
        ThisButton.interactable = false;
    }

    public void CurrCityMission()
    {
        ThisButton.interactable = true;
    }
   
    public void AcceptClickButton()
    {
        



        // The drop point prefab is spawned at the mission's drop position, not at the transform's
        // rotation; it later ends the job through DropPoinTrigger.
        Instantiate(NewGameManager.instance._dropPoint,NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex]._dropPoint.position, Quaternion.identity);

        TImerScript.instance.ConvertSecondsToMinutes(NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex]._timers);

        // Missions are stored flat, five per city, so the offset is city × 5. For city 2, mission
        // 3, that gives Mission[13] and MissionNum 13. A city number outside 0 to 3 skips this
        // step.
        if (NewGameManager.instance._currentCityNo == 0)
        {
            PlayManager.instance.Mission[NewGameManager.instance._currMissionIndex].SetActive(true);
            PlayManager.instance.PickPointActive(0, 0);
            PlayManager.instance.MissionNum = NewGameManager.instance._currMissionIndex;
            
           
        }
        else if (NewGameManager.instance._currentCityNo == 1)
        {
            PlayManager.instance.Mission[NewGameManager.instance._currMissionIndex + 5].SetActive(true);
            PlayManager.instance.PickPointActive(1, 0);

            PlayManager.instance.MissionNum = NewGameManager.instance._currMissionIndex + 5;
            
            
        }
        else if (NewGameManager.instance._currentCityNo == 2)
        {
            PlayManager.instance.Mission[NewGameManager.instance._currMissionIndex + 10].SetActive(true);
            PlayManager.instance.PickPointActive(2, 0);

            PlayManager.instance.MissionNum = NewGameManager.instance._currMissionIndex + 10;
            
            
        }
        else if (NewGameManager.instance._currentCityNo == 3)
        {
            PlayManager.instance.Mission[NewGameManager.instance._currMissionIndex + 15].SetActive(true);
            PlayManager.instance.PickPointActive(3, 0);

            PlayManager.instance.MissionNum = NewGameManager.instance._currMissionIndex + 15;


        }

        PlayManager.instance.AcceptMission();
        PlayManager.instance.PlayerHoltGo();
        // The trailer is chosen by city alone, so every mission in a city uses the same trailer
        // object.
        PlayManager.instance.PlayerTrailer[NewGameManager.instance._currentCityNo].SetActive(true);
        // While this flag is true, ManagerOnTruck applies goods damage; DropPoinTrigger sets it
        // back to false.
        PlayManager.instance.MissionActive = true;
        
        // The fuel slider's range equals the mission time in seconds, the same value passed to the
        // timer above.
        PlayManager.instance.FuelSlider.maxValue = NewGameManager.instance._gmMissionsLevels[NewGameManager.instance._currentCityNo]._missions[NewGameManager.instance._currMissionIndex]._timers;
        TImerScript.instance.startCounter = true;
    }
}
