/*
 * Protobuf contract enum of item categories, with three sequential values and one special value.
 */
namespace Proto
{
    [global::ProtoBuf.ProtoContract(Name=@"ItemType")]
    public enum ItemType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"ItemType_HeroPiece", Value=1)]
        ItemType_HeroPiece = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ItemType_UseItem", Value=2)]
        ItemType_UseItem = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ItemType_VIPCard", Value=3)]
        ItemType_VIPCard = 3,

        /// <summary>
        /// SpecialItem uses 100, not 4, leaving a gap, and it is written on the wire as 100.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ItemType_SpecialItem", Value = 100)]
        ItemType_SpecialItem = 100
    }
}
