/*
 * Waits for the Finish component on "fnishPoint" to report fnished, then runs once: it computes
 * stars and a total score, may show a full-screen ad, saves the score, star count and unlock flag,
 * and plays the success clip. The submitted flag keeps this from running again on later frames.
 * Update depends on Start having found "fnishPoint" and "Main Camera".
 */
using System;
using UnityEngine;




public class ScoreSubmitter : MonoBehaviour
{
    public string levelName;
    public string unlockNext;
    private bool submitted;
    private int score;
    public int star;
    private GameObject fnish;
    private GameObject scoreobj;
    public int starSec_3;
    public int starMove_3;
    public bool stepstar;
    public bool timestar;
    public int totalscore;
    public AudioClip sucesss;
    private int starcount;
    private bool addsdisabled;

    void Start()
    {
        addsdisabled = PlayerPrefsX.GetBool("AddsRemoved");
        fnish = GameObject.Find("fnishPoint");
        scoreobj = GameObject.Find("Main Camera"); 
    }
    void Update()
    {
        if (!submitted)
        {
            if (fnish.GetComponent<Finish>().fnished)
            {
                score = scoreobj.GetComponent <scoreCalculator>().totalStep;
                // With int arguments Range leaves out the upper bound, so rnd is 0, 1 or 2, and
                // the ad is tried on about one finish in three unless ads were removed.
                int rnd = UnityEngine.Random.Range(0, 3);
                if(!addsdisabled && rnd == 0)
                    Camera.mainCamera.GetComponent<TapjoySample>().fullscreedad();


                starCalc(starSec_3, starMove_3);
                
                    Debug.Log("submitted");
                   SetScore(unlockNext, levelName, totalscore, star);
                   audio.volume = 0.6f;
                   audio.PlayOneShot(sucesss);
                submitted = true;
            }
        }
    }

    /// <summary>
    /// Keeps the higher of the stored score and the new one under lvlName + "_score", and sets the
    /// unlock key to true on every call, so replaying a level never lowers its best score.
    /// </summary>
    void SetScore(string unlock, string lvlName,int scr,int str)
    {   

        int current = PlayerPrefs.GetInt(lvlName + "_score");
        
       if ( current<scr)
       {
           PlayerPrefs.SetInt(lvlName + "_score", scr);
       }


       if(star > PlayerPrefs.GetInt(levelName + "_star"))
           PlayerPrefs.SetInt(lvlName + "_star", str);
     

       PlayerPrefsX.SetBool(unlock, true);


    }

    /// <summary>
    /// Finishing gives one star and 1000 points, and each of time and moves can add another star.
    /// Time under s3 earns 1000 plus 100 per spare second, and moves under m3 earn 1000 plus 300
    /// per spare move. For example, 40 s against s3 = 50 and 8 moves against m3 = 10 give 3 stars
    /// and 1000 + 2000 + 1600 = 4600 points, added on top of the fields' current values.
    /// </summary>
    void starCalc(int s3,int m3)
    {
        GameObject time = GameObject.Find("Time1");
        int stepsCount = this.gameObject.GetComponent<scoreCalculator>().totalStep;
        int timeCount = time.GetComponent<TimerScript>().time;

        star++;
        totalscore = totalscore + 1000;
        if (timeCount <= s3)
        {
            star++;
            timestar = true;
            totalscore = totalscore + 1000 + (s3 - timeCount) * 100;
        }
        if (stepsCount <= m3)
        {
            star++;
            stepstar = true;
            totalscore = totalscore + 1000 + (m3 - stepsCount) * 300;
        }
    }
   
    

    public class PlayerPrefsX
    {

        public static void SetBool(string name, bool booleanValue)
        {
            PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
        }

        
        public static bool GetBool(string name)
        {
            return PlayerPrefs.GetInt(name) == 1 ? true : false;
        }

        public static bool GetBool(string name, bool defaultValue)
        {
            if (PlayerPrefs.HasKey(name))
            {
                return GetBool(name);
            }
            return defaultValue;
        }
    }
}
