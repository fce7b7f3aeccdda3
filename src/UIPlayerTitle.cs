/*
 * Name plate that follows one match player, showing name, position badge, an AI marker and a
 * good-position warning. For the local player it also shows an energy bar that flashes red for
 * about one second when energy runs short. Init must run first, because it finds the child widgets
 * and subscribes to NewPlayer and ShortOfEnergy. The owner assigns player and calls UpdateContent,
 * and Unity's per-frame Update keeps the warning and energy bar current.
 */
using Game;
using UnityEngine;

public class UIPlayerTitle : MonoBehaviour
{
    public bool  IsSelf ;
    public UILabel pnamelb; //同队
    public UILabel pnamelb1; //对方
    public UILabel poslb;
    public UISprite posbg;
    public UISprite powerimg;
    public UISprite strengthimg;
    public UISprite aiimg;
    public UISprite goodposimg;
    public MatchPlayer player;
    /// <summary>
    /// Full width of the bar captured in Init; the energy bar is scaled against it.
    /// </summary>
    private float originWidth;

    /// <summary>
    /// 200/256 gives a grey of about 0.78 per channel, used for opponents' names.
    /// </summary>
    private static Color Gray = new Color(200 / 256f, 200 / 256f, 200 / 256f);
    /// <summary>
    /// Set by OnShortOfEnergy and cleared by Update once showEnegyTATimer passes one second of
    /// accumulated frame time.
    /// </summary>
    private bool showEnegyTA = false;
    private float showEnegyTATimer = 0f;
    private TweenAlpha enegyTA;

    public void Init()
    {
        pnamelb = transform.Find("Mame").gameObject.GetComponent<UILabel>();
        pnamelb1 = transform.Find("Mame (1)").gameObject.GetComponent<UILabel>();
        poslb = transform.Find("Position").gameObject.GetComponent<UILabel>();
        posbg = transform.Find("Position/NameBG (1)").gameObject.GetComponent<UISprite>();
        goodposimg = transform.Find("GoodPosition").gameObject.GetComponent<UISprite>();
        strengthimg = transform.Find("Power/Power").gameObject.GetComponent<UISprite>();
        powerimg = transform.Find("Enegy/Enegy").gameObject.GetComponent<UISprite>();
        aiimg = transform.Find("AISprite").gameObject.GetComponent<UISprite>();
        originWidth = strengthimg.width;
        strengthimg.transform.parent.gameObject.SetActive(false);
        powerimg.transform.parent.gameObject.SetActive(false);

        goodposimg.gameObject.SetActive(false);


        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.NewPlayer, OnPlayerChange);
        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.ShortOfEnergy, OnShortOfEnergy);
    }

    void Update()
    {
        // Nothing is drawn until a player has been assigned.
        if (player == null)
            return;

        UpdateGoodPosition();

        // Energy and its flash are handled only for the local player.
        if (!IsSelf)
            return;

        UpdateEnegry();
        if (showEnegyTA)
        {
            if (showEnegyTATimer< 1)
            {
                showEnegyTATimer += Time.deltaTime;
            }
            else
            {
                // Restores full alpha and the green bar color and stops the tween. enegyTA was set
                // when the flash began.
                showEnegyTATimer = 0;
                showEnegyTA = false;
                this.transform.Find("Enegy").GetComponent<UIWidget>().alpha = 1;
                powerimg.color = new Color32((byte)0, (byte)244, (byte)29, (byte)255);
                enegyTA.enabled = false;
            }
        }
    }

    private void OnPlayerChange(MatchEventData data)
    {
        if (player == null)
            return;

        // val1 is the id of the joining or leaving player; only that player's plate refreshes.
        if (data.val1 != player.PlayerID)
            return;

        UpdateContent();
    }

    private void OnShortOfEnergy(MatchEventData data)
    {
        // The TweenAlpha is looked up and restarted on every shortage event, and the bar is tinted
        // red until Update ends the flash.
        enegyTA = this.transform.Find("Enegy").gameObject.GetComponent<TweenAlpha>();
        enegyTA.enabled = true;
        enegyTA.ResetToBeginning();
        this.powerimg.color = new Color32((byte)244, (byte)0, (byte)0, (byte)255);
        showEnegyTA = true;
    }

    public void UpdateContent()
    {
        // IsSelf is recomputed here, so Update follows whichever player was last assigned.
        IsSelf = Singleton<MatchData>.Instance.SelfPlayer.id == player.ID;
        pnamelb.text = pnamelb1.text = player.Name;
        poslb.text = UIUtil.GetPosName((int)player.PlayerPos);
        posbg.spriteName = UIUtil.GetPosSprite((int)player.PlayerPos);
        // Places the position label left of the name: with a name 100 wide and a label 40 wide, x
        // = -(100 + 40) / 2 = -70.
        poslb.transform.localPosition = new Vector3((pnamelb.width + poslb.width) * -0.5f, 0, 0);

        // Places the AI icon right of the name with an 8-unit gap: for widths 100 and 20, x = (100
        // + 20 + 8) / 2 = 64.
        aiimg.transform.localPosition = new Vector3((pnamelb.width + aiimg.width + 8) * 0.5f, 0, 0);

        if (Singleton<MatchData>.Instance.IsSelfTeam(player.PlayerID))
        {
            pnamelb.color = Color.white;
            poslb.color = Color.white;
        }
        else
        {
            // Opponents get grey names and the badge sprite position05, replacing the one set
            // above.
            pnamelb.color = Gray;
            poslb.color = Color.white;
            posbg.spriteName = "position05";
        }


        // Non-AI players never show the marker. An AI player shows it when ShowAI is set, and
        // otherwise only at position 0 or on the player's own team.
        if (player.IsAI)
        {
            if (Singleton<MatchData>.Instance.ShowAI)
                aiimg.gameObject.SetActive(true);
            else
            {
                if ((int)player.PlayerPos == 0 || Singleton<MatchData>.Instance.IsSelfTeam(player.PlayerID))
                    //门将或者自己队友
                    aiimg.gameObject.SetActive(true);
                else
                    aiimg.gameObject.SetActive(false);
            }
        }
        else
        {
            aiimg.gameObject.SetActive(false);
        }

        // The energy bar shows only for the local player. The strength bar is always hidden and
        // its width zeroed.
        powerimg.transform.parent.gameObject.SetActive(IsSelf);
        strengthimg.transform.parent.gameObject.SetActive(false);
        strengthimg.width = 0;
    }

    private void UpdateEnegry()
    {
        var playerinfo = Singleton<MatchData>.Instance.GetInfo(player.PlayerID);
        // Zero maximum energy gives an empty bar and also avoids dividing by zero below.
        if (playerinfo.baseinfo.energy_max == 0) //不是自己/训练场人机都是0
        {
            powerimg.width = 0;
            return;
        }

        // Energy 30 of 120 with a 200-unit originWidth gives (int)(200 * 0.25) = 50.
        var rate = (float) playerinfo.Energy/playerinfo.baseinfo.energy_max;
        powerimg.width = (int)(originWidth * rate);
    }

    private void UpdateGoodPosition()
    {
        // The check runs only on frames whose number is divisible by 5.
        if (Time.frameCount%5 > 0)
            return;
        //判断增益
        var good = MatchUtil.IsGoodPosition(player);
        goodposimg.gameObject.SetActive(good);
        if (good)
        {
            if (Singleton<MatchData>.Instance.IsSelfTeam(player.PlayerID))
            {
                goodposimg.spriteName = "i_warning01";
            }
            else
            {
                goodposimg.spriteName = "i_warning02";
            }
            // The warning sits 2 scene units above the player and 30 UI units to the right of that
            // projection.
            var pos = MatchUtil.Scene2UI(player.transform.position + new Vector3(0, 2, 0));
            goodposimg.transform.position = pos + new Vector3(30, 0, 0);
        }
    }

}
