/*
 * Carries two optional unsigned counters as a protobuf-net message under tags 1 and 2. It also
 * keeps an extension store for any fields it reads but does not declare.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace message
{
    [Serializable, ProtoContract(Name=@"RetShareData")]
    public class RetShareData : IExtensible
    {
        private uint _DaysAddNum;
        /// <summary>
        /// With DefaultValue 0, a value of 0 is left out of the output, and an absent tag reads
        /// back as the field's initial 0, so the two agree.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"DaysAddNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint DaysAddNum
        {
            get { return _DaysAddNum; }
            set { _DaysAddNum = value; }
        }
        private uint _WeekAddNum;
        [ProtoMember(2, IsRequired = false, Name=@"WeekAddNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint WeekAddNum
        {
            get { return _WeekAddNum; }
            set { _WeekAddNum = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Creates the unknown-field store only when createIfMissing is true; otherwise the result
        /// may be null if nothing unknown has been read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
