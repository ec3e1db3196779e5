/*
 * Shows _earnedRewards on the attached Text with a $ prefix once _startCounter is set. It takes
 * one frame to copy the value and the next frame to clear the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalTImeBonus : MonoBehaviour {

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
        
        if(_dbgTest)
        {
            _dbgTest = false;
             _rewards = _earnedRewards;
            _thistext.text = _rewards.ToString();

        }
        
       
        if (_startCounter)
            {
            if (_rewards < _earnedRewards)
                {
                // The value is set in one step rather than counted up; a value above the target is
                // brought down to it in the else branch.
                _rewards =  _earnedRewards;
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
