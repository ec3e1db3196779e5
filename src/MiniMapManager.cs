/*
 * Finds the minimap camera by tag at start. On request it parents that camera to the object tagged
 * "mainTruck", so the camera moves with the truck.
 */
using UnityEngine;

public class MiniMapManager : MonoBehaviour 
{

    public GameObject _mapCamera;
    public GameObject _mainTruck;


    void Start ()
    {
        _mapCamera = GameObject.FindGameObjectWithTag("miniMapCamera");
    }
    void Update () 
    {

    }

    public void SetCameraChild()
    {
        _mainTruck = GameObject.FindGameObjectWithTag("mainTruck");
        // Needs Start to have found the minimap camera; otherwise _mapCamera is null.
        _mapCamera.transform.SetParent(_mainTruck.transform);
    }
}
