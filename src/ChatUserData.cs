using System.Collections.Generic;

/// <summary>
/// The chat users met so far, by id, in memory (filled from every detail-info reply).
/// </summary>
public class ChatUserData : Singleton<ChatUserData>
{
    private Dictionary<ulong, ChatUser> m_Users = new Dictionary<ulong, ChatUser>();

    /// <summary>
    /// Nothing is stored on the device, so there is nothing to load.
    /// </summary>
    public void LocalDataInit()
    {
    }

    /// <summary>
    /// Null when unknown; with request the detail info is then asked for, and its reply stores it.
    /// </summary>
    public ChatUser GetUser(ulong id, bool request)
    {
        ChatUser user;
        if (!m_Users.TryGetValue(id, out user) && request)
        {
            Singleton<GameModule>.Instance.RequestDetailInfo(null, id);
        }
        return user;
    }

    /// <summary>
    /// add: keep a user not known yet; replace: overwrite a known one.
    /// </summary>
    public void UpdateUser(ChatUser user, bool add, bool replace)
    {
        bool known = m_Users.ContainsKey(user.Id);
        if ((known && replace) || (!known && add))
        {
            m_Users[user.Id] = user;
        }
    }
}
