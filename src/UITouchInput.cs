using Game;
using message;

/// <summary>
/// Touch input: Button_ToggleInput0 switches the match input mode between the joystick (Normal)
/// and taps and slides on the pitch (Casual), and tells the match server. In Casual mode
/// GameObj_TouchInput shows, and its MatchTouchInput reads the gestures.
/// </summary>
public class UITouchInput
{
    private MatchUINode node;

    public UITouchInput(MatchUINode node)
    {
        this.node = node;
        node.GameObj_TouchInput.AddComponent<MatchTouchInput>();
        node.m_Button_ToggleInput0.onClick = OnToggleInput;
    }

    private void OnToggleInput(BaseUIButton btn)
    {
        MatchData.CurrentInputMode = MatchData.CurrentInputMode == MatchInputMode.Normal ? MatchInputMode.Casual : MatchInputMode.Normal;
        Singleton<GameModule>.Instance.SendInputMode(MatchData.CurrentInputMode);
    }

    public void Update()
    {
        node.GameObj_TouchInput.SetActive(MatchData.CurrentInputMode == MatchInputMode.Casual);
    }
}
