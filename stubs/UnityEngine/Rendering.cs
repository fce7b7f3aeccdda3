// Stand-ins for the engine's rendering types (renderers, materials, shaders, meshes, textures,
// particles): they keep what is set on them and return it; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        public int renderQueue = 2000;

        // a property exists once something was set on it (the shaders' own are unknown here)
        public bool HasProperty(string name) { return m_Properties.ContainsKey(name); }
        public void SetFloat(string name, float value) { m_Properties[name] = value; }
        public void SetColor(string name, Color value) { m_Properties[name] = value; }
        public void SetTexture(string name, Texture value) { m_Properties[name] = value; }
        public Color GetColor(string name)
        {
            object v;
            return m_Properties.TryGetValue(name, out v) && v is Color ? (Color)v : new Color(0f, 0f, 0f, 0f);
        }
    }

    public class Renderer : Component
    {
        private Material m_Material;

        public bool enabled = true;
        public Material sharedMaterial { get { return m_Material; } set { m_Material = value; } }
        // as in the engine, reading material gives the renderer its own material
        public Material material
        {
            get { return m_Material ?? (m_Material = new Material { name = name + " (Instance)" }); }
            set { m_Material = value; }
        }
        public Material[] materials { get { return new[] { material }; } }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public SkinQuality quality;
    }

    public class Mesh : Object
    {
        public Vector3[] vertices;
        public int[] triangles;
        public Vector2[] uv;

        public void RecalculateNormals() { }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class ParticleSystem : Component
    {
        public int maxParticles = 1000;
        public float time;
        public bool playOnAwake = true;
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        private Color[] m_Pixels;

        internal Texture2D() : this(1, 1) { } // for the resources loader's art placeholders
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            m_Pixels = new Color[width * height];
        }

        // the image is not decoded: the texture keeps its size and pixels
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
        public Color[] GetPixels() { return (Color[])m_Pixels.Clone(); }
        public void SetPixels(Color[] colors) { m_Pixels = (Color[])colors.Clone(); }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
    }

    public class RenderTexture : Texture
    {
        public bool useMipMap;

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }

        public void Release() { }
    }

    public class RuntimeAnimatorController : Object
    {
    }
}
