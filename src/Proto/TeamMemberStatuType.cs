/*
 * Protobuf contract enum of team member states, idle (1) and ready (2), each mirrored in its
 * attribute.
 */
namespace Proto
{
    [global::ProtoBuf.ProtoContract(Name=@"TeamMemberStatuType")]
    public enum TeamMemberStatuType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"TeamMemberStatuType_Idle", Value=1)]
      TeamMemberStatuType_Idle = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TeamMemberStatuType_Ready", Value=2)]
      TeamMemberStatuType_Ready = 2
    }

}
