/*
 * Holds per-vehicle Inspector data: an id, a name used in the ownership key, and a price.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class VehicalData : MonoBehaviour
{
    public int VehicalId;
    public string VehicalName;
    public float VechicalCost;
}
