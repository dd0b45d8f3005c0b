/*
 * Holds the settings for one minimap item, set at a world position or following a Target. Fields
 * that no constructor sets keep the defaults below.
 */
using UnityEngine;


public class bl_MMItemInfo
{
    public Vector3 Position;
    public Transform Target;

    public bool Interactable = false;

    public Sprite Sprite;

    public float Size = 12;
    public Color Color = new Color(1, 1, 1, 0.95f);
    public ItemEffect Effect = ItemEffect.Fade;

    public bl_MMItemInfo(Vector3 position)
    {
        this.Position = position;
    }
    public bl_MMItemInfo(Transform target)
    {
        this.Target = target;
    }
}
