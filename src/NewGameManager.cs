/*
 * Holds the mission table and the current city, mission index and penalty values that other
 * scripts read. On Awake it seeds PlayerPrefs defaults, each written only when its key is missing,
 * so saved values are kept.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewGameManager : MonoBehaviour
{
    public static NewGameManager instance;
    public GameObject _dropPoint;
    /// <summary>
    /// Indexed by _currentCityNo. Each entry's _missions list is indexed by _currMissionIndex.
    /// </summary>
    public List<GameLevels> _gmMissionsLevels = new List<GameLevels>();
    public int _currMissionIndex;
    public float _trafficTickets;
    public float _goodsDamage;
    public float _xpPoints;
    public int _currentCityNo;
    public Collider[] _trailersTriggersandColliders;

    private void Awake()
    {
        instance = this;
        if (!PlayerPrefs.HasKey("crTruck"))
        {
            PlayerPrefs.SetInt("crTruck",0);
        }  
        if (!PlayerPrefs.HasKey("xpPoints"))
        {
             PlayerPrefs.SetInt("xpPoints",0);
        }
        // Number keys set to 1, the same form in which UnlockNextMission marks a mission's key
        // index.
        if (!PlayerPrefs.HasKey("3"))
        {
             PlayerPrefs.SetInt("3",1);
        }
        if (!PlayerPrefs.HasKey("5"))
        {
             PlayerPrefs.SetInt("5",1);
        }
        if (!PlayerPrefs.HasKey("17"))
        {
             PlayerPrefs.SetInt("17",1);
        }
        if (!PlayerPrefs.HasKey("23"))
        {
             PlayerPrefs.SetInt("23",1);
        }
        if (!PlayerPrefs.HasKey("41"))
        {
             PlayerPrefs.SetInt("41",1);
        }
        if (!PlayerPrefs.HasKey("43"))
        {
             PlayerPrefs.SetInt("43",1);
        }
        if (!PlayerPrefs.HasKey("61"))
        {
             PlayerPrefs.SetInt("61",1);
        }
        if (!PlayerPrefs.HasKey("67"))
        {
             PlayerPrefs.SetInt("67",1);
        }
    }

}
