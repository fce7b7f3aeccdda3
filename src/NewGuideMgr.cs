/*
 * Decides whether the new-player guide is finished, using the server's guide index and the locally
 * stored guide id. It also picks the tutorial game mode and shows or hides the guide UI.
 * CheckNewGuideFinish stores the local step in curGuideType, which CheckOpenNewGuide reads, so
 * calling it first makes that check see the current step. A server index of -1 overrides both and
 * forces the default mode.
 */
using UnityEngine;
using message;
using EvveMex;
using Game;

public class NewGuideMgr :  TSingleton<NewGuideMgr>
{
    /// <summary>
    /// index为-1时,客户端不检测该guideId,进入新手引导,当index不为-1时,服务器需要记录index到PassInfo中,检测默认为-1
    /// </summary>
    public const int NewGuideMark_Finish = -1;

    /// <summary>
    /// 根据本地客户端的guideID, 检查当前的新手引导应该走到哪儿.
    /// </summary>
    public NewGuideType curGuideType;


    public bool IsFinishNewGuide
    {
        get
        {
            // Finished when the server reports -1 or the local guide id is 7 or more; the setter
            // stores nothing.
            return Singleton<GameData>.Instance.NewGuideIndex == NewGuideMark_Finish || (Singleton<PlayerSetting>.Instance.NewGuideId >= 7);
        }
        private set
        {
            
        }
    }

    private bool serverGuideOk
    {
        get
        {
            return Singleton<GameData>.Instance.NewGuideIndex == NewGuideMark_Finish;
        }
        set
        {
            
        }
    }


    public void CheckNewGuideFinish()
    {
        if (serverGuideOk)
        {
            Singleton<GameModule>.Instance.gameModeDetail = GameModeDetail.Default;
            return;
        }
        // Casts the local id to a guide type; an id with no matching case below leaves
        // gameModeDetail unchanged.
        curGuideType = (NewGuideType)Singleton<PlayerSetting>.Instance.NewGuideId;

        switch (curGuideType)
        {
            case NewGuideType.Instruction: //第三关
            case NewGuideType.Welcome: //第一关白板
            case NewGuideType.TutorialDribble:  //导切
                Singleton<GameModule>.Instance.gameModeDetail = GameModeDetail.TutorialDribble;
                break;
            case NewGuideType.TutorialPass1:  //传球 ->射门
                Singleton<GameModule>.Instance.gameModeDetail = GameModeDetail.TutorialPassBase;
                break;
            case NewGuideType.TutorialFinish:
                Singleton<GameModule>.Instance.gameModeDetail = GameModeDetail.Default;
                break;
        }
    }

    public void CheckOpenNewGuide()
    {
        if (serverGuideOk)
        {
            Singleton<GameModule>.Instance.gameModeDetail = GameModeDetail.Default;
            return;
        }
        // Opens the guide UI only in tutorial mode before the final step; every other case closes
        // it.
        if (MatchData.CurrentMode == GameMode.Tutorial && curGuideType != NewGuideType.TutorialFinish)
        {
            Singleton<UIManager>.Instance.OpenUI<UINewGuide>();
        }
        else
        {
            Singleton<UIManager>.Instance.CloseUI<UINewGuide>();
        }
    }

    public void RequestPauseGame(bool isPause)
    {
        m_pause_game_tos tos = new m_pause_game_tos();
        tos.yes = isPause;
        // Sends the pause flag through NetManager under the PauseGame message id.
        TSingleton<NetManager>.Instance.Send((int)MsgType.PauseGame, tos);
    }
}
