// Stand-in for NGUI's TypewriterEffect: the label keeps its whole text (nothing is drawn, so there
// is nothing to reveal letter by letter).
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
    public void ResetToBeginning()
    {
    }
}
