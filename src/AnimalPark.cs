/*
 * Reacts the first time a Player-tagged collider enters this trigger. It freezes the physics of
 * the player's and backRigidBody's bodies, shows Horse1, the back objects and both joysticks, and
 * swaps camera3 for camera1.
 */
using UnityEngine;


public class AnimalPark : MonoBehaviour
{

    public GameObject Horse1;
    public GameObject camera1;
    public GameObject Horse2;
    public GameObject[] back;
    public GameObject joystik1;
    public GameObject joystik2;
    public GameObject camera3;
    /// <summary>
    /// Set after the first handled entry, so later entries by the player do nothing.
    /// </summary>
    bool check;
    public Rigidbody backRigidBody;

    void Start()
    {
        check = false;
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player" && check == false)
        {
            other.GetComponent<Rigidbody>().isKinematic = true;
            backRigidBody.isKinematic = true;
            Horse1.SetActive(true);
            foreach (var p in back)
            {
                p.SetActive(true);
            }

            joystik1.SetActive(true);
            joystik2.SetActive(true);
            camera3.SetActive(false);
        
            camera1.SetActive(true);
            check = true;
            
        }
    }

    

}
