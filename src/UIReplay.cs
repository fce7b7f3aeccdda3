
/// <summary>
/// Shows the replay overlay and skip button on the Replay event and hides the overlay on
/// Replay_Finish. Skipping plays a sound, asks MatchReplayer to skip and hides only the button; the
/// overlay stays until Replay_Finish arrives. Subscriptions are made once, in the constructor.
/// </summary>
public class UIReplay
{
    private MatchUINode node;

    public UIReplay(MatchUINode node)
    {
        this.node = node;
        node.GameObj_Replay.SetActive(false);
        node.m_Button_SkipReplay.onClick = OnReplaySkip;

        Singleton<Game.MatchEventDispatcher>.Instance.AttachEvent(Game.MatchEventKey.Replay, OnReplay);
        Singleton<Game.MatchEventDispatcher>.Instance.AttachEvent(Game.MatchEventKey.Replay_Finish, OnReplayFinish);
    }

    private void OnReplaySkip(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_endok", 1f);
        Singleton<Game.MatchReplayer>.Instance.Skip();
        node.m_Button_SkipReplay.gameObject.SetActive(false);
    }

    private void OnReplay(Game.MatchEventData data)
    {
        node.GameObj_Replay.SetActive(true);
        node.m_Button_SkipReplay.gameObject.SetActive(true);
    }

    private void OnReplayFinish(Game.MatchEventData data)
    {
        node.GameObj_Replay.SetActive(false);
    }
}
