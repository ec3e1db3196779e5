/*
 * Describes one delivery job: where the cargo is picked up and dropped, how long the driver has,
 * which trailer and key index it uses, its rewards, and the strings shown in the job list.
 */
using UnityEngine;

[System.Serializable]
public class Missions {

    public Transform _pickUpPoint;
    public Transform _dropPoint;
    /// <summary>
    /// Read as seconds by the timer and also used as the maximum value of the fuel slider.
    /// </summary>
    public float _timers;

    public int _trailerIndex;
    public int _keyIndex;
    public float _expPoints;
    public float _cashPoints;

    public int _cityNo;

    public string _shipMentTitle;

    /// <summary>
    /// These display strings are copied as-is into the shared detail texts when a mission slot is
    /// clicked.
    /// </summary>
    public string _destination;
    public string _product;
    public string _time;
    public string _distance;

    public string CouriorCompany;
    public string CityName;
    public string CouriorType;
    public string CouriorCity;
    public string ShowDistance;
    public string ShowTime;
}
