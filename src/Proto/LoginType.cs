/*
 * Protobuf contract enum with two login kinds, normal and platform, valued 1 and 2.
 */
namespace Proto
{
    [global::ProtoBuf.ProtoContract(Name = @"LoginType")]
    public enum LoginType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"LoginType_Normal", Value=1)]
      LoginType_Normal = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LoginType_Platform", Value=2)]
      LoginType_Platform = 2
    }

}
