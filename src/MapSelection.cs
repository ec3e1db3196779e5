/*
 * Stores the chosen map point in PlayerPrefs under "MapSelected" and shows it by swapping sprites
 * on the MapPoint images. At start it passes a city number to PlayManager.instance.CitySelected,
 * mapping points 0, 1, 2 and 3 to cities 1, 3, 0 and 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MapSelection : MonoBehaviour {
  public Sprite Selected;
  public Sprite UnSelected;
  public Image[] MapPoint;

  int MapSelected = 2;
  void Start()
    {
        // Outside PlayOne, the stored point is highlighted, and a first run saves point 2 as the
        // default. In PlayOne, every point starts unselected.
        if (SceneManager.GetActiveScene().name != "PlayOne")
        {

            if (!PlayerPrefs.HasKey("MapSelected"))
            {
                MapSelected = 2;
                PlayerPrefs.SetInt("MapSelected", MapSelected);
                MapPoint[MapSelected].sprite = Selected;
            }
            else
            {
                MapSelected = PlayerPrefs.GetInt("MapSelected");
                MapPoint[MapSelected].sprite = Selected;
            }
        }
        else
        {
            for (int i = 0; i < MapPoint.Length; i++)
            {
                MapPoint[i].sprite = UnSelected;
            }
        }

        // The key is read again here, so in PlayOne the stored choice still picks the city. A
        // missing key reads as 0, which gives city 1, and values outside 0–3 call nothing.
        int mapSelectedPoint = PlayerPrefs.GetInt("MapSelected");
        if (mapSelectedPoint == 0)
        {
            PlayManager.instance.CitySelected(1);
        }
        else if (mapSelectedPoint == 1)
        {
            PlayManager.instance.CitySelected(3);
        }
        else if (mapSelectedPoint == 2)
        {
            PlayManager.instance.CitySelected(0);
        }
        else if (mapSelectedPoint == 3)
        {
            PlayManager.instance.CitySelected(2);
        }
    }

  void Update () {}

  /// <summary>
  /// Num must be a valid MapPoint index, or the indexer throws after the save.
  /// </summary>
  public void SelectPoint(int Num)
    {
        for (int i = 0; i < MapPoint.Length; i++)
        {
            MapPoint[i].sprite = UnSelected;
        }

        PlayerPrefs.SetInt("MapSelected", Num);
        MapPoint[Num].sprite = Selected;

        if (SceneManager.GetActiveScene().name == "PlayOne")
        {
            MapPoint[Num].enabled = true;
        }

    }


}
