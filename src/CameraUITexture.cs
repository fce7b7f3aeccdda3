/*
 * Renders mCamera into a screen-sized RenderTexture and shows it on the sibling UITexture; the
 * texture is freed when the camera changes or the component is destroyed.
 */
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class CameraUITexture : MonoBehaviour 
{
    public Camera mCamera;
    public Color BackColor = new Color(0, 0, 0, 0);
    private UITexture texture;
    private RenderTexture mRenderTexture;
	
	// Use this for initialization
	void Start () 
    {
        this.texture = this.GetComponent<UITexture>();
        if (mCamera == null)
            return;

        // Clearing to BackColor, transparent by default, fills every pixel the camera leaves
        // unrendered.
        mCamera.clearFlags = CameraClearFlags.SolidColor;
        mCamera.backgroundColor = BackColor;
        //创建一个RenderTexture 材质添加一个RenderTexture
        ReleaseRenderTexture();
        RenderTexture renderTexture = new RenderTexture(Screen.width,Screen.height,24);
        mRenderTexture = renderTexture;
        mCamera.targetTexture = renderTexture;
        texture.mainTexture = renderTexture;
	}

    public void SetCamera(Camera camera)
    {
        ReleaseRenderTexture();
        this.mCamera = camera;
        this.Start();
    }

    void OnDestroy()
    {
        ReleaseRenderTexture();
    }

    private void ReleaseRenderTexture()
    {
        if (mRenderTexture == null)
            return;
        // The camera is detached only while it still targets this texture.
        if (mCamera != null && mCamera.targetTexture == mRenderTexture)
            mCamera.targetTexture = null;
        mRenderTexture.Release();
        Destroy(mRenderTexture);
        mRenderTexture = null;
    }
	
}
