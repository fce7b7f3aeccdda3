/*
 * Shows a job's level and head icon in the role choose list. index stores the job, the level label
 * reads the user's level for that job from GameData, and the texture comes from the avatar body
 * for that position. With no avatar, the icon is cleared after the level is written.
 */
using UnityEngine;

public class RoleChooseIconItem  : BaseUIItem{

    private RoleChooseIconItemUINode ui ;
    public int  index {get;private set;}

    public void SetUINode(RoleChooseIconItemUINode uiNode){
        ui = uiNode;
    }
    
    public void SetItemInfo(int job){
        if(ui == null){
            ui = new RoleChooseIconItemUINode();
            ui.InitListen(transform);
        }
        index = job;
        int man_index = Singleton<GameData>.Instance.GetUserJobLevel(job);
        
        ui.Label_Level.text = "Lv." + man_index;
        message.m_role_avatar man = Singleton<GameData>.Instance.GetAvatarByPosition(job);
        
        if(man == null){
             ui.Texture_Icon.mainTexture = null;
             return;
        }
        Debuger.Log("---->>> job   " + job + "  body " + man.body + " ********************");
        ui.Texture_Icon.mainTexture = UIUtil.GetAvatarModelHeadTex(man.body);
    }

}
