/*
 * Stand-in for the vehicle physics package (RCC): the truck controller, its camera and vehicle switcher
 * as plain state that the host sets and reads. No vehicle is simulated.
 */
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool engineRunning;
    public float speed;
    public bool steeringWheelControl;
    public bool useAccelerometerForSteer;
    public bool headLightsOn;
}

public class RCCCarCamera : MonoBehaviour
{
    public static RCCCarCamera instance;
    public Transform playerCar;

    void Awake()
    {
        instance = this;
    }
}

public class RCCCarChange : MonoBehaviour
{
    public static RCCCarChange instance;
    public RCCCarControllerV2[] vehicles = new RCCCarControllerV2[1];

    void Awake()
    {
        instance = this;
    }

    public void SelectClick() => Debug.Log("[vehicles] " + vehicles[0] + " selected");
}

public class RCCCamManager : MonoBehaviour { }
public class RCCCameraOrbit : MonoBehaviour { }
