/*
 * Protobuf contract enum whose two members carry the values 900001 and 900002 on the wire.
 */
namespace Proto
{

    [global::ProtoBuf.ProtoContract(Name=@"SpecialItem")]
    public enum SpecialItem
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"SpecialItem_Gold", Value=900001)]
      SpecialItem_Gold = 900001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SpecialItem_Silver", Value=900002)]
      SpecialItem_Silver = 900002
    }

}
