/*
 * Holds Inspector references to a scrollbar and a coin text, with no behavior of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckScrollStatus : MonoBehaviour
{
    public Scrollbar SHorizon;
    public Text txtcoins;

    void OnEnable()
    {

    }
}
