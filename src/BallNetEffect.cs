/*
 * Renders a depth image that matches the main camera into a small render texture and feeds it to
 * the materials of two meshes. Start builds a disabled child camera, the texture and a
 * GroundVolume box sized to the field, but returns before doing any of it when GroundVolume is
 * absent. Update then copies the main match camera's clip planes, field of view and pose each
 * frame and renders by hand with a replacement shader.
 */
using UnityEngine;

public class BallNetEffect : MonoBehaviour 
{
    private const int DepthTextureWidth = 512;

    private Camera depthCamera;
    private RenderTexture depthTexture;

    private Shader depthShader;

    private MeshRenderer[] meshes = new MeshRenderer[2];

	// Use this for initialization
	void Start () 
    {
        if (GameObject.Find("GroundVolume") == null)
            return;

        GameObject cam = new GameObject("depthcamera");
        cam.transform.parent = this.transform;

        Singleton<ResMgr>.Instance.LoadBundleData("Match/Materials/DepthPass");

        depthShader = Shader.Find("Custom/DepthPass");
        depthCamera = cam.AddComponent<Camera>();

        // This keeps the screen's aspect ratio at a fixed width. On a 1920x1080 screen rate is
        // 512/1920 ≈ 0.267, giving a 512x288 texture with no depth buffer.
        float rate = DepthTextureWidth / (float)Screen.width;
        depthTexture = new RenderTexture(DepthTextureWidth, (int)(Screen.height * rate), 0);
        depthTexture.useMipMap = false;

        Debuger.Log(SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.Depth));

        meshes[0] = GameObject.Find("men01").GetComponent<MeshRenderer>();
        meshes[1] = GameObject.Find("men02").GetComponent<MeshRenderer>();
        foreach (MeshRenderer mr in meshes)
        {
            // Renderer.materials returns this renderer's own material instances, so the texture is
            // bound on those instances.
            foreach (Material mat in mr.materials)
            {
                mat.SetTexture("_DepthTex", depthTexture);
            }
        }

        Transform ground = GameObject.Find("GroundVolume").transform;
        ground.localPosition = new Vector3(MatchUtil.FieldSize.x * 0.5f, 0, MatchUtil.FieldSize.y * 0.5f);
        ground.localScale = new Vector3(MatchUtil.FieldSize.x, 12, MatchUtil.FieldSize.y);

        depthCamera.cullingMask = 16;
        depthCamera.clearFlags = CameraClearFlags.SolidColor;
        depthCamera.backgroundColor = Color.black;
        depthCamera.targetTexture = depthTexture;
        // The camera is disabled so it never renders on its own; Update drives it through
        // RenderWithShader once per frame.
        depthCamera.enabled = false;
    }

    void Update() 
    {
        if (depthCamera == null)
            return;

        Camera cam = Singleton<Game.MatchCameraManager>.Instance.MainCamera;
        if (cam == null)
            return;

        depthCamera.farClipPlane = cam.farClipPlane;
        depthCamera.nearClipPlane = cam.nearClipPlane;
        depthCamera.fieldOfView = cam.fieldOfView;
        depthCamera.transform.position = cam.transform.position;
        depthCamera.transform.rotation = cam.transform.rotation;
        depthCamera.RenderWithShader(depthShader, "RenderType");
    }
}
