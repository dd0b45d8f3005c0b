using UnityEngine;

/// <summary>
/// Holds the level's controls; oncoff flips each one, so one that is on goes off and one that is
/// off comes on.
/// </summary>
public class Checkcontrol : MonoBehaviour
{
    public static Checkcontrol instance;
    public GameObject[] controls;

    void Awake()
    {
        instance = this;
    }

    public void oncoff()
    {
        foreach (var control in controls)
        {
            control.SetActive(!control.activeSelf);
        }
    }
}
