using UnityEngine;

/// <summary>
/// 延迟隐藏工具。
/// </summary>
public class DelayHideUtil : MonoBehaviour
{
    /// <summary>
    /// 延迟时长。
    /// </summary>
    private float _hidetime = 0;

    /// <summary>
    /// Updates this instance.
    /// </summary>
    private void Update()
    {
        // Hides once the countdown reaches zero or below; starting at 0 means an enabled object
        // hides on its first Update.
        if (_hidetime <= 0)
        {
            if (this.gameObject.activeSelf)
            {
                this.gameObject.SetActive(false);
            }
        }
        else
        {
            _hidetime -= Time.deltaTime;
        }
    }

    /// <summary>
    /// 延迟显示。
    /// </summary>
    /// <param name="delayhide">延迟时间。</param>
    public void Show(float delayhide)
    {
        // The timer is set before activating, so the first Update counts down from the new delay
        // instead of hiding at once.
        this.Hide(delayhide);
        
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// 延迟隐藏 。
    /// </summary>
    /// <param name="delayhide">延迟时间。</param>
    public void Hide(float delayhide)
    {
        // This only resets the countdown; a value of 0 or less hides the object on its next
        // Update.
        this._hidetime = delayhide;
    }
}
