/*
 * Runs the main menu. On Awake it registers Instance, leaves only the first CanvasGroup child
 * visible and restores time and audio. On enable it grants the first-run coins, shows the coin
 * count and syncs the sound button with the saved preference. Menu buttons go through one handler
 * keyed by GameObject name, and the sound toggle writes the preference and asks AudioHandler to
 * reapply it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// These Inspector groups bundle the menu's panels, texts and sound-button images into single
/// fields.
/// </summary>
[System.Serializable]
public class _Panels
{
    public GameObject pnl_MainMenu;
    public GameObject pnl_LevelSelection;
    public GameObject pnl_CarSelection;
    public GameObject pnl_Loading;
    public GameObject pnl_Quit;
    public GameObject pnl_EarnMessage;
}

[System.Serializable]
public class _Buttons
{

}

[System.Serializable]
public class _text
{
    public Text[] txt_Coins;
}

[System.Serializable]
public class _Images
{
    public Image SoundBtnImage;
    public Sprite SoundOff, SoundOn;
}

public class MenuHandler : MonoBehaviour
{

    public static MenuHandler Instance;
    public string SceneName;

    public _Panels clsPanels;
    public _text clsText;
    public _Images clsImages;
    CanvasGroup _currentCanvasGroup;
    bool IsBtnPlay;
    int CoinsAmount;
    public bool IsClick;
    AsyncOperation _Scene;

    void OnEnable()
    {
        // FncHasPlayed runs before DisplayText so the first-run coins are already saved when the
        // count is shown.
        FncHasPlayed();
        DisplayText();
        // IsClick true pairs with preference 0 (sound on) and false with 1 (sound off);
        // FncSoundHandler relies on this pairing.
        if (PlayerPrefs.GetInt(Prefs.Sound) == 0)
        {
            clsImages.SoundBtnImage.sprite = clsImages.SoundOn;
            IsClick = true;
        }
        if (PlayerPrefs.GetInt(Prefs.Sound) == 1)
        {
            clsImages.SoundBtnImage.sprite = clsImages.SoundOff;
            IsClick = false;
        }
    }

    void Awake()
    {
        Instance = this;
        FncGetChilds();
        // Restores normal time and sound in case a previous scene left them paused.
        Time.timeScale = 1;
        AudioListener.pause = false;
    }
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (SceneManager.GetActiveScene().name == "MainMenu")
            {
                clsPanels.pnl_Quit.SetActive(true);
            }
        }
    }

    public void FncUiBtnHandler(Button btn)
    {
        // Matches on the button's GameObject name, so renaming a button in the scene stops its
        // case from running.
        switch (btn.name)
        {
            case "Btn_Play":
                clsPanels.pnl_LevelSelection.SetActive(true);
                clsPanels.pnl_MainMenu.GetComponent<Animator>().SetTrigger("IsPlay");
                // The interstitial is requested now and again 2 seconds later through
                // FncAdsCalling.
                Invoke("FncAdsCalling", 2);
                AdsTest._ShowAdmobIntertitial();
                break;
            case "Btn_BackLvls":
                clsPanels.pnl_MainMenu.SetActive(true);
                clsPanels.pnl_LevelSelection.GetComponent<Animator>().SetTrigger("IsLevelBack");
                break;
            case "Btn_Exit":
                clsPanels.pnl_MainMenu.SetActive(false);
                clsPanels.pnl_Quit.SetActive(true);
                break;
            case "Btn_RateUs":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.farmsimulator");
                break;
            case "Btn_MoreGames":
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
                break;
            case "Btn_No":
                clsPanels.pnl_Quit.SetActive(false);
                break;

            case "Btn_Yes":
                Application.Quit();
                break;
            case "Btn_CarBack":
                clsPanels.pnl_CarSelection.SetActive(false);
                clsPanels.pnl_MainMenu.SetActive(true);
                break;
            case "Btn_CarNext":
                clsPanels.pnl_CarSelection.SetActive(false);
                clsPanels.pnl_LevelSelection.SetActive(true);
                break;
            case "Btn_EarnOK":
                {
                    clsPanels.pnl_EarnMessage.SetActive(false);
                    clsPanels.pnl_EarnMessage.transform.GetChild(0).GetComponent<Animator>().SetBool("IsEarnMessage", false);
                }
                break;
        }
    }
    public void FncPlayGame()
    {
    }

    public void FncSoundHandler()
    {
        // The state flips before it is written, so a click while sound is on (IsClick true) saves
        // 1 and shows SoundOff.
        IsClick = !IsClick;
        if (IsClick == false)
        {
            PlayerPrefs.SetInt(Prefs.Sound, 1);
            clsImages.SoundBtnImage.sprite = clsImages.SoundOff;
            AudioHandler.Instance.FncCheckSound();
        }
        if (IsClick == true)
        {
            PlayerPrefs.SetInt(Prefs.Sound, 0);
            clsImages.SoundBtnImage.sprite = clsImages.SoundOn;
            AudioHandler.Instance.FncCheckSound();
        }
    }

    void FncGetChilds()
    {
        // Each CanvasGroup child is made transparent, and child 0 is set back to fully visible
        // whenever one is found, so the first child ends up the only visible panel.
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).GetComponent<CanvasGroup>())
            {
                transform.GetChild(i).GetComponent<CanvasGroup>().alpha = 0;
                transform.GetChild(0).GetComponent<CanvasGroup>().alpha = 1;
            }
        }
    }
    Text DisplayText()
    {
        CoinsAmount = PlayerPrefs.GetInt(Prefs.Coins);
        // The clamp affects only the displayed value; the saved coins are not changed.
        if (CoinsAmount < 0)
        {
            CoinsAmount = 0;
        }
        for (int i = 0; i < clsText.txt_Coins.Length; i++)
        {
            clsText.txt_Coins[i].text = CoinsAmount + " $";
        }
        // Throws when txt_Coins is empty; OnEnable ignores the returned text.
        return clsText.txt_Coins[clsText.txt_Coins.Length - 1];
    }
    void FncHasPlayed()
    {

        // A missing HasPlayed key reads as 0, so the first launch sets coins to 5000 rather than
        // adding them, shows the earn message and marks the game as played.
        if (PlayerPrefs.GetInt(Prefs.HasPlayed) == 0)
        {
            PlayerPrefs.SetInt(Prefs.Coins, 5000);
            clsPanels.pnl_EarnMessage.SetActive(true);
            clsPanels.pnl_EarnMessage.transform.GetChild(0).GetComponent<Animator>().SetBool("IsEarnMessage", true);
            PlayerPrefs.SetInt(Prefs.HasPlayed, 1);
        }
        else
        {
            clsPanels.pnl_EarnMessage.SetActive(false);
        }
    }
    void FncAdsCalling() {
        AdsTest._ShowAdmobIntertitial();
    }
}
