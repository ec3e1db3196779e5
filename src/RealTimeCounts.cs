/*
 * Runs a time-limited special offer that survives restarts through PlayerPrefs: OFFER_AVAIL marks
 * an offer as live, OFFER_START holds its start time as text, and OFFER_DUR holds its length in
 * hours. Start either restores a saved offer or creates a new one. Update then counts the
 * remaining time into offerTimeLeftText and copies it to PlayManager. DestroyLastOffer hides the
 * offer button and clears the flag once the duration has passed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RealTimeCounts : MonoBehaviour
{
    public Text RealTime;
    public Text GameCountDown;
    /// <summary>
    /// True while an offer is running; it gates the countdown in Update and stops CreateOffer from
    /// starting a second offer.
    /// </summary>
    private bool anyOffersCurrently = false;
    [Tooltip ("The UI to be shown when there is an offer available")] public GameObject offerUI;
    [Tooltip ("The UI to be shown when there is an offer available")] public GameObject specialOfferWindow;
    public Text offerTimeLeftText;
    public string specialOfferBike = "BIG SAVINGS!! GET 40% OFF";

    DateTime offerStartTime;
    public int offerDurationHours;
    // Start is called before the first frame update
    void Start()
    {
        // A restored offer may already be expired. In that case CheckForLastOffer ends it, and no
        // new offer is made until the next Start.
        if(PlayerPrefs.GetInt("OFFER_AVAIL")==1)
        {
            anyOffersCurrently=true;
            CheckForLastOffer();
        }
        else
        {
            
            CreateOffer();
        }
        SetOfferWindowOn(false);
    }

    void FixedUpdate()
    {
         // Time.realtimeSinceStartup is unaffected by time scale, so this keeps counting while the
         // game is paused.
         RealTime.text = Time.realtimeSinceStartup.ToString();
    }

    private void Update() 
    {
         
        // Pressing T ends the running offer at once.
        if(Input.GetKeyDown(KeyCode.T))
        {
            if(anyOffersCurrently)
            DestroyLastOffer();
            else
            Debug.Log("NO OFFERS TO DESTROY!");
        }
        
        if(anyOffersCurrently)
        {
            
            
      
            DateTime now = DateTime.Now;
            TimeSpan span = now.Subtract(offerStartTime);
            int time =span.Hours;
           
            
            // Elapsed time is wall-clock time from the saved start, so the offer keeps ageing
            // while the game is closed.
            if(span.TotalHours>=offerDurationHours)
            {
                DestroyLastOffer();
            }
            else
            {
                // Remaining time comes from the elapsed parts. For example, duration 24 and
                // elapsed 1h30m20s gives TotalHours 1.5, so hours = 24-1-1 = 22, minutes = 59-30 =
                // 29 and seconds = 59-20 = 39, shown as 22:29:39.
                int hours = (offerDurationHours-(int)span.TotalHours-1);
                string hoursString = string.Empty;
                 

                int minutes = 59-span.Minutes;
                string minutesString = string.Empty;
                
                int seconds = 59-span.Seconds;
                string secondsString = string.Empty;

                if(hours>=10)
                    hoursString = (hours.ToString());
                    else
                    hoursString = "0"+(hours.ToString());


                if(minutes>=10)
                    minutesString = (minutes.ToString());
                    else
                    minutesString=("0"+minutes.ToString());


                if(seconds>=10)
                    secondsString = (seconds.ToString());
                    else
                    secondsString =("0"+seconds.ToString());



                offerTimeLeftText.text  = hoursString+":"+minutesString+":"+secondsString;
            }
            
           
            
            // This also runs on the frame the offer expires, when the text was not refreshed, so
            // the PlayManager timer keeps the last value shown.
            PlayManager.instance.SpacialOfferTimer.text = offerTimeLeftText.text;
        }
    }

    
    public void DestroyLastOffer()
    {
      
        PlayManager.instance.SpacialOfferButton.SetActive(false);
        anyOffersCurrently=false;
        PlayerPrefs.SetInt("OFFER_AVAIL",0);
        
    }

    private void CreateOffer()
    {
        if(!anyOffersCurrently)
        {
            PlayManager.instance.SpacialOfferButton.SetActive(true);
        anyOffersCurrently=true;

        

        offerStartTime = System.DateTime.Now;
        PlayerPrefs.SetString("OFFER_START",offerStartTime.ToString());
        Debug.Log("Created a new offer at : "+offerStartTime);

        
        PlayerPrefs.SetInt("OFFER_AVAIL",1);
        // Random.Range with ints excludes the upper bound, so multi is 1 to 6 and the duration is
        // 12 to 72 hours in steps of 12.
        int multi = UnityEngine.Random.Range(1,7);
        Debug.Log("The offer was created for duration of "+ multi* 12 + " hours");
        offerDurationHours=(12)*multi;
        PlayerPrefs.SetInt("OFFER_DUR",(12)*multi);
        
        }
    }

    
    private void CheckForLastOffer()
    {
        
        Debug.Log("Found an old offer!");
        
        offerDurationHours = PlayerPrefs.GetInt("OFFER_DUR");
        string s = PlayerPrefs.GetString("OFFER_START");
        // The saved value is parsed back from the string CreateOffer wrote with DateTime.ToString.
        offerStartTime = Convert.ToDateTime(s);
       
        DateTime now = DateTime.Now;
        TimeSpan span = now.Subtract(offerStartTime);

         
        if(span.TotalHours>=offerDurationHours)
        {
            DestroyLastOffer();
        }
       
        
    }

    public void SetOfferWindowOn(bool flag)
    {
        specialOfferWindow.SetActive(flag);
    }

    
    
}
