using UnityEngine;

namespace UGUIMiniMap
{
    public class bl_CreateItemExample : MonoBehaviour
    {
        bl_MMExampleManager exampler;
        bl_MiniMap MiniMap;

        // Use this for initialization
        void Start()
        {
            exampler = GetComponent<bl_MMExampleManager>();
            // The map is read only here, so if it is null here, Update does nothing for the rest
            // of this object's life.
            MiniMap = exampler.GetActiveMiniMap;
        }

        // Update is called once per frame
        void Update()
        {
            if (MiniMap == null) return;
            //Create a item when mouse is click
            if (Input.GetButtonDown("Fire1"))
            {
                CreateItem();
            }
            //Make effect in item when 'H' key is pressed
            if (Input.GetKeyDown(KeyCode.H))
            {
                MiniMap.DoHitEffect();
            }
        }
        /// <summary>
        /// Create a new item in that position where the mouse is pointing
        /// </summary>
        void CreateItem()
        {
            Ray ray;
            // Needs a camera tagged MainCamera.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // A click that hits no collider creates no item.
            if (Physics.Raycast(ray, out hit))
            {
                Debug.DrawLine(ray.origin, hit.point, Color.red);

                //this take the world position where the mouse is pointing
                //and create the item.
                bl_MMItemInfo item;
                // The item is pinned to the hit point instead of following a target.
                item = new bl_MMItemInfo(hit.point);
                MiniMap.CreateNewItem(item);
            }

        }
    }
}
