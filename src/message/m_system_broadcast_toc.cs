/*
 * Carries one required text content as a protobuf-net message, with an extension store for
 * undeclared fields.
 */
using System;
using ProtoBuf;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_system_broadcast_toc")]
    public class m_system_broadcast_toc : IExtensible
    {
        private string _content;
        /// <summary>
        /// Required, so even an empty content is written as tag 1 with a zero length.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"content", DataFormat = DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
