/*
 * Turns this object each frame to face TargetsToLook[CurrentId] while isLookAt is set; instance
 * holds whichever copy ran Awake last.
 */
using UnityEngine;

public class ArrowData : MonoBehaviour
{
    public static ArrowData instance;
    public GameObject[] TargetsToLook;
    public int CurrentId;
    public bool isLookAt;
    void Awake()
    {
        instance = this;
    }
    void Update()
    {
        if(isLookAt == true)
        {
            transform.LookAt(TargetsToLook[CurrentId].transform);
        }
    }
}
