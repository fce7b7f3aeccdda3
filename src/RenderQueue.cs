/*
 * Sets the render queue of this object's shared material once at Start, in the editor as well as
 * in play, when both the renderer and the material exist.
 */
using UnityEngine;
using Game;
using EvveMex;

[ExecuteInEditMode]
public class RenderQueue : MonoBehaviour
{
    public int renderQueue = 4000;
    // Use this for initialization
    void Start()
    {
        // Because sharedMaterial is changed, every renderer that uses the same material draws in
        // this queue too.
        if(GetComponent<Renderer>() != null && GetComponent<Renderer>().sharedMaterial != null)
            GetComponent<Renderer>().sharedMaterial.renderQueue = renderQueue;
    }
}
