/*
 * Fills one row of the relation list with a follow, fan, rival or blacklist entry from a server
 * message, and handles the row's button clicks. SetInitInfo must run first, because it builds the
 * UI node, wires every button callback and caches the tween parts of the More menu, and each
 * Set...Info method then uses ui without a null check. The Set...Info methods store role_id,
 * new_account, note_name and index, which the click, unfollow, rename and private chat handlers
 * read later. The More menu's open state is kept in isOpenMoreBtn and always changes together with
 * a morePlayTween play; unfollow and rename close the menu before they act.
 */
using UnityEngine;
using message;

public class RelationItem : BaseUIItem {

	private RelationItemUINode ui;

    private UICupShortInfo cupShortInfoUI;

    private ulong  role_id;

    private string new_account;

    private string note_name; 

    /// <summary>
    /// Chat target handed to the private chat panel. Only the follow and fans setters fill it;
    /// rival and blacklist rows hide the chat button instead.
    /// </summary>
    private TempPrivateChat tempUser; 

    /// <summary>
    /// Row position set by the list owner and sent back to UIRelation in OnClickItem.
    /// </summary>
    private int index;
    
    private UIPlayTween  morePlayTween;

    /// <summary>
    /// True after the More tween was played forward. Every handler checks it together with
    /// morePlayTween before it plays the tween in the other direction.
    /// </summary>
    private bool isOpenMoreBtn;

    private UIWidget mWidget;

    //--- 状态颜色 
    private Color state_online_color = new Color(147f/255f,1f,231f/255f,1f); 
    
    /// <summary>
    /// GetState uses this colour for states 2 to 6. The online colour is used only for state 1, and
    /// the grey outline colour for state 0 and any unknown value.
    /// </summary>
    private Color state_onwatch_color = new Color(1f,230f/255f,140f/255f,1f);

    private Color state_outline_color = new Color(153f/255f,153f/255f,153f/255f,1f);  
    
    /// <summary>
    /// ResetNickName picks SingleLocalPos (y -9) when the nickname label is empty and TwoLocalPos
    /// (y 0) when it has text.
    /// </summary>
    private Vector3 SingleLocalPos = new Vector3(-330f, -9f, 0f);
    
    private Vector3 TwoLocalPos    = new Vector3(-330f, 0f, 0f);

    //--设置信息-- 
    public void  SetInitInfo(){
        // The UI is built only on the first call. Later calls only hide the info block and clear
        // role_id and note_name, so a reused row carries no identity until a Set...Info call fills
        // it.
        if(ui == null){
            InitUI();
            morePlayTween = ui.GameObj_MoreBtnRoot.GetComponent<UIPlayTween>();
            mWidget = ui.GameObj_MoreBtnTween.GetComponent<UIWidget>();
            ui.GameObj_New.SetActive(false);
            ui.GameObj_MoreBtnRoot.SetActive(false);
            isOpenMoreBtn = false;
        }
        ui.GameObj_Info.SetActive(false);
        role_id = 0;
        note_name = string.Empty;
    }


    void InitUI(){
        ui = new RelationItemUINode();
        ui.InitListen(transform);
        ui.m_Button_OnClickItem.onClick = OnClickItem;
        ui.m_Button_OnClickItem.onPress = OnPressItem;
        ui.m_Button_More.onClick = OnMoreItemClick;
        ui.m_Button_CloseMore.onClick = OnCloseMoreItemClik;
        ui.m_Button_UnFollow.onClick = OnUnFollow;
        ui.m_Button_SetRemark.onClick = OnModifyNoteName;

        ui.m_Button_PrivateChat.onClick = OnPrivateChatButton;

        // The cup summary component is added once here. Follow and fans rows show it and call
        // Init; rival and blacklist rows hide it.
        cupShortInfoUI = ui.Obj_UI_CupShortInfo.AddComponent<UICupShortInfo>();
        ui.Obj_UI_CupShortInfo.SetActive(false);
    }

    //--动画状态初始化
    public void InitTweenState(){
       // Only the flag is reset, not the tween. Setting the widget alpha to 0 makes the More panel
       // invisible at once, so a row bound to new data starts with its menu closed and unseen.
       if(morePlayTween != null){
           isOpenMoreBtn = false;
       }
       if(mWidget != null){
          mWidget.alpha = 0;
       }
    }

    //---------关注列表 
    public void SetFollowUserInfo(RetFollowList.FollowUser data,int indx){
       // A new TempPrivateChat is made before the null check, so a null-data row never keeps the
       // previous entry's chat target.
       tempUser = new TempPrivateChat();
       ui.GameObj_New.SetActive(false);
       ui.m_Button_More.gameObject.SetActive(true) ;
       ui.GameObj_MoreBtnRoot.SetActive(true);
       InitTweenState();
       index = indx ;
       ui.Label_Number.text = string.Empty ;
       // Null data gives a row with "---" texts, no icon and no sex marker. role_id becomes 0,
       // which makes OnUnFollow return before it asks anything.
       if(data == null){
          ui.Label_Name.text = "---";
          ui.Label_Number.text = string.Empty ;
          ui.Label_State.text = "---" ;
          ui.Label_NickName.text = string.Empty ;
          ui.Texture_Icon.mainTexture = null;
          ui.GameObj_Man.SetActive(false);
          ui.GameObj_Woman.SetActive(false);
          role_id=0;
          return ;
       }

       tempUser.Id = data.RoleId;
       tempUser.NewAccount = data.NewAccount;

       role_id = data.RoleId ;
       new_account = data.NewAccount ;
       note_name   = string.Empty ;
       // A note name is wrapped in parentheses, for example "Ace" becomes "(Ace)". An empty note
       // leaves the nickname label empty, and ResetNickName later reads that label to place the
       // name group.
       if (!string.IsNullOrEmpty(data.NoteName)){
           note_name = "(" + data.NoteName + ")" ;
       }      
       ui.Label_Name.text = data.NewAccount ; 
       ui.Label_NickName.text = note_name ;
       Texture tex = UIUtil.GetHeadTex((int)data.Icon,false);
       ui.Texture_Icon.mainTexture = tex;
       ui.Label_State.text = GetState(data.State);
       // FollowState 1 shows the mutual marker. Sex 0 shows the man icon, and any other value
       // shows the woman icon.
       bool isBoth = data.FollowState == 1  ;
       ui.GameObj_Both.SetActive(isBoth);
       bool isMan = data.Sex == 0 ;
       ui.GameObj_Man.SetActive(isMan);
       ui.GameObj_Woman.SetActive(!isMan);

       ui.Label_Number.text = string.Empty;

       ui.GameObj_Info.SetActive(true);
       ui.m_Button_UnFollow.gameObject.SetActive(true);

       // This must come after Label_NickName is set, because the chosen position depends on that
       // label's text.
       ResetNickName();

       ui.Obj_UI_CupShortInfo.SetActive(true);
       cupShortInfoUI.Init((int)data.RankLevel,(int)data.RankScores);

       // The chat button is shown only for State 1. Every other state, including the in-game
       // states 2 to 6, hides it.
       bool isOnline = data.State == 1 ;
       ui.m_Button_PrivateChat.gameObject.SetActive(isOnline);
    }


    //------ 粉丝列表 
    public void SetFansUserInfo(RetFansList.FanUser data,int indx){
       tempUser = new TempPrivateChat();
       ui.GameObj_New.SetActive(false);
       // Fan rows hide the More button and its menu root, unlike follow rows.
       ui.m_Button_More.gameObject.SetActive(false) ;
       ui.GameObj_MoreBtnRoot.SetActive(false);
       InitTweenState();
       index = indx ;
       ui.Label_Number.text = string.Empty ;
       if(data == null){
          ui.Label_Name.text = "---";
          ui.Label_Number.text = string.Empty ;
          ui.Label_State.text = "---" ;
          ui.Label_NickName.text = string.Empty ;
          ui.Texture_Icon.mainTexture = null;
          ui.GameObj_Man.SetActive(false);
          ui.GameObj_Woman.SetActive(false);
          role_id=0;
          return ;
       }

       tempUser.Id = data.RoleId;
       tempUser.NewAccount = data.NewAccount;

       role_id = data.RoleId ;
       new_account = data.NewAccount ;
       note_name   = string.Empty ;
       if (!string.IsNullOrEmpty(data.NoteName))
       {
           note_name = "(" + data.NoteName + ")";
       }      
       ui.Label_Name.text = data.NewAccount ; 
       ui.Label_NickName.text = note_name ;
       Texture tex = UIUtil.GetHeadTex((int)data.Icon,false);
       ui.Texture_Icon.mainTexture = tex;
       ui.Label_State.text = GetState(data.State);
       bool isBoth = data.FollowState == 1  ;
       ui.GameObj_Both.SetActive(isBoth);
       bool isMan = data.Sex == 0 ;
       ui.GameObj_Man.SetActive(isMan);
       ui.GameObj_Woman.SetActive(!isMan);

       ui.Label_Number.text = string.Empty;

       ui.GameObj_Info.SetActive(true);

       ResetNickName();

       bool isOnline = data.State == 1;
       ui.m_Button_PrivateChat.gameObject.SetActive(isOnline);

       ui.Obj_UI_CupShortInfo.SetActive(true);
       // Fan entries carry the cup data in Level and Score, not in RankLevel and RankScores.
       cupShortInfoUI.Init((int)data.Level,(int)data.Score);
    }

    //-------- 对手列表 
    public void  SetRivalsUserInfo(RetRivalsList.RivalUser data,int indx){
       // Rival rows hide the chat button, the cup summary and the More menu before the null check,
       // so a null-data row shows none of them either. tempUser is not touched here.
       ui.m_Button_PrivateChat.gameObject.SetActive(false);
            
       ui.Obj_UI_CupShortInfo.SetActive(false);
       ui.GameObj_New.SetActive(false);
       ui.m_Button_More.gameObject.SetActive(false) ;
       ui.GameObj_MoreBtnRoot.SetActive(false);
       InitTweenState();
       index = indx ;
       ui.Label_Number.text = string.Empty ;
       if(data == null){
          ui.Label_Name.text = "---";
          ui.Label_Number.text = string.Empty ;
          ui.Label_State.text = "---" ;
          ui.Label_NickName.text = string.Empty ;
          ui.Texture_Icon.mainTexture = null;
          ui.GameObj_Man.SetActive(false);
          ui.GameObj_Woman.SetActive(false);
          role_id=0;
          return ;
       }
       role_id = data.RoleId ;
       new_account = data.NewAccount ;
       note_name   = string.Empty ;
       if (!string.IsNullOrEmpty(data.NoteName))
       {
           note_name = "(" + data.NoteName + ")";
       }      
       ui.Label_Name.text = data.NewAccount ; 
       ui.Label_NickName.text = note_name ;
       Texture tex = UIUtil.GetHeadTex((int)data.Icon,false);
       ui.Texture_Icon.mainTexture = tex;
       ui.Label_State.text = GetState(data.State);
       ui.GameObj_Both.SetActive(false);

       // The number label shows WinMeCount in this format; for example, 3 gives " 3 场".
       string my_win_format = " {0} 场";

       ui.Label_Number.text = string.Format(my_win_format,data.WinMeCount);
       bool isMan = data.Sex == 0 ;
       ui.GameObj_Man.SetActive(isMan);
       ui.GameObj_Woman.SetActive(!isMan);

       ui.GameObj_Info.SetActive(true);

       ResetNickName();
    }

    //---- 黑名单 
    public void SetBlackListInfo(RetBlacksList.BlackUser data, int indx)
    {
        ui.m_Button_PrivateChat.gameObject.SetActive(false);

        ui.Obj_UI_CupShortInfo.SetActive(false);
        ui.GameObj_New.SetActive(false);
        ui.m_Button_More.gameObject.SetActive(false) ;
        ui.GameObj_MoreBtnRoot.SetActive(false);
        InitTweenState();
        index = indx ;
        ui.Label_Number.text = string.Empty ;
        if(data == null){
          ui.Label_Name.text = "---";
          ui.Label_Number.text = string.Empty ;
          ui.Label_State.text = "---" ;
          ui.Label_NickName.text = string.Empty ;
          ui.Texture_Icon.mainTexture = null;
          ui.GameObj_Man.SetActive(false);
          ui.GameObj_Woman.SetActive(false);
          role_id=0;
          return ;
       }
       role_id = data.RoleId ;
       new_account = data.NewAccount ;
       // A blacklist entry never gets a note name. The nickname label stays empty, and
       // ResetNickName picks the single-line position.
       note_name   = string.Empty ;

       ui.Label_Name.text = data.NewAccount ; 
       ui.Label_NickName.text = note_name ;
       ui.Label_State.text = GetState(data.State); ;
       Texture tex = UIUtil.GetHeadTex((int)data.Icon,false);
       ui.Texture_Icon.mainTexture = tex;
       ui.GameObj_Both.SetActive(false);
       bool isMan = data.Sex == 0 ;
       ui.GameObj_Man.SetActive(isMan);
       ui.GameObj_Woman.SetActive(!isMan);

       ui.Label_Number.text = string.Empty;

       ui.GameObj_Info.SetActive(true);

       ResetNickName();
    }

    //----按键回调
    void OnPressItem(BaseUIButton btn,bool isPress){
      // The highlight follows the press state: it is shown while pressed and hidden on release.
      if(ui != null){
         ui.GameObj_high.SetActive(isPress);
      }
    }

    //--单击列表
    void  OnClickItem(BaseUIButton btn){
        // Forwards role_id and index to UIRelation. For a null-data row, role_id is 0.
        UIRelation.Instance.OnClickItem(role_id, index);
    }

    //----设置new 提示 
    public void SetNewFansTip(bool isShow){
       // The check is needed because this can be called before SetInitInfo has built the UI.
       if(ui == null){
          Debuger.Log("---->>> ui ==null ");
          return ;
       }
       ui.GameObj_New.SetActive(isShow);

    }
    
    //---获取玩家状态----
    public  string GetState(uint  index){
        // Colours the state label as a side effect and returns the text, so callers assign the
        // result to Label_State. For example, 4 gives the team text in the watch colour, and 9
        // falls to the default and gives the offline text in grey. ui must already exist.
        switch (index)
        {
            case 0:
                ui.Label_State.color = state_outline_color;
                return "离线";
            case 1:
                ui.Label_State.color = state_online_color;
                return  "在线";
            case 2:
                ui.Label_State.color = state_onwatch_color;
                return  "游戏中";
            case 3:
                ui.Label_State.color = state_onwatch_color;
                return  "团战中";
            case 4:
                ui.Label_State.color = state_onwatch_color;
                return  "组队";
            case 5:
                ui.Label_State.color = state_onwatch_color;
                return  "邀请";
            case 6:
                ui.Label_State.color = state_onwatch_color;
                return  "自建房间";
            default:
                ui.Label_State.color = state_outline_color;
                return  "离线";
        }

    }


    //--- 打开关闭， 下方按钮事件 
    void OnMoreItemClick(BaseUIButton btn)
    {
        // Toggles the menu. When closed, it plays forward from the start (resetOnPlay) and shows
        // the close button; when open, it plays back. Without a tween, nothing happens.
        if (!isOpenMoreBtn && morePlayTween != null)
        {
            morePlayTween.resetOnPlay = true;
            morePlayTween.Play(true);
            isOpenMoreBtn = true;
            ui.m_Button_CloseMore.gameObject.SetActive(true);
        }
        else if (isOpenMoreBtn && morePlayTween != null)
        {
            morePlayTween.Play(false);
            isOpenMoreBtn = false;
        }
    }

    /// <summary>
    /// Toggles the menu the same way as OnMoreItemClick, then hides the close button in every case.
    /// </summary>
    void OnCloseMoreItemClik(BaseUIButton btn)
    {
        if (!isOpenMoreBtn && morePlayTween != null)
        {
            morePlayTween.resetOnPlay = true;
            morePlayTween.Play(true);
            isOpenMoreBtn = true;
        }
        else if (isOpenMoreBtn && morePlayTween != null)
        {
            morePlayTween.Play(false);
            isOpenMoreBtn = false;
        }
        ui.m_Button_CloseMore.gameObject.SetActive(false);
    }

    //---添加关注-- 
    void OnAddFollow(BaseUIButton btn)
    {

    }
    //-取消关注--
    void OnUnFollow(BaseUIButton btn)
    {
        // An open menu is closed first. Then role_id 0 from a null-data row stops the method
        // before the confirm box is shown.
        if (isOpenMoreBtn && morePlayTween != null)
        {
            morePlayTween.Play(false);
            isOpenMoreBtn = false;
            ui.m_Button_CloseMore.gameObject.SetActive(false);
        }
        if (role_id == 0)
        {
            return;
        }
        string content = "确认要取消关注吗？";
        // The unfollow request is sent only from the confirm callback; the other callback does
        // nothing.
        UIMessageBox.ShowBox(content, "取消关注", "确认修改", "关闭", () =>
            {
                RequestUnFollow();
            }, () =>
            {

            });
    }

    void RequestUnFollow()
    {
        Singleton<GameModule>.Instance.RequestUnFollow(role_id, (RetErrorMsg err) =>
        {
            // RetCode 0 reloads the relation page through UIRelation. A positive code shows an
            // error tip, and zero or negative failure codes show nothing.
            if (err.RetCode == 0)
            {
                UIRelation.Instance.RefreshUIPage();
            }
            else
            {
                if (err.RetCode > 0)
                {
                    Singleton<UIManager>.Instance.ShowErrTip(err);
                }
            }
        });
    }

    //---修改备注名---
    void OnModifyNoteName(BaseUIButton btn)
    {
        if (isOpenMoreBtn && morePlayTween != null)
        {
            morePlayTween.Play(false);
            isOpenMoreBtn = false;
            ui.m_Button_CloseMore.gameObject.SetActive(false);
        }
        UIUserBox.ShowBox("修改备注名", "请输入对方备注名", (string str) =>
        {
            // A name that fails GameUtil.IsLegalName is dropped without a request. An accepted
            // name is stored raw in note_name before the request, because the reply callback
            // builds the labels from it.
            bool isOk = GameUtil.IsLegalName(str);
            if (!isOk)
            {
                return;
            }
            note_name = str;
            RequestModifyNoteName(str);
        },true,UserBoxInputType.String_Limit_4);
    }

   

    void RequestModifyNoteName(string notename)
    {
        Debuger.Log("----->>> 设置备注名  RequestModifyNoteName  ***********  " + notename);
        Singleton<GameModule>.Instance.RequestReNameUserNoteName(role_id, notename, SetReNoteNameCall);
    }

    void SetReNoteNameCall(MsgRename msg, RetErrorMsg err)
    {

        // A non-null msg counts as success, and the labels are rebuilt from new_account and
        // note_name; an empty note_name clears the nickname. The error check is separate, so both
        // branches can run for one reply.
        if (msg != null)
        {
            if (string.IsNullOrEmpty(note_name))
            {
                ui.Label_Name.text = new_account;
                ui.Label_NickName.text = string.Empty;
            }
            else
            {
                ui.Label_Name.text = new_account;
                ui.Label_NickName.text = " (" + note_name + ")";
            }
            Singleton<UIManager>.Instance.ShowTip("修改成功! ");
        }
        if (err != null && err.RetCode > 0)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
            Debuger.Log("----->>修改失败  " + err.RetCode, LogColor.red);
        }

        // Runs on success and on failure, so the name group position matches whatever the nickname
        // label holds now.
        ResetNickName();
    }

    void ResetNickName()
    {
        if (string.IsNullOrEmpty(ui.Label_NickName.text))
        {
            ui.Trans_NameGroup.localPosition = SingleLocalPos;
        }
        else
        {
            ui.Trans_NameGroup.localPosition = TwoLocalPos;
        }
    }

    void OnPrivateChatButton(BaseUIButton btn)
    {
        // tempUser stays null until a follow or fans setter has run, and an Id of 0 also stops the
        // method here.
        if (tempUser == null)
        {
            return;
        }

        if (tempUser.Id == 0)
        {
            return;
        }

        // The target is passed through a static field on UIPrivateChatPanel, so it has to be set
        // before UILogin opens the chat window.
        UIPrivateChatPanel.TempChatUser = tempUser;
        UILogin.Instance.OpenChatWindow();
    }

}
