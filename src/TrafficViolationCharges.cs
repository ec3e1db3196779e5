/*
 * Displays the violation charge total as $ text. When _startCounter is set, it copies
 * _earnedRewards into _rewards, and clears the flag on the following frame once the two match.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrafficViolationCharges : MonoBehaviour {

   
	public bool _startCounter;
    public float _rewards;
    public float _earnedRewards;
    
    public Text _thistext;

    public bool _dbgTest;

	// Use this for initialization
	void Start () {
        _thistext = gameObject.GetComponent<Text>();


    }
	
	// Update is called once per frame
	void Update () {

        // Setting _dbgTest snaps the value to the target once and then clears itself.
        if (_dbgTest)
        {
            _dbgTest = false;
            _rewards = _earnedRewards;
            _thistext.text = _rewards.ToString();

        }


        if (_startCounter)
        {

            if (_rewards < _earnedRewards)
            {
                _rewards = _earnedRewards;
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
