/*
 * Runs the in-level HUD: a countdown timer, the score readout, and the success, fail and pause
 * panels. Update counts the timer down each frame until timeStop is set, and a timer at zero leads
 * to LevelFail. LevelUp, LevelFail and Pause all set timeStop, so the clock freezes while their
 * panel is shown. The selected car and the score come from PlayerPrefs, and the first instance to
 * start is stored in ins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PopWindows : MonoBehaviour
{

    public GameObject CanLevelUp;
    public GameObject CanLevelfail;

    public GameObject CanPause;

    public Text TimerText;
    public Text TotalScore;
    GameObject Taxi;
    public float myTimer;
    /// <summary>
    /// Once this is true, Update stops counting down and stops checking for timeout, and only
    /// Resume sets it back to false.
    /// </summary>
    bool timeStop;
    bool completed;
    public int Mistakes;
    public int points;
    public static PopWindows ins;
    public bool Refill;

    public Text FailPlayerScoreTxt;
    public Text SuccessPlayerScoreTxt;
    public Text PausePlayerScoreTxt;


    public Allads AlladsObj;


    /// <summary>
    /// Makes the ad fire only once per scene load, on the first frame in which the success or fail
    /// panel is active.
    /// </summary>
    public bool AdsTrig;

    // Use this for initialization
    void Start()
    {
        AlladsObj = FindObjectOfType(typeof(Allads)) as Allads;

        if (PopWindows.ins == null)
        {
            PopWindows.ins = this;
        }
        else
        {
            return;
        }


        // GetInt returns 0 when the key is missing, so by default the first entry of Players is
        // used.
        int id = PlayerPrefs.GetInt("SelectedCarIndex");


        Taxi = Players[id];

    }

    public GameObject[] Players;

    // Update is called once per frame
    void Update()
    {





        if (AdsTrig == false && CanLevelUp.activeSelf == true)
        {
            AlladsObj.unityWithAdmob();
            AdsTrig = true;
        }


        if (AdsTrig == false && CanLevelfail.activeSelf == true)
        {
            AlladsObj.unityWithAdmob();
            AdsTrig = true;
        }



        TotalScore.text = PlayerPrefs.GetInt("PlayerScore").ToString();
        if (timeStop == false)
        {
            ConvertTime();
            if (myTimer <= 0f)
            {
                LevelFail(true);
                timeStop = true;
                TimerText.text = "0";
            }
        }
    }

    void ConvertTime()
    {
        myTimer -= Time.deltaTime;

        float minutes = Mathf.FloorToInt(myTimer / 60);
        // For example, myTimer 125.4 gives minutes 2 and seconds floor(5.4) = 5, which shows as
        // "2:05".
        float seconds = Mathf.FloorToInt(myTimer - minutes * 60);

        string niceTime = string.Format("{0:0}:{1:00}", minutes, seconds);
        TimerText.text = niceTime;
    }
    public void LevelUp(bool trigger)
    {   
        if (trigger == true)
        {
           
            MarkLevelCompleted();
            // This shows the score read before PlayerScore adds 1200, so it does not include this
            // level's award.
            SuccessPlayerScoreTxt.text = PlayerPrefs.GetInt("PlayerScore").ToString();
            PlayerScore();
            CanLevelUp.SetActive(true);
            timeStop = true;
            trigger = false;

        }
    }

    public void PlayerScore()
    {

        int p = PlayerPrefs.GetInt("PlayerScore");
        p = p + 1200;
        PlayerPrefs.SetInt("PlayerScore", p);
    }

    public void LevelFail(bool trigger)
    {   
        if (trigger == true)
        {
            FailPlayerScoreTxt.text = Mistakes.ToString();
            CanLevelfail.SetActive(true);
            timeStop = true;
            trigger = false;


        }
    }

    public void Next()
    {
        SceneManager.LoadScene("LevelSelect");
    }
    public void Back()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void PauseRestart()
    {
        AlladsObj.unityWithAdmob();

		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Pause()
    {


        PausePlayerScoreTxt.text = PlayerPrefs.GetInt("PlayerScore").ToString();
        timeStop = true;
        // Freezing every constraint holds the car in place while paused, and Resume sets them to
        // None instead of restoring earlier ones.
        Taxi.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

        CanPause.SetActive(true);
    }
    public void Resume()
    {
        timeStop = false;
        CanPause.SetActive(false);

        Taxi.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
    }

    public void Rate()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.car.stunts.sim");

    }

    void MarkLevelCompleted()
    {
        MadLevelManager.MadLevelProfile.SetCompleted(
            MadLevelManager.MadLevel.currentLevelName, true);
        completed = true;
    }


}
