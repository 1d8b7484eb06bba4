/*
 * Handles the main menu buttons, where each public method loads a scene, opens a store page, shows
 * or hides a panel, mutes or unmutes audio, or saves a control scheme. The ad object is found once
 * in Start, and Play calls it before loading level selection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{

    public GameObject MainPanel;
    public GameObject rate;
    public GameObject exit;
    public GameObject settings;
    public Button Volume;
    public Sprite VolOn;
    public Sprite VolOff;
    /// <summary>
    /// Holds the mute state, where false means sound is on, and it starts false.
    /// </summary>
    bool switchVol;
    public Allads AlladsObj;
    // Use this for initialization
    void Start()
    {
        AlladsObj = FindObjectOfType(typeof(Allads)) as Allads;

    }



    // Update is called once per frame
    void Update()
    {

    }



    public void Play()
    {
        AlladsObj.ChartBoostInt();
        SceneManager.LoadScene("LevelSelect");
    }

    public void MoreGames()
    {

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
    }


    public void RateUs()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.car.stunts.sim");

    }


    public void Settings()
    {
        settings.SetActive(true);
    }

    /// <summary>
    /// The exit button first shows the rate panel, and LaterRate then swaps it for the exit
    /// confirmation.
    /// </summary>
    public void ExitBtn()
    {
        rate.SetActive(true);
    }

    public void YesExitBtn()
    {
        Application.Quit();
    }

    public void NoExitBtn()
    {

        exit.SetActive(false);
    }


    public void NowRate()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.car.stunts.sim");

        rate.SetActive(false);
    }



    public void LaterRate()
    {

        rate.SetActive(false);
        exit.SetActive(true);
    }

    //VolumeSetting

    public void VolumeTrigger()
    {
        // The value flips before it is tested, so the first press mutes: false becomes true and
        // the volume goes to 0.
        switchVol = !switchVol;
		if(switchVol == false)
		{
			AudioListener.volume = 1;
		}
		else
		{
			AudioListener.volume = 0;
		}

        // The icon follows the volume just set, showing VolOn at 1 and VolOff at 0.
        if (AudioListener.volume == 1)
        {
            Volume.GetComponent<Image>().sprite = VolOn;
        }
        if (AudioListener.volume == 0)
        {
            Volume.GetComponent<Image>().sprite = VolOff;
        }
    }

    public void Steering()
    {

        // Saves the chosen scheme under the "Controls" key, which Tilt and Touch also write.
        PlayerPrefs.SetString("Controls", "Steer");
        settings.SetActive(false);
    }
    public void Tilt()
    {

        PlayerPrefs.SetString("Controls", "Tilt");
        settings.SetActive(false);
    }

    public void Touch()
    {

        PlayerPrefs.SetString("Controls", "Touch");
        settings.SetActive(false);
    }

    public void CloseSettings()
    {
        settings.SetActive(false);
    }


}
