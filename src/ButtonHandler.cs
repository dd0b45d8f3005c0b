/*
 * Acts as a level-select button. At Start it finds its Button, the parent LevelsHandler and its
 * first child as the lock image, then locks or unlocks itself against the saved unlocked level.
 * Clicking an unlocked button saves its id as the current level, highlights it, passes its scene
 * name to LevelsHandler and reveals that handler's play panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonHandler : MonoBehaviour
{

    public string LevelName;
    public Button Btn;
    public GameObject LockImage;
    public int ButtonId;

    public LevelsHandler _levelHandler;

    void OnEnable()
    {
    }
    // Start is called before the first frame update
    void Start()
    {
        print("Hello");
        Btn = GetComponent<Button>();
        _levelHandler = GetComponentInParent<LevelsHandler>();
        LockImage = this.transform.GetChild(0).gameObject;
        FncCheckLocking();
    }

    public void FncOnButtonClick()
    {
        if (Btn.interactable == true)
        {
            PlayerPrefs.SetInt(Prefs.CurrentLevel, ButtonId);
            for (int i = 0; i < _levelHandler.Levels.Length; i++)
            {
                _levelHandler.Levels[i].GetComponent<Image>().color = Color.white;
            }
            Btn.GetComponent<Image>().color = Color.yellow;
            _levelHandler._SceneName = LevelName;
            AudioHandler.Instance.FncPlayBtnSound();
            _levelHandler._PlayGame.SetActive(true);
        }
    }


    void FncCheckLocking()
    {
        // With a saved unlock level of 2, ids 0 to 2 are unlocked, id 2 is also highlighted yellow
        // and saved as the current level, and id 3 and up stay locked; with no saved value GetInt
        // returns 0, so only id 0 is open.
        if (ButtonId <= PlayerPrefs.GetInt(Prefs.UnlockLevel))
        {
            Btn.interactable = true;
            LockImage.SetActive(false);
        }
        if (ButtonId == PlayerPrefs.GetInt(Prefs.UnlockLevel))
        {
            if (Btn.interactable == false)
            {
                Btn.interactable = true;
            }
            LockImage.SetActive(false);
            PlayerPrefs.SetInt(Prefs.CurrentLevel, PlayerPrefs.GetInt(Prefs.UnlockLevel));
            Btn.GetComponent<Image>().color = Color.yellow;
        }
        if (ButtonId > PlayerPrefs.GetInt(Prefs.UnlockLevel))
        {
            Btn.interactable = false;
            LockImage.SetActive(true);
        }
    }


}
