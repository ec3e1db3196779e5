/*
 * Runs a mission countdown held as whole minutes plus fractional seconds, and draws it as "MM :
 * SS" on the attached Text. ConvertSecondsToMinutes loads the start value, and Update counts down
 * while startCounter is set. When the count runs out, or PlayManager reports no active mission, it
 * stops and ResetTImer zeroes it. A timeout during an active mission also opens PlayManager panel
 * 20.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Timers;

public class TImerScript : MonoBehaviour {

    /// <summary>
    /// Set in Awake; the last instance to wake is the one other code reaches.
    /// </summary>
    public static TImerScript instance;

    public Text timerText;
    public bool startCounter;
    public float goTimer;
    public int realSeconds;

    public float seconds;
    public float minutes;

    public NewUIManager _uimng;
    public float _thetimetaken;

    private float ms;

    public bool once=true;

    void Awake()
        {
        instance = this;
        }


    void Start()
        {
        timerText = gameObject.GetComponent<Text>();
        _uimng = FindObjectOfType<NewUIManager>();
        }

    void Update()
        {
       
        if (startCounter)
            {
            if (seconds > 0)
                {
                seconds -= Time.deltaTime;
                // Accumulates elapsed countdown time since ConvertSecondsToMinutes last cleared
                // it.
                _thetimetaken += Time.deltaTime;
                ms = (int)(seconds * 1000f) % 1000;

                }
            else if (seconds == 0 || seconds < 0)
                {
                if (minutes > 0)
                    {

                    // Borrows a minute when the seconds run out, so 2 : 00 becomes 1 minute and 60
                    // seconds.
                    seconds = 60;
                    minutes -= 1;
                    
                    }   
                else
                    if (seconds == 0 || seconds < 0)
                        {
                        if (minutes == 0)
                            {
                            startCounter = false;
                            ResetTImer();
                             
                            
                            if(PlayManager.instance.MissionActive)
                            PlayManager.instance.PanelSettings(20);
                            }
                    }
            }


            if(!PlayManager.instance.MissionActive)
            {
                startCounter = false;
                ResetTImer();
                
            }

            }




    

        // The 9.5 cut-off matches f0 rounding, which prints 9.5 and above as 10, so only values
        // that print as one digit get a leading zero. For example, 3 minutes and 7.2 seconds
        // prints 03 : 07.
        if ((minutes < 10 && seconds >= 9.5f))
            {
            timerText.text = "0" + minutes.ToString() + " : " + seconds.ToString("f0");
            }

        else if ((minutes > 9 && seconds < 9.5f))
            {
            timerText.text = minutes.ToString() + " : " + "0" + seconds.ToString("f0");
            }

        else if ((minutes < 10 && seconds < 10))
            {
            timerText.text = "0" + minutes.ToString() + " : " + "0" + seconds.ToString("f0");
            }
        else
            {
            timerText.text = minutes.ToString() + " : " + seconds.ToString("f0");
            }


       
        }

    public void ResetTImer()
        {
        timerText.text = "00 : 00";
        seconds =0;
        minutes = 0;
        }


    public void ConvertSecondsToMinutes(float _totalSeconds)
        {
       //timer counter convert  
        int intSeconds = (int)_totalSeconds;
        ms = (int)(_totalSeconds * 1000f) % 1000;

        // For example, 125.7 gives intSeconds 125, so seconds is 5 and minutes is 2; the fraction
        // is dropped.
        seconds = intSeconds % 60;
        minutes = intSeconds / 60;
        _thetimetaken = 0;

        }



    }
