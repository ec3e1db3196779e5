/*
 * Chooses which loader model is shown: PlayerLoader holds the candidates and CurrentTrailer
 * indexes one of them. GetTrailer switches and reapplies the choice, while GameStart applies it
 * and then hides the whole trailer.
 */
using UnityEngine;

public class TrailerManager : MonoBehaviour
    {
    [Separator("Trailer Settings")]    
    public GameObject Trailer;
    public GameObject[] PlayerLoader;
    public int CurrentTrailer;

    public void GameStart()
        {
        TrailerActive();
        TrailerOff();
        }

    public void TrailerOn()
        {
        Trailer.SetActive(true);
        }

    public void TrailerOff()
        {
        Trailer.SetActive(false);
        }
    public void GetTrailer(int num)
        {
        CurrentTrailer = num;
        TrailerActive();
        }

    private void TrailerActive()
        {
        foreach(GameObject item in PlayerLoader)
            {
            item.SetActive(false);
            }
        // CurrentTrailer must be a valid PlayerLoader index. The trailer shows only during an
        // active mission, and any cargo on the chosen loader is put back in place.
        PlayerLoader[CurrentTrailer].SetActive(true);
        Trailer.SetActive(PlayManager.instance.MissionActive);

        if (PlayerLoader[CurrentTrailer].GetComponent<TransportCargo>())
        {
            PlayerLoader[CurrentTrailer].GetComponent<TransportCargo>().ResetCargoTransform();
        }
    }
    }
