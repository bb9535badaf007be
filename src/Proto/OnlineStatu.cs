/*
 * Protobuf contract enum of two online states, online (1) and offline (2).
 */
namespace Proto
{
    [global::ProtoBuf.ProtoContract(Name=@"OnlineStatu")]
    public enum OnlineStatu
    {
        [global::ProtoBuf.ProtoEnum(Name=@"OnlineStatu_Online", Value=1)]
        OnlineStatu_Online = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"OnlineStatu_Offline", Value = 2)]
        OnlineStatu_Offline = 2
    }
}
