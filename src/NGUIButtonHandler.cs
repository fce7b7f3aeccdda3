/*
 * Drives the cross-platform button state from NGUI press and release events, which Awake wires up,
 * and from the key in mapkey. A press on a button with CanStrenth records the time in the static
 * BtnDownTime, which every instance shares. A release, or a press without charging, sets it to
 * infinity. Strength is the time held divided by STRENGTH_MAX.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class NGUIButtonHandler : ButtonHandler
{

    public static float STRENGTH_MAX = 0.3f;

    public static float STRENGTH_VALUE_1 = 0.3f;

    public static float STRENGTH_VALUE_2 = 0.6f;

    public static message.ChargingType STRENGTH_CHARGINGTYPE = message.ChargingType.ShootBall;

    public static float BtnDownTime;

    /// <summary>
    /// 力度
    /// </summary>
    public static float Strength
    {
        get
        {
            float v = UnityEngine.Time.time - BtnDownTime; 
            // Infinity makes v negative infinity, so -1 means not charging; held for 0.15 s gives
            // 0.15 / 0.3 = 0.5, with no upper clamp.
            if (v <= 0)
            {
                return -1;
            }
            return v / STRENGTH_MAX;
        }
    }

    private void Awake()
    {
        this.gameObject.AddComponent<UIButton>();
        var trigger = this.gameObject.AddComponent<UIEventTrigger>();
        trigger.onPress.Add(new EventDelegate(OnDown));
        trigger.onRelease.Add(new EventDelegate(OnUp));
        BtnDownTime = float.PositiveInfinity;
    }

    void OnDown()
    {
        SetDownState();
        if (CanStrenth)
        {
            BtnDownTime = UnityEngine.Time.time;
        }
        else
        {
            BtnDownTime = float.PositiveInfinity;
        }
    }

    void OnUp()
    {
        SetUpState();
        BtnDownTime = float.PositiveInfinity;
    }

    public KeyCode mapkey;

    public bool CanStrenth = false;

    public void Update()
    {
        if (Input.GetKeyDown(mapkey))
        {
            OnDown();
        }
        else if (Input.GetKeyUp(mapkey))
        {
            OnUp();
        }
    }
}
