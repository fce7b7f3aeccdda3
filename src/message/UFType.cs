/*
 * Declares UFType, a protobuf-net enum whose only value is Unlock_Newbie (1).
 */
namespace message
{


    [global::ProtoBuf.ProtoContract(Name = @"UFType")]
    public enum UFType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"Unlock_Newbie", Value = 1)]
        Unlock_Newbie = 1,
    }

}
