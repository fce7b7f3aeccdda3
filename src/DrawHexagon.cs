using UnityEngine;

#if UNITY_EDITOR
[ExecuteInEditMode]
#endif
public class DrawHexagon : MonoBehaviour
{

    public Transform SelfTF;
    Mesh curMesh = new Mesh();
    MeshFilter curMeshFilter = null;
    MeshRenderer curMeshRenderer = null;

    public GameObject Line = null;
    MeshFilter LineMeshFilter;
    MeshRenderer LineMeshRenderer;




    Vector3[] vertices = new Vector3[7];

    static int[] triangles = new int[6 * 3]{  0, 1, 2,
                                0, 2, 3,
                                0, 3, 4,
                                0, 4, 5,
                                0, 5, 6,
                                0, 6, 1  };

    static Vector2[] uvs = new Vector2[] { new Vector2(0.5f, 0.5f),new Vector2(0, 0), new Vector2(1, 0), new Vector2(1,1) , new Vector2(0, 1), new Vector2(0,0), new Vector2(1,0) };

    public bool isSetted = false;
    public bool isAwaked = false;

    void Awake()
    {
        SelfTF = transform;
        if (curMeshFilter == null)
        {
            curMeshFilter = GetComponent<MeshFilter>();

            curMeshRenderer = GetComponent<MeshRenderer>();
        }

        curMeshFilter.mesh = curMesh;

        LineInit();
    }

    float sLineWidth = 0.02f;

    void SetVertex(float v1 = 1.0f, float v2 = 1.0f, float v3 = 1.0f, float v4 = 1.0f, float v5 = 1.0f, float v6 = 1.0f)
    {
        vertices[0] = new Vector3(0, 0, 0);
        vertices[1] = new Vector3(v1 * 0.5f, v1 * 0.5f * 1.732f, 0);
        vertices[2] = new Vector3(v2, 0, 0);
        vertices[3] = new Vector3(v3 * 0.5f, -v3 * 0.5f * 1.732f, 0);
        vertices[4] = new Vector3(-v4 * 0.5f, -v4 * 0.5f * 1.732f, 0);
        vertices[5] = new Vector3(-v5, 0, 0);
        vertices[6] = new Vector3(-v6 * 0.5f, v6 * 0.5f * 1.732f, 0);

        curMesh.vertices = vertices;
        curMesh.triangles = triangles;
        curMesh.uv = uvs;
        curMesh.RecalculateNormals();
        curMeshFilter.mesh = curMesh;

        SetLineVertex(v1, v2, v3, v4,v5,v6);
    }

    Mesh LinecurMesh = new Mesh();
    Vector3[] Linevertices = new Vector3[12];
    void LineInit()
    {
        if (Line != null)
        {
            LineMeshFilter = Line.GetComponent<MeshFilter>();
            LineMeshRenderer = Line.GetComponent<MeshRenderer>();
            LineMeshFilter.mesh = LinecurMesh;
        }
    }


    static int[] Linetriangles = new int[12 * 3]{ 0, 6, 1,
                                1, 6, 7,
                                1, 7, 2,
                                2, 7, 8,
                                2, 8, 3,
                                3, 8, 9,
                                4, 3, 9,
                                9, 10, 4,
                                4, 10, 5,
                                5, 10, 11,
                                5, 11, 0,
                                0, 11, 6};

    static Vector2[] Lineuvs = new Vector2[] { new Vector2(0.5f, 0.5f), new Vector2(0.5f, 0.5f),new Vector2(0.5f, 0.5f),
                                                new Vector2(0.5f, 0.5f),new Vector2(0.5f, 0.5f),new Vector2(0.5f, 0.5f),
                                                 new Vector2(0.5f, 0.5f),new Vector2(0.5f, 0.5f),new Vector2(0.5f, 0.5f),
                                                  new Vector2(0.5f, 0.5f),new Vector2(0.5f, 0.5f),new Vector2(0.5f, 0.5f)};
    void SetLineVertex(float v1 = 1.0f, float v2 = 1.0f, float v3 = 1.0f, float v4 = 1.0f, float v5 = 1.0f, float v6 = 1.0f)
    {
        if (Line == null)
        {
            return;
        }
        if (LineMeshFilter == null)
        {
            LineInit();
        }
        Linevertices[0] = new Vector3(v1 * 0.5f, v1 * 0.5f * 1.732f, 0);
        Linevertices[1] = new Vector3(v2, 0, 0);
        Linevertices[2] = new Vector3(v3 * 0.5f, -v3 * 0.5f * 1.732f, 0);
        Linevertices[3] = new Vector3(-v4 * 0.5f, -v4 * 0.5f * 1.732f, 0);
        Linevertices[4] = new Vector3(-v5, 0, 0);
        Linevertices[5] = new Vector3(-v6 * 0.5f, v6 * 0.5f * 1.732f, 0);

        Linevertices[6] = getVertices(Linevertices[5], Linevertices[0], Linevertices[1]);
        Linevertices[7] = getVertices(Linevertices[0], Linevertices[1], Linevertices[2]);
        Linevertices[8] = getVertices(Linevertices[1], Linevertices[2], Linevertices[3]);
        Linevertices[9] = getVertices(Linevertices[2], Linevertices[3], Linevertices[4]);
        Linevertices[10] = getVertices(Linevertices[3], Linevertices[4], Linevertices[5]);
        Linevertices[11] = getVertices(Linevertices[4], Linevertices[5], Linevertices[0]);

        LinecurMesh.vertices = Linevertices;
        LinecurMesh.triangles = Linetriangles;
        LinecurMesh.uv = Lineuvs;
        LinecurMesh.RecalculateNormals();
        LineMeshFilter.mesh = LinecurMesh;
    }


    Vector3 getVertices(Vector3 left, Vector3 center, Vector3 right)
    {
        left = left - center;
        left.Normalize();
        right = right - center;
        right.Normalize();
      
        Vector3 up = left + right;
        up.Normalize();

        if (Vector3.Dot(left + right, center - Vector3.zero) < 0)
        {
            up *= -1;
            left *= -1;
            right *= -1;
        }
        float t = Vector3.Dot(up, left);

        return center + up * sLineWidth / Mathf.Sqrt(1 - t * t);
    }

    public void SetVertex(float[] vlaues)
    {
        if (vlaues == null || vlaues.Length < 6)
        {
            return;
        }

        if (!isAwaked)
        {
            Awake();
            isAwaked = true;
        }
        isSetted = true;
        SetVertex(vlaues[0], vlaues[1], vlaues[2], vlaues[3], vlaues[4], vlaues[5]);
    }

    public void SetColor(Color back, Color line)
    {
        if (curMeshRenderer != null)
        {
            curMeshRenderer.material.SetColor("_Color", back);
        }

        if (LineMeshRenderer != null)
        {
            LineMeshRenderer.material.SetColor("_Color", line);
        }

    }
}
