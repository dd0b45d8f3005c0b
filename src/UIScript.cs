/*
 * Runs one level's flow through an objective panel, a countdown and the pause, fail and success
 * dialogs. Start freezes time and disables the car controller until BtnOk restores them. Update
 * counts gametime down only while the level is started, not paused and not over, and calls
 * Dia_Failed once it drops below zero. The static flags isGameStart, isGamePuased and isGameOver
 * are the shared state that gates the countdown, Dia_Failed and Dia_Paused.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIScript : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts can reach this level's UI.
    /// </summary>
    public static UIScript instance;
    public Text citizenKillText;
    int score;
    int gameTime;
    public Text timeText, ScoreText, mainTimeText, timeText2;
    public GameObject objective;
    bool scoreCheck;
    public bool isShowAd;

    public GameObject dia_pause, dia_success, dia_failed,
        pnl_LevelSelection;
public GameObject loading;

    public GameObject timebar, ploughtext, btn_pause;
    public GameObject[] hideAll;
    public RCCCarControllerV2 rcc;
    public static bool isGameStart;
    public static bool isGameOver;
    public static bool isGamePuased;
    /// <summary>
    /// Seconds left, and gameTime holds its whole-second copy for the labels.
    /// </summary>
    public float gametime = 20;
   
    public bool checktotalscore;
    public int xTruck;
    public GameObject[] activeVehicle;
    public GameObject _Arrow;
    public GameObject minimap;
     void Awake()
    {
        instance = this;
        

    }
    // Use this for initialization
    void Start()
    {
        
        isShowAd = true;
        rcc.enabled = false;
        ploughmyfarmscript.val = 0;
        ploughmyfarmscript.alpha = 0;
        // Time stays frozen until BtnOk, which also enables the car controller.
        Time.timeScale = 0;
        // A failed, paused or finished level leaves the sound paused, so a new one starts it again.
        AudioListener.pause = false;
        scoreCheck = false;
        isGamePuased = false;
        isGameOver = false;
        isGameStart = true;
        objective.gameObject.SetActive(true);
        checktotalscore = false;
        for (int i = 0; i < activeVehicle.Length; i++)
        {
            // Only the vehicle selected in the shop stays active. A missing key reads as 0, which
            // keeps the first one.
            if (i != PlayerPrefs.GetInt(Prefs.SelectedVehicalId))
            {
                activeVehicle[i].SetActive(false);
            }

        }
    }

    // Update is called once per frame
    void Update()
    {
        // The labels show gameTime from the previous frame, because it is refreshed from gametime
        // only after them.
        mainTimeText.text = gameTime.ToString();
        timeText.text = gameTime.ToString();
        ScoreText.text = PlayerPrefs.GetInt("totalScore").ToString();
        timeText2.text = gameTime.ToString();
        // The cast drops the fraction toward zero, so 7.8 shows as 7 and -0.3 shows as 0.
        gameTime = (int)gametime;
       
        {
            if (!isGamePuased && !isGameOver && isGameStart)
        {
            // Counting goes on until gametime is just below zero, and the next frame calls
            // Dia_Failed, whose isGameOver stops this branch.
            if (gametime >= 0)
            {
                gametime -= Time.deltaTime;
            }
            else
            {
                Debug.Log(Time.timeScale);
                Dia_Failed();

            }
        }
    }
    }

    public void FncComplete()
    {
        rcc.enabled = false;
        isGameOver = true;
        // Start sets isShowAd to true, so this method shows the interstitial at most once per
        // level load.
        if (isShowAd)
        {
            AdsTest._ShowAdmobIntertitial();
            isShowAd = false;
        }
        // Only beating the highest unlocked level raises the count, so replaying level 1 while 3
        // is unlocked leaves it at 3.
        if (PlayerPrefs.GetInt(Prefs.UnlockLevel) == PlayerPrefs.GetInt(Prefs.CurrentLevel))
        {
            PlayerPrefs.SetInt(Prefs.UnlockLevel, PlayerPrefs.GetInt(Prefs.UnlockLevel) + 1);
        }

        int coinsToAdd = 1500;


        PlayerPrefs.SetInt(Prefs.Coins, PlayerPrefs.GetInt(Prefs.Coins) + coinsToAdd);

        dia_success.SetActive(true);
        minimap.SetActive(false);
        // Time is not frozen here, and isGameOver alone stops the countdown.
        AudioListener.pause = true;
        
    }

    public void Dia_Failed()
    {
        // Same guard as Dia_Paused, so a fail while paused or after the level is over is ignored.
        if (!isGamePuased && !isGameOver && isGameStart)
        {
            AdsTest._ShowAdmobIntertitial();
        rcc.enabled = false ;
        Time.timeScale = 0;
        isGameOver = true;
        dia_failed.SetActive(true);
        DeactiveActiveAll(false);
        minimap.SetActive(false);
        AudioListener.pause = true;
        }


    }

    public void Dia_Paused()
    {
        if (!isGamePuased && !isGameOver && isGameStart)
        {
            rcc.enabled = false;
        isGamePuased = true;
        Time.timeScale = 0;
        dia_pause.SetActive(true);
        DeactiveActiveAll(false);
        minimap.SetActive(false);
       
        AudioListener.pause = true;
        }


    }

    public void Btn_MainMenu()
    {
        loading.SetActive(true);
        SceneManager.LoadSceneAsync("MainMenu");


    }
    public void Btn_Paused()
    {
        // Dia_Paused ignores the press when paused or over, but the controller is disabled either
        // way.
        Dia_Paused();

        rcc.enabled = false;

    }

    public void Btn_Restart()
    {
        // A scene load keeps timeScale, so it is restored before reloading a frozen level.
        Time.timeScale = 1;
        loading.SetActive(true);
        SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().name);

    }

    public void Btn_Resume()
    {
        rcc.enabled = true;
        isGamePuased = false;
        Time.timeScale = 1;
        dia_pause.SetActive(false);
        DeactiveActiveAll(true);
        minimap.SetActive(true);
        AudioListener.pause = false;
    }

    public void Btn_Next()
    {
        loading.SetActive(true);
        
        pnl_LevelSelection.SetActive(true);
        Time.timeScale = 1;
        AudioListener.pause = true;
        
        
        
    }

    /// <summary>
    /// Shows every object in hideAll when passed true and hides them when passed false.
    /// </summary>
    void DeactiveActiveAll(bool a)
    {
        for (int i = 0; i < hideAll.Length; i++)
        {
            hideAll[i].SetActive(a);
        }
    }

    public void BtnOk()
    {
        rcc.enabled = true;
        Time.timeScale = 1;
        objective.gameObject.SetActive(false);
        isGameStart = true;
        DeactiveActiveAll(true);
    }
    public void BtnLevels()
    {
        loading.SetActive(true);
        Application.LoadLevel(2);


    }
}
