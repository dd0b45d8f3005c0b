/*
 * Draws a flat box gizmo the size of this RectTransform while it is selected in the editor, with
 * width and height laid along X and Z.
 */
using UnityEngine;
using UnityEngine.UI;

public class bl_WorldSpace : MonoBehaviour
{
    [Header("Use UI editor Tool for scale the wordSpace")]
    public Color GizmoColor = new Color(1,1,1,0.75f);

    private void OnDrawGizmosSelected()
    {
        RectTransform rect = GetComponent<RectTransform>();
        Vector3 s = rect.sizeDelta;
        Vector3 pos = rect.localPosition;
        Gizmos.color = GizmoColor;
        Gizmos.DrawCube(pos, new Vector3(s.x, 2, s.y));
        Gizmos.DrawWireCube(pos, new Vector3(s.x, 2, s.y));
    }

}
