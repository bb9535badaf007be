/*
 * Protobuf contract enum of two rank kinds, silver and gold battle score, valued 1 and 2.
 */
namespace Proto
{
    [global::ProtoBuf.ProtoContract(Name=@"RankType")]
    public enum RankType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"RankType_Silver_Battle_Score", Value=1)]
      RankType_Silver_Battle_Score = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RankType_Gold_Battle_Score", Value=2)]
      RankType_Gold_Battle_Score = 2
    }

}
