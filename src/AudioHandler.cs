/*
 * Drives the menu music, bird, farm-animal and button sounds from the Sound preference, where 0
 * means on and 1 means off. A missing key reads as 0, so sound starts on. Awake applies the
 * preference once, and MenuHandler calls FncCheckSound again whenever the player toggles sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AudioHandler : MonoBehaviour
{
    public static AudioHandler Instance;
    public AudioSource ASBirdSound, ASMainMenu, ASBtnSound, AsFarmAnimalsSound;
    public AudioClip ClipMainMenu, ClipBtnSound;
    void Awake()
    {
        Instance = this;
        FncCheckSound();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    public void FncPlayBtnSound()
    {
        if (PlayerPrefs.GetInt(Prefs.Sound) == 0)
        {
            ASBtnSound.PlayOneShot(ClipBtnSound);
        }
    }
    public void FncCheckSound()
    {
        if (PlayerPrefs.GetInt(Prefs.Sound) == 0)
        {
            ASMainMenu.clip = ClipMainMenu;
            if (SceneManager.GetActiveScene().name == "MainMenu")
            {
                ASMainMenu.volume = 0.8f;
                ASBirdSound.volume = 1;
                ASBtnSound.volume = 1;
                ASMainMenu.Play();
                AsFarmAnimalsSound.Play();
                // The first bird call comes 3 seconds after this call, then one follows every 10
                // seconds.
                InvokeRepeating("FncBirdSoundWithDely", 3, 10f);
            }

            // These lines run in every scene, including after the menu branch, so bird volume ends
            // at 0.2 and farm volume at 0.3 until the next bird call.
            ASBirdSound.volume = .2f;
            AsFarmAnimalsSound.volume = .3f;
            ASBtnSound.volume = 1;

            AsFarmAnimalsSound.Play();
            ASMainMenu.Play();
        }
        if (PlayerPrefs.GetInt(Prefs.Sound) == 1)
        {

            ASMainMenu.volume = 0;
            ASBtnSound.volume = 0;
            ASBirdSound.volume = 0;
            AsFarmAnimalsSound.volume = 0;
        }
    }
    public void FncBeltSound()
    {

    }
    void FncBirdSoundWithDely()
    {
        // Rechecked on each repeat, so turning sound off also stops this from raising the bird
        // volume back to 0.5.
        if (PlayerPrefs.GetInt(Prefs.Sound) == 0)
        {
            ASBirdSound.volume = .5f;
            ASBirdSound.Play();
        }
    }
}
