// Stand-in for NGUI's UILabel: keeps its text, colour and font settings and works out a rough
// printed size (half the font size per narrow character, a full one per wide one); nothing is drawn.
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget
{
    private static readonly Regex s_Tags = new Regex(@"\[([0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bisu]|/?sub|/?sup|/?c|/?url(=[^\]]*)?)\]");
    private static readonly Regex s_Url = new Regex(@"\[url=([^\]]*)\]");

    [SerializeField] private string mText = "";
    [SerializeField] private int mFontSize = 16;
    public Font trueTypeFont;
    public FontStyle fontStyle = FontStyle.Normal;
    public int spacingY = 0;
    public bool supportEncoding = true;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set { mFontSize = value; }
    }

    public Vector2 printedSize
    {
        get
        {
            string shown = supportEncoding ? s_Tags.Replace(mText, "") : mText;
            if (shown.Length == 0) return Vector2.zero;
            string[] lines = shown.Split('\n');
            float w = 0f;
            foreach (string line in lines)
            {
                float lw = 0f;
                foreach (char c in line) lw += c < 0x2E80 ? mFontSize * 0.5f : mFontSize;
                w = Mathf.Max(w, lw);
            }
            return new Vector2(w, lines.Length * mFontSize + (lines.Length - 1) * spacingY);
        }
    }

    // Nothing is laid out, so the first link of the text answers for any position.
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        Match m = s_Url.Match(mText);
        return m.Success ? m.Groups[1].Value : null;
    }
}
