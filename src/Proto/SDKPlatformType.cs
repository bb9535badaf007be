/*
 * Protobuf contract enum of two SDK platforms, Android spelled as shown (1) and iOS (2).
 */
namespace Proto
{
    [global::ProtoBuf.ProtoContract(Name=@"SDKPlatformType")]
    public enum SDKPlatformType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"SDKPlatformType_Andriod", Value=1)]
      SDKPlatformType_Andriod = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SDKPlatformType_IOS", Value=2)]
      SDKPlatformType_IOS = 2
    }

}
