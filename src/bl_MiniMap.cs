using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The minimap: each item stands on the map's rect where its world point falls within the area of
/// WorldSpace; an item with a Target follows it each frame.
/// </summary>
public class bl_MiniMap : MonoBehaviour
{
    public bl_WorldSpace WorldSpace;
    Dictionary<bl_MMItemInfo, Transform> items = new Dictionary<bl_MMItemInfo, Transform>();
    Image mapImage;
    Color mapColor;

    void Awake()
    {
        mapImage = GetComponent<Image>();
        mapColor = mapImage.color;
    }

    void Update()
    {
        foreach (var item in items)
        {
            Place(item.Key, item.Value);
        }
    }

    public void CreateNewItem(bl_MMItemInfo item)
    {
        GameObject icon = new GameObject("Item", typeof(RectTransform), typeof(Image));
        icon.transform.parent = transform;
        Image image = icon.GetComponent<Image>();
        image.sprite = item.Sprite;
        image.color = item.Color;
        icon.GetComponent<RectTransform>().sizeDelta = new Vector2(item.Size, item.Size);
        items.Add(item, icon.transform);
        Place(item, icon.transform);
    }

    void Place(bl_MMItemInfo item, Transform icon)
    {
        Vector3 point = item.Target ? item.Target.position : item.Position;
        RectTransform area = WorldSpace.GetComponent<RectTransform>();
        Vector3 viewPoint = new Vector3((point.x - area.localPosition.x) / area.sizeDelta.x + 0.5f, (point.z - area.localPosition.z) / area.sizeDelta.y + 0.5f, 0);
        icon.localPosition = bl_MiniMapUtils.CalculateMiniMapPosition(viewPoint, GetComponent<RectTransform>());
    }

    public void DoHitEffect()
    {
        mapImage.color = Color.red;
        Invoke("EndHitEffect", 1);
    }

    void EndHitEffect()
    {
        mapImage.color = mapColor;
    }
}
