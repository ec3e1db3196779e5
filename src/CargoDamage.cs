/*
 * When a cargo piece hits anything except the trailer or the player, it is unparented and counted
 * as lost, then PlayManager rechecks the cargo.
 */
using UnityEngine;

public class CargoDamage : MonoBehaviour
{

    private void OnCollisionEnter(Collision other)
    {
       
        if (other.gameObject.tag != "TrailerNew" && other.gameObject.tag != "Player")
        {

            // The parent check makes each piece lower CargoCount only once; later hits still
            // trigger CheckCargo.
            if (gameObject.transform.parent != null)
            {
                gameObject.transform.parent = null;
                PlayManager.instance.CargoCount--;
            }

            PlayManager.instance.CheckCargo();
        }

     

    }

  

}
