using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 0219, 0414

public static class bl_MiniMapUtils
{

    public static Vector3 CalculateMiniMapPosition(Vector3 viewPoint, RectTransform maxAnchor)
    {
        // Maps a 0..1 view point to offsets from the rect's centre, and z becomes 0. For a 200x100
        // rect, (0.5,0.5) gives (0,0) and (1,1) gives (100,50).
        viewPoint = new Vector2((viewPoint.x * maxAnchor.sizeDelta.x) - maxAnchor.sizeDelta.x * 0.5f, (viewPoint.y * maxAnchor.sizeDelta.y) - maxAnchor.sizeDelta.y * 0.5f);
        return viewPoint;
    }

    /// <summary>
    /// Find a MiniMap in the scene by Id
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static bl_MiniMap GetMiniMap(int id = 0)
    {
        var maps = GameObject.FindObjectsOfType<bl_MiniMap>();
        // Throws if id is not less than the number of maps found.
        return maps[id];
    }
}
