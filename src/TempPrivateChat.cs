/*
 * Plain holder pairing a private chat partner's id with an account name.
 */
using UnityEngine;


public class TempPrivateChat
{
    public ulong Id;
    public string NewAccount;
}
