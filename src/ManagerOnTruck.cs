/*
 * Handles collisions of the truck body. Hitting anything but the trailer or the player triggers a
 * cargo check. During an active mission, each contact point lowers the goods damage slider, and
 * when the slider is empty the run ends in failure. The static instance points to the last
 * ManagerOnTruck to wake.
 */
using UnityEngine;

public class ManagerOnTruck : MonoBehaviour
{
    public static ManagerOnTruck instance;

    public Collision Body;
    public GameObject MirrorObject;

    public Transform[] StartView;
    public Transform InView;

    // Use this for initialization
    private void Awake()
    {
        instance = this;
    }

    void OnCollisionEnter(Collision other)
    {

       
        if (other.gameObject.tag != "TrailerNew" && other.gameObject.tag != "Player")
        {

            PlayManager.instance.CheckCargo();
        }


        // Damage is applied once per contact point, so a wall hit with 3 contacts costs 3, while
        // hitting a CargoDamage object costs 0.01 per contact.
        foreach (var item in other.contacts)
        {
            if (PlayManager.instance.MissionActive)
            {
                if (PlayManager.instance.GoodsDamageSlider.value > 0)
                {

                    if (other.gameObject.GetComponent<CargoDamage>())
                    {
                        PlayManager.instance.GoodsDamageSlider.value -= 0.01f;
                    }
                    else
                    {
                        PlayManager.instance.GoodsDamageSlider.value -= 1;
                    }


                }
                if (PlayManager.instance.GoodsDamageSlider.value <= 0)
                {
                    PlayManager.instance.GoodsDamageSlider.value = 0;

                    PlayManager.instance.Tmanager.GetTrailer(PlayManager.instance.Tmanager.CurrentTrailer);
                    // Setting the time scale to zero pauses physics and scaled time while the
                    // failure panel, number 19, is shown.
                    Time.timeScale = 0;

                    PlayManager.instance.PanelSettings(19);
                    break;
                }
            }
        }
    }
}
