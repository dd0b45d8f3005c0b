/*
 * Unlocks level buttons up to the stored unlock count and loads a chosen level. Start first
 * restores normal time and sound, which a finished level can leave stopped.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
   
    public Sprite newImage;
    public int totalLevels;
    public AudioClip clicked;
    public UnityEngine.UI.Button[] levelButton;

    int openModes;
    int unlockedLevels;
    public GameObject loading;
    // Use this for initialization
    void Start ()
    {
        
	Time.timeScale = 1;

        AudioListener.volume = 1;
        AudioListener.pause = false;
        unlockedLevels = PlayerPrefs.GetInt(Prefs.UnlockLevel);
        Debug.Log(unlockedLevels);
        for (int i = 0; i < levelButton.Length; i++)
        {
            // The check is inclusive, so a stored value of 2 enables buttons 0, 1 and 2, and a
            // missing key reads as 0 and enables only the first.
            if(i <= unlockedLevels)
            {
                Debug.Log("i " + i);
                levelButton[i].interactable = true;

                levelButton[i].gameObject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = newImage;
            }
        }

	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void OpenLevel(int i)
    {
        loading.SetActive(true);
        Application.LoadLevel(i);
       
    }
}
