using UnityEngine;

/// <summary>
/// Writes the frame rate, counted over each second, into the UILabel on its object.
/// </summary>
public class FPS : MonoBehaviour
{
    private UILabel m_label;
    private float m_start;
    private int m_frames;

    private void Awake()
    {
        m_label = GetComponent<UILabel>();
        m_start = Time.realtimeSinceStartup;
    }

    private void Update()
    {
        m_frames++;
        float elapsed = Time.realtimeSinceStartup - m_start;
        if (elapsed >= 1f)
        {
            m_label.text = "FPS:" + Mathf.RoundToInt(m_frames / elapsed);
            m_frames = 0;
            m_start = Time.realtimeSinceStartup;
        }
    }
}
