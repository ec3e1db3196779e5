/*
 * Shows the current truck's speed, pickup and handling ratings as rows of bars. CurTruck maps
 * PlayManager's CurrentTruck index, 0 to 3, to fixed levels, and TruckFeatures lights that many
 * bars in each row. Update only refreshes the cached index, so the bars change only when CurTruck
 * is called again.
 */
using UnityEngine;

public class TruckConfig : MonoBehaviour {

    public GameObject[] speed;
    public GameObject[] pickup;
    public GameObject[] handling;

    public int SpeedL;
    public int PickupL;
    public int HandlingL;

    int truck;

    void Start()
    {
        truck = PlayManager.instance.CurrentTruck;
        CurTruck();
    }

    void Update()
    {
        truck = PlayManager.instance.CurrentTruck;
    }

    public void CurTruck()
    {
        // An index outside 0 to 3 keeps the previous levels.
        if (truck == 0)
        {
            SpeedL = 2;
            PickupL = 5;
            HandlingL = 3;
        }
        else if (truck == 1)
        {
            SpeedL = 3;
            PickupL = 4;
            HandlingL = 3;
        }
        else if (truck == 2)
        {
            SpeedL = 4;
            PickupL = 3;
            HandlingL = 4;
        }
        else if (truck == 3)
        {
            SpeedL = 5;
            PickupL = 4;
            HandlingL = 5;
        }
        TruckFeatures();
    }


    void TruckFeatures()
        {
        foreach(GameObject i in speed)
            {
            i.SetActive(false);
            }
        foreach(GameObject j in pickup)
            {
            j.SetActive(false);
            }
        foreach(GameObject k in handling)
            {
            k.SetActive(false);
            }

        // Turns on the first N bars after all were hidden; for example, truck 2 lights 4 speed, 3
        // pickup and 4 handling bars. Each array needs at least 5 entries for the largest level.
        for(int i=0;i< SpeedL;i++)
            speed[i].SetActive(true);

        for(int i=0;i< PickupL;i++)
            pickup[i].SetActive(true);

        for(int i=0;i< HandlingL;i++)
            handling[i].SetActive(true);
        }
}
