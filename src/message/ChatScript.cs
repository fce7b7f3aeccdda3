/*
 * Protocol Buffers contracts for chat messages, serialized with protobuf-net by tag number.
 * m_chat_info_toc and m_chat_info_update_toc each carry one chat line with its type, channel, text
 * and send time. The two s2s types wrap an m_chat_info_update_toc, and the ret type adds a list of
 * user ids. The voice-upload pair carries a text field one way and a reason code back. No state is
 * shared and no call order is needed; a field equal to its DefaultValue is left out when written,
 * and reads back as its initializer when absent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace message
{
  /// <summary>
  /// Fields are matched on the wire by their ProtoMember tag numbers, not by property names, so
  /// changing a tag breaks compatibility with peers while renaming a property leaves the encoded
  /// bytes unchanged.
  /// </summary>
  [Serializable, ProtoContract(Name = @"m_chat_info_toc")]
  public class m_chat_info_toc : IExtensible
  {
    /// <summary>
    /// TwosComplement writes the int as a plain varint: 0 is omitted because it equals the default,
    /// small positive values take one byte, and a negative value takes ten bytes because it is
    /// sign-extended to 64 bits.
    /// </summary>
    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
    public int reason { get; set; }

    /// <summary>
    /// The initializer must stay equal to the DefaultValue below: ChatText is never written, and a
    /// message without tag 2 keeps this initial value, so ChatText round-trips; if the two
    /// differed, a sent ChatText would arrive as the initializer's value.
    /// </summary>
    private ChatType _chat_type = ChatType.ChatText;
    [System.ComponentModel.DefaultValue(ChatType.ChatText)]
    [ProtoMember(2, IsRequired = false, Name = @"chat_type", DataFormat = DataFormat.TwosComplement)]
    public ChatType chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }

    /// <summary>
    /// Starting at the empty string rather than null makes an absent tag 3 read back as empty text,
    /// and an empty value is not written because it equals the DefaultValue.
    /// </summary>
    private string _chat_info = "";
    [System.ComponentModel.DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name = @"chat_info", DataFormat = DataFormat.Default)]
    public string chat_info
    {
      get { return _chat_info; }
      set { _chat_info = value; }
    }

    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name = @"sendTime", DataFormat = DataFormat.TwosComplement)]
    public int sendTime { get; set; }

    private ChatChannel _chat_channel = ChatChannel.World;
    [System.ComponentModel.DefaultValue(ChatChannel.World)]
    [ProtoMember(5, IsRequired = false, Name = @"chat_channel", DataFormat = DataFormat.TwosComplement)]
    public ChatChannel chat_channel
    {
      get { return _chat_channel; }
      set { _chat_channel = value; }
    }

    [System.ComponentModel.DefaultValue(default(ulong))]
    [ProtoMember(6, IsRequired = false, Name = @"value_info", DataFormat = DataFormat.TwosComplement)]
    public ulong value_info { get; set; }

    private string _new_account = "";
    [System.ComponentModel.DefaultValue("")]
    [ProtoMember(7, IsRequired = false, Name = @"new_account", DataFormat = DataFormat.Default)]
    public string new_account
    {
      get { return _new_account; }
      set { _new_account = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare, so they are written
    /// out again on re-serialization; GetExtensionObject creates the holder only when
    /// createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [Serializable, ProtoContract(Name = @"m_chat_info_update_toc")]
  public class m_chat_info_update_toc : IExtensible
  {
    private ChatType _chat_type = ChatType.ChatText;
    [System.ComponentModel.DefaultValue(ChatType.ChatText)]
    [ProtoMember(1, IsRequired = false, Name = @"chat_type", DataFormat = DataFormat.TwosComplement)]
    public ChatType chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }

    private string _chat_info = "";
    [System.ComponentModel.DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name = @"chat_info", DataFormat = DataFormat.Default)]
    public string chat_info
    {
      get { return _chat_info; }
      set { _chat_info = value; }
    }

    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name = @"sendTime", DataFormat = DataFormat.TwosComplement)]
    public int sendTime { get; set; }

    [System.ComponentModel.DefaultValue(default(ulong))]
    [ProtoMember(4, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
    public ulong role_id { get; set; }

    [System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
    public int sex { get; set; }

    private string _new_account = "";
    [System.ComponentModel.DefaultValue("")]
    [ProtoMember(6, IsRequired = false, Name = @"new_account", DataFormat = DataFormat.Default)]
    public string new_account
    {
      get { return _new_account; }
      set { _new_account = value; }
    }

    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(7, IsRequired = false, Name = @"location", DataFormat = DataFormat.TwosComplement)]
    public uint location{ get; set; }

    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(8, IsRequired = false, Name = @"icon", DataFormat = DataFormat.TwosComplement)]
    public uint icon{ get; set; }

    /// <summary>
    /// World is again both initializer and DefaultValue, but the channel sits at tag 9 here rather
    /// than tag 5, so bytes of one chat type read as the other put values in the wrong properties.
    /// </summary>
    private ChatChannel _chat_channel = ChatChannel.World;
    [System.ComponentModel.DefaultValue(ChatChannel.World)]
    [ProtoMember(9, IsRequired = false, Name = @"chat_channel", DataFormat = DataFormat.TwosComplement)]
    public ChatChannel chat_channel
    {
      get { return _chat_channel; }
      set { _chat_channel = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [Serializable, ProtoContract(Name = @"m_chat_info_update_req_s2s")]
  public class m_chat_info_update_req_s2s : IExtensible
  {
    [System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(1, IsRequired = false, Name = @"team_id", DataFormat = DataFormat.TwosComplement)]
    public uint team_id { get; set; }

    /// <summary>
    /// A nested message: null is not written, and when tag 2 is absent the property stays null, so
    /// readers must check it before use.
    /// </summary>
    private m_chat_info_update_toc _chat_info;
    [System.ComponentModel.DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name = @"chat_info", DataFormat = DataFormat.Default)]
    public m_chat_info_update_toc chat_info
    {
      get { return _chat_info; }
      set { _chat_info = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [Serializable, ProtoContract(Name = @"m_chat_info_update_ret_s2s")]
  public class m_chat_info_update_ret_s2s : IExtensible
  {
    /// <summary>
    /// With no setter, deserialization adds to this existing list; it is not packed, so each id is
    /// written as its own tag-1 varint, and an empty list writes nothing.
    /// </summary>
    private readonly List<ulong> _user_list = new List<ulong>();
    [ProtoMember(1, Name = @"user_list", DataFormat = DataFormat.TwosComplement)]
    public List<ulong> user_list
    {
      get { return _user_list; }
    }

    private m_chat_info_update_toc _chat_info;
    [System.ComponentModel.DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name = @"chat_info", DataFormat = DataFormat.Default)]
    public m_chat_info_update_toc chat_info
    {
      get { return _chat_info; }
      set { _chat_info = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Only tag 2 is declared for chat_info; text a peer writes under any other tag lands in the
  /// extension object and this property stays empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"m_chat_voice_upload_tos")]
  public class m_chat_voice_upload_tos : IExtensible
  {
    private string _chat_info = "";
    [System.ComponentModel.DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name = @"chat_info", DataFormat = DataFormat.Default)]
    public string chat_info
    {
      get { return _chat_info; }
      set { _chat_info = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"m_chat_voice_upload_toc")]
  public class m_chat_voice_upload_toc : IExtensible
  {
    [ProtoMember(1, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int reason { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
