/*
 * Shows a dressing screen for three job avatars: it builds a display avatar record from the stored
 * data for the selected job, spawns its model under the role transform and labels it with the job
 * and body name. OnInit must run once after Instance creates the panel, because every handler
 * reads the ui node it sets up. The arrow buttons cycle CurJob through 1 to 3, and each change
 * rebuilds the model and has the suit page recheck its equip state. Three tab toggles open or hide
 * the suit, backpack and hands pages, and the hands page calls RefreshAvatarModel after a
 * server-confirmed change.
 */
using Game;
using message;
using UnityEngine;

public class UIAvatarEquip : MonoBehaviour {
    private AvatarEquipUINode ui;
    private static UIAvatarEquip instance;
    private UIAvatarSuitPage mAvatarSuitPageUI;
    private UIAvatarBackpackPagePage mAvatarBackpackPageUI;
    private UIAvatarHandsPage mAvatarHandsPageUI;
    private MatchAvatarPlayer curAvatarModel;
    private Transform role_Trans;
    string PositionStr = "[ff]{0} [-][a4b5cc]{1}[-] ";

    /// <summary>
    /// Creates the panel on first access by instantiating the "ui/UIAvatarEquip" prefab under the
    /// UILogin transform and attaching this component; the getter does not call OnInit, so the
    /// caller must.
    /// </summary>
    public static UIAvatarEquip Instance {
        get {
            if (instance == null) {
                string uiname = "UIAvatarEquip";
                GameObject panel = Instantiate(Singleton<ResMgr>.Instance.GetObj("ui/" + uiname)) as GameObject;
                UIUtil.AddChild(UILogin.Instance.transform, panel, true);
                instance = panel.AddComponent<UIAvatarEquip>();
            }
            return instance;
        }
        private set {
        }
    }
    /// <summary>
    /// Selected job, kept in 1 to 3 by the arrow handlers; 1, 2 and 3 pick the avatar_f, avatar_m
    /// and avatar_d records in GetUserAvater and GetUserAvaterPlayerName.
    /// </summary>
    public int CurJob {
        get;
        private set;
    }

    public void OnInit() {
        ui = new AvatarEquipUINode();
        ui.InitListen(this.transform);
        this.transform.localPosition = Vector3.zero;

        // Page components are attached and given their OnInit call here, before any of the toggle
        // handlers below can reach them.
        mAvatarSuitPageUI = ui.Obj_UI_AvatarSuitPage.AddComponent<UIAvatarSuitPage>();
        mAvatarBackpackPageUI = ui.Obj_UI_AvatarBackpackPage.AddComponent<UIAvatarBackpackPagePage>();
        mAvatarHandsPageUI = ui.Obj_UI_AvatarHandsPage.AddComponent<UIAvatarHandsPage>();
        role_Trans = ui.Trans_Role;

        mAvatarSuitPageUI.OnInit();
        mAvatarBackpackPageUI.OnInit();
        mAvatarHandsPageUI.OnInit();

        // Each toggle handler opens its page when the toggle turns on and hides it when it turns
        // off, so page visibility follows the tab state.
        EventDelegate.Add(ui.Toggle_Suilt.onChange, OnSuiltageChange);
        EventDelegate.Add(ui.Toggle_Backpack.onChange, OnBackpackPageChange);
        EventDelegate.Add(ui.Toggle_Hands.onChange, OnHandsPageChange);

        ui.m_Button_Material.onClick = OnMaterialClick;

        ui.m_Button_LeftArrow.onClick = OnLeftArrowClick;
        ui.m_Button_RightArrow.onClick = OnRightArrowClick;

        ui.Label_PlayerDescript.text = string.Empty;
    }

    void OnSuiltageChange() {
        if (ui.Toggle_Suilt.value) {
            mAvatarSuitPageUI.OnOpenUI();
        } else {
            mAvatarSuitPageUI.OnHideUI();
        }
    }

    void OnBackpackPageChange() {
        if (ui.Toggle_Backpack.value) {
            mAvatarBackpackPageUI.OnOpenUI();
        } else {
            mAvatarBackpackPageUI.OnHideUI();
        }
    }
    void OnHandsPageChange() {
        if (ui.Toggle_Hands.value) {
            mAvatarHandsPageUI.OnOpenUI();
        } else {
            mAvatarHandsPageUI.OnHideUI();
        }
    }

    void OnMaterialClick(BaseUIButton btn) {
        Debuger.Log("----->>>  OnMaterialClick ");
        Singleton<UIManager>.Instance.OpenUI<UIMaterialPack>();
    }

    void OnLeftArrowClick(BaseUIButton btn) {
        // Wraps backward: from job 1 the decrement gives 0, which becomes 3.
        CurJob--;
        if (CurJob < 1) {
            CurJob = 3;
        }
        Debuger.Log("----->>>  curJob " + CurJob);
        RefreshModel(CurJob);
        UIAvatarSuitPage.Instance.CheckEquipState();
    }
    void OnRightArrowClick(BaseUIButton btn) {
        // Wraps forward: from job 3 the increment gives 4, which becomes 1.
        CurJob++;
        if (CurJob > 3) {
            CurJob = 1;
        }
        Debuger.Log("----->>>  curJob " + CurJob);

        RefreshModel(CurJob);
        UIAvatarSuitPage.Instance.CheckEquipState();
    }

    public void OnOpenUI() {
        gameObject.SetActive(true);
        // Clears any model left under the role transform before OnRefreshUI resets the job to 1
        // and spawns a fresh one.
        UIUtil.CleanChild(ui.Trans_Role);
        OnRefreshUI();
    }

    public void OnHideUI() {
        gameObject.SetActive(false);
    }

    //不用修改服务器数据的
    public p_user_avatar GetCurAvaterData() {
        // Returns a newly built record, so callers can alter it without changing the avatar data
        // held in GameData.
        p_user_avatar a = GetUserAvater();
        return a;
    }

    /// <summary>
    /// Called after an equipment change: the old model is destroyed up front, with Unity's Destroy
    /// taking effect at the end of the frame, and a new one is requested for the current job.
    /// </summary>
    public void RefreshAvatarModel() {
        ui.Trans_Role.localEulerAngles = UserConst.AvatarUIModelEuler();
        if (curAvatarModel != null) {
            Destroy(curAvatarModel.gameObject);
        }
        MatchAvatarPlayer av = null;
        p_user_avatar avatardata = GetUserAvater();
        // av is assigned only when CreateAvatarPlayer returns, so a callback that runs before then
        // finds it null, logs and places nothing.
        System.Action callBack = delegate () {
            if (av == null) {
                Debuger.Log("---->> ***** error av ==null ");
                return;
            }
            av.gameObject.name = avatardata.body_id + "_";
            // Moves the model and all its children onto layer 9 before parenting it under the role
            // transform.
            NGUITools.SetChildLayer(av.transform, 9);
            UIUtil.AddChild(ui.Trans_Role, av.gameObject, true);
            curAvatarModel = av;
        };
        av = Singleton<AvatarResMgr>.Instance.CreateAvatarPlayer(avatardata, callBack);
        SetPlayerName();
    }

    void OnRefreshUI() {
        // Opening always starts from job 1, whatever job was shown last.
        CurJob = 1;
        RefreshModel(CurJob);
    }

    /// <summary>
    /// Unlike RefreshAvatarModel, the previous model stays on screen until the new one is ready and
    /// is then removed with DestroyImmediate, so the role slot is not left empty while loading.
    /// </summary>
    void RefreshModel(int curjob) {
        ui.Trans_Role.localEulerAngles = UserConst.AvatarUIModelEuler();
        MatchAvatarPlayer av = null;
        p_user_avatar avatardata = GetUserAvater();
        System.Action callBack = delegate () {
            if (av == null) {
                Debuger.Log("---->> ***** error av ==null ");
                return;
            }
            av.gameObject.name = avatardata.body_id + "_";
            NGUITools.SetChildLayer(av.transform, 9);
            UIUtil.AddChild(ui.Trans_Role, av.gameObject, true);
            if (curAvatarModel != null) {
                DestroyImmediate(curAvatarModel.gameObject);
            }
            curAvatarModel = av;
            curAvatarModel.gameObject.SetActive(true);
        };
        av = Singleton<AvatarResMgr>.Instance.CreateAvatarPlayer(avatardata, callBack);
        SetPlayerName();
    }

    //设置角色职位名字
    void SetPlayerName() {
        // The job's display name and the body config name fill the two colour-tagged parts of
        // PositionStr.
        string anjuePos = UIUtil.GetPosChineseName(Instance.CurJob);
        string nameEn = GetUserAvaterPlayerName();
        string des = string.Format(PositionStr, anjuePos, nameEn);
        ui.Label_PlayerDescript.text = des;
    }

    string GetUserAvaterPlayerName() {
        int bodyid = 0;
        // A CurJob outside 1 to 3 leaves bodyid at 0, and a body id with no config gives an empty
        // name.
        switch (Instance.CurJob) {
            case 1:
                bodyid = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.body;
                break;
            case 2:
                bodyid = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.body;
                break;
            case 3:
                bodyid = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.body;
                break;
        }
        AvatarConfig.Body m_Config = ConfigManager.GetBody(bodyid);
        if (m_Config != null) {
            return m_Config.Name;
        }
        return string.Empty;
    }

    /// <summary>
    /// Copies the five stored fields for CurJob into a new record, then resolves them against
    /// config and the suit bag; a CurJob outside 1 to 3 leaves the copied fields at their defaults.
    /// </summary>
    p_user_avatar GetUserAvater() {
        p_user_avatar userData = new p_user_avatar();
        switch (Instance.CurJob) {
            case 1:
                userData.body_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.body;
                userData.backpack_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.equipment_on_back;
                userData.hand_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.equipment_on_hand;
                userData.suit_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.suit;
                userData.suit_level = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.suit_level;
                break;
            case 2:
                userData.body_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.body;
                userData.backpack_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.equipment_on_back;
                userData.hand_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.equipment_on_hand;
                userData.suit_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.suit;
                userData.suit_level = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.suit_level;
                break;
            case 3:
                userData.body_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.body;
                userData.backpack_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.equipment_on_back;
                userData.hand_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.equipment_on_hand;
                userData.suit_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.suit;
                userData.suit_level = Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.suit_level;
                break;
        }
        // A suit found in the bag overrides the stored suit level with the bag's level.
        p_avatar_suit_in_bag user_suit = Singleton<GameData>.Instance.GetUserSuit(userData.suit_id);
        if (user_suit != null) {
            userData.suit_level = user_suit.level;
        }

        // Stored hand and backpack ids are replaced by their config's Partid, or by -1 when no
        // config exists for the id.
        AvatarConfig.Hand handConfig = ConfigManager.GetHand(userData.hand_id);
        if (handConfig == null) {
            userData.hand_id = -1;
        } else {
            userData.hand_id = handConfig.Partid;
        }

        AvatarConfig.Backpack backPackConfig = ConfigManager.GetBackpack(userData.backpack_id);
        if (backPackConfig == null) {
            userData.backpack_id = -1;
        } else {
            userData.backpack_id = backPackConfig.Partid;
        }

        AvatarConfig.Body bodyConfig = ConfigManager.GetBody(userData.body_id);

        if (bodyConfig != null) {
            // Height is scaled by 100 and truncated, e.g. a config height of 1.75 gives 175;
            // without a body config the record falls back to height 180 and race 1.
            float Height = bodyConfig.Height * 100;
            userData.height = (int)Height;
            userData.race = bodyConfig.Sex;
        } else {
            userData.height = 180;
            userData.race = 1;
        }
        // The level is shifted down by one and floored at zero, so level 3 becomes 2 and level 0
        // or 1 both become 0.
        userData.suit_level = userData.suit_level - 1;
        if (userData.suit_level <0) {
            userData.suit_level = 0;
        }
        return userData;
    }
}
