/*
 * Protobuf contract enum of three resource kinds (silver, gold, RMB) numbered 1 to 3, where each
 * ProtoEnum Value equals its C# value.
 */
namespace Proto
{

    [global::ProtoBuf.ProtoContract(Name=@"HumanResouceType")]
    public enum HumanResouceType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"HumanResouceType_Silver", Value=1)]
      HumanResouceType_Silver = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HumanResouceType_Gold", Value=2)]
      HumanResouceType_Gold = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HumanResouceType_RMB", Value=3)]
      HumanResouceType_RMB = 3
    }
}
