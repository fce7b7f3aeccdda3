/*
 * Shows skill-unlock notices one at a time for the selected role job. A static dictionary, set
 * through SetOpenLockSkillInfoDic, maps each job to its pending unlock levels. Each RefreshUI
 * shows the skill for the first pending level and removes that level. OK then shows the next level
 * or closes once the list is empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIOpenSkillLockTips : BaseUI
{
    private OpenSkillLockTipsUINode ui;
    private UIPlayTween playTween;
    /// <summary>
    /// Static, so it is shared by every instance and must be set before the UI opens.
    /// </summary>
    private static Dictionary<int, List<int>> openLockSkillInfoDic;
    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new OpenSkillLockTipsUINode();
        ui.InitListen(transform);
        playTween = GetComponent<UIPlayTween>();
        ui.m_Button_OKButton.onClick = OnOKlick;
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        // Checks GameData's dictionary rather than the static field. If it is null, the OK path
        // closes the UI at once.
        if (Singleton<GameData>.Instance.OpenLockSkillInfoDic == null)
        {
            OnOKlick(null);
            return;
        }
        RefreshUI();
        if(playTween != null)
        {
            playTween.resetOnPlay = true;
            playTween.Play(true);
        }
    }
    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
    }
    private void OnOKlick(BaseUIButton obj)
    {
        // Example: for the list [5,10], opening shows level 5 and leaves [10]. OK shows 10 and
        // leaves [], and the next OK closes.
        if (openLockSkillInfoDic != null && openLockSkillInfoDic.ContainsKey(Singleton<PlayerSetting>.Instance.SelectRoleJob))
        {
            if (openLockSkillInfoDic[Singleton<PlayerSetting>.Instance.SelectRoleJob].Count > 0 )
            {
                RefreshUI();
            }
            else
            {
                Singleton<UIManager>.Instance.CloseUI<UIOpenSkillLockTips>();
            }
            return;
        }
        Singleton<UIManager>.Instance.CloseUI<UIOpenSkillLockTips>();
    }

    public static void SetOpenLockSkillInfoDic(Dictionary<int, List<int>> dic)
    {
        openLockSkillInfoDic = dic;
    }

    private void RefreshUI()
    {
        if (openLockSkillInfoDic == null)
        {
            return;
        }
        int position = Singleton<PlayerSetting>.Instance.SelectRoleJob;
        if (!openLockSkillInfoDic.ContainsKey(position))
        {
            return;
        }
        if (openLockSkillInfoDic[position] == null || openLockSkillInfoDic[position].Count == 0)
        {
            return;
        }
        // Works on a copy: the first level is removed from the copy and the copy is stored back,
        // so the entry shrinks by one.
        List<int> openLockSkillInfos = new List<int>();
        openLockSkillInfos.AddRange(openLockSkillInfoDic[position]);
        int nextLvl = openLockSkillInfoDic[position][0];
        switch (position)
        {
            // Only jobs 1–3 set a title; any other job keeps the previous text.
            case 1:
                ui.Label_Title.text = "前锋技能解锁";
                break;
            case 2:
                ui.Label_Title.text = "中场技能解锁";
                break;
            case 3:
                ui.Label_Title.text = "后卫技能解锁";
                break;
        }
        SkillUnlockConfig skillUnlockConfig = ConfigManager.GetSkillUnlockConfigByLevel(position, nextLvl);
        // With no unlock config for this job and level, the icon, background and texts are cleared
        // but the level is still used up.
        if (skillUnlockConfig == null)
        {
            ui.Sprite_Skill.spriteName = string.Empty;
            ui.Sprite_SkillBg.spriteName = string.Empty;
            ui.Label_Content.text = string.Empty;
            ui.Label_Name.text = string.Empty;
        }
        else
        {
            int skillId = skillUnlockConfig.SkillId;
            SkillConfig skillConfig = ConfigManager.GetSkillConfigById(skillId);
            string _name = string.Empty;
            string _icon = string.Empty;
            string skillBgName = string.Empty;
            string _descript = string.Empty;
            if (skillConfig != null)
            {
                _name = skillConfig.Name;
                _icon = skillConfig.Icon;
                skillBgName = UIUtil.GetSkillCircleColorNameById(skillConfig.SkillType);
                _descript = skillConfig.Descript;
            }
            ui.Sprite_SkillBg.spriteName = skillBgName;
            ui.Sprite_Skill.spriteName = _icon;
            ui.Label_Name.text = _name;
            ui.Label_Content.text = _descript;
        }
        openLockSkillInfos.RemoveAt(0);
        openLockSkillInfoDic[position] = openLockSkillInfos;
        // Once this job's list is empty, GameData's unlock info is cleared as well.
        if (openLockSkillInfoDic == null || openLockSkillInfoDic[position].Count == 0)
        {
            Singleton<GameData>.Instance.ClearOpenLockSkillInfo();
        }
    }
}
