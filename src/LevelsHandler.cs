/*
 * Runs the level-select screen. It hides the play panel until a ButtonHandler click fills
 * _SceneName and shows the panel, then FncPlayGame loads that scene. It also keeps a level counter
 * saved under the CurrentLevel key and can return to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LevelsHandler : MonoBehaviour
{

    [HideInInspector]
    public string _SceneName;
    public GameObject _PlayGame;
    public GameObject[] Levels;
    public int CurrentLevel;

    // Use this for initialization
    void Awake()
    {
        _PlayGame.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void FncLevelsUnlocking()
    {
        for (int i = 0; i < Levels.Length; i++)
        {
            Levels[i].GetComponent<Button>().interactable = false;
            if (i <= PlayerPrefs.GetInt(Prefs.CurrentLevel))
            {
                Levels[i].GetComponent<Button>().interactable = true;
                Levels[i].GetComponent<Image>().color = Color.red;

            }
            if (PlayerPrefs.GetInt(Prefs.CurrentLevel) == i)
            {

                Levels[i].GetComponent<Image>().color = Color.yellow;
            }
        }
    }

    public void FncIncrease()
    {
        CurrentLevel++;
        PlayerPrefs.SetInt(Prefs.CurrentLevel, CurrentLevel);
    }

    public void FncPlayGame()
    {
        // Unity's object check is false when no MenuHandler exists or it was destroyed, so the
        // loading panel appears only when a menu is present.
        if (MenuHandler.Instance)
        {
            MenuHandler.Instance.clsPanels.pnl_Loading.SetActive(true);
        }
        SceneManager.LoadSceneAsync(_SceneName);
    }

    public void FncMenuScene()
    {
        SceneManager.LoadSceneAsync("MainMenu");
    }
}
