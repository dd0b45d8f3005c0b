/*
 * Spins the object XSpeed degrees per frame, about Y when CanCarMove is set, else about Z.
 */
using UnityEngine;

public class RotateMoveScript : MonoBehaviour
{
    public float XSpeed;
    public bool CanCarMove;
    // Update is called once per frame
    void Update()
    {
        if (CanCarMove == true)
        {
            this.transform.Rotate(0, XSpeed, 0);
        }
        else
        {
            this.transform.Rotate(0, 0, XSpeed);
        }
    }
}
