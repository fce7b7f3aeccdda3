/*
 * Sets up the local player's three action buttons and joystick, and reskins the buttons when ball
 * ownership moves between self, a teammate or an opponent. The constructor adds button handlers
 * with keyboard keys, picks a dynamic or fixed joystick from PlayerSetting, and subscribes to two
 * dispatcher events; Destroy unsubscribes them. Reset loads usedSkills, which OnOwnerChange passes
 * to the skill lookup. curStatus remembers the last ownership state, so repeated events for the
 * same state leave the buttons alone.
 */
using Game;
using EvveMex;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class UIPlayerInput0
{
    /// <summary>
    /// Indexed by ownership status 1 to 3; index 0 is never used by SetButtonStat.
    /// </summary>
    private readonly string[] SPRITE_BG = { string.Empty, "button_A", "button_B", "button_C" };

    /// <summary>
    /// Starting at -1 ensures the first OwnerChange always differs and builds the buttons.
    /// </summary>
    private int curStatus = -1;
    private SkillConfig[] curSkills;
    private MatchUINode node;

    private NGUIButtonHandler button1;
    private NGUIButtonHandler button2;
    private NGUIButtonHandler button3;

    private NGUIJoystick joystick;
    private NGUIJoystickFix joystickFix;

    /// <summary>
    /// Skill map from ConfigManager, refreshed by Reset and passed to GetPlayerSkill.
    /// </summary>
    private int[] usedSkills;

    public UIPlayerInput0(MatchUINode node)
    {
        this.node = node;

        // Each button gets a handler with an action name and keyboard key: K, J and Space for
        // buttons 1 to 3.
        button1 = node.m_Button_Button1.gameObject.AddComponent<NGUIButtonHandler>();
        button1.Name = "Action1";
        button1.mapkey = KeyCode.K;

        button2 = node.m_Button_Button2.gameObject.AddComponent<NGUIButtonHandler>();
        button2.Name = "Action2";
        button2.mapkey = KeyCode.J;

        button3 = node.m_Button_Button3.gameObject.AddComponent<NGUIButtonHandler>();
        button3.Name = "Action3";
        button3.mapkey = KeyCode.Space;


        int joysType = Singleton<PlayerSetting>.Instance.JoystickType;
        
        // Value 1 selects the dynamic joystick and 2 the fixed one. Any other value adds neither
        // component and leaves both objects as they are in the scene.
        switch (joysType)
        {
            case 1:
                node.GameObj_JoyStickFix.SetActive(false);
                node.GameObj_JoyStick.SetActive(true);
                joystick = node.GameObj_JoyStick.AddComponent<NGUIJoystick>();
                Debuger.Log("----------->> 摇杆设置 joysticType  NGUIJoystick  " + joysType + " 动态");
                break;
            case 2:
                node.GameObj_JoyStickFix.SetActive(true);
                node.GameObj_JoyStick.SetActive(false);
                joystickFix = node.GameObj_JoyStickFix.AddComponent<NGUIJoystickFix>();
                Debuger.Log("----------->> 摇杆设置 joysticType  NGUIJoystickFix " + joysType + " 固定摇杆");
                break;
        }


        // Only the vertical position is adjusted, through UIUtil.ComputeAdjustY.
        var pos = node.GameObj_Input.transform.position;
        node.GameObj_Input.transform.position = new Vector3(pos.x, UIUtil.ComputeAdjustY(pos.y), pos.z);

        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.OwnerChange, OnOwnerChange);
        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.InputModeChange, OnInputModeChange);
    }

    public void Reset()
    {
        // Only the dynamic joystick is reset; a fixed joystick is left as is.
        usedSkills = ConfigManager.UserSkillMap();
        if (joystick != null)
        {
            joystick.Reset();
        }
    }

    public void Destroy()
    {
        Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.OwnerChange, OnOwnerChange);
        Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.InputModeChange, OnInputModeChange);
    }

    private void OnInputModeChange(MatchEventData data)
    {
        // val0 0 switches to the dynamic joystick and 1 to the fixed one. Each branch runs only
        // while the other kind is active, so a repeated event does nothing. The old component's
        // virtual axes are destroyed before the component is removed and the new one added.
        if (data.val0 == 0 && node.GameObj_JoyStickFix.activeSelf)
        {
            node.GameObj_JoyStickFix.SetActive(false);
            node.GameObj_JoyStick.SetActive(true);
            if (joystickFix != null)
            {
                joystickFix.DestroyVirtualAxes();
                MonoBehaviour.Destroy(node.GameObj_JoyStickFix.GetComponent<NGUIJoystickFix>());
                joystickFix = null;
            }
            joystick = node.GameObj_JoyStick.AddComponent<NGUIJoystick>();
            Debuger.Log("----------->> 摇杆设置 joysticType  NGUIJoystick   动态");
        }
        else if (data.val0 == 1 && node.GameObj_JoyStick.activeSelf)
        {
            node.GameObj_JoyStickFix.SetActive(true);
            node.GameObj_JoyStick.SetActive(false);
            if (joystick != null)
            {
                joystick.DestroyVirtualAxes();
                MonoBehaviour.Destroy(node.GameObj_JoyStick.GetComponent<NGUIJoystick>());
                joystick = null;
            }
            joystickFix = node.GameObj_JoyStickFix.AddComponent<NGUIJoystickFix>();
            Debuger.Log("----------->> 摇杆设置 joysticType  NGUIJoystickFix  固定");
        }
    }

    private void OnOwnerChange(MatchEventData data)
    {
        // stat is 1 when the new owner is the local player, 2 for a teammate and 3 otherwise. val0
        // carries the owner's player id.
        var self = TSingleton<MatchPlayerManager>.Instance.SelfPlayer.PlayerPos;
        var stat = 3;
        if (Singleton<MatchData>.Instance.IsSelfTeam(data.val0))
        {
            if (Singleton<MatchData>.Instance.IsSelf(data.val0))
            {
                stat = 1;
            }
            else
            {
                stat = 2;
            }
        }

        if (curStatus == stat)
            //状态没有转换,不进行更新UI
            return;

        // Any open strength slider is closed without reporting a result, because the buttons are
        // about to change.
        UIShootStrength.Instance.CompleteShowSlider();
        curStatus = stat;
        // The lookup must return at least three skills. A skill whose Charge is 1 makes its button
        // chargeable.
        curSkills = ConfigManager.GetPlayerSkill((int) self, stat, usedSkills);

        button1.CanStrenth = curSkills[0].Charge == 1;
        button2.CanStrenth = curSkills[1].Charge == 1;
        button3.CanStrenth = curSkills[2].Charge == 1;

        SetButtonStat(stat
            , curSkills[0].Short
            , curSkills[1].Short
            , curSkills[2].Short
            , curSkills[0].Icon
            , curSkills[1].Icon
            , curSkills[2].Icon);
    }

    /// <summary>
    /// Each button needs children named Label, Button and Btn1. status indexes SPRITE_BG, so it
    /// must be 1 to 3.
    /// </summary>
    private void SetButtonStat(int status, string btn1txt, string btn2txt, string btn3txt, string sprite1txt,
        string sprite2txt, string sprite3txt)
    {
        //设置缩写文本
        button1.transform.Find("Label").GetComponent<UILabel>().text = btn1txt;
        button2.transform.Find("Label").GetComponent<UILabel>().text = btn2txt;
        button3.transform.Find("Label").GetComponent<UILabel>().text = btn3txt;

        //设置按钮图片
        button1.transform.Find("Button").GetComponent<UISprite>().spriteName = sprite1txt;
        button2.transform.Find("Button").GetComponent<UISprite>().spriteName = sprite2txt;
        button3.transform.Find("Button").GetComponent<UISprite>().spriteName = sprite3txt;

        //设置按钮背景
        button1.transform.Find("Btn1").GetComponent<UISprite>().spriteName = SPRITE_BG[status];
        button2.transform.Find("Btn1").GetComponent<UISprite>().spriteName = SPRITE_BG[status];
        button3.transform.Find("Btn1").GetComponent<UISprite>().spriteName = SPRITE_BG[status];
    }
}
