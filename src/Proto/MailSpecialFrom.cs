/*
 * Protobuf contract enum of two special mail senders, system and guild, numbered 1 and 2.
 */
namespace Proto
{
    [global::ProtoBuf.ProtoContract(Name = @"MailSpecialFrom")]
    public enum MailSpecialFrom
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"MailSpecialFrom_System", Value = 1)]
        MailSpecialFrom_System = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MailSpecialFrom_Guild", Value = 2)]
        MailSpecialFrom_Guild = 2
    }

}
