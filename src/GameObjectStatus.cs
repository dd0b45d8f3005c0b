/*
 * Deactivates its own GameObject whenever FncStatus is called.
 */
using UnityEngine;

public class GameObjectStatus : MonoBehaviour
{

    public void FncStatus()
    {
        this.gameObject.SetActive(false);
    }
}
