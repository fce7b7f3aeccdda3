/*
 * Role selection screen before a match: three role pages with a page-indicator dot, plus up to
 * three skill slots for the role shown. On open it requests avatar data from GameModule, and only
 * after a successful reply does it fill the pages. The starting role comes from the team-match
 * user info or the saved PlayerSetting, and a delayed resume of an unfinished match may start.
 * Swiping changes curTabIndex and reloads the slots; picking a slot records the slot, job and
 * skill and opens UIRoleSkillChoose, and RefreshSlotSkill later writes the choice back.
 * SaveSetting pushes role and skills to PlayerSetting and GameModule before closing or starting a
 * match.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIRoleChoose : BaseUI
{
	private RoleChooseUINode ui;
    /// <summary>
    /// Set in OnAwake and exposed through Instance; OnClose does not clear it.
    /// </summary>
    private static UIRoleChoose instance;
    private UIPlayTween playTween;

    private GameObject lightDotObj;
    private List<GameObject> dotObjList;

    /// <summary>
    /// Zero-based page index. The role and job ids used throughout are curTabIndex + 1.
    /// </summary>
    private int curTabIndex;
    private List<RoleChooseIconItem> item_IconList;
    /// <summary>
    /// Maps slot id to the skill item showing it and is rebuilt by SetSkillItem. OnClickSkillItem
    /// and RefreshSlotSkill act only on slots present here.
    /// </summary>
    private Dictionary<int, RoleChooseSkillItem> item_SkillDic;

	private DragPageComponent dragPageComponent;

    /// <summary>
    /// Pending delayed resume started by InitUIAfterDataRefresh. It is cancelled before another is
    /// started, on manual continue and on close.
    /// </summary>
    private LTDescr ld;

	private List<RoleChooseSkillItem> skillItemList;

    /// <summary>
    /// Slot id to skill id for curJobId, as returned by PlayerSetting.GetJobSkill. RefreshSlotSkill
    /// edits it and passes it back to SetJobSkill.
    /// </summary>
    private Dictionary<int, int> skill_slot_dic;
    /// <summary>
    /// Written by OnClickSkillItem before UIRoleSkillChoose opens, so they describe the slot being
    /// edited when RefreshSlotSkill runs.
    /// </summary>
    public int curSlotId;
    public int curSkillId;
    public int curJobId;

    public static UIRoleChoose Instance
    {
        get { return instance; }
        private set { }
    }

	public UIRoleChoose()
	{
		
	}
	
	protected override void OnAwake()
	{
		base.OnAwake();
        instance = this;
		ui = new RoleChooseUINode();
		ui.InitListen(transform);
		ui.m_Button_Close.onClick = OnCloseBtnClick;
        ui.m_Button_LeftArrow.onClick = OnLeftArrowClick;
        ui.m_Button_RightArrow.onClick = OnRightArrowClick;
        ui.m_Button_EnterGame.onClick = OnEnterGameClick;
        ui.m_Button_ContioneGame.onClick = OnContinueGame;
        ui.m_Button_CloseContinueGame.onClick = OnCloseContinueGame;
        playTween = GetComponent<UIPlayTween>();

        lightDotObj = ui.GameObj_HighLight;
        dotObjList = new List<GameObject>();
        dotObjList.Add(ui.GameObj_Dark_0);
        dotObjList.Add(ui.GameObj_Dark_1);
        dotObjList.Add(ui.GameObj_Dark_2);

        item_IconList = new List<RoleChooseIconItem>();
        item_IconList.Add(ui.Obj_Item_0_RoleChooseIconItem.AddComponent<RoleChooseIconItem>());
        item_IconList[0].SetUINode(ui.Item_0_RoleChooseIconItem);

        item_IconList.Add(ui.Obj_Item_1_RoleChooseIconItem.AddComponent<RoleChooseIconItem>());
        item_IconList[1].SetUINode(ui.Item_1_RoleChooseIconItem);


        item_IconList.Add(ui.Obj_Item_2_RoleChooseIconItem.AddComponent<RoleChooseIconItem>());
        item_IconList[2].SetUINode(ui.Item_2_RoleChooseIconItem);



		skillItemList = new List<RoleChooseSkillItem> ();
		skillItemList.Add (ui.Obj_Item_0_RoleChooseSkillItem.AddComponent<RoleChooseSkillItem> ());

		skillItemList.Add (ui.Obj_Item_1_RoleChooseSkillItem.AddComponent<RoleChooseSkillItem> ());


		skillItemList.Add (ui.Obj_Item_2_RoleChooseSkillItem.AddComponent<RoleChooseSkillItem> ());

        // The same button either confirms a role for the team or starts a match, matching the two
        // branches in OnEnterGameClick.
        if (Singleton<GameData>.Instance.isTeamMatch)
        {
            ui.Label_EnterGame.text="确定";
        }
        else
        {
            ui.Label_EnterGame.text="进入比赛";
        }

        curTabIndex = 0;
        // Besides placing the dot, SetDot loads the skill slots of role 1 here; RefreshUI later
        // replaces them with the real selection.
        SetDot(ref curTabIndex);

        dragPageComponent = ui.Trans_IconItemRoot.GetComponent<DragPageComponent>();
        if (dragPageComponent != null)
        {
            dragPageComponent.changeTransInfo = OnCenter;
        }

        // The resume panel stays hidden until InitUIAfterDataRefresh finds a match to continue.
        ui.Trans_Contione.gameObject.SetActive(false);
	}

	protected override void OnOpen()
	{
		base.OnOpen();
        if (playTween != null)
        {
            playTween.resetOnPlay = true;
            playTween.Play(true);
        }

        // Any RetCode above 0 shows the error and leaves the pages unfilled. Otherwise the avatar
        // data is stored first, because RefreshUI runs after it.
        System.Action<message.m_avatar_get_toc, message.RetErrorMsg> itemGet = (toc, err) =>
        {
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
                return;
            }
            Singleton<GameData>.Instance.RefreshAvatar(toc);
            InitUIAfterDataRefresh();
        };
        
        Singleton<GameModule>.Instance.RequestAvatarGet(itemGet);
    }

    private void InitUIAfterDataRefresh()
    {
        RefreshUI();
        //继续比赛
        if (Singleton<GameData>.Instance.NeedContinueGame)
        {
            ui.Trans_Contione.gameObject.SetActive(true);
            ui.Label_Loading.text = "继续进入比赛中...";
            Debuger.Log("---->>> 继续比赛-----------------------------  ");
            if (ld != null)
            {
                // Cancelling the earlier call keeps two delayed logins from firing if the data
                // arrives twice.
                ld.cancel();
            }
            // After one second the panel hides and Login_2 runs, unless the player has pressed
            // continue or closed the screen first; both of those cancel ld.
            ld = LeanTween.delayedCall(1.0f, () =>
            {
                ui.Trans_Contione.gameObject.SetActive(false);
                Singleton<GameModule>.Instance.Login_2();
                AudioManager.Instance.StopSoundBack();
            });
        }
        else
        {
            Debuger.Log("---->>> 新比赛-----------------------------  ");
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Cancels any pending resume so Login_2 is not called after the screen has closed.
        if (ld != null)
        {
            ld.cancel();
        }
        IsDestroy = true;

        if (UIPrivateChatPanel.IsExist)
        {
            UIPrivateChatPanel.Instance.ResetOpenPosition();
        }
	}

    private void OnCloseContinueGame(BaseUIButton btn)
    {
        // Saves the current choice and closes the whole chooser, not only the resume panel.
        SaveSetting();
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        IsDestroy = true;
        Singleton<UIManager>.Instance.CloseUI<UIRoleChoose>();
    }

    private void OnContinueGame(BaseUIButton btn)
    {
        // Cancels the timed resume before logging in immediately, so Login_2 is not sent twice.
        if (ld != null)
        {
            ld.cancel();
        }
        Singleton<UIManager>.Instance.MsgUI.ShowLoading("继续进入比赛中...", 0);

        AudioManager.Instance.PlaySoundOnce("ui_startgame", 1f);

        Singleton<GameModule>.Instance.Login_2();

        AudioManager.Instance.StopSoundBack();
    }

    private void OnCloseBtnClick(BaseUIButton btn)
    {
        SaveSetting();
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        IsDestroy = true;
		Singleton<UIManager>.Instance.CloseUI<UIRoleChoose>();
    }

    private void OnLeftArrowClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        if (dragPageComponent != null)
        {
            dragPageComponent.SetMoveToLeft();
        }
    }

    private void OnRightArrowClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        if (dragPageComponent != null)
        {
            dragPageComponent.SetMoveToRight();
        }
    }

    private void OnEnterGameClick(BaseUIButton btn)
    {
        // Saving comes first in both branches, so PlayerSetting and GameModule hold the current
        // role and skills.
        SaveSetting();
        if (Singleton<GameData>.Instance.isTeamMatch)
        {
            // Team match: the selected role and the role's stored slot skills are sent as a team
            // update, and the screen closes without starting a match.
            int role = curTabIndex + 1;
            Singleton<GameData>.Instance.changePlayerTeamUserInfo.select_role = GameUtil.GetSelectRoleById(role);
            var job_skill = Singleton<PlayerSetting>.Instance.GetJobSkill(role);

            Singleton<GameModule>.Instance.SendTeamInfoUpdate(Singleton<GameData>.Instance.teamID, Singleton<GameData>.Instance.changePlayerTeamUserInfo.slot_id,
                Singleton<GameData>.Instance.changePlayerTeamUserInfo.select_role, false,Singleton<PlayerSetting>.Instance.NickName, new List<int>(job_skill.Values));
            Singleton<UIManager>.Instance.CloseUI<UIRoleChoose>();

        }
        else
        {
            // Solo path: shows the loading message and logs in to start the match.
            AudioManager.Instance.PlaySoundOnce("ui_startgame", 1f);
            Singleton<UIManager>.Instance.MsgUI.ShowLoading("进入比赛中...", 0);
            Singleton<GameModule>.Instance.Login_2();

            AudioManager.Instance.StopSoundBack();
        }
       
    }

    /// <summary>
    /// Stores the selected role (curTabIndex + 1) in PlayerSetting and GameModule. It then sends
    /// the role's skill list with every skill that is still locked replaced by 0.
    /// </summary>
    private void SaveSetting()
    {
        int role = curTabIndex + 1;
        var select_role = GameUtil.GetSelectRoleById(role);
        Singleton<PlayerSetting>.Instance.SelectRoleJob = curTabIndex + 1;
        
        Singleton<GameModule>.Instance.SetSelectRoleJob(select_role);
		
		var job_skill=Singleton<PlayerSetting>.Instance.GetJobSkill(role);
		List<int> job_skill_ids=new List<int>();
		if(job_skill!=null)
		{
			job_skill_ids.AddRange(job_skill.Values);
		}
		// A skill counts as locked when its unlock config asks for a higher job level than the
		// user has: unlock level 5 with job level 3 turns that entry into 0. A skill with no
		// unlock config is kept.
		for (int i = 0; i < job_skill_ids.Count; ++i)
		{
			int user_job_lev = Singleton<GameData>.Instance.GetUserJobLevel(role);
			// Looked up with curJobId, which RefreshUI, SetSkillItem and OnClickSkillItem set from
			// curTabIndex + 1.
			SkillUnlockConfig skillUnlockConfig = ConfigManager.GetSkillUnlockConfigBySkillId(curJobId, job_skill_ids[i]);
			if (skillUnlockConfig != null && skillUnlockConfig.Level > user_job_lev)
			{
				job_skill_ids[i]=0;
			}
		}

		Singleton<GameModule>.Instance.SetSelecSkillList(job_skill_ids);
    }

    public void HideLoading()
    {
        if (ui != null)
        {
            ui.Trans_Contione.gameObject.SetActive(false);
        }
    }

    public void OnClickSkillItem(int slot_id,int skill_id)
    {
        // Ignores slots that SetSkillItem has not registered.
        if (ui == null && item_SkillDic == null || !item_SkillDic.ContainsKey(slot_id))
            return;
        // Records the slot, job and current skill before opening UIRoleSkillChoose;
        // RefreshSlotSkill relies on these values.
        curSlotId = slot_id;
        curJobId = curTabIndex + 1;
        curSkillId = skill_id;
        Singleton<UIManager>.Instance.OpenUI<UIRoleSkillChoose>();
    }

    #region 当前页

    private void RefreshUI()
    {
        // Pages 0–2 show roles 1–3.
        item_IconList[0].SetItemInfo(1);
        item_IconList[1].SetItemInfo(2);
        item_IconList[2].SetItemInfo(3);

        if (Singleton<GameData>.Instance.isTeamMatch)
        {
            // A team match takes the role from the team user info without saving it. The solo path
            // turns a stored role of 0 into 1 and saves it straight away.
            curTabIndex = (int)Singleton<GameData>.Instance.changePlayerTeamUserInfo.select_role - 1;
            SetSkillItem((int)Singleton<GameData>.Instance.changePlayerTeamUserInfo.select_role);
        }
        else
        {
            if (Singleton<PlayerSetting>.Instance.SelectRoleJob == 0)
            {
                Singleton<PlayerSetting>.Instance.SelectRoleJob = 1;
            }
            curTabIndex = Singleton<PlayerSetting>.Instance.SelectRoleJob-1;
            curJobId = curTabIndex + 1;
            SaveSetting();
            SetSkillItem(Singleton<PlayerSetting>.Instance.SelectRoleJob);
        }

		// Moves the drag component to the selected page. The loop below places the dot directly,
		// without SetDot's wrapping.
		dragPageComponent.SetInitPageIndex (curTabIndex);

        for (int i = 0; i < dotObjList.Count; i++)
        {
            if (curTabIndex == i)
            {
                lightDotObj.transform.parent = dotObjList[i].transform;
                lightDotObj.transform.localPosition = Vector3.zero;
                lightDotObj.transform.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// Rebuilds item_SkillDic and the slot items for roleId. The slot map comes from PlayerSetting
    /// and is filled in dictionary order into at most three items, each given a new-skill marker by
    /// CheckNewSkill, and unused items are hidden. It returns early, items untouched, when the role
    /// has no config or an empty Skill field.
    /// </summary>
    private void SetSkillItem(int roleId)
    {
        curJobId = roleId;
        if (item_SkillDic != null)
        {
            item_SkillDic.Clear();
        }
        else
        {
            item_SkillDic = new Dictionary<int, RoleChooseSkillItem>();
        }

        RoleAttrConfig roleAttrConfig = ConfigManager.GetRoleAttrConfigById(roleId);
        if (roleAttrConfig == null || string.IsNullOrEmpty(roleAttrConfig.Skill))
        {
            Debuger.Log("----->>> SetSkillItem  roleId  " + roleId, LogColor.red);
            return;
        }
        skill_slot_dic = Singleton<PlayerSetting>.Instance.GetJobSkill(roleId);
        List<int> slot_lst = new List<int>(); ;
        if(skill_slot_dic!=null)
        {
            slot_lst.AddRange(skill_slot_dic.Keys);
        }
		

        for (int i = 0; i < slot_lst.Count; ++i)
        {
			// When there are more slots than items, the extra slots are not shown; in that case no
			// items remain to hide.
			if(i>=skillItemList.Count)
			{
				return;
			}
			RoleChooseSkillItem item=skillItemList[i];
			int slot_id=slot_lst[i];
			item.SetItemInfo(slot_id, skill_slot_dic[slot_id]);
			item.gameObject.SetActive(true);

			item_SkillDic.Add(slot_lst[i], item);

			//检查槽位有没技能是新的
			bool isHaveNew = false;
			CheckNewSkill(curJobId,slot_id,out isHaveNew);
			item.SetNewTip(isHaveNew);
        }
		//隐藏剩余的item
		if (slot_lst.Count < skillItemList.Count)
		{
			for (int i=slot_lst.Count;i<skillItemList.Count;++i)
			{
				skillItemList[i].gameObject.SetActive(false);
			}
		}
    }

    /// <summary>
    /// Sets isHaveNew when any skill configured for this job and slot appears in the user's
    /// unlocked-skill list for the job. Any missing or empty data leaves it false.
    /// </summary>
    private void CheckNewSkill(int job, int slot_id, out bool isHaveNew)
    {
        isHaveNew = false;
        Dictionary<int, List<int>> unlockSkillDic = Singleton<GameData>.Instance.UserUnlockSkilDic;
        if (unlockSkillDic == null || !unlockSkillDic.ContainsKey(job))
            return;
        List<int> unlock_skill_lst = unlockSkillDic[job];
        if (unlock_skill_lst == null || unlock_skill_lst.Count == 0)
            return;

        List<int> skill_ids = ConfigManager.GetSkillSlotByJobSlot(job, slot_id);
        if (skill_ids == null || skill_ids.Count == 0)
            return;

        for(int i=0;i<skill_ids.Count;++i)
        {
            if(unlock_skill_lst.Contains(skill_ids[i]))
            {
                isHaveNew = true;
                break;
            }
        }
    }
	/// <summary>
	/// Replaces the skill in curSlotId, saves the job's slot map through PlayerSetting and redraws
	/// the item. OnClickSkillItem must have run first so that curSlotId and curJobId refer to the
	/// role on screen.
	/// </summary>
	public void RefreshSlotSkill(int skill_id)
	{
		if(skill_slot_dic.ContainsKey(curSlotId))
		{
			skill_slot_dic[curSlotId]=skill_id;
            Singleton<PlayerSetting>.Instance.SetJobSkill(curJobId, skill_slot_dic);

		}
		if(item_SkillDic.ContainsKey(curSlotId))
		{
			item_SkillDic[curSlotId].SetItemInfo(curSlotId,skill_id);
		}
	}

    /// <summary>
    /// Wraps the index like the record screen does (3 becomes 0, -1 becomes 2), moves the dot, then
    /// loads the skill slots of role index + 1.
    /// </summary>
    private void SetDot(ref int index)
    {
        index = index % dotObjList.Count;
        if (index == -1)
        {
            index = dotObjList.Count - 1;
        }
        for (int i = 0; i < dotObjList.Count; i++)
        {
            if (index == i)
            {
                lightDotObj.transform.parent = dotObjList[i].transform;
                lightDotObj.transform.localPosition = Vector3.zero;
                lightDotObj.transform.localScale = Vector3.one;
            }
        }

        SetSkillItem(index + 1);
    }

    /// <summary>
    /// Page-change callback from DragPageComponent. It moves the dot, makes page_index the current
    /// tab and reloads that role's skills.
    /// </summary>
    private void OnCenter(GameObject go, int page_index)
    {
        if (go == null)
        {
            return;
        }
        for (int i = 0; i < dotObjList.Count; i++)
        {
            if (page_index == i)
            {
                lightDotObj.transform.parent = dotObjList[i].transform;
                lightDotObj.transform.localPosition = Vector3.zero;
                lightDotObj.transform.localScale = Vector3.one;
            }
        }
        curTabIndex = page_index;
        SetSkillItem(page_index + 1);
    }
    #endregion
}
