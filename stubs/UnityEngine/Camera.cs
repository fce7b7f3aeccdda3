// Stand-in for UnityEngine.Camera: keeps its settings and does the projection math from its
// transform, field of view (or orthographic size) and the screen; nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor;
        public RenderTexture targetTexture;

        // the scene's enabled cameras on active objects, lowest depth first
        public static Camera[] allCameras
        {
            get
            {
                List<Camera> list = new List<Camera>();
                foreach (Transform root in EngineHost.s_Roots)
                    list.AddRange(System.Array.FindAll(root.GetComponentsInChildren<Camera>(), c => c.enabled));
                return list.OrderBy(c => c.depth).ToArray();
            }
        }

        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras)
                    if (c.gameObject.tag == "MainCamera")
                        return c;
                return null;
            }
        }

        /// <summary>
        /// This stub's body is empty and draws nothing, unlike Unity, which renders the camera's
        /// view with the replacement shader.
        /// </summary>
        public void RenderWithShader(Shader shader, string replacementTag) { }

        private float pixelWidth { get { return rect.width * Screen.width; } }
        private float pixelHeight { get { return rect.height * Screen.height; } }
        private float aspect { get { return pixelWidth / pixelHeight; } }
        // half the view's height at distance 1 (perspective) or in world units (orthographic)
        private float halfHeight { get { return orthographic ? orthographicSize : (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Transform t = transform;
            Vector3 c = Quaternion.Inverse(t.rotation) * (position - t.position);
            float h = orthographic ? halfHeight : halfHeight * c.z;
            return new Vector3(0.5f + c.x / (h * aspect) * 0.5f, 0.5f + c.y / h * 0.5f, c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float h = orthographic ? halfHeight : halfHeight * position.z;
            Vector3 c = new Vector3((position.x - 0.5f) * 2f * h * aspect, (position.y - 0.5f) * 2f * h, position.z);
            return transform.position + transform.rotation * c;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3((rect.x + v.x * rect.width) * Screen.width, (rect.y + v.y * rect.height) * Screen.height, v.z);
        }

        private Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3((position.x / Screen.width - rect.x) / rect.width, (position.y / Screen.height - rect.y) / rect.height, position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

        public Ray ViewportPointToRay(Vector3 position)
        {
            position.z = nearClipPlane;
            Vector3 origin = ViewportToWorldPoint(position);
            return new Ray(origin, orthographic ? transform.rotation * Vector3.forward : origin - transform.position);
        }

        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }
    }
}
