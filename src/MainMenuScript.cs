/*
 * Handles the main menu buttons. ButtonExit shows the exit dialog and hides the hideAll objects,
 * ButtonNo reverses both, ButtonYes quits and ButtonPlay loads build index 1.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class MainMenuScript : MonoBehaviour {
    public GameObject[] hideAll;
    public GameObject exitDia;
    bool isExitCalled;

	// Use this for initialization
	void Start () 
    {
        isExitCalled = false;

        // A stored RateUs value of 1 is reset to 0 each time the menu starts.
        if (PlayerPrefs.GetInt("RateUs") == 1)
	    {
	          PlayerPrefs.SetInt("RateUs",0);
	          
	    }
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        }
	}

    public void ButtonPlay()
    {
        Application.LoadLevel(1);
    }
    public void ButtonMore()
    {
    }

    public void ButtonYes()
    {
        Application.Quit();
    }

    public void ButtonNo()
    {
        isExitCalled = false;
        exitDia.SetActive(false);
        for (int i = 0; i < hideAll.Length; i++)
        {
            hideAll[i].SetActive(true);
        }
    }

    public void ButtonExit()
    {
        // The flag stops a repeat press from showing the dialog again, and ButtonNo clears it so
        // exit can be asked once more.
        if (!isExitCalled)
        {
            isExitCalled = true;
            exitDia.SetActive(true);
            for (int i = 0; i < hideAll.Length; i++)
            {
                hideAll[i].SetActive(false);
            }
        }

    }

  
}
