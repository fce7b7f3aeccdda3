// Stand-in for NGUI's NGUITools: the layer and widget-collider helpers the scripts call.
using UnityEngine;

public static class NGUITools
{
    // Sets the layer of everything below t (not t itself).
    public static void SetChildLayer(Transform t, int layer)
    {
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            child.gameObject.layer = layer;
            SetChildLayer(child, layer);
        }
    }

    public static void AddWidgetCollider(GameObject go)
    {
        if (go == null) return;
        if (go.GetComponent<BoxCollider>() == null) go.AddComponent<BoxCollider>();
        UpdateWidgetCollider(go);
    }

    // Sizes the object's box collider to its widget.
    public static void UpdateWidgetCollider(GameObject go)
    {
        if (go == null) return;
        BoxCollider box = go.GetComponent<BoxCollider>();
        UIWidget w = go.GetComponent<UIWidget>();
        if (box != null && w != null) box.size = new Vector3(w.width, w.height, 0f);
    }
}
