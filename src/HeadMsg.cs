/*
 * Holds a player ID and a dialogue string, both hidden from the Inspector.
 */
using UnityEngine;
public class HeadMsg
{
    [HideInInspector]
    public int playerId;
    [HideInInspector]
    public string dialogue;
}
