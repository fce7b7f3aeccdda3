/*
 * Protocol Buffers contract, serialized with protobuf-net, for one avatar body held in a bag, with
 * an id and an expiry time.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace message
{
	[Serializable, ProtoContract(Name = @"p_avatar_body_in_bag")]
	public class p_avatar_body_in_bag : ProtoBuf.IExtensible
	{

		/// <summary>
		/// Both fields default to zero and are omitted when zero, so an entry with id 5 and
		/// expired_time 0 sends only tag 1.
		/// </summary>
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
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
