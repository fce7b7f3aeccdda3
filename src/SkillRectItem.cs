/*
 * Shows one skill cell in the skill choose view. The skill config gives the name, icon and ring
 * colour, and the unlock config, compared with the level of UIRoleChoose's current job, decides
 * the lock overlay. GameData's unlocked-skill list for job_id decides the new marker. SetDoom
 * toggles the equip markers, and a click reports the skill id and lock state to UIRoleSkillChoose.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillRectItem : BaseUIItem{

    private SkillRectItemUINode ui;
   
    private int skill_id ;

    private int job_id ; //--- 对应英雄 

    private bool isLock ; 

    public  SkillRectItem(){

    }
    //---技能初始信息
    public void SetInfomation( int skill_id,int job){
        if(ui == null){
            ui = new SkillRectItemUINode();
            ui.InitListen(transform);
            ui.m_Button_Skill.onClick = OnClickItem;
        }
        SetDoom(false);
        this.skill_id = skill_id;
        // job_id must be set before CheckNewTip, because that method looks up the new-skill list
        // by this field.
        this.job_id = job ;
        SkillConfig sc = ConfigManager.GetSkillConfigById(skill_id);

        string skillName =string.Empty ;
        string skillIcon = string.Empty ;
        string skillColor = string.Empty;
        if(sc != null){
            skillName = sc.Name ;
            skillIcon = sc.Icon ;
            skillColor = UIUtil.GetSkillCircleColorNameById(sc.SkillType);
        }
        ui.Sprite_Bg.spriteName = skillColor;

        ui.Label_SkillName.text = skillName;
        ui.Sprite_SkillIcon.spriteName = skillIcon;

        isLock = false;
        int userLevel = Singleton<GameData>.Instance.GetUserJobLevel(UIRoleChoose.Instance.curJobId);
        SkillUnlockConfig skillUnlock_config = ConfigManager.GetSkillUnlockConfigBySkillId(UIRoleChoose.Instance.curJobId,skill_id);

        // For example, an unlock Level of 10 with a user level of 7 locks the skill and shows
        // "Lv.10". With no config or a level at or below the user's, the overlay is hidden.
        if(skillUnlock_config != null && skillUnlock_config.Level > userLevel){
            isLock = true;
            ui.GameObj_OnLock.SetActive(true);
            if(skillUnlock_config == null){
                ui.Label_OnLock.text = "Lv. ?";
                Debuger.Log("---->>> 解锁技能配置出错  " + skill_id , LogColor.yellow );
            } else {
                ui.Label_OnLock.text = "Lv." + skillUnlock_config.Level ;
            }
        }else if (skillUnlock_config == null || skillUnlock_config.Level <= userLevel){
            ui.GameObj_OnLock.SetActive(false);
        }

        CheckNewTip(skill_id);
    }
	
    //---检查new 
    void CheckNewTip(int skill_id){
       if(ui == null){
          return ;
       }
       Dictionary<int,List<int>> unlock_skill_new = Singleton<GameData>.Instance.UserUnlockSkilDic;
       // A missing job entry or a null list returns without touching the new marker.
       if(unlock_skill_new == null || !unlock_skill_new.ContainsKey(job_id)){
           return ;
       }
       List<int> job_skill_list = unlock_skill_new[job_id];
       if(job_skill_list == null){
           return ;
       }
       if(job_skill_list.Contains(skill_id)){
           ui.GameObj_New.SetActive(true);
       }else {
           ui.GameObj_New.SetActive(false);
       }
    }
    
    //--设置装备显示或隐藏
    public void SetDoom(bool isDoom){
      ui.GameObj_OnDoom.SetActive(isDoom);
      // A locked skill keeps its equip marker as it was; only the doom marker follows isDoom.
      if (!isLock)
      {
          ui.GameObj_OnEquip.SetActive(isDoom);
      }      
    }

    void OnClickItem(BaseUIButton btn){
       UIRoleSkillChoose.Instance.OnClickItem(skill_id, isLock);
    }
}
