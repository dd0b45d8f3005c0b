using UnityEngine;

/// <summary>
/// Follows the cow that PlayerPrefs "camera" names (0 the first, 1 the second); CowRay saves it and
/// sends ChangeTarget when the first cow is parked.
/// </summary>
public class CowCamera : MonoBehaviour
{
    public GameObject[] Cows;
    public Vector3 Offset = new Vector3(0, 6, -8);
    GameObject target;

    // Runs after the first cow's Start, which saves "camera" as 0.
    void Start()
    {
        ChangeTarget();
    }

    void ChangeTarget()
    {
        target = Cows[PlayerPrefs.GetInt("camera")];
    }

    void LateUpdate()
    {
        transform.position = target.transform.position + Offset;
        transform.LookAt(target.transform);
    }
}
