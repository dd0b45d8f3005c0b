/*
 * Loads the first cow. At Start it hides the Canvas-tagged object, sets the "camera" preference to
 * 0 and sets time scale to 1. Each frame it casts a 5-unit ray along the object's local down axis.
 * When the ray hits a parking1-tagged collider, it spawns CowToIns under Trailer, swaps joysticks,
 * activates cow2 and turns itself off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CowRay : MonoBehaviour
{
    RaycastHit hit;
    public GameObject joystic1;
    public GameObject joystic2;
    public GameObject cow2;
    public string IdleAnim;
    public GameObject CowToIns;
    public GameObject FirstCow;
    public GameObject Trailer;
    void Start()
    {
        GameObject.FindGameObjectWithTag("Canvas").SetActive(false);
        Checkcontrol.instance.oncoff();
        PlayerPrefs.SetInt("camera" , 0);
        Time.timeScale = 1;


    }
    // Update is called once per frame
    void Update()
    {
        // -fwd is local down with length 1, so the debug line shows only the first unit of the
        // 5-unit ray; both start 1 unit above the pivot.
        Vector3 fwd = transform.TransformDirection(Vector3.up);
        Debug.DrawRay(transform.position + new Vector3(0, 1, 0), -fwd, Color.red);
        if (Physics.Raycast(transform.position+ new Vector3(0, 1, 0), -fwd, out hit, 5))
        {
            
            Debug.Log(hit.transform.tag);
            if (hit.collider.tag == "parking1")
            {
                GameObject c = Instantiate(CowToIns, FirstCow.transform.position, Quaternion.identity);
                c.transform.parent = Trailer.transform;
                cow2.SetActive(true);
                PlayerPrefs.SetInt("camera",1);
                joystic1.SetActive(false);
                joystic2.SetActive(true);
                gameObject.GetComponent<GUIFirstDirect>().enabled = false;
                GetComponent<Animation>().Play(IdleAnim);
                // Turning off the hit marker and then this object keeps the load from repeating.
                hit.collider.gameObject.SetActive(false);

                GameObject.FindWithTag("cowcamera").SendMessageUpwards("ChangeTarget");

                gameObject.SetActive(false);

            }
        }
    }

}
