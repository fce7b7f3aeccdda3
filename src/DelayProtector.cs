using UnityEngine;

/// <summary>
/// 延迟保护器。
/// </summary>
public class DelayProtector
{
    /// <summary>
    /// 上一次设定时间。
    /// </summary>
    private float lastswitch;
    
    /// <summary>
    /// 设定时间最大值。
    /// </summary>
    private float SwitchMax;

    /// <summary>
    /// 构造函数
    /// </summary>
    public DelayProtector(float max)
    {
        this.SwitchMax = max;
        // It starts at the max, so it is not in protection until Reset is called.
        this.lastswitch = this.SwitchMax;
    }

    /// <summary>
    /// Gets a value indicating whether in protect.
    /// </summary>
    public bool InProtect
    {
        // True from Reset until Update calls have added up to SwitchMax seconds.
        get { return lastswitch < SwitchMax; }
    }

    /// <summary>
    /// 执行方法 。
    /// </summary>
    public void Start()
    {
        // Setting the value to the max ends protection immediately.
        this.lastswitch = this.SwitchMax;
    }

    /// <summary>
    /// 更新时间。
    /// </summary>
    public void Update()
    {
        this.lastswitch += Time.deltaTime;
    }

    /// <summary>
    /// 重置时间。
    /// </summary>
    public void Reset()
    {
        this.lastswitch = 0.0f;
    }
}
