/*
 * Creates the "curLvl" save key with 0 if it is missing, so later reads find a value, and caches
 * this object's Text. Shows the experience earned as a plain number that follows _earnedRewards
 * whenever _startCounter is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExperiencePts : MonoBehaviour
{
    public bool _startCounter;
    public float _rewards;
    public float _earnedRewards;

    public Text _thistext;

    private void Awake()
    {
        if (!PlayerPrefs.HasKey("curLvl"))
        {
            PlayerPrefs.SetInt("curLvl", 0);
        }
        _thistext = gameObject.GetComponent<Text>();
    }

    void Update()
    {
        if (_startCounter)
        {
            if (_rewards < _earnedRewards)
            {
                _rewards = _earnedRewards;
            }
            else if (_rewards >= _earnedRewards)
            {
                _rewards = _earnedRewards;
                _startCounter = false;
            }
        }

        _thistext.text = _rewards.ToString();
    }

   
  
}
