/*
 * Previews a suit on the player's model at each of its level steps. Callers set the static Info
 * and ComplicValue before opening. OnRefreshUI builds one dot per step, lights the current level
 * and loads that level's model. The arrow buttons then move curIndex within the range 0 to
 * levelSteps-1. Each level's model is created once and cached in modelAvatarDic by level. Only
 * curModelAvatar is active at a time. GetUserAvater builds the model request from the worn body,
 * backpack and hand of the current job.
 */
using UnityEngine;
using System.Collections.Generic;
using message;
using Game;

public class UIAvatarSuitView : BaseUI
{
    private AvatarSuitViewUINode ui;

    /// <summary>
    /// Static and written by the opener; read in OnRefreshUI for the suit id.
    /// </summary>
    public static p_avatar_suit_on_sell_info Info;

    /// <summary>
    /// Supplies LevelSteps, CurLevel and SuitConfig; it must be set before OnOpen.
    /// </summary>
    public static SuitComplicValue ComplicValue;
    private int suitId;
    private int levelSteps;

    private List<UISprite> lightSpList;

    private string hightDotName = "point_01";
    private string greyDotName = "point_02";

    private int curIndex;

    private MatchAvatarPlayer curModelAvatar = null;

    /// <summary>
    /// Cached models keyed by suit level, recreated on each refresh, so later visits to a level
    /// only toggle visibility.
    /// </summary>
    private Dictionary<int, MatchAvatarPlayer> modelAvatarDic = null;

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new AvatarSuitViewUINode();
        ui.InitListen(this.transform);

        ui.m_Button_Close.onClick = OnCloseUI;
        ui.m_Button_LeftArrow.onClick = OnLeftArrowBtn;
        ui.m_Button_RightArrow.onClick = OnRightArrowBtn;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        this.transform.localPosition = new Vector3(0, 0, -201f);

        OnRefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();
        this.IsDestroy = true;
    }

    private void OnCloseUI(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.CloseUI<UIAvatarSuitView>();
    }

    /// <summary>
    /// Clamping at 0 leaves the dot and model unchanged. For example, with curIndex 0 a press goes
    /// to -1, resets to 0 and returns.
    /// </summary>
    private void OnLeftArrowBtn(BaseUIButton btn)
    {
        curIndex--;
        if (curIndex < 0)
        {
            curIndex = 0;
            return;
        }

        SetDotLight(curIndex);
        InitModel(UIAvatarEquip.Instance.CurJob, suitId, curIndex);
    }

    /// <summary>
    /// The upper bound is levelSteps-1. For example, with levelSteps 3 and curIndex 2, a press goes
    /// to 3, resets to 2 and returns.
    /// </summary>
    private void OnRightArrowBtn(BaseUIButton btn)
    {
        curIndex++;
        if (curIndex >= levelSteps)
        {
            curIndex = levelSteps-1;
            return;
        }

        SetDotLight(curIndex);
        InitModel(UIAvatarEquip.Instance.CurJob, suitId, curIndex);
    }

    private void OnRefreshUI()
    {
        levelSteps = ComplicValue.LevelSteps;
        // The dot and the model below both start at the suit's current level.
        curIndex = ComplicValue.CurLevel;
        // A negative level is logged and shown as step 0.
        if (curIndex < 0)
        {
            curIndex = 0;
            Debuger.Log("------>> error index  !!!!!!!!!!!! ", LogColor.red);
        }

        InitDot(levelSteps);
        SetDotLight(curIndex);

        // The cache is replaced on each refresh, so models from a previous opening are not reused.
        modelAvatarDic = new Dictionary<int, MatchAvatarPlayer>();

        suitId = Info.on_sell.id;

        InitModel(UIAvatarEquip.Instance.CurJob, suitId, curIndex);

        if (ComplicValue.SuitConfig != null)
        {
            ui.Label_Name.text = ComplicValue.SuitConfig.Name;
        }
        else
        {
            ui.Label_Name.text = string.Empty;
        }

        InitUI();
    }

    private void InitUI()
    {
    }

    /// <summary>
    /// Clones the Sprite_Dot template num times under the grid and keeps each sprite so SetDotLight
    /// can recolour it. repositionNow asks the NGUI grid to lay out the new children.
    /// </summary>
    private void InitDot(int num)
    {
        lightSpList = new List<UISprite>();
        for (int i = 0; i < num; i++)
        {
            GameObject go = GameObject.Instantiate(ui.Sprite_Dot.gameObject) as GameObject;
            UIUtil.AddChild(ui.Grid_DotRoot.transform, go);

            UISprite spDot = go.GetComponent<UISprite>();
            lightSpList.Add(spDot);
        }
        ui.Grid_DotRoot.repositionNow = true;
    }

    /// <summary>
    /// Exactly one dot, the one at index, gets the highlight sprite and the rest get the grey
    /// sprite. An index outside the list greys all of them.
    /// </summary>
    private void SetDotLight(int index)
    {
        for (int i = 0; i < lightSpList.Count; i++)
        {
            if (i == index)
            {
                lightSpList[i].spriteName = hightDotName;
            }
            else
            {
                lightSpList[i].spriteName = greyDotName;
            }
        }
    }

    private void InitModel(int curjob, int suit_id, int suit_level)
    {
        Debuger.Log("---->>> suit_id  " + suit_id + " suit_level "+ suit_level);

        ui.Trans_Role.localEulerAngles = UserConst.AvatarUIModelEuler();
        // On a cache miss the model is built asynchronously. It is attached, cached and swapped in
        // only when the finish callback runs.
        if (!modelAvatarDic.ContainsKey(suit_level))
        {
            MatchAvatarPlayer av = null;
            p_user_avatar avatardata = GetUserAvater(suit_id, suit_level);
            System.Action finish = () =>
            {
                // av is assigned only when CreateAvatarPlayer returns, so this guard covers a
                // callback that runs before that or a creation that yields no player.
                if (av == null)
                {
                    Debuger.Log("---->> ***** error av ==null ");
                    return;
                }
               
                    av.name = suit_id+"_"+suit_level;
                    // Puts the model and its children on layer 9 before parenting it under
                    // Trans_Role.
                    NGUITools.SetChildLayer(av.transform, 9);
                    UIUtil.AddChild(ui.Trans_Role, av.gameObject);
                    modelAvatarDic[suit_level] = av;

                    if (curModelAvatar != null)
                    {
                        curModelAvatar.gameObject.SetActive(false);
                    }
                    curModelAvatar = av;
                    curModelAvatar.gameObject.SetActive(true);

               
            };
            av = Singleton<AvatarResMgr>.Instance.CreateAvatarPlayer(avatardata, finish);
        }
        else
        {
            // On a cache hit the previous model is hidden and the cached one is shown right away,
            // with no load.
            if (curModelAvatar != null)
            {
                curModelAvatar.gameObject.SetActive(false);
            }
            curModelAvatar = modelAvatarDic[suit_level];
            modelAvatarDic[suit_level].gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// CurJob 1, 2 and 3 read avatar_f, avatar_m and avatar_d. Any other job leaves the three ids
    /// at their defaults.
    /// </summary>
    private p_user_avatar GetUserAvater(int suit_id, int suit_level)
    {
        p_user_avatar avatar = new p_user_avatar();
        switch (UIAvatarEquip.Instance.CurJob)
        {
            case 1:
                avatar.body_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.body;
                avatar.backpack_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.equipment_on_back;
                avatar.hand_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.equipment_on_hand;
                break;
            case 2:
                avatar.body_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.body;
                avatar.backpack_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.equipment_on_back;
                avatar.hand_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.equipment_on_hand;
                break;
            case 3:
                avatar.body_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.body;
                avatar.backpack_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.equipment_on_back;
                avatar.hand_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.equipment_on_hand;
                break;
        }

        // Config item ids are turned into part ids. An id with no hand or backpack config becomes
        // -1.
        AvatarConfig.Hand ahand = ConfigManager.GetHand(avatar.hand_id);
        if (ahand == null)
        {
            avatar.hand_id = -1;
        }
        else
        {
            avatar.hand_id = ahand.Partid;
        }

        AvatarConfig.Backpack aback = ConfigManager.GetBackpack(avatar.backpack_id);
        if (aback == null)
        {
            avatar.backpack_id = -1;
        }
        else
        {
            avatar.backpack_id = aback.Partid;
        }

        AvatarConfig.Body abody = ConfigManager.GetBody(avatar.body_id);
        if (abody != null)
        {
           // Body height is scaled by 100 and truncated to an int. Without a body config the
           // height is 180 and the race is 1.
           float fheight = abody.Height * 100;
            avatar.height = (int)fheight;

            avatar.race = abody.Sex;
        }
        else
        {
            avatar.height = 180;
            avatar.race = 1;
        }

        avatar.suit_id = suit_id;
        avatar.suit_level = suit_level;
        return avatar;
    }
}
