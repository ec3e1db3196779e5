/*
 * Starts job selection when the truck drives into this trigger: it records which city's missions
 * apply, opens the mission panel, stops the player and enables the accept button. It then
 * deactivates itself, so further entries do nothing while it is inactive.
 */
using UnityEngine;

public class MissionSelectTrigger : MonoBehaviour
{
    public int _currentCityIndex;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("mainTruck"))
        {
            Debug.Log("MissionTrigger = " + other.gameObject.name);
            // MissionButtonScript.ClickFunction reads this city number to look up the mission
            // data.
            NewGameManager.instance._currentCityNo = _currentCityIndex;

            PlayManager.instance.MissionPanelActivate();
            PlayManager.instance.currentMissionTrigger = gameObject;
            PlayManager.instance.PlayerHolt();
            PlayManager.instance.JobStatus();
            NewAcceptButtonScript.instance.CurrCityMission();
            gameObject.SetActive(false);
        }
    }
}
