/*
 * Orbits this object around the player's position, about the world up axis, at 10 degrees per
 * second.
 */
using UnityEngine;

public class CamRotation : MonoBehaviour
{
    void Update()
    {
        transform.RotateAround(PlayManager.instance.playerIns.transform.position, Vector3.up, -10 * Time.deltaTime);
    }
}
