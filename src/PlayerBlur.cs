/*
 * Flashes a player's outline between black and white for a set time; MatchPlayerEffect's PlayBlur
 * handler starts it. The component stays disabled, so Update does not run, until Play enables it.
 * It disables itself again once the time runs out.
 */
using UnityEngine;

public class PlayerBlur : MonoBehaviour {
    // Use this for initialization
    void Start () {
        UpdatePlayerInfo();
    }
    private float ElapseTime = 0;
    private Material _BallerMat;
    private Material BallerMat
    {
        get
        {
            if (_BallerMat == null)
            {
                SkinnedMeshRenderer mesh = transform.GetComponentInChildren<SkinnedMeshRenderer>();
                if (mesh == null)
                {
                    mesh = transform.Find("body").GetComponentInChildren<SkinnedMeshRenderer>();
                }
                if (mesh == null)
                {
                    return null;
                }
                _BallerMat = mesh.material;
            }
            return _BallerMat;
        }
    }
    public void UpdatePlayerInfo()
    {
        _BallerMat = null;
        if (BallerMat != null)
        {
            BallerMat.SetColor("_OutlineColor", Color.black);
        }
        // Disabling here leaves the outline black and Update idle until the next Play.
        this.enabled = false;
    }

    int cnt = 0;
    // Update is called once per frame
    void Update () {

        if (BallerMat == null)
        {
            return;
        }

        if (ElapseTime <= 0)
        {
            BallerMat.SetColor("_OutlineColor", Color.black);
            this.enabled = false;
            return;
        }

        // Toggles on every fourth frame. Play(1.0f) at 60 frames per second runs for about 60
        // frames and switches color about 15 times.
        if (cnt%4==0)
        {
            if (BallerMat.GetColor("_OutlineColor") == Color.white)
            {
                BallerMat.SetColor("_OutlineColor", Color.black);
            }
            else
            {
                BallerMat.SetColor("_OutlineColor", Color.white);
            }
        }
        cnt++;
        ElapseTime -= Time.deltaTime;

    }
    public void Play(float elapse)
    {
        this.enabled = true;
        cnt = 0;
        ElapseTime = elapse;
    }
}
