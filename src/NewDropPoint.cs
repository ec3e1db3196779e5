/*
 * Closes out a delivery. JobDoneTrigger collects the bonus and penalty figures from NewUIManager,
 * stops the mission timer, fills in the time text and then starts levelFinishRoutine. That
 * coroutine unlocks the next mission, adds this mission's XP and works out the level in
 * PlayerPrefs. It then hands each figure to its counter object one at a time, with short waits
 * between them, and finally adds the rounded total to the stored money. The static instance is set
 * in Awake, and it is the object NewUIManager destroys when the player continues.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewDropPoint : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it points at the last NewDropPoint to wake.
    /// </summary>
    public static NewDropPoint instance;
    public NewGameManager _gmngInst;
    public TImerScript _tmInst;
    public TotalTImeBonus _toytymBonus;
    public DistanceBonus _dstb;
    public JobMoneyBonus _jbInst;
    public TotalRevenueBonus _toRb;
    public GoodDamageCharges _gdch;
    public TrafficViolationCharges _traffcVic;
    public TotalRevenueBonus _totalrvnInst;
    public ExperiencePts _experInts;
    public Text _levelText;
    public Text _exPointsTextRty;
    public Text _timetakentextminutes;
    public Text _distancetakentext;
    /// <summary>
    /// XP granted for the mission just finished, after the reduction. EarnedXpPoints writes it and
    /// the experience counter shows it.
    /// </summary>
    public int _xpthisMission;
    /// <summary>
    /// Cached by JobDoneTrigger so that levelFinishRoutine can hand the figures out later, across
    /// its waits.
    /// </summary>
    float timeBonus;
    float trafficPenalty;
    float goodsDamagePenalty;
    float jobMoneyBonus;
    float distanceBonus;

    private void Awake()
    {
        instance = this;
    }


    /// <summary>
    /// Gathers the result figures before the timer is stopped. Any exception along the way is only
    /// logged, and levelFinishRoutine then does not start.
    /// </summary>
    public void JobDoneTrigger()
    {
        try
        {
            PlayManager.instance.MissionUiTrigger();
            PlayManager.instance.Mission[PlayManager.instance.MissionNum].SetActive(false);
            //Time Bonus
            timeBonus = NewUIManager.instance.CalculateTimeBonus();
            // Traffic Violation
           trafficPenalty = NewUIManager.instance.trafficViolationPenalty();
            //Good Dmaages PEnalty
            goodsDamagePenalty = NewUIManager.instance.GoodsDamageCharges();
            // Job Money Bonus
           jobMoneyBonus = NewUIManager.instance.JobMoneyBonus();
            // Distance Bonus
            distanceBonus =  NewUIManager.instance.TDistanceBonus();
        // Stops the timer only after CalculateTimeBonus has read the elapsed time.
        _tmInst.startCounter = false;

            float _timeTaken = _tmInst._thetimetaken;
            if (_timeTaken>=60)
            {
                // Whole minutes by integer division, so 150 seconds shows as 2 mins and the
                // remaining 30 seconds are dropped.
                _timeTaken = (int)_timeTaken / 60;
                _timetakentextminutes.text = _timeTaken.ToString("f0") + " mins";
            }
            else
            {
                _timetakentextminutes.text = _timeTaken.ToString("f0")+ " secs";
            }
            
            _distancetakentext.text = "90"+" km";
            StartCoroutine(levelFinishRoutine());
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
        
    }

    /// <summary>
    /// Unlocks the next mission and disables GUI first, then updates XP, level and counters.
    /// EarnedXpPoints must run before XpPointsAndLevelUp, because the level is read from the new XP
    /// total.
    /// </summary>
    public IEnumerator levelFinishRoutine()
    {
        UnlockNextMission();
        NewUIManager.instance.DisableStartButtons();
        yield return new WaitForSeconds(0.25f);
        EarnedXpPoints();
        XpPointsAndLevelUp();
        // Shows the stored totals only after both have been written.
        _exPointsTextRty.text = PlayerPrefs.GetInt("xpPoints").ToString();
        _levelText.text = "Level "+ PlayerPrefs.GetInt("curLvl").ToString();
        yield return new WaitForSeconds(0.05f);
        // Each counter gets its value before its start flag is raised. The waits stagger the
        // counters one after another.
        _toytymBonus._earnedRewards = timeBonus;
        _toytymBonus._startCounter = true;
        yield return new WaitForSeconds(0.32f);
        _dstb._earnedRewards = distanceBonus;
        _dstb._startCounter = true;
        yield return new WaitForSeconds(0.32f);
        _experInts._earnedRewards = _xpthisMission;
        _experInts._startCounter = true;
        yield return new WaitForSeconds(1.15f);
        _jbInst._earnedRewards = jobMoneyBonus;
        _jbInst._startCounter = true;
        yield return new WaitForSeconds(0.32f);
        // The goods damage counter takes PlayManager.GoodsDamage after GetDamageFine runs, not the
        // cached goodsDamagePenalty.
        PlayManager.instance.GetDamageFine();
        _gdch._earnedRewards = PlayManager.instance.GoodsDamage;
        _gdch._startCounter = true;
        yield return new WaitForSeconds(0.32f);
        _traffcVic._earnedRewards = trafficPenalty;
        _traffcVic._startCounter = true;
        yield return new WaitForSeconds(0.15f);
        // Sum of the five figures as they were set above. The XP counter is not part of it.
        _totalrvnInst._earnedRewards = _toytymBonus._earnedRewards + _dstb._earnedRewards + _jbInst._earnedRewards +
            _gdch._earnedRewards + _traffcVic._earnedRewards;
        _totalrvnInst._startCounter = true;
        PlayManager.instance.Gold = PlayerPrefs.GetInt("MyMoney");
        // The total is rounded through a zero-decimal string, so 1500.6 becomes 1501. It is added
        // to the money read back from PlayerPrefs and saved.
        PlayManager.instance.Gold = PlayManager.instance.Gold + int.Parse(_totalrvnInst._earnedRewards.ToString("f0"));
        PlayerPrefs.SetInt("MyMoney", PlayManager.instance.Gold);
    }

    /// <summary>
    /// Experience comes from the current city's mission, lowered by ReducedXpPoints. E.g. 200 XP
    /// with PlayManager.xp at 0.25 gives 200 - 50 = 150.
    /// </summary>
    public void EarnedXpPoints()
    {
        float _earnedXP = _gmngInst._gmMissionsLevels[_gmngInst._currentCityNo]._missions[_gmngInst._currMissionIndex]._expPoints;
        float _reducedXP = ReducedXpPoints(_earnedXP);
        float _finalXP =_earnedXP - _reducedXP;
        _xpthisMission = (int)_finalXP;
        int _totalXP = PlayerPrefs.GetInt("xpPoints") + _xpthisMission;
        PlayerPrefs.SetInt("xpPoints", _totalXP);
    }

    /// <summary>
    /// The share of XP taken away, as the fraction in PlayManager.xp. EarnedXpPoints subtracts it.
    /// </summary>
    public float ReducedXpPoints(float _earnedXP)
    {
        return _earnedXP * PlayManager.instance.xp;
    }

    public void UnlockNextMission()
    {
        // Only mission indexes 0 to 3 unlock a successor, so the mission at index 4 unlocks
        // nothing. The next mission's key index becomes a PlayerPrefs key set to 1.
        if (_gmngInst._currMissionIndex < 4)
        {
            int _nextKeyIndex = _gmngInst._gmMissionsLevels[_gmngInst._currentCityNo]._missions[_gmngInst._currMissionIndex + 1]._keyIndex;

            PlayerPrefs.SetInt(_nextKeyIndex.ToString(), 1);
        }
    }

    /// <summary>
    /// Maps the stored XP total to a level through fixed bands. For example, 450 XP falls in 300 to
    /// 699 and gives level 2. Below 100, or at 15000 and above, no band matches and curLvl keeps
    /// its stored value.
    /// </summary>
    public void XpPointsAndLevelUp()
    {
        if (PlayerPrefs.GetInt("xpPoints") >= 100 && PlayerPrefs.GetInt("xpPoints") < 300)
        {
            PlayerPrefs.SetInt("curLvl", 1);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 300 && PlayerPrefs.GetInt("xpPoints") < 700)
        {
            PlayerPrefs.SetInt("curLvl", 2);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 700 && PlayerPrefs.GetInt("xpPoints") < 1200)
        {
            PlayerPrefs.SetInt("curLvl", 3);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 1200 && PlayerPrefs.GetInt("xpPoints") < 1800)
        {
            PlayerPrefs.SetInt("curLvl", 4);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 1800 && PlayerPrefs.GetInt("xpPoints") < 2500)
        {
            PlayerPrefs.SetInt("curLvl", 5);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 2500 && PlayerPrefs.GetInt("xpPoints") < 3300)
        {
            PlayerPrefs.SetInt("curLvl", 6);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 3300 && PlayerPrefs.GetInt("xpPoints") < 4200)
        {
            PlayerPrefs.SetInt("curLvl", 7);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 4200 && PlayerPrefs.GetInt("xpPoints") < 5200)
        {
            PlayerPrefs.SetInt("curLvl", 8);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 5200 && PlayerPrefs.GetInt("xpPoints") < 6300)
        {
            PlayerPrefs.SetInt("curLvl", 9);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 6300 && PlayerPrefs.GetInt("xpPoints") < 7500)
        {
            PlayerPrefs.SetInt("curLvl", 10);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 7500 && PlayerPrefs.GetInt("xpPoints") < 8800)
        {
            PlayerPrefs.SetInt("curLvl", 11);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 8800 && PlayerPrefs.GetInt("xpPoints") < 10200)
        {
            PlayerPrefs.SetInt("curLvl", 12);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 10200 && PlayerPrefs.GetInt("xpPoints") < 11700)
        {
            PlayerPrefs.SetInt("curLvl", 13);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 11700 && PlayerPrefs.GetInt("xpPoints") < 13300)
        {
            PlayerPrefs.SetInt("curLvl", 14);
        }
        else if (PlayerPrefs.GetInt("xpPoints") >= 13300 && PlayerPrefs.GetInt("xpPoints") < 15000)
        {
            PlayerPrefs.SetInt("curLvl", 15);
        }
    }
   
}
