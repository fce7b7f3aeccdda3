using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows a chat text with emotions ("#" + EmotionConfig id, e.g. "hi#2") in rows under the label it
/// is added to, which itself stays empty: each row is a child label, each emotion a child sprite of
/// the atlas over two spaces of its row. Sizes come from the label: a row is fontSize + spacingY
/// high and wraps at the label's width (if set); a character takes half a fontSize (a wide one and an
/// emotion a whole one).
/// </summary>
public class EmojiExtension : MonoBehaviour
{
    public UIAtlas atlas;
    public float LabelWidth;
    public float LabelHeight;

    private UILabel m_Label;
    private UILabel m_Row;
    private float m_X;
    private List<GameObject> m_Parts = new List<GameObject>();

    public void Init()
    {
        m_Label = GetComponent<UILabel>();
        for (int i = 0; i < m_Parts.Count; i++)
        {
            Destroy(m_Parts[i]);
        }
        m_Parts.Clear();
        m_Row = null;
        LabelWidth = 0;
        LabelHeight = 0;
    }

    /// <summary>
    /// Adds head + text after what is shown; newRow starts it on a row of its own.
    /// </summary>
    public void Add(string head, string text, bool newRow)
    {
        if (newRow)
        {
            m_Row = null;
        }
        string all = head + text;
        int i = 0;
        while (i < all.Length)
        {
            // The longest run of digits after '#' that names an emotion.
            EmotionConfig emotion = null;
            int end = i + 1;
            while (all[i] == '#' && end < all.Length && end - i <= 9 && char.IsDigit(all[end]))
            {
                end++;
            }
            for (; end > i + 1 && emotion == null; end--)
            {
                emotion = ConfigManager.GetEmotionConfigById(int.Parse(all.Substring(i + 1, end - i - 1)));
            }
            if (emotion == null)
            {
                Put(all[i].ToString(), all[i] > 255 ? 2 : 1);
                i++;
                continue;
            }
            Put("  ", 2);
            GameObject go = UIUtil.AddChild(m_Row.transform, new GameObject("Emoji_" + emotion.Icon));
            UISprite sprite = go.AddComponent<UISprite>();
            sprite.atlas = atlas;
            sprite.spriteName = emotion.Icon;
            go.transform.localPosition = new Vector3(m_X - m_Label.fontSize, 0, 0);
            i = end + 1;
        }
    }

    // Puts s (units half-sizes wide) at the end of the last row, starting a row when needed.
    private void Put(string s, int units)
    {
        float w = units * m_Label.fontSize / 2f;
        if (m_Row == null || (m_X > 0 && m_Label.width > 0 && m_X + w > m_Label.width))
        {
            GameObject go = UIUtil.AddChild(transform, new GameObject("Row" + m_Parts.Count));
            m_Row = go.AddComponent<UILabel>();
            m_Row.fontSize = m_Label.fontSize;
            m_Row.color = m_Label.color;
            m_Row.text = string.Empty;
            go.transform.localPosition = new Vector3(0, -LabelHeight, 0);
            m_Parts.Add(go);
            LabelHeight += m_Label.fontSize + m_Label.spacingY;
            m_X = 0;
        }
        m_Row.text += s;
        m_X += w;
        LabelWidth = Mathf.Max(LabelWidth, m_X);
    }
}
