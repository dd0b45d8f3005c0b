using UnityEngine;

/// <summary>
/// Walks its object from the steering axes while enabled; CowRay turns it off when the cow is
/// parked.
/// </summary>
public class GUIFirstDirect : MonoBehaviour
{
    public float speed = 3;

    void Update()
    {
        Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        transform.position += move * speed * Time.deltaTime;
    }
}
