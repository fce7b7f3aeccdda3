/*
 * Shows an animated auto-managed tip in the match HUD, hidden at construction and on Reset, and
 * toggled whenever the AIManaged match event fires.
 */
using UnityEngine;
using Game;

public class UIAITip
{

    private MatchUINode node;
    private UITextAnim txtanim;
    public UIAITip(MatchUINode node)
    {
        this.node = node;
        this.txtanim = node.Label_AITip.gameObject.AddComponent<UITextAnim>();
        this.txtanim.Interval = 0.3f;
        this.txtanim.Txts = new string[]{
            "自动托管中",
            "自动托管中.",
            "自动托管中..",
            "自动托管中..."
        };
        this.node.GameObj_AITip.gameObject.SetActive(false);

        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.AIManaged, OnAIManaged);
    }

    public void Reset()
    {
            this.node.GameObj_AITip.gameObject.SetActive(false);
    }

    void OnAIManaged(MatchEventData data)
    {
        // The payload is ignored; visibility is re-read from the global IsAIManaged flag.
        node.GameObj_AITip.SetActive(Singleton<GameData>.Instance.IsAIManaged);
    }
}
