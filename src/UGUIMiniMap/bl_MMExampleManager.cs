using UnityEngine;

namespace UGUIMiniMap
{
    public class bl_MMExampleManager : MonoBehaviour
    {
        public bl_MiniMap GetActiveMiniMap
        {
            get { return bl_MiniMapUtils.GetMiniMap(); }
        }
    }
}
