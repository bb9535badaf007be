/*
 * Protobuf contract enum of four item-get sources numbered 1 to 4.
 */
namespace Proto
{

    [global::ProtoBuf.ProtoContract(Name=@"ItemGetType")]
    public enum ItemGetType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ItemGetType_WatchingAdvert", Value=1)]
      ItemGetType_WatchingAdvert = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ItemGetType_OnlineReward", Value=2)]
      ItemGetType_OnlineReward = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ItemGetType_SignOnReward", Value=3)]
      ItemGetType_SignOnReward = 3,
            
      /// <summary>
      /// The explicit ProtoEnum Name keeps the contract name fixed even if the C# identifier is
      /// renamed.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ItemGetType_PersonSecertShop", Value=4)]
      ItemGetType_PersonSecertShop = 4
    }
}
