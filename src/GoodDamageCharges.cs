/*
 * Shows the goods damage charge in this object's Text with a "$" prefix. While _startCounter or
 * _dbgTest is set, the shown number is brought up to _earnedRewards, and the label is rewritten
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoodDamageCharges : MonoBehaviour
{
    public bool _startCounter;
    public float _rewards;
    public float _earnedRewards;

    public Text _thistext;

    public bool _dbgTest;

    void Start()
    { 
        _thistext = gameObject.GetComponent<Text>();
    }

    void Update()
    {
        if (_dbgTest)
        {
            // The debug path clears itself after one use; its unprefixed text is replaced later in
            // this same Update.
            _dbgTest = false;
            _rewards = _earnedRewards;
            _thistext.text = _rewards.ToString();
        }

        // The counter never steps. The first frame copies _earnedRewards, and because the values
        // are then equal, the following frame clears _startCounter. For example, 40 against 120
        // shows 120 straight away.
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

        _thistext.text = "$" + _rewards.ToString();
    }
}
