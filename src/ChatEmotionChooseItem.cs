using UnityEngine;

/// <summary>
/// One emotion in UIEmotionChoose's grid: shows its icon; a click hands its id to the picker.
/// </summary>
public class ChatEmotionChooseItem : BaseUIItem
{
    private ChatEmotionChooseItemUINode ui;
    private EmotionConfig m_Config;

    public void SetInfo(EmotionConfig config)
    {
        if (ui == null)
        {
            ui = new ChatEmotionChooseItemUINode();
            ui.InitListen(transform);
        }
        m_Config = config;
        ui.Sprite_Emoji.spriteName = config.Icon;
        UIEventListener.Get(gameObject).onClick = OnItemClick;
    }

    private void OnItemClick(GameObject go)
    {
        UIEmotionChoose.Instance.OnDoomEmotion(m_Config.Id);
    }
}
