// Stand-in for NGUI's UIInput: keeps its value, selection and limits; a changed value runs onChange,
// Submit runs onSubmit. Typed text (UICamera's console "type") goes through Insert.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public enum Validation
    {
        None,
        Integer,
    }

    public static UIInput current;

    [SerializeField] private string mValue = "";
    public Validation validation = Validation.None;
    public int characterLimit = 0;
    public int selectionStart = 0;
    public int selectionEnd = 0;
    public int cursorPosition = 0;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    public bool isSelected { get; set; }

    public string value
    {
        get { return mValue; }
        set
        {
            value = value ?? "";
            if (mValue == value) return;
            mValue = value;
            if (current == null)
            {
                current = this;
                EventDelegate.Execute(onChange);
                current = null;
            }
        }
    }

    // Replaces the value with typed text, keeping only what the validation and character limit let through.
    public void Insert(string text)
    {
        StringBuilder sb = new StringBuilder();
        foreach (char c in text)
        {
            if (characterLimit > 0 && sb.Length >= characterLimit) break;
            if (validation == Validation.Integer && !(c >= '0' && c <= '9') && !(c == '-' && sb.Length == 0)) continue;
            sb.Append(c);
        }
        value = sb.ToString();
        selectionStart = selectionEnd = cursorPosition = mValue.Length;
    }

    public void Submit()
    {
        if (current == null)
        {
            current = this;
            EventDelegate.Execute(onSubmit);
            current = null;
        }
    }
}
