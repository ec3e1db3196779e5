/*
 * Animates a dollar total on the attached Text. While _startCounter is set, _rewards counts up
 * toward _earnedRewards, then stops at the exact target.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalRevenueBonus : MonoBehaviour {

    public bool _startCounter;
    public float _rewards;
    public float _earnedRewards;

    public Text _thistext;

    public bool _dbgTest;

    // Use this for initialization
    void Start () {

        _thistext = gameObject.GetComponent<Text>();
        Debug.Log("$");

        }
	
	// Update is called once per frame
	void Update () {
        
        if(_dbgTest)
        {
            _dbgTest = false;
             // Jumps straight to the target; the text without the $ sign is replaced by the $ form
             // later in the same frame.
             _rewards = _earnedRewards;
            _thistext.text = _rewards.ToString();

        }
        
       
        if (_startCounter)
            {
            if (_rewards < _earnedRewards)
                {
                // Adds about 9000 per second, truncated each frame, for example 150 at a 1/60 s
                // frame. Any overshoot is clamped to the target on the next frame.
                _rewards += (int)(9000 * Time.deltaTime);
                }
            else
                {
                if (_rewards >= _earnedRewards)
                    {
                    _rewards = _earnedRewards;
                    _startCounter = false;
                    }
                }

            }
        _thistext.text = "$" + _rewards.ToString();
        }
    }
