/*
 * When a collider tagged mainTruck enters this trigger, the trailer prop it belongs to is hidden
 * and PlayManager loads the trailer index held by the parent TrailerManager.
 */
using UnityEngine;

public class SelectTrailerTriggerScript : MonoBehaviour {

    public int Number;

    void OnTriggerEnter(Collider other)
        {
        Number = transform.parent.gameObject.GetComponent<TrailerManager>().CurrentTrailer;
        if (other.gameObject.CompareTag("mainTruck"))
            {
            transform.parent.gameObject.SetActive(false);
            PlayManager.instance.TrailerLoad();
            PlayManager.instance.TrailerSet(Number);
            }
        }
    }
