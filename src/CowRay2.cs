/*
 * Loads the second cow. Each frame it casts the same 5-unit downward ray as CowRay, and on the
 * first hit on a parking2-tagged collider it spawns CowToIns at SecondCow's position under
 * Trailer. It then hands Car and Trailer back to physics, hides both joysticks and the back
 * objects, shows mainCamera and c, and deactivates itself.
 */
using UnityEngine;

public class CowRay2 : MonoBehaviour
{
    RaycastHit hit;
    public GameObject FirstCow;
    public GameObject SecondCow;
    public GameObject CowToIns;
    public GameObject Car;
    public GameObject Trailer;
    bool check;
    public GameObject c;
    public GameObject joystic1;
    public GameObject joystic2;
    public GameObject mainCamera;
    public GameObject[] back;
    /// <summary>
    /// Becomes true when the second cow is loaded and is never reset, since Start runs only once
    /// per component.
    /// </summary>
    public bool IsCowsLoaded;
    // Start is called before the first frame update
    void Start()
    {
        check = false;
        IsCowsLoaded = false;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 fwd = transform.TransformDirection(Vector3.up);
        Debug.DrawRay(transform.position + new Vector3(0, 1, 0), -fwd, Color.red);
        if (Physics.Raycast(transform.position + new Vector3(0, 1, 0), -fwd, out hit, 5))
        {
            Debug.Log(hit.transform.name);
            if (hit.collider.tag == "parking2" && check == false)
            {
                GameObject d = Instantiate(CowToIns, SecondCow.transform.position, Quaternion.identity);
                d.transform.parent = Trailer.transform;
                Car.GetComponent<Rigidbody>().isKinematic = false;
                Trailer.GetComponent<Rigidbody>().isKinematic = false;
                joystic1.SetActive(false);
                joystic2.SetActive(false);
                mainCamera.SetActive(true);
                check = true;
                foreach (var p in back)
                {
                    p.SetActive(false);
                }
                IsCowsLoaded = true;
                c.SetActive(true);
                this.gameObject.SetActive(false);
            }
        }
    }
}
