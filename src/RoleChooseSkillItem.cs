/*
 * Shows one skill slot on the role choose screen. The skill config supplies the name, icon and
 * ring sprite, and the unlock level is compared with the level of UIRoleChoose's current job to
 * decide whether the skill button or the lock button is visible. A skill click reports slot and
 * skill id to UIRoleChoose, and a lock click only shows a tip. Listeners are wired once, on the
 * first SetItemInfo call.
 */
using UnityEngine;

public class RoleChooseSkillItem : BaseUIItem
{
    private int index;
    private int skill_id;
    private RoleChooseSkillItemUINode ui;
    private string skill_name;

    public RoleChooseSkillItem()
    {
    }

    public void SetItemInfo(int slotId, int skillid)
    {
        if (ui == null)
        {
            ui = new RoleChooseSkillItemUINode();
            ui.InitListen(transform);
            ui.m_Button_Skill.onClick = OnItemClick;
            ui.m_Button_Lock.onClick = OnItemLockClick;
        }
        this.index = slotId;
        this.skill_id = skillid;
        // The skill id is also stored as a string on the button's Val.
        this.ui.m_Button_Skill.Val = skillid.ToString();
        SkillConfig skillConfigById = ConfigManager.GetSkillConfigById(skillid);
        this.skill_name = string.Empty;
        string skillIcon = string.Empty;
        string spriteName = string.Empty;
        if (skillConfigById != null)
        {
            this.skill_name = skillConfigById.Name;
            skillIcon = skillConfigById.Icon;
            spriteName = UIUtil.GetSkillCircleColorNameById(skillConfigById.SkillType);
        }
        this.ui.Sprite_Bg.spriteName = spriteName;
        this.ui.Label_SkillName.text = this.skill_name;
        this.ui.Sprite_SkillIcon.spriteName = skillIcon;
        int userJobLevel = Singleton<GameData>.Instance.GetUserJobLevel(UIRoleChoose.Instance.curJobId);
        SkillUnlockConfig skillUnlockConfigBySkillId = ConfigManager.GetSkillUnlockConfigBySkillId(UIRoleChoose.Instance.curJobId, this.skill_id);
        // For example, with an unlock Level of 5 and a job level of 3, the lock shows "Lv.5解锁".
        // With no unlock config, the skill counts as unlocked.
        if ((skillUnlockConfigBySkillId != null) && (skillUnlockConfigBySkillId.Level > userJobLevel))
        {
            this.ui.m_Button_Lock.gameObject.SetActive(true);
            this.ui.m_Button_Skill.gameObject.SetActive(false);
            this.ui.Label_LockDes.text = string.Format("Lv.{0}解锁", skillUnlockConfigBySkillId.Level);
        }
        else
        {
            this.ui.m_Button_Lock.gameObject.SetActive(false);
            this.ui.m_Button_Skill.gameObject.SetActive(true);
        }
        // The new marker is cleared on every rebind, so SetNewTip must be called after
        // SetItemInfo.
        this.ui.GameObj_New.SetActive(false);
    }
    public void SetNewTip(bool isShow)
    {
        if (ui != null)
        {
            ui.GameObj_New.SetActive(isShow);
        }
    }

    private void OnItemClick(BaseUIButton btn)
    {
        UIRoleChoose.Instance.OnClickSkillItem(index, skill_id);
    }

    private void OnItemLockClick(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.ShowTip("角色等级不够，尚未解锁!");
    }
}
