/*
 * Switches between a normal child Btn1 and a pressed child Btn1_p, keeping exactly one of them
 * active. setDown also plays a UIPlayTween on the pressed child when one is present.
 */
using UnityEngine;

public class UIButtonSpriteSkin : MonoBehaviour
{
    public GameObject Normal;
    public GameObject Down;
    private UIPlayTween playtween = null;

    void Awake()
    {
        Normal = transform.Find("Btn1").gameObject;
        Down = transform.Find("Btn1_p").gameObject;

        playtween = Down.GetComponent<UIPlayTween>();
        if (playtween != null)
        {
            // With these flags set, each press plays the tween again from its start.
            playtween.resetOnPlay = true;
            playtween.resetIfDisabled = true;
        }

        setNormal();
    }

    public void setNormal()
    {
        Normal.gameObject.SetActive(true);
        Down.gameObject.SetActive(false);
    }

    public void setDown()
    {
        Normal.gameObject.SetActive(false);
        Down.gameObject.SetActive(true);

        if (playtween != null)
        {
            playtween.Play(true);
        }
    }

    public static bool CheckSupport(Transform t)
    {
        return t.Find("Btn1_p") != null;
    }


}
