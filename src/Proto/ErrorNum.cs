/*
 * Defines the numeric error codes carried in protobuf messages. protobuf-net attributes make each
 * member go on the wire as its integer Value, not as its name. The numbers are grouped into bands
 * by area. General codes sit below 1000. Game, relation, mall and lobby item codes start at 1000.
 * Match, card, hero, item, month card, temporary reward, team and matching codes start at 10000.
 * Both ends of a connection decode the same numbers, so a new code belongs in an unused slot and
 * an existing Value should keep its number.
 */
using ProtoBuf;

#pragma warning disable CS1591, CS0612, CS0618, CS0414, CS3021, CS8981, IDE1006

namespace Proto
{
    /// <summary>
    /// 错误号
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ErrorNum")]
    public enum ErrorNum
    {
        // 通用错误码
        [global::ProtoBuf.ProtoEnum(Name=@"Error_None", Value=0)]
        Error_None = 0,
        
        /// <summary>
        /// In every member shown, the ProtoEnum Value equals the C# constant beside it, so casting
        /// the enum to int gives the same number that goes on the wire. Error_None, the zero member
        /// just above, is also the C# default for this enum, so a field of this type that is never
        /// assigned reads as Error_None.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Error_AuthCheckFaild", Value=1)]
        Error_AuthCheckFaild = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_SystemError", Value=2)]
        Error_SystemError = 2,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_OperatBusy", Value=3)]
        Error_OperatBusy = 3,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_OperatError", Value=4)]
        Error_OperatError = 4,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_PlayerNotOnLine", Value=5)]
        Error_PlayerNotOnLine = 5,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_ParameterError", Value=6)]
        Error_ParameterError = 6,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_NameLenLimit", Value=7)]
        Error_NameLenLimit = 7,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_LockError", Value=8)]
        Error_LockError = 8,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_ChineseWordNotAllow", Value=9)]
        Error_ChineseWordNotAllow = 9,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_SpecialCharcterNotAllow", Value=10)]
        Error_SpecialCharcterNotAllow = 10,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_NameExist", Value=11)]
        Error_NameExist = 11,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_NamedAlready", Value=12)]
        Error_NamedAlready = 12,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_NotName", Value=13)]
        Error_NotName = 13,

        /// <summary>
        /// Error_VersionCode at 14 ends the contiguous run 0 to 14. Values 15 through 99 are
        /// unassigned before the jump to 100.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_VersionCode", Value=14)]
        Error_VersionCode = 14,
        
        /// <summary>
        /// Codes 100 and 101 stand apart from 0 to 14 but stay inside the general band, which ends
        /// below 1000.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Error_ConfigError", Value=100)]
        Error_ConfigError = 100,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_PlayerNotExist", Value=101)]
        Error_PlayerNotExist = 101,
        
        // 游戏模块(1000起)
        [global::ProtoBuf.ProtoEnum(Name=@"Error_BagNotEnouth", Value=1000)]
        Error_BagNotEnouth = 1000,
        
        /// <summary>
        /// The game band opened by Error_BagNotEnouth at 1000 runs in single steps up to
        /// Error_SetCardNameLimit at 1008.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Error_CantFindSpace", Value=1001)]
        Error_CantFindSpace = 1001,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_ItemListTooLarge", Value=1002)]
        Error_ItemListTooLarge = 1002,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_InvaildAppointItem", Value=1003)]
        Error_InvaildAppointItem = 1003,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_InvaildAppointHero", Value=1004)]
        Error_InvaildAppointHero = 1004,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_InvaildAppointHeroSlotIndex", Value=1005)]
        Error_InvaildAppointHeroSlotIndex = 1005,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_HeroSlotIsEmpty", Value=1006)]
        Error_HeroSlotIsEmpty = 1006,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_SetFightListError", Value=1007)]
        Error_SetFightListError = 1007,

        [global::ProtoBuf.ProtoEnum(Name=@"Error_SetCardNameLimit", Value = 1008)]
        Error_SetCardNameLimit = 1008,
        
        /// <summary>
        /// Values jump from 1008 to 1020, then from 1021 to 1050 for the mail pair. A new game code
        /// can take any of those gaps if it stays below 1070, where the relation band begins.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Error_MoneyNotEnough", Value=1020)]
        Error_MoneyNotEnough = 1020,

        [global::ProtoBuf.ProtoEnum(Name=@"Error_HeroSkinNotExist", Value=1021)]
        Error_HeroSkinNotExist = 1021,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_MailNotExist", Value=1050)]
        Error_MailNotExist = 1050,
        
        [global::ProtoBuf.ProtoEnum(Name=@"Error_MailNoItems", Value=1051)]
        Error_MailNoItems = 1051,

        // 关系模块(1070起)
        [global::ProtoBuf.ProtoEnum(Name=@"Error_FriendRequestBusy", Value=1070)]
        Error_FriendRequestBusy = 1070,
        
        /// <summary>
        /// Relation codes run from 1070 to 1076 with no gaps. The mall band that follows starts at
        /// 1090, leaving 1077 to 1089 unassigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Error_FriendRequestRepeat", Value=1071)]
        Error_FriendRequestRepeat = 1071,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_FriendRequestAlreadyFriend", Value=1072)]
        Error_FriendRequestAlreadyFriend = 1072,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_FriendNotRequest", Value=1073)]
        Error_FriendNotRequest = 1073,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_FriendFull", Value=1074)]
        Error_FriendFull = 1074,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_FriendAnotherFull", Value=1075)]
        Error_FriendAnotherFull = 1075,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_FriendNotBuildFriend", Value=1076)]
        Error_FriendNotBuildFriend = 1076,
        
        // 商城模块
        [global::ProtoBuf.ProtoEnum(Name = @"Error_MallNotFoundGoods", Value=1090)]
        Error_MallNotFoundGoods = 1090,

        /// <summary>
        /// Mall codes occupy 1090 to 1093. Error_MallGoldNotEnough and Error_MallDiamondNotEnough
        /// are separate numbers from Error_MoneyNotEnough at 1020, so a handler that switches on
        /// the number treats each one as its own case.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_MallGoldNotEnough", Value=1091)]
        Error_MallGoldNotEnough = 1091,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_MallDiamondNotEnough", Value=1092)]
        Error_MallDiamondNotEnough = 1092,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_MallDiamondNotFoundItem", Value=1093)]
        Error_MallDiamondNotFoundItem = 1093,
        
        // 大厅道具错误码(1100 开始)
        [global::ProtoBuf.ProtoEnum(Name = @"Error_UseNoneItem", Value = 1100)]
        Error_UseNoneItem = 1100,
        
        /// <summary>
        /// Lobby item codes 1100 and 1101 are separate from the item band at 10060 to 10062 further
        /// down. Names that read alike still map to different numbers here.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_UseNoGetItem", Value = 1101)]
        Error_UseNoGetItem = 1101,
        
        // MatchServer 错误码
        [global::ProtoBuf.ProtoEnum(Name = @"Error_MatchServerNotWorking", Value = 10000)]
        Error_MatchServerNotWorking = 10000,

        /// <summary>
        /// From 10000 the numbers belong to the MatchServer band. It runs in single steps from
        /// 10000 to 10008.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_MatchAlready", Value = 10001)]
        Error_MatchAlready = 10001,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_InGameAlready", Value = 10002)]
        Error_InGameAlready = 10002,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_JoinTypeError", Value = 10003)]
        Error_JoinTypeError = 10003,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_NotInMatchQueue", Value = 10004)]
        Error_NotInMatchQueue = 10004,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_CreateBattleFaild", Value = 10005)]
        Error_CreateBattleFaild = 10005,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_AgainstInGame", Value = 10006)]
        Error_AgainstInGame = 10006,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_AgainstError", Value = 10007)]
        Error_AgainstError = 10007,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_NoAvailableBattleServer", Value = 10008)]
        Error_NoAvailableBattleServer = 10008,
        
        /// <summary>
        /// 10009 is skipped, so Error_GameNotExist is 10010 rather than the next integer after
        /// Error_NoAvailableBattleServer.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_GameNotExist", Value = 10010)]
        Error_GameNotExist = 10010,

        // CardServer 错误码
        [global::ProtoBuf.ProtoEnum(Name = @"Error_FightCardCountLimit", Value = 10030)]
        Error_FightCardCountLimit = 10030,

        /// <summary>
        /// The CardServer fight codes 10030 to 10034 continue straight into 10035 to 10041 under
        /// the next heading. Together they form one unbroken run from 10030 to 10041.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_FightHeroTooMany", Value = 10031)]
        Error_FightHeroTooMany = 10031,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_FightHeroNotExist", Value = 10032)]
        Error_FightHeroNotExist = 10032,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_FightListEmpty", Value = 10033)]
        Error_FightListEmpty = 10033,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_FightListError", Value = 10034)]
        Error_FightListError = 10034,
        
        // 装备肉鸽卡的错误码(10035 开始)
        [global::ProtoBuf.ProtoEnum(Name = @"Error_SuperSkillVaild", Value = 10035)]
        Error_SuperSkillVaild = 10035,
        
        /// <summary>
        /// Error_InvaildCardType through Error_FightCardHeroNotExist all sit under the heading for
        /// 10035 onward. Any new code for that group must stay below 10050, where the hero band
        /// begins.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_InvaildCardType", Value=10036)]
        Error_InvaildCardType = 10036,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_ForbiddenCard", Value=10037)]
        Error_ForbiddenCard = 10037,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_FightCardCountError", Value=10038)]
        Error_FightCardCountError = 10038,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_FightCountNotEnouth", Value=10039)]
        Error_FightCountNotEnouth = 10039,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_FightCardRepeat", Value=10040)]
        Error_FightCardRepeat = 10040,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_FightCardHeroNotExist", Value=10041)]
        Error_FightCardHeroNotExist = 10041,

        // CardServer 错误码 军团(Hero Atlas) 模块(10050 起)
        [global::ProtoBuf.ProtoEnum(Name = @"Error_HeroInvaild", Value=10050)]
        Error_HeroInvaild = 10050,

        /// <summary>
        /// Hero band codes run from 10050 to 10054. Error_HeroSkinNotExist at 1021 and
        /// Error_SkinInvaild at 10052 are distinct values in different bands.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_HeroAlreadyExist", Value=10051)]
        Error_HeroAlreadyExist = 10051,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_SkinInvaild", Value=10052)]
        Error_SkinInvaild = 10052,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_HeroNotGet", Value=10053)]
        Error_HeroNotGet = 10053,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_HeroSkinExist", Value=10054)]
        Error_HeroSkinExist = 10054,
        
        // 道具错误码模块(10060 起)
        [global::ProtoBuf.ProtoEnum(Name = @"Error_CannotUseItem", Value=10060)]
        Error_CannotUseItem = 10060,
        
        /// <summary>
        /// Item codes occupy 10060 to 10062. The slots 10063 to 10069 are free before the month
        /// card code at 10070.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_CannotFindItem", Value=10061)]
        Error_CannotFindItem = 10061,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_ItemNotEnough", Value=10062)]
        Error_ItemNotEnough = 10062,
        
        // 月卡模块(10070 起)
        [global::ProtoBuf.ProtoEnum(Name = @"Error_MonthCardInUse", Value=10070)]
            Error_MonthCardInUse = 10070,
        
        // 临时奖励(10080起)
        [global::ProtoBuf.ProtoEnum(Name = @"Error_TempRewardTimesLimit", Value=10080)]
            Error_TempRewardTimesLimit = 10080,
        
        /// <summary>
        /// The month card group holds only 10070. The temporary reward group holds 10080 and 10081,
        /// leaving each group room for later codes below the next band.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_TempRewardCD", Value=10081)]
            Error_TempRewardCD = 10081,

        // 组队错误
        [global::ProtoBuf.ProtoEnum(Name = @"Error_TeamAlreadyInTeam", Value = 10100)]
        Error_TeamAlreadyInTeam = 10100,
        
        /// <summary>
        /// Team codes run in single steps from 10100 to 10109, ten consecutive values. The band
        /// opens with Error_TeamAlreadyInTeam just above.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_TeamMemberFull", Value = 10101)]
        Error_TeamMemberFull = 10101,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_TeamAlreadyHasTeam", Value = 10102)]
        Error_TeamAlreadyHasTeam = 10102,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_TeamInviteStatu", Value = 10103)]
        Error_TeamInviteStatu = 10103,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_TeamInviteExpire", Value = 10104)]
        Error_TeamInviteExpire = 10104,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_TeamHasDismiss", Value = 10105)]
        Error_TeamHasDismiss = 10105,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_TeamNotInTeam", Value = 10106)]
        Error_TeamNotInTeam = 10106,

        [global::ProtoBuf.ProtoEnum(Name = @"Error_TeamNotReciveInvite", Value = 10107)]
        Error_TeamNotReciveInvite = 10107,

        /// <summary>
        /// Error_TeamInMatching and Error_TeamPlayerIsBusy end the team band at 10109. The matching
        /// band starts at 10200, leaving 10110 to 10199 unused.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Error_TeamInMatching", Value = 10108)]
        Error_TeamInMatching = 10108,
        
        [global::ProtoBuf.ProtoEnum(Name = @"Error_TeamPlayerIsBusy", Value = 10109)]
        Error_TeamPlayerIsBusy = 10109,

        
        // 匹配
        [global::ProtoBuf.ProtoEnum(Name = @"Error_MatchTeamIDExist", Value = 10200)]
        Error_MatchTeamIDExist = 10200,
        
        /// <summary>
        /// Error_HasLockHero at 10201 is the highest value in the enum. A band added later would
        /// start above it so it does not overlap an existing range.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Error_HasLockHero", Value = 10201)]
        Error_HasLockHero = 10201,
        
    }
}
