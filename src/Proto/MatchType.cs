/*
 * Protobuf contract enum of match kinds valued 1 to 3.
 */
namespace Proto
{
    [global::ProtoBuf.ProtoContract(Name = @"MatchType")]
    public enum MatchType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"MatchType_Silver", Value = 1)]
        MatchType_Silver = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"MatchType_Gold", Value = 2)]
        MatchType_Gold = 2,
        /// <summary>
        /// Max is an ordinary member with value 3 and serializes like the others.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MatchType_Max", Value = 3)]
        MatchType_Max = 3
    }

}
