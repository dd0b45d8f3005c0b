/*
 * Tracks a hold-to-skip countdown. FncSkip starts counting SkipTime down from DefaultSkipTime and
 * increments Count, FncSkipUP stops and resets the timer, and enabling the object resets all three
 * fields.
 */
using UnityEngine;

public class CameraSkip : MonoBehaviour
{

    public int Count;
    public float DefaultSkipTime;
    public float SkipTime;
    public bool canSkipTime;

    void OnEnable()
    {
        Count = 0;
        SkipTime = DefaultSkipTime;
        canSkipTime = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (canSkipTime == true)
        {
            SkipTime -= Time.deltaTime;
            if (SkipTime < 0)
            {
            }
        }
    }

    public void FncSkip()
    {
        canSkipTime = true;
        Count++;
        if (Count >= 2)
        {
        }
    }
    public void FncSkipUP()
    {
        canSkipTime = false;
        SkipTime = DefaultSkipTime;
    }
    public void FncSkipBtn()
    {
    }
}
