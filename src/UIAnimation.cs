/*
 * Moves between the menu screens: each change shows the screen it names and hides the one it
 * leaves, playing the panels' tweens, and records the screen in screenNum so ExitToGame can return
 * to it (0 garage, 1 store, 3 city map, 4 job page, 5 level complete; 6, the game, runs no
 * transition there).
 */
using DG.Tweening;
using UnityEngine;

public class UIAnimation : MonoBehaviour
{
    public static UIAnimation instance;

    public int screenNum;

    public DOTweenAnimation FadePanel;
    public DOTweenAnimation FadeSettingPanel;
    public DOTweenAnimation[] ExitMenu;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Fades the scene in; the garage scene starts on the garage screen, the others in the game.
    /// </summary>
    public void GameStart()
    {
        FadePanel.DOPlayForward();
        if (PlayManager.instance.HomeGarage.activeInHierarchy)
        {
            screenNum = 0;
        }
        else
        {
            screenNum = 6;
        }
    }

    public void GameToJobPage()
    {
        Show(PlayManager.instance.JobPanel, true);
        screenNum = 4;
    }

    public void JobPageToGame()
    {
        Show(PlayManager.instance.JobPanel, false);
        screenNum = 6;
    }

    public void CompleteJob()
    {
        Show(PlayManager.instance.CompletePanel, true);
        screenNum = 5;
    }

    public void CompleteToGame()
    {
        Show(PlayManager.instance.CompletePanel, false);
        screenNum = 6;
    }

    public void GarageToStore()
    {
        Show(PlayManager.instance.HomeGarage, false);
        Show(PlayManager.instance.StorePanel, true);
        screenNum = 1;
    }

    public void StoreToGarage()
    {
        Show(PlayManager.instance.StorePanel, false);
        Show(PlayManager.instance.HomeGarage, true);
        screenNum = 0;
    }

    public void GarageToCityMap()
    {
        Show(PlayManager.instance.HomeGarage, false);
        Show(PlayManager.instance.CityMapPanel, true);
        screenNum = 3;
    }

    /// <summary>
    /// Hides every screen, so the transition that follows shows only the one it names.
    /// </summary>
    public void DoReset()
    {
        Show(PlayManager.instance.JobPanel, false);
        Show(PlayManager.instance.CompletePanel, false);
        Show(PlayManager.instance.StorePanel, false);
        Show(PlayManager.instance.HomeGarage, false);
        Show(PlayManager.instance.CityMapPanel, false);
    }

    public void ClosePrompt()
    {
        Show(PlayManager.instance.NoCoinPromptPanel, false);
    }

    void Show(GameObject panel, bool on)
    {
        panel.SetActive(on);
        DOTweenAnimation tween = panel.GetComponent<DOTweenAnimation>();
        if (tween)
        {
            if (on)
            {
                tween.DOPlayForward();
            }
            else
            {
                tween.DOPlayBackwards();
            }
        }
    }
}
