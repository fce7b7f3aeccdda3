/*
 * Makes sure a GameObject has exactly one GiantUIButton, reusing any existing one, and sets its
 * Team and Val strings.
 */
using UnityEngine;

public class BaseNodeMap
{
    public BaseNodeMap()
    {

    }

    public GiantUIButton RegButton(GameObject button, string team = "",string val="")
    {
        // A null object returns null and changes nothing, so callers must check the result before
        // wiring handlers.
        if(button == null)
        {
            return null;
        }
        GiantUIButton action = button.GetComponent<GiantUIButton>();
        if (action == null)
        {
            action = button.AddComponent<GiantUIButton>();
        }
        action.Team = team;
        action.Val = val;
        return action;
    }

}
