/*
 * One entry of the online list carried by m_log_online_s2s: a platform and device pair with three
 * counts. All are optional protobuf-net fields that default to 0 or an empty string.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_online_item")]
    public class m_online_item : IExtensible
    {
        private int _platform_id;
        /// <summary>
        /// Left out of the output when 0, and read back as 0 when absent.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"platform_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int platform_id
        {
            get { return _platform_id; }
            set { _platform_id = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue are both the empty string, so an omitted device reads
        /// back as empty.
        /// </summary>
        private string _device = "";
        [ProtoMember(2, IsRequired = false, Name=@"device", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string device
        {
            get { return _device; }
            set { _device = value; }
        }
        private int _total_count;
        /// <summary>
        /// Nothing here ties the three counts together; each is sent as its own varint and left out
        /// when 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"total_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int total_count
        {
            get { return _total_count; }
            set { _total_count = value; }
        }
        private int _total_device;
        [ProtoMember(4, IsRequired = false, Name=@"total_device", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int total_device
        {
            get { return _total_device; }
            set { _total_device = value; }
        }
        private int _total_ipcount;
        /// <summary>
        /// A count of 0 is dropped from the output. For an item with counts 5, 0 and 3, only tags 3
        /// and 5 are written.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"total_ipcount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int total_ipcount
        {
            get { return _total_ipcount; }
            set { _total_ipcount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
