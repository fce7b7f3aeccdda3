/*
 * Shows the emotion picker. ShowBox stores a pick callback and a finish callback in static fields
 * and opens the UI, OnAwake binds widgets and the close button, and OnOpen plays the tween and
 * fills the grid with one item per emotion config. OnDoomEmotion forwards a picked id to the
 * stored callback; closing calls the finish callback, clears both, and closes the UI after the
 * reverse tween.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


public class UIEmotionChoose : BaseUI
{
    private EmotionChooseUINode ui;
    private static UIEmotionChoose instance;
    /// <summary>
    /// Static so ShowBox can set it before the instance exists; it is reset to null on close.
    /// </summary>
    private static Action<int> doomfunc;
    private static Action finishtfunc;
    private UIPlayTween playTween;

    public static UIEmotionChoose Instance {
        get {
            return instance;
        }
    }

    protected override void OnAwake()
    {
        base.OnAwake();

        ui = new EmotionChooseUINode();
        ui.InitListen(this.transform);
        instance = this;


        playTween = ui.GameObj_PlayTween.GetComponent<UIPlayTween>();
        ui.m_Button_Close.onClick = OnCloseClick;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        if (playTween != null){
            playTween.resetOnPlay = true;
            playTween.Play(true);
        }
        RefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
    }

    //关闭
    public void OnCloseClick(BaseUIButton btn)
    {
        // The finish callback runs before the callbacks are cleared, so a second close click does
        // not call it again.
        if (finishtfunc != null)
        {
            finishtfunc();
        }
        finishtfunc = null;
        doomfunc = null;
        if (playTween != null){
            playTween.resetOnPlay = true;
            playTween.Play(false);
            // Closing waits for the reverse tween to finish so the panel animates out; without a
            // tween it closes at once.
            EventDelegate.Add(playTween.onFinished, new EventDelegate.Callback(() =>
            {
                Singleton<UIManager>.Instance.CloseUI<UIEmotionChoose>();
            }));
        }
        else{
            Singleton<UIManager>.Instance.CloseUI<UIEmotionChoose>();
        }
    }

    public static void ShowBox(Action<int> doomFunc = null, Action onDelFunc = null, Action onFinish = null)
    {

        doomfunc = doomFunc;
        finishtfunc = onFinish;
        Singleton<UIManager>.Instance.OpenUI<UIEmotionChoose>();
    }

    public void OnDoomEmotion(int id)
    {
        if (doomfunc != null)
        {
            doomfunc(id);
        }
    }

    private void RefreshUI()
    {
        List<EmotionConfig> list = ConfigManager.emotionConfig.GetList();
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            GameObject go = GameObject.Instantiate<GameObject>(ui.Obj_Item_ChatEmotionChooseItem);
            UIUtil.AddChild(ui.Grid_EmotionItem.transform, go);
            ChatEmotionChooseItem chatEmoItem = go.AddComponent<ChatEmotionChooseItem>();
            chatEmoItem.SetInfo(list[i]);
        }

        // Asks the grid to lay out the newly added items.
        ui.Grid_EmotionItem.repositionNow = true;
    }
}
