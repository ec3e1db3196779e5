/*
 * Puts a trailer's cargo pieces back on their marker positions. cargo, cargoRB and cargoPos are
 * parallel arrays, so cargoRB and cargoPos need at least as many entries as cargo. Pieces are
 * reparented under the loader chosen by PlayManager's CurrentTrailer index.
 */
using UnityEngine;

public class TransportCargo : MonoBehaviour {

    public GameObject[] cargo;
    public Rigidbody[] cargoRB;
    public GameObject[] cargoPos;
    int count;

    public void ResetCargoTransform()
        {
        
        // The player body and each piece stay kinematic while their transforms are set; physics is
        // turned back on afterwards.
        PlayManager.instance.PlayerRB.isKinematic = true;

        for(int i=0;i<cargo.Length;i++)
            {
            cargoRB[i].isKinematic = true;
            cargo[i].transform.parent = PlayManager.instance.Tmanager.PlayerLoader[PlayManager.instance.CurrentTrailer].transform;
            cargo[i].transform.position = cargoPos[i].transform.position;
            cargo[i].transform.rotation = cargoPos[i].transform.rotation;
            // Pieces are visible only during an active mission.
            cargo[i].SetActive(PlayManager.instance.MissionActive);
            cargoRB[i].isKinematic = false;
            // Clears any speed left over from before the reset. SetOnComplete does the same
            // placement but leaves velocities as they were.
            cargoRB[i].velocity = Vector3.zero;
            }


        PlayManager.instance.PlayerRB.isKinematic = false;
        PlayManager.instance.PlayerRB.velocity = Vector3.zero;
        }


    public void SetOnComplete()
    {

        PlayManager.instance.PlayerRB.isKinematic = true;

        for (int i = 0; i < cargo.Length; i++)
        {
            cargoRB[i].isKinematic = true;
            cargo[i].transform.parent = PlayManager.instance.Tmanager.PlayerLoader[PlayManager.instance.CurrentTrailer].transform;
            cargo[i].transform.position = cargoPos[i].transform.position;
            cargo[i].transform.rotation = cargoPos[i].transform.rotation;
            cargo[i].SetActive(PlayManager.instance.MissionActive);
            cargoRB[i].isKinematic = false;
        }


        PlayManager.instance.PlayerRB.isKinematic = false;
      
    }

    void parentNull()
        {
        for(int i=0;i< cargo.Length; i++)
            {
            // Detaches every piece from the loader so it no longer moves with it.
            cargo[i].transform.parent = null;
            }
        }

    public void CheckCargo()
        {
        
      
        }

}
