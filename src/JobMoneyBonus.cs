/*
 * Displays the job's bonus money as "$" plus a value in the attached Text. Setting _startCounter
 * or _dbgTest copies _earnedRewards into the displayed value, and the label is refreshed every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class JobMoneyBonus : MonoBehaviour
{
    public bool _startCounter;
    public float _rewards;
    public float _earnedRewards;

    public Text _thistext;
    public bool _dbgTest;

   

    public void Start()
    {
        _thistext = gameObject.GetComponent<Text>();        
    }

    void Update ()
    {
        if (_dbgTest)
        {
            _dbgTest = false;
            _rewards = _earnedRewards;
            _thistext.text = _rewards.ToString();
        }

        // Two frames finish the count: the first sets _rewards to _earnedRewards (say from 0 to
        // 500), and the second sees them equal and turns _startCounter off.
        if (_startCounter)
        {
            if (_rewards < _earnedRewards)
            {
                _rewards = _earnedRewards;
            }
            else if(_rewards >= _earnedRewards)
            {
                _rewards = _earnedRewards;
                _startCounter = false;
            }

        }

        _thistext.text = "$"+ _rewards.ToString();

    }

    
}
