/*
 * Protocol Buffers contracts for season honor data, serialized with protobuf-net. p_honor_data
 * holds one season's honor, level, scores and rank, and p_honor_data_list collects such records.
 * m_honor_list_toc carries the same five values per entry in its nested HonorUser type, but marks
 * them required so each is always written. m_check_season_toc wraps a p_season_end_info holding
 * the old and new season, level and scores.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace message
{
	/// <summary>
	/// Every field here is optional with a zero default, so a record whose five values are all zero
	/// encodes to no bytes, and absent fields read back as zero.
	/// </summary>
	[Serializable, ProtoContract(Name = @"p_honor_data")]
	public class p_honor_data : ProtoBuf.IExtensible
	{

		/// <summary>
		/// uint fields with TwosComplement are plain varints: 0 is omitted, values up to 127 take
		/// one byte, and the largest uint takes five.
		/// </summary>
		private uint _seasonid;
		[ProtoMember(1, IsRequired = false, Name = @"seasonid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint seasonid
		{
			get { return _seasonid; }
			set { _seasonid = value; }
		}

		private uint _honor;
		[ProtoMember(2, IsRequired = false, Name = @"honor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint honor
		{
			get { return _honor; }
			set { _honor = value; }
		}

		private uint _level;
		[ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}

		private uint _scores;
		[ProtoMember(4, IsRequired = false, Name = @"scores", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint scores
		{
			get { return _scores; }
			set { _scores = value; }
		}

		private uint _rank;
		[ProtoMember(5, IsRequired = false, Name = @"rank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		/// <summary>
		/// Holds fields read with tags this class does not declare so they are written again on
		/// re-serialization; created only when createIfMissing is true.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"p_honor_data_list")]
	public class p_honor_data_list : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Getter-only and initialized here, so deserialization appends each tag-1 element to this
		/// list; merging into an already filled instance adds entries rather than replacing them.
		/// </summary>
		private readonly List<p_honor_data> _list = new List<p_honor_data>();
		[ProtoMember(1, Name = @"list")]
		public List<p_honor_data> list { get { return _list; } }

		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"m_honor_list_toc")]
	public class m_honor_list_toc : ProtoBuf.IExtensible
	{

		/// <summary>
		/// Unlike p_honor_data, these members are IsRequired with no DefaultValue, so all five are
		/// written on every serialization even when zero; for example Season 3 with Medal 0 still
		/// emits a tag-2 field holding 0.
		/// </summary>
		[Serializable, ProtoContract(Name = @"HonorUser")]
		public class HonorUser : ProtoBuf.IExtensible
		{

			private uint _Season;
			[ProtoMember(1, IsRequired = true, Name = @"Season", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
			public uint Season
			{
				get { return _Season; }
				set { _Season = value; }
			}

			private uint _Medal;
			[ProtoMember(2, IsRequired = true, Name = @"Medal", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
			public uint Medal
			{
				get { return _Medal; }
				set { _Medal = value; }
			}

			private uint _Level;
			[ProtoMember(3, IsRequired = true, Name = @"Level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
			public uint Level
			{
				get { return _Level; }
				set { _Level = value; }
			}

			private uint _Scores;
			[ProtoMember(4, IsRequired = true, Name = @"Scores", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
			public uint Scores
			{
				get { return _Scores; }
				set { _Scores = value; }
			}

			private uint _Rank;
			[ProtoMember(5, IsRequired = true, Name = @"Rank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
			public uint Rank
			{
				get { return _Rank; }
				set { _Rank = value; }
			}
			private ProtoBuf.IExtension extensionObject;

			ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Each element is written as a length-delimited tag-1 entry in list order, and the order
		/// read back is the order sent.
		/// </summary>
		private readonly List<m_honor_list_toc.HonorUser> _Honors = new List<m_honor_list_toc.HonorUser>();
		[ProtoMember(1, Name = @"Honors")]
		public List<m_honor_list_toc.HonorUser> Honors { get { return _Honors; } }

		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The old values use tags 1 to 3 and the new ones tags 4 to 6; each is left out when zero, so
	/// with new_level 0 and the other five set, five fields are sent.
	/// </summary>
	[Serializable, ProtoContract(Name = @"p_season_end_info")]
	public class p_season_end_info : ProtoBuf.IExtensible
	{

		private uint _old_season;
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name = @"old_season", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint old_season
		{
			get { return _old_season; }
			set { _old_season = value; }
		}

		private uint _old_level;
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name = @"old_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint old_level
		{
			get { return _old_level; }
			set { _old_level = value; }
		}

		private uint _old_scores;
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(3, IsRequired = false, Name = @"old_scores", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint old_scores
		{
			get { return _old_scores; }
			set { _old_scores = value; }
		}

		private uint _new_season;
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name = @"new_season", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint new_season
		{
			get { return _new_season; }
			set { _new_season = value; }
		}

		private uint _new_level;
		[ProtoMember(5, IsRequired = false, Name = @"new_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint new_level
		{
			get { return _new_level; }
			set { _new_level = value; }
		}

		private uint _new_scores;
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(6, IsRequired = false, Name = @"new_scores", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint new_scores
		{
			get { return _new_scores; }
			set { _new_scores = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"m_check_season_toc")]
	public class m_check_season_toc : ProtoBuf.IExtensible
	{

		/// <summary>
		/// Null by default and not written when null; a message without tag 1 deserializes with
		/// season_end_info still null, so readers must test it before use.
		/// </summary>
		private p_season_end_info _season_end_info;
		[System.ComponentModel.DefaultValue(null)]
		[ProtoMember(1, IsRequired = false, Name = @"season_end_info", DataFormat = ProtoBuf.DataFormat.Default)]
		public p_season_end_info season_end_info
		{
			get { return _season_end_info; }
			set { _season_end_info = value; }
		}
		/// <summary>
		/// Keeps undeclared fields so they survive a read and re-write of this message.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
