/*
 * Shows a skill-picking panel for the job and slot that UIRoleChoose currently has selected,
 * filling up to six fixed item widgets from the slot's list of skill ids in configuration. OnAwake
 * attaches the six widgets once. On each open, RefreshUI reloads the job level, rebuilds the map
 * from skill id to widget, highlights the current skill and fills the detail area through
 * SetRightSkillInfo. OnClickItem moves the highlight and updates curSkillId. Closing hands
 * curSkillId back to UIRoleChoose only when the user's job level meets that skill's unlock level.
 */
using UnityEngine;
using System.Collections.Generic;
///<summary>
///技能选择界面
///</summary>
public class UIRoleSkillChoose : BaseUI
{
	private RoleSkillChooseUINode ui;
	private static UIRoleSkillChoose instance;
	public static UIRoleSkillChoose Instance { get { return instance; } private set { } }

	/// <summary>
	/// Widgets in display order; widget i shows skillConfigList[i].
	/// </summary>
	private List<SkillRectItem> skill_item_list;
	/// <summary>
	/// Cached by RefreshUI and compared against unlock levels, both here and on close.
	/// </summary>
	public int JobLevel;
	/// <summary>
	/// Skill id to its widget, rebuilt on every refresh, so OnClickItem ignores ids that are not on
	/// screen.
	/// </summary>
	private Dictionary<int, SkillRectItem> skill_item_dic;

	private List<int> skillConfigList;
	/// <summary>
	/// Highlighted skill id; each refresh restarts it from UIRoleChoose's current choice.
	/// </summary>
	private int curSkillId;

	protected override void OnAwake ()
	{
		base.OnAwake ();
		ui = new RoleSkillChooseUINode ();
		ui.InitListen (this.transform);
		// The static Instance stays null until a panel has awoken.
		instance = this;
		ui.m_Button_Close.onClick = OnCloseClick;

		skill_item_list = new List<SkillRectItem> ();
		skill_item_list.Add (ui.Obj_Item_0_SkillRectItem.AddComponent<SkillRectItem> ());
		skill_item_list.Add (ui.Obj_Item_1_SkillRectItem.AddComponent<SkillRectItem> ());
		skill_item_list.Add (ui.Obj_Item_2_SkillRectItem.AddComponent<SkillRectItem> ());
		skill_item_list.Add (ui.Obj_Item_3_SkillRectItem.AddComponent<SkillRectItem> ());
		skill_item_list.Add (ui.Obj_Item_4_SkillRectItem.AddComponent<SkillRectItem> ());
		skill_item_list.Add (ui.Obj_Item_5_SkillRectItem.AddComponent<SkillRectItem> ());
	}

	protected override void OnOpen ()
	{
		base.OnOpen ();
		RefreshUI ();
	}

	protected override void OnClose ()
	{
		base.OnClose ();
		IsDestroy = true;
	}

	private void OnCloseClick (BaseUIButton btn)
	{
		Singleton<UIManager>.Instance.CloseUI<UIRoleSkillChoose> ();

		// The panel is already closed at this point; the check below only decides whether the pick
		// is applied.
		SkillUnlockConfig req_unlockConfig = ConfigManager.GetSkillUnlockConfigBySkillId (UIRoleChoose.Instance.curJobId, curSkillId);
		int userjob_level = Instance.JobLevel;
		// A locked pick is dropped: unlock Level 10 against JobLevel 8 returns here and leaves the
		// slot unchanged. A skill with no unlock config counts as unlocked.
		if (req_unlockConfig != null && req_unlockConfig.Level > userjob_level) {
			return;
		}
		UIRoleChoose.Instance.RefreshSlotSkill (curSkillId);
		Singleton<GameData>.Instance.UserUnlockSkilDic = null;
	}

	public void OnClickItem (int skill_id, bool isLock)
	{
		// The old highlight is cleared only if its id is shown; curSkillId can come from
		// UIRoleChoose without belonging to this slot.
		if (skill_item_dic.ContainsKey (skill_id)) {
			if (skill_item_dic.ContainsKey (curSkillId))
				skill_item_dic [curSkillId].SetDoom (false);
			curSkillId = skill_id;
			skill_item_dic [skill_id].SetDoom (true);
			SetRightSkillInfo (skill_id);
		}
	}

	private void RefreshUI ()
	{
		// Must be set before the loop below, because SetRightSkillInfo reads Instance.JobLevel.
		JobLevel = Singleton<GameData>.Instance.GetUserJobLevel (UIRoleChoose.Instance.curJobId);
		skillConfigList = new List<int> ();
		var jobslot_skillconfiglist_dic = ConfigManager.GetSkillSlotByJob (UIRoleChoose.Instance.curJobId);
		if (skill_item_dic == null) {
			skill_item_dic = new Dictionary<int, SkillRectItem> ();
		} else {
			skill_item_dic.Clear ();
		}

		curSkillId = UIRoleChoose.Instance.curSkillId;
		// A missing job table or slot leaves the list empty, so every widget is hidden.
		if (jobslot_skillconfiglist_dic != null && jobslot_skillconfiglist_dic.ContainsKey (UIRoleChoose.Instance.curSlotId)) {
			skillConfigList = jobslot_skillconfiglist_dic [UIRoleChoose.Instance.curSlotId];
		}

		for (int i = 0; i < skillConfigList.Count; i++) {
			// Ids beyond the sixth are neither shown nor added to the map.
			if (i < skill_item_list.Count) {
				int skill_id = skillConfigList [i];
				skill_item_list [i].SetInfomation (skill_id, UIRoleChoose.Instance.curJobId);
				if (skill_id == curSkillId) {
					skill_item_list [i].SetDoom (true);
					SetRightSkillInfo (skill_id);
				}
				skill_item_list [i].gameObject.SetActive (true);
				// If an id appears twice, the later widget replaces the earlier one in the map.
				skill_item_dic [skill_id] = skill_item_list [i];
			}
		}
		// Hides unused widgets; with six or more ids this loop does not run.
		for (int i = skillConfigList.Count; i < skill_item_list.Count; i++) {
			skill_item_list [i].gameObject.SetActive (false);
		}
	}

	private void SetRightSkillInfo (int skill_id)
	{
		SkillConfig config = ConfigManager.GetSkillConfigById (skill_id);
		// Without a config, every text and sprite name stays empty, and the texture path ends at
		// the folder.
		string skill_icon = string.Empty;
		string name = string.Empty;
		string descript = string.Empty;
		string sdtex = string.Empty;
		string bg_color_name = string.Empty;
		if (config != null) {
			skill_icon = config.Icon;
			name = config.Name;
			descript = config.Descript;
			sdtex = config.SkillTex;
			bg_color_name = UIUtil.GetSkillRectColorNameById (config.SkillType);
		}
		ui.Sprite_CurSkillBg.spriteName = bg_color_name;
		ui.Sprite_CurSkillIcon.spriteName = skill_icon;
		ui.Label_Name.text = name;
		ui.Label_Descript.text = descript;

		Texture sd_tex = Singleton<ResMgr>.Instance.GetObj ("ui/texture/skill/" + sdtex) as Texture;
		ui.Texture_SkillBrief.mainTexture = sd_tex;

		SkillUnlockConfig req_unlockConfig = ConfigManager.GetSkillUnlockConfigBySkillId (UIRoleChoose.Instance.curJobId, skill_id);
		int userjob_level = Instance.JobLevel;
		// The unlock hint appears only when the required level is above the job level, e.g. 10
		// against 8 shows "(10级解锁)".
		if (req_unlockConfig != null && req_unlockConfig.Level > userjob_level) {
			ui.Label_UnlockLev.text = string.Format ("({0}级解锁)", req_unlockConfig.Level);
		} else {
			ui.Label_UnlockLev.text = string.Empty;
		}
		ui.Label_SkillType.text = config != null ? config.TypeDescript : string.Empty;
		Vector3 pos_0 = ui.Label_Name.transform.localPosition;
		Vector3 pos_1 = ui.Label_UnlockLev.transform.localPosition;
		// Places the unlock label after the name label's width plus a 4-unit gap, e.g. name x =
		// -50 and width 80 give x = 34.
		pos_1.x = pos_0.x + ui.Label_Name.width + 4;
		ui.Label_UnlockLev.transform.localPosition = pos_1;
	}
}
