/*
 * Stand-in for the minimap package (bl_MiniMap): the map's target and full-screen flag, and map items
 * that are shown, hidden or removed. Nothing is drawn.
 */
using UnityEngine;

public class bl_MiniMap : MonoBehaviour
{
    public static bl_MiniMap instance;
    public static bool isFullScreen;
    public GameObject m_Target;

    void Awake()
    {
        instance = this;
    }
}

public class bl_MiniMapItem : MonoBehaviour
{
    public bool shown = true;
    public bool removed;

    public void ShowItem() => shown = !removed;
    public void HideItem() => shown = false;

    public void DestroyItem(bool immediate)
    {
        shown = false;
        removed = true;
    }
}
