using UnityEngine;

/// <summary>
/// The level's finish: the Player entering this trigger with the animals loaded completes the
/// level.
/// </summary>
public class FinishPoint : MonoBehaviour
{
    public CowRay2 cowRay2;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && cowRay2.IsCowsLoaded)
        {
            UIScript.instance.FncComplete();
        }
    }
}
