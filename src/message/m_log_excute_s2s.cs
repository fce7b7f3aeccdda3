/*
 * Field-less protobuf-net message: it serializes to zero bytes, and any fields it receives are
 * kept only in the extension store.
 */
using System;
using ProtoBuf;
namespace message
{
    [Serializable, ProtoContract(Name=@"m_log_excute_s2s")]
    public class m_log_excute_s2s : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
