/*
 * Completes the delivery once the truck reaches this point with its trailer active. It ends the
 * mission, halts the player, removes the minimap marker and destroys the drop point, so it only
 * fires once.
 */
using UnityEngine;

public class DropPoinTrigger : MonoBehaviour
{

    public bl_MiniMapItem instance;

    void OnTriggerEnter(Collider other)
    {
        // Arriving without the trailer active does nothing, and the point stays in place.
        if (other.gameObject.CompareTag("mainTruck") && PlayManager.instance.Tmanager.Trailer.activeInHierarchy)
        {
            NewDropPoint.instance.JobDoneTrigger();
            PlayManager.instance.PlayerHolt();
            PlayManager.instance.MissionActive = false;

            instance.DestroyItem(true);
            Destroy(this.gameObject);
                        
        }
    }
}
