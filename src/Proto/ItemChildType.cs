/*
 * Protobuf contract enum of item child kinds numbered 1 to 3; every attribute repeats the member's
 * own name and value.
 */
namespace Proto
{

    [global::ProtoBuf.ProtoContract(Name=@"ItemChildType")]
    public enum ItemChildType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ItemChildType_AddSilver", Value=1)]
      ItemChildType_AddSilver = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ItemChildType_AddGold", Value=2)]
      ItemChildType_AddGold = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ItemChildType_Gift", Value=3)]
      ItemChildType_Gift = 3
    }
}
