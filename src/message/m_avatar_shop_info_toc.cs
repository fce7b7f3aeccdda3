/*
 * Protocol Buffers contracts for an avatar shop listing, serialized with protobuf-net.
 * p_avatar_shop groups four repeated lists of items on sale: bodies, suits, hands and backpacks.
 * Body, hand and backpack entries carry an id, an expiry time, a currency and a price, while suit
 * entries carry only the id and the expiry time. No type shares state with another, and each list
 * is filled by deserialization in the order its elements arrive.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace message
{
	/// <summary>
	/// Tags 1 to 4 are optional with defaults, so an entry with id 0, expired_time 0, Diamond and
	/// price 0 encodes to nothing.
	/// </summary>
	[Serializable, ProtoContract(Name = @"p_avatar_body_on_sell")]
	public class p_avatar_body_on_sell : ProtoBuf.IExtensible
	{

		private int _id;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// expired_time is a signed int varint; a negative value costs ten bytes on the wire, and
		/// this code fixes no unit or epoch for it.
		/// </summary>
		private int _expired_time;
		[ProtoMember(2, IsRequired = false, Name = @"expired_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int expired_time
		{
			get { return _expired_time; }
			set { _expired_time = value; }
		}

		/// <summary>
		/// Diamond is both the initializer and the DefaultValue, so a Diamond price is never sent
		/// and an absent tag 3 reads back as Diamond; changing only one of the two would make
		/// Diamond prices arrive as the other value.
		/// </summary>
		private MoneyType _money_type = MoneyType.Diamond;
		[ProtoMember(3, IsRequired = false, Name = @"money_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(MoneyType.Diamond)]
		public MoneyType money_type
		{
			get { return _money_type; }
			set { _money_type = value; }
		}

		private int _price;
		[ProtoMember(4, IsRequired = false, Name = @"price", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares only tags 1 and 2, so a suit entry has no currency or price of its own; any tag 3
	/// or 4 that arrives is kept in the extension object rather than read into a property.
	/// </summary>
	[Serializable, ProtoContract(Name = @"p_avatar_suit_on_sell")]
	public class p_avatar_suit_on_sell : ProtoBuf.IExtensible
	{

		private int _id;
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _expired_time;
		[ProtoMember(2, IsRequired = false, Name = @"expired_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int expired_time
		{
			get { return _expired_time; }
			set { _expired_time = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"p_avatar_hand_on_sell")]
	public class p_avatar_hand_on_sell : ProtoBuf.IExtensible
	{

		private int _id;
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _expired_time;
		[ProtoMember(2, IsRequired = false, Name = @"expired_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int expired_time
		{
			get { return _expired_time; }
			set { _expired_time = value; }
		}

		/// <summary>
		/// Same default pairing as in p_avatar_body_on_sell: an absent tag 3 means Diamond.
		/// </summary>
		private MoneyType _money_type = MoneyType.Diamond;
		[System.ComponentModel.DefaultValue(MoneyType.Diamond)]
		[ProtoMember(3, IsRequired = false, Name = @"money_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public MoneyType money_type
		{
			get { return _money_type; }
			set { _money_type = value; }
		}

		private int _price;
		[ProtoMember(4, IsRequired = false, Name = @"price", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"p_avatar_backpack_on_sell")]
	public class p_avatar_backpack_on_sell : ProtoBuf.IExtensible
	{

		private int _id;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _expired_time;
		[ProtoMember(2, IsRequired = false, Name = @"expired_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int expired_time
		{
			get { return _expired_time; }
			set { _expired_time = value; }
		}

		/// <summary>
		/// Initializer and DefaultValue must stay equal here for the same reason as in
		/// p_avatar_body_on_sell.
		/// </summary>
		private MoneyType _money_type = MoneyType.Diamond;
		[System.ComponentModel.DefaultValue(MoneyType.Diamond)]
		[ProtoMember(3, IsRequired = false, Name = @"money_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public MoneyType money_type
		{
			get { return _money_type; }
			set { _money_type = value; }
		}

		private int _price;
		[ProtoMember(4, IsRequired = false, Name = @"price", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Each list is getter-only and created here, so it is never null; deserialization appends to
	/// it, and reading into an existing shop adds new entries after the old ones.
	/// </summary>
	[Serializable, ProtoContract(Name = @"p_avatar_shop")]
	public class p_avatar_shop : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Elements are length-delimited tag-1 messages; an empty list writes no bytes, and entries
		/// of different lists may interleave on the wire yet still land in their own list by tag.
		/// </summary>
		private readonly List<p_avatar_body_on_sell> _body_list = new List<p_avatar_body_on_sell>();
		[ProtoMember(1, Name = @"body_list")]
		public List<p_avatar_body_on_sell> body_list { get { return _body_list; } }

		private readonly List<p_avatar_suit_on_sell> _suit_list = new List<p_avatar_suit_on_sell>();
		[ProtoMember(2, Name = @"suit_list")]
		public List<p_avatar_suit_on_sell> suit_list { get { return _suit_list; } }

		private readonly List<p_avatar_hand_on_sell> _hand_list = new List<p_avatar_hand_on_sell>();
		[ProtoMember(3, Name = @"hand_list")]
		public List<p_avatar_hand_on_sell> hand_list { get { return _hand_list; } }

		private readonly List<p_avatar_backpack_on_sell> _backpack_list = new List<p_avatar_backpack_on_sell>();
		[ProtoMember(4, Name = @"backpack_list")]
		public List<p_avatar_backpack_on_sell> backpack_list { get { return _backpack_list; } }

		/// <summary>
		/// Any tag above 4 read from the wire is held here and written back on re-serialization.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
