/*
 * Shows the distance reward in this object's Text as "$" plus a number. The number follows
 * _earnedRewards whenever _startCounter or _dbgTest is set, and it is redrawn every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceBonus : MonoBehaviour
{
    public bool _startCounter;
    public float _rewards;
    public float _earnedRewards;

    public Text _thistext;
    public bool _dbgTest;
   
    void Start ()
    {
        _thistext = gameObject.GetComponent<Text>();
        Debug.Log("$");

    }
	
	void Update ()
    {

        if (_dbgTest)
        {
            // The one-shot debug copy writes the value without the "$", but the final line of the
            // same Update overwrites it with the prefixed text.
            _dbgTest = false;
            _rewards = _earnedRewards;
            _thistext.text = _rewards.ToString();
        }

        // Both branches copy the target. With _rewards 0 and _earnedRewards 250, the first frame
        // sets 250 and the next frame finds them equal and stops counting.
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
