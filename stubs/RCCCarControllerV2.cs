// Small working replacement for the outside car-physics package's RCCCarControllerV2: while it is
// enabled, it drives its vehicle from the steering axes.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public float speed = 10;
    public float turnSpeed = 60;

    void FixedUpdate()
    {
        // The package drives through the Rigidbody, which does not move while it is kinematic.
        if (GetComponent<Rigidbody>().isKinematic)
        {
            return;
        }
        float throttle = Input.GetAxis("Vertical");
        transform.Rotate(0, Input.GetAxis("Horizontal") * throttle * turnSpeed * Time.deltaTime, 0);
        transform.position += transform.forward * throttle * speed * Time.deltaTime;
    }
}
