using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Blocked-word check for names and texts; the words come from Resources/unsafetext, one per line.
/// IsSafe answers true when the text passes (holds no listed word).
/// </summary>
public class UnSafeTextCheck
{
    private static List<string> m_words = new List<string>();

    public static void LoadTextRes()
    {
        TextAsset text = Singleton<ResMgr>.Instance.GetObj("unsafetext") as TextAsset;
        m_words.Clear();
        foreach (string line in text.text.Split('\n'))
        {
            string word = line.Trim();
            if (word.Length > 0)
                m_words.Add(word);
        }
    }

    public static bool IsSafe(string text)
    {
        foreach (string word in m_words)
        {
            if (text.Contains(word))
                return false;
        }
        return true;
    }
}
