/*
 * Caches a string and writes it to a bound UILabel only when the value actually changes.
 */
using UnityEngine;

public class LabelBind
{
    private UILabel _label;
    private string _data;

    public UILabel Label
    {
        get { return _label; }
        private set { _label = value; }
    }

    public string Data
    {
        set
        {
            if (_data == value)
            {
                return;
            }
            _data = value;
            if (_label != null)
            {
                _label.text = _data;
            }
        }
        get { return _data; }
    }

    public void Bind(UILabel lable)
    {
        if (lable != null)
        {
            _label = lable;
            // The label's current text is adopted so that the next Data set compares against what
            // is on screen.
            _data = _label.text;
        }
    }
}
