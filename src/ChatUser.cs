/// <summary>
/// A player as chat knows them (from the detail info, DataConvert.RetDetailInfoToChatUser).
/// </summary>
public class ChatUser
{
    public ulong Id;
    public string Account;
    public string NickName;
    public uint Sex;
    public uint Icon;
}
