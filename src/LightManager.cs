/*
 * Holds Inspector-assigned arrays of left-side and right-side lights; it has no behaviour of its
 * own.
 */
using UnityEngine;

public class LightManager : MonoBehaviour 
{
    public Light[] LightLeft;
    public Light[] LightRight;
}
