/*
 * Groups a city number with the delivery missions offered there, in a form the Inspector can edit.
 */
using UnityEngine;

[System.Serializable]
public class GameLevels
{
    public float _cityNo;
    public Missions[] _missions;
}
