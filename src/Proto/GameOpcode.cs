/*
 * Fixes the integer code for every opcode name and lets protobuf-net write and read a GameOpcode
 * field as that integer. The ProtoContract attribute gives the type a contract name, and each
 * member's ProtoEnum attribute repeats the member's own name and value. Names fall into blocks by
 * prefix. Every S2S_ member sits below 1000, every C2S_ and S2C_ member sits at 1000 or above, and
 * Msg_ members sit at 1030–1031 and from 10000 up. Values rise strictly in declaration order, with
 * gaps, so no two members share a number and none is zero.
 */
using ProtoBuf;
namespace Proto
{
    /// <summary>
    /// The contract name is spelled exactly like the C# type name. No underlying type is declared,
    /// so the enum is backed by int and every value below, up to 10016, fits easily.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameOpcode")]
    public enum GameOpcode
    {
            
      /// <summary>
      /// No member takes 0, yet default(GameOpcode) is 0. So a freshly created GameOpcode field, or
      /// one that was never set, holds a value with no name here: ToString gives "0" and
      /// Enum.IsDefined returns false. Code that must tell "unset" apart from a real opcode can
      /// test for 0 for that reason.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_ProcessRegisterInfo", Value=1)]
      S2S_ProcessRegisterInfo = 1,
            
      /// <summary>
      /// For every member, the Name string equals the identifier and the Value equals the assigned
      /// number. When editing a member, change both places together so the attribute and the C#
      /// value never disagree.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_BatterServerRegisterInfo", Value=2)]
      S2S_BatterServerRegisterInfo = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_LoginToWorld_NewAuthInfo", Value=3)]
      S2S_LoginToWorld_NewAuthInfo = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_WorldToBatterNewAuth", Value=4)]
      S2S_WorldToBatterNewAuth = 4,
            
      /// <summary>
      /// Values 1 through 22 run without a gap, so each number in that span maps to exactly one
      /// name.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserDisconnect", Value=5)]
      S2S_UserDisconnect = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserJoinMatch", Value=6)]
      S2S_UserJoinMatch = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserMatchFaild", Value=7)]
      S2S_UserMatchFaild = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserMatchNotify", Value=8)]
      S2S_UserMatchNotify = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_BatterServerSync", Value=9)]
      S2S_BatterServerSync = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchCancelReq", Value=10)]
      S2S_MatchCancelReq = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchCancelCallBack", Value=11)]
      S2S_MatchCancelCallBack = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_NoticeBatterServerCreateGame", Value=12)]
      S2S_NoticeBatterServerCreateGame = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchSuccess", Value=13)]
      S2S_MatchSuccess = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_GameEnd", Value=14)]
      S2S_GameEnd = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserLogin", Value=15)]
      S2S_UserLogin = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_BatterSceneCreateCompleted", Value=16)]
      S2S_BatterSceneCreateCompleted = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_AuthExpired", Value=17)]
      S2S_AuthExpired = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_WorldSaveDataComplete", Value=18)]
      S2S_WorldSaveDataComplete = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_BatterCreateCallBack", Value=19)]
      S2S_BatterCreateCallBack = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_QueryGameState", Value=20)]
      S2S_QueryGameState = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_QueryGameStateResult", Value=21)]
      S2S_QueryGameStateResult = 21,
            
      /// <summary>
      /// After 22 the next value is 25, so no member takes 23 or 24. Casting either number to
      /// GameOpcode still succeeds in C#, because enums accept any int. Enum.IsDefined returns
      /// false for them, though, and a switch listing only the named members falls through to its
      /// default branch.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_ProcessDisconnect", Value=22)]
      S2S_ProcessDisconnect = 22,

      /// <summary>
      /// S2S_ShutdownServer starts a new run at 25 that continues without a gap up to 43.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_ShutdownServer", Value=25)]
      S2S_ShutdownServer = 25,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_OperatErrorNumNotice", Value=26)]
      S2S_OperatErrorNumNotice = 26,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserLoginEvent", Value=27)]
      S2S_UserLoginEvent = 27,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserLogoutEvent", Value=28)]
      S2S_UserLogoutEvent = 28,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_ProcessHeartBeat", Value=29)]
      S2S_ProcessHeartBeat = 29,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_KcpSendTaskNoPacket", Value=30)]
      S2S_KcpSendTaskNoPacket = 30,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_KcpCreate", Value=31)]
      S2S_KcpCreate = 31,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_KcpRemove", Value=32)]
      S2S_KcpRemove = 32,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_SetKcpEntityAddr", Value=33)]
      S2S_SetKcpEntityAddr = 33,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_KcpReset", Value=34)]
      S2S_KcpReset = 34,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_InitComplete", Value=35)]
      S2S_InitComplete = 35,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchReqResult", Value=36)]
      S2S_MatchReqResult = 36,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_NoticeBatterServerCreateTeamGame", Value=37)]
      S2S_NoticeBatterServerCreateTeamGame = 37,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamGameEnd", Value=38)]
      S2S_TeamGameEnd = 38,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_BattleSceneClear", Value=39)]
      S2S_BattleSceneClear = 39,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_QueryUserInfo", Value=40)]
      S2S_QueryUserInfo = 40,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserDataCallBackBag", Value=41)]
      S2S_UserDataCallBackBag = 41,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserDataCallBackCardBag", Value=42)]
      S2S_UserDataCallBackCardBag = 42,

      /// <summary>
      /// S2S_UserBaseInfo takes 43 and the next member jumps to 50, so no member takes 44 through
      /// 49.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserBaseInfo", Value=43)]
      S2S_UserBaseInfo = 43,

      /// <summary>
      /// This run takes 50 through 55. S2S_DeleteMailList here (54) is a different code from
      /// C2S_DeleteMailList (1074) and S2C_DeleteMailList (1075) further down: a shared base name
      /// never means a shared value.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MailQuery", Value=50)]
      S2S_MailQuery = 50,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MailQueryCallback", Value=51)]
      S2S_MailQueryCallback = 51,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MailSave", Value=52)]
      S2S_MailSave = 52,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MailListInfo", Value=53)]
      S2S_MailListInfo = 53,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_DeleteMailList", Value=54)]
      S2S_DeleteMailList = 54,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MailQueryComplete", Value=55)]
      S2S_MailQueryComplete = 55,

      /// <summary>
      /// This run takes 60 through 66 and then jumps to 69. No member takes 56–59 or 67–68.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FriendList", Value=60)]
      S2S_FriendList = 60,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FriendReq", Value=61)]
      S2S_FriendReq = 61,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FriendAgree", Value=62)]
      S2S_FriendAgree = 62,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FriendDelete", Value=63)]
      S2S_FriendDelete = 63,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FriendReqList", Value=64)]
      S2S_FriendReqList = 64,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FriendSysn", Value=65)]
      S2S_FriendSysn = 65,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FriendReqNotice", Value=66)]
      S2S_FriendReqNotice = 66,

      /// <summary>
      /// S2S_FriendRefused is 69, while C2S_FriendRefused below is 1107. The prefix alone separates
      /// the two names.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FriendRefused", Value=69)]
      S2S_FriendRefused = 69,

      /// <summary>
      /// This run takes 80 through 84, after a gap from 70 to 79.
      /// S2S_PlayerRefuseBackToBattleGround (81) and C2S_PlayerRefuseBackToBattleGround (1250) are
      /// distinct values.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_PlayerExitBattleGround", Value=80)]
      S2S_PlayerExitBattleGround = 80,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_PlayerRefuseBackToBattleGround", Value=81)]
      S2S_PlayerRefuseBackToBattleGround = 81,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_EntityEnterGame", Value=82)]
      S2S_EntityEnterGame = 82,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_BattleSceneCloseEnter", Value=83)]
      S2S_BattleSceneCloseEnter = 83,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FirstPlayerEnterGame", Value=84)]
      S2S_FirstPlayerEnterGame = 84,

      /// <summary>
      /// The next run starts at 100 and takes 100 through 104. S2S_SecertShopInfo here is 104, but
      /// S2C_SecertShopInfo further down is 1424.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_SaveUserBag", Value=100)]
      S2S_SaveUserBag = 100,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_SaveUserCardBag", Value=101)]
      S2S_SaveUserCardBag = 101,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_UserFightList", Value=102)]
      S2S_UserFightList = 102,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_HeroListInfo", Value=103)]
      S2S_HeroListInfo = 103,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_SecertShopInfo", Value=104)]
      S2S_SecertShopInfo = 104,

      /// <summary>
      /// These two members take 110 and 111, then the values jump to 140.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamMatchRequest", Value=110)]
      S2S_TeamMatchRequest = 110,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamMatchCancel", Value=111)]
      S2S_TeamMatchCancel = 111,

      /// <summary>
      /// S2S_GiveName (140) and S2S_GiveNameResult (141) sit on consecutive numbers. The
      /// client-facing C2S_GiveName and S2C_GiveNameResult later use 1066 and 1067.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_GiveName", Value=140)]
      S2S_GiveName = 140,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_GiveNameResult", Value=141)]
      S2S_GiveNameResult = 141,

      /// <summary>
      /// 150 and 151 are followed by 154, so no member takes 152 or 153.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_CacheQuery", Value=150)]
      S2S_CacheQuery = 150,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_CacheQueryCallBack", Value=151)]
      S2S_CacheQueryCallBack = 151,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_CacheUpdateNewFightList", Value=154)]
      S2S_CacheUpdateNewFightList = 154,

      /// <summary>
      /// Six consecutive values, 170 through 175, form one unbroken run.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RouteUserLogin", Value=170)]
      S2S_RouteUserLogin = 170,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RouteUserLoginCallBack", Value=171)]
      S2S_RouteUserLoginCallBack = 171,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RouteNoticeWorldUserLogin", Value=172)]
      S2S_RouteNoticeWorldUserLogin = 172,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RouteUserFree", Value=173)]
      S2S_RouteUserFree = 173,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RouteSyncWorld", Value=174)]
      S2S_RouteSyncWorld = 174,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RouteReisterWorldInfo", Value=175)]
      S2S_RouteReisterWorldInfo = 175,

      /// <summary>
      /// This run takes 220 through 222, and the next run starts at 230.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RechargeReq", Value=220)]
      S2S_RechargeReq = 220,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RechargeResult", Value=221)]
      S2S_RechargeResult = 221,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RechargeSuccess", Value=222)]
      S2S_RechargeSuccess = 222,

      /// <summary>
      /// Eleven consecutive values, 230 through 240, all carry the S2S_Rank prefix.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankUpdateList", Value=230)]
      S2S_RankUpdateList = 230,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankRemoveList", Value=231)]
      S2S_RankRemoveList = 231,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankStartSort", Value=232)]
      S2S_RankStartSort = 232,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankSortComplete", Value=233)]
      S2S_RankSortComplete = 233,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankNewPlayerInfo", Value=234)]
      S2S_RankNewPlayerInfo = 234,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankPlayerUpdateInfo", Value=235)]
      S2S_RankPlayerUpdateInfo = 235,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankQueryUserInfo", Value=236)]
      S2S_RankQueryUserInfo = 236,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankQueryCallBack", Value=237)]
      S2S_RankQueryCallBack = 237,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankTopList", Value=238)]
      S2S_RankTopList = 238,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankTopSyncComplete", Value=239)]
      S2S_RankTopSyncComplete = 239,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_RankSyncTopForce", Value=240)]
      S2S_RankSyncTopForce = 240,

      /// <summary>
      /// These two members take 300 and 301, then the values jump to 310.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FriendMgrUserLoginOnNotice", Value=300)]
      S2S_FriendMgrUserLoginOnNotice = 300,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_FriendMgrUserLoginOutNotice", Value=301)]
      S2S_FriendMgrUserLoginOutNotice = 301,

      /// <summary>
      /// Twelve consecutive values, 310 through 321, carry the S2S_Team prefix. Several share a
      /// base name with C2S_ or S2C_ members in the 1450–1461 run, but their values differ. For
      /// example, S2S_TeamInvite is 310 and C2S_TeamInvite is 1450.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamInvite", Value=310)]
      S2S_TeamInvite = 310,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamInviteNotice", Value=311)]
      S2S_TeamInviteNotice = 311,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamMemberJoin", Value=312)]
      S2S_TeamMemberJoin = 312,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamMemberExit", Value=313)]
      S2S_TeamMemberExit = 313,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamInfo", Value=314)]
      S2S_TeamInfo = 314,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamInviteRespon", Value=315)]
      S2S_TeamInviteRespon = 315,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamLeave", Value=316)]
      S2S_TeamLeave = 316,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamLeaveCallBack", Value=317)]
      S2S_TeamLeaveCallBack = 317,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamMemberSetStatu", Value=318)]
      S2S_TeamMemberSetStatu = 318,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamMemberSetStatuCallBack", Value=319)]
      S2S_TeamMemberSetStatuCallBack = 319,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamInviteRefuseNotify", Value=320)]
      S2S_TeamInviteRefuseNotify = 320,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_TeamCreate", Value=321)]
      S2S_TeamCreate = 321,

      /// <summary>
      /// Nine consecutive values, 330 through 338. Each S2S_Match name here has a C2S_ or S2C_
      /// namesake in the 1470–1478 run, at a different number.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchPlayerList", Value=330)]
      S2S_MatchPlayerList = 330,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchReadyOperat", Value=331)]
      S2S_MatchReadyOperat = 331,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchReadyNotify", Value=332)]
      S2S_MatchReadyNotify = 332,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchTeamPushInTop", Value=333)]
      S2S_MatchTeamPushInTop = 333,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchSelectHero", Value=334)]
      S2S_MatchSelectHero = 334,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchSelectHeroNotify", Value=335)]
      S2S_MatchSelectHeroNotify = 335,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchLockHero", Value=336)]
      S2S_MatchLockHero = 336,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchLockHeroNotify", Value=337)]
      S2S_MatchLockHeroNotify = 337,

      [global::ProtoBuf.ProtoEnum(Name=@"S2S_MatchSelectHeroStep", Value=338)]
      S2S_MatchSelectHeroStep = 338,

      /// <summary>
      /// 800 stands alone, between 338 and 999, with no neighbours in either direction.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_GM_SetMatchPlayerCount", Value=800)]
      S2S_GM_SetMatchPlayerCount = 800,

      /// <summary>
      /// 999 is the highest S2S_ value, and the next member starts at 1000. Every S2S_ member here
      /// stays below 1000 and every C2S_ and S2C_ member stays at 1000 or above. A new S2S_ member
      /// placed at 1000 or higher would break that split.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2S_ServerCalculations", Value=999)]
      S2S_ServerCalculations = 999,

      /// <summary>
      /// From here the values pass 1000. A C2S_ name and an S2C_ ... Result name often take
      /// consecutive numbers, for example C2S_UserRegister 1000 with S2C_UserRegisterResult 1001,
      /// and C2S_LoginRequire 1002 with S2C_LoginResult 1003.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_UserRegister", Value=1000)]
      C2S_UserRegister = 1000,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_UserRegisterResult", Value=1001)]
      S2C_UserRegisterResult = 1001,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_LoginRequire", Value=1002)]
      C2S_LoginRequire = 1002,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_LoginResult", Value=1003)]
      S2C_LoginResult = 1003,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_AuthCheck", Value=1004)]
      C2S_AuthCheck = 1004,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_AuthCheckResult", Value=1005)]
      S2C_AuthCheckResult = 1005,

      /// <summary>
      /// 1006 is an S2C_ member with no C2S_ member beside it. Pairing by consecutive numbers is
      /// common here but does not hold for every member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2C_LoginAnotherPlace", Value=1006)]
      S2C_LoginAnotherPlace = 1006,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_GMCommand", Value=1007)]
      C2S_GMCommand = 1007,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_OperatNotice", Value=1008)]
      S2C_OperatNotice = 1008,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_PlayerBaseInfo", Value=1009)]
      S2C_PlayerBaseInfo = 1009,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_JoinMatchReq", Value=1010)]
      C2S_JoinMatchReq = 1010,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_JoinMatchResult", Value=1011)]
      S2C_JoinMatchResult = 1011,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_MatchCancel", Value=1012)]
      C2S_MatchCancel = 1012,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MatchCancelResult", Value=1013)]
      S2C_MatchCancelResult = 1013,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_BatterServerAddr", Value=1014)]
      S2C_BatterServerAddr = 1014,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_NoCompletedGame", Value=1015)]
      S2C_NoCompletedGame = 1015,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MatchUserChange", Value=1016)]
      S2C_MatchUserChange = 1016,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_AgainstOperat", Value=1017)]
      C2S_AgainstOperat = 1017,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_AgainstNotice", Value=1018)]
      S2C_AgainstNotice = 1018,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_AgainstResponseResult", Value=1019)]
      S2C_AgainstResponseResult = 1019,

      /// <summary>
      /// C2S_LoadingPercent (1020) and S2C_LoadingPercent (1021) differ only in prefix and sit one
      /// number apart.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_LoadingPercent", Value=1020)]
      C2S_LoadingPercent = 1020,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_LoadingPercent", Value=1021)]
      S2C_LoadingPercent = 1021,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_PrepareBattle", Value=1022)]
      C2S_PrepareBattle = 1022,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_StartBattle", Value=1023)]
      S2C_StartBattle = 1023,

      /// <summary>
      /// The value jumps from 1023 to 1026, so no member takes 1024 or 1025.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2C_KcpConvNum", Value=1026)]
      S2C_KcpConvNum = 1026,
            
      /// <summary>
      /// These two Msg_ members take 1030 and 1031, inside the span otherwise held by C2S_ and S2C_
      /// names. The Msg_ prefix therefore does not confine a member to the 10000 block.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"Msg_BatterHeartBeat", Value=1030)]
      Msg_BatterHeartBeat = 1030,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_BatterHeartBeatConfirm", Value=1031)]
      Msg_BatterHeartBeatConfirm = 1031,

      /// <summary>
      /// S2C_InitComplete is 1040, while S2S_InitComplete above is 35. Because the values differ,
      /// the two can never be mistaken for each other.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2C_InitComplete", Value=1040)]
      S2C_InitComplete = 1040,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_UserBagInfo", Value=1041)]
      S2C_UserBagInfo = 1041,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_BagSync", Value=1042)]
      S2C_BagSync = 1042,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_HeroList", Value=1050)]
      S2C_HeroList = 1050,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_HeroSync", Value=1051)]
      S2C_HeroSync = 1051,
        
      /// <summary>
      /// S2C_MonthCard takes 1055 alone, between 1051 and 1066.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MonthCard", Value=1055)]
      S2C_MonthCard = 1055,
        
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_GiveName", Value=1066)]
      C2S_GiveName = 1066,
        
      [global::ProtoBuf.ProtoEnum(Name=@"S2C_GiveNameResult", Value=1067)]
      S2C_GiveNameResult = 1067,

      /// <summary>
      /// Seven consecutive values, 1070 through 1076, all share the Mail base name.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_GetMailList", Value=1070)]
      C2S_GetMailList = 1070,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MailList", Value=1071)]
      S2C_MailList = 1071,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_FetchMailItems", Value=1072)]
      C2S_FetchMailItems = 1072,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_SyncMailList", Value=1073)]
      S2C_SyncMailList = 1073,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_DeleteMailList", Value=1074)]
      C2S_DeleteMailList = 1074,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_DeleteMailList", Value=1075)]
      S2C_DeleteMailList = 1075,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MailListCount", Value=1076)]
      S2C_MailListCount = 1076,

      /// <summary>
      /// Eleven consecutive values, 1100 through 1110. C2S_FriendAgree (1106) and C2S_FriendRefused
      /// (1107) sit next to each other with no S2C_ member between them.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_FriendList", Value=1100)]
      C2S_FriendList = 1100,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_FriendList", Value=1101)]
      S2C_FriendList = 1101,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_FriendRequestList", Value=1102)]
      C2S_FriendRequestList = 1102,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_FriendRequestList", Value=1103)]
      S2C_FriendRequestList = 1103,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_FriendInvite", Value=1104)]
      C2S_FriendInvite = 1104,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_FriendInviteNotice", Value=1105)]
      S2C_FriendInviteNotice = 1105,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_FriendAgree", Value=1106)]
      C2S_FriendAgree = 1106,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_FriendRefused", Value=1107)]
      C2S_FriendRefused = 1107,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_FriendSync", Value=1108)]
      S2C_FriendSync = 1108,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_DeleteFriend", Value=1109)]
      C2S_DeleteFriend = 1109,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_FriendRemove", Value=1110)]
      S2C_FriendRemove = 1110,

      /// <summary>
      /// Ten consecutive values run from 1150 through 1159. S2C_UpdateItem (1158) and
      /// S2C_UpdateResoucesResult (1159) follow the C2S_/S2C_ pairs with no C2S_ partner of their
      /// own.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_QueryUserInfo", Value=1150)]
      C2S_QueryUserInfo = 1150,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_QueryUserResult", Value=1151)]
      S2C_QueryUserResult = 1151,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_UpdatePlayerAttr", Value=1152)]
      C2S_UpdatePlayerAttr = 1152,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_UpdatePlayerAttrResult", Value=1153)]
      S2C_UpdatePlayerAttrResult = 1153,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_BuyItem", Value=1154)]
      C2S_BuyItem = 1154,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_BuyItemResult", Value=1155)]
      S2C_BuyItemResult = 1155,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_UseItem", Value=1156)]
      C2S_UseItem = 1156,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_UseItemResult", Value=1157)]
      S2C_UseItemResult = 1157,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_UpdateItem", Value=1158)]
      S2C_UpdateItem = 1158,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_UpdateResoucesResult", Value=1159)]
      S2C_UpdateResoucesResult = 1159,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_Recharge", Value=1170)]
      C2S_Recharge = 1170,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_OrderNum", Value=1171)]
      S2C_OrderNum = 1171,

      /// <summary>
      /// Three consecutive values, 1180 through 1182, with two C2S_ members ahead of one S2C_
      /// member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_WatchingAdvert", Value=1180)]
      C2S_WatchingAdvert = 1180,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_WatchingAdvertReport", Value=1181)]
      C2S_WatchingAdvertReport = 1181,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_WatchingAdvertInfo", Value=1182)]
      S2C_WatchingAdvertInfo = 1182,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_TimeRewardInfo", Value=1190)]
      S2C_TimeRewardInfo = 1190,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_ReceiveTimeReward", Value=1191)]
      C2S_ReceiveTimeReward = 1191,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_ReceiveTimeRewardResult", Value=1192)]
      S2C_ReceiveTimeRewardResult = 1192,

      /// <summary>
      /// 1200 stands alone and is followed by 1250.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2C_PushItemGet", Value=1200)]
      S2C_PushItemGet = 1200,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_PlayerRefuseBackToBattleGround", Value=1250)]
      C2S_PlayerRefuseBackToBattleGround = 1250,

      /// <summary>
      /// The values run 1300 through 1303 and then 1310 through 1313. Request and result names
      /// alternate by one.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_QueryRankTop", Value=1300)]
      C2S_QueryRankTop = 1300,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_RankTopList", Value=1301)]
      S2C_RankTopList = 1301,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_QueryRankUserInfo", Value=1302)]
      C2S_QueryRankUserInfo = 1302,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_QueryRankUserResult", Value=1303)]
      S2C_QueryRankUserResult = 1303,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_BuyHero", Value=1310)]
      C2S_BuyHero = 1310,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_BuyHeroResult", Value=1311)]
      S2C_BuyHeroResult = 1311,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_BuyHeroSkin", Value=1312)]
      C2S_BuyHeroSkin = 1312,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_BuyHeroSkinResult", Value=1313)]
      S2C_BuyHeroSkinResult = 1313,

      /// <summary>
      /// 1350 and 1351 are followed by 1360 alone.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2C_GameOver", Value=1350)]
      S2C_GameOver = 1350,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_TeamGameOver", Value=1351)]
      S2C_TeamGameOver = 1351,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_RecentPlayerList", Value=1360)]
      S2C_RecentPlayerList = 1360,

      /// <summary>
      /// These two members take 1400 and 1401, then the values jump to 1420.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_MallBuyGoods", Value=1400)]
      C2S_MallBuyGoods = 1400,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MallBuyGoodsResult", Value=1401)]
      S2C_MallBuyGoodsResult = 1401,

      /// <summary>
      /// Seven consecutive values, 1420 through 1426, with no further gap.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_FetchSignOnReward", Value=1420)]
      C2S_FetchSignOnReward = 1420,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_SignRewardInfo", Value=1421)]
      S2C_SignRewardInfo = 1421,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_SecertShopBuy", Value=1422)]
      C2S_SecertShopBuy = 1422,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_SecertShopBuyResult", Value=1423)]
      S2C_SecertShopBuyResult = 1423,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_SecertShopInfo", Value=1424)]
      S2C_SecertShopInfo = 1424,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_SecertShopRefresh", Value=1425)]
      C2S_SecertShopRefresh = 1425,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_SecertShopRefreshResult", Value=1426)]
      S2C_SecertShopRefreshResult = 1426,

      /// <summary>
      /// Twelve consecutive values, 1450 through 1461, all share the Team base name.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_TeamInvite", Value=1450)]
      C2S_TeamInvite = 1450,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_TeamInviteNotify", Value=1451)]
      S2C_TeamInviteNotify = 1451,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_TeamInviteRespon", Value=1452)]
      C2S_TeamInviteRespon = 1452,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_TeamInviteRefuseNotify", Value=1453)]
      S2C_TeamInviteRefuseNotify = 1453,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_TeamLeave", Value=1454)]
      C2S_TeamLeave = 1454,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_TeamInfo", Value=1455)]
      S2C_TeamInfo = 1455,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_TeamMemberJoin", Value=1456)]
      S2C_TeamMemberJoin = 1456,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_TeamMemberExit", Value=1457)]
      S2C_TeamMemberExit = 1457,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_TeamLeaveCallBack", Value=1458)]
      S2C_TeamLeaveCallBack = 1458,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_TeamSetStatu", Value=1459)]
      C2S_TeamSetStatu = 1459,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_TeamSetStatuCallBack", Value=1460)]
      S2C_TeamSetStatuCallBack = 1460,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_TeamCreate", Value=1461)]
      C2S_TeamCreate = 1461,

      /// <summary>
      /// Nine consecutive values, 1470 through 1478. The last identifier, S2C_MatchSelectHeroSetp,
      /// is spelled identically in its Name string. Any renaming should keep the two in step.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MatchPlayerList", Value=1470)]
      S2C_MatchPlayerList = 1470,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_MatchReadyOperat", Value=1471)]
      C2S_MatchReadyOperat = 1471,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MatchReadyNotify", Value=1472)]
      S2C_MatchReadyNotify = 1472,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MatchTeamPushInTop", Value=1473)]
      S2C_MatchTeamPushInTop = 1473,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_MatchSelectHero", Value=1474)]
      C2S_MatchSelectHero = 1474,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MatchSelectHeroNotify", Value=1475)]
      S2C_MatchSelectHeroNotify = 1475,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_MatchLockHero", Value=1476)]
      C2S_MatchLockHero = 1476,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MatchLockHeroNotify", Value=1477)]
      S2C_MatchLockHeroNotify = 1477,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MatchSelectHeroSetp", Value=1478)]
      S2C_MatchSelectHeroSetp = 1478,

      /// <summary>
      /// The value jumps from 1478 to 9000, the start of a block that reaches 9031.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_BattleOver", Value=9000)]
      C2S_BattleOver = 9000,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_AppointAIRuner", Value=9001)]
      S2C_AppointAIRuner = 9001,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_BattleCheckMD5", Value=9002)]
      C2S_BattleCheckMD5 = 9002,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_MD5CheckFaild", Value=9003)]
      S2C_MD5CheckFaild = 9003,

      /// <summary>
      /// 9005 follows 9003, so no member takes 9004.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_ExitBattle", Value=9005)]
      C2S_ExitBattle = 9005,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_ExitBattle", Value=9006)]
      S2C_ExitBattle = 9006,

      /// <summary>
      /// S2C_BattleHistroySendComplete (9007) and the two C2S_ members after it continue the run to
      /// 9009.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"S2C_BattleHistroySendComplete", Value=9007)]
      S2C_BattleHistroySendComplete = 9007,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_RequestCreateEntity", Value=9008)]
      C2S_RequestCreateEntity = 9008,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_ClientLoadingComplete", Value=9009)]
      C2S_ClientLoadingComplete = 9009,
        
      /// <summary>
      /// The value jumps from 9009 to 9015, so no member takes 9010 through 9014.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_RequestFrameIndex", Value=9015)]
      C2S_RequestFrameIndex = 9015,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_RequestConfirm", Value=9016)]
      S2C_RequestConfirm = 9016,

      [global::ProtoBuf.ProtoEnum(Name=@"C2S_RequestBattlePlayer", Value=9020)]
      C2S_RequestBattlePlayer = 9020,

      [global::ProtoBuf.ProtoEnum(Name=@"S2C_BattlePlayerInfoList", Value=9021)]
      S2C_BattlePlayerInfoList = 9021,

      /// <summary>
      /// 9031 follows 9021, so no member takes 9022 through 9030.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"C2S_TeamBattleOver", Value=9031)]
      C2S_TeamBattleOver = 9031,

      /// <summary>
      /// The last block holds seventeen consecutive Msg_ values, 10000 through 10016.
      /// Msg_ExitBattle (10013) is separate from C2S_ExitBattle (9005) and S2C_ExitBattle (9006).
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitMove", Value=10000)]
      Msg_UnitMove = 10000,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitStopMove", Value=10001)]
      Msg_UnitStopMove = 10001,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_CreateEntity", Value=10002)]
      Msg_CreateEntity = 10002,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitForward", Value=10003)]
      Msg_UnitForward = 10003,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitMoveForward", Value=10004)]
      Msg_UnitMoveForward = 10004,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_CreateUnit", Value=10005)]
      Msg_CreateUnit = 10005,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitCastSpell", Value=10006)]
      Msg_UnitCastSpell = 10006,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitBreakSkill", Value=10007)]
      Msg_UnitBreakSkill = 10007,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitChangeWeaponLen", Value=10008)]
      Msg_UnitChangeWeaponLen = 10008,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitStopMoveForward", Value=10009)]
      Msg_UnitStopMoveForward = 10009,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UpdateUnit", Value=10010)]
      Msg_UpdateUnit = 10010,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_ReceiveInputCast", Value=10011)]
      Msg_ReceiveInputCast = 10011,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitRevive", Value=10012)]
      Msg_UnitRevive = 10012,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_ExitBattle", Value=10013)]
      Msg_ExitBattle = 10013,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitCastSpellGuide", Value=10014)]
      Msg_UnitCastSpellGuide = 10014,

      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitStopCastSpellGuide", Value=10015)]
      Msg_UnitStopCastSpellGuide = 10015,

      /// <summary>
      /// This last member has no trailing comma. Adding a member after it needs a comma here first,
      /// and the new value should exceed 10016 to keep values rising in declaration order.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"Msg_UnitDoubleHitCastSpell", Value=10016)]
      Msg_UnitDoubleHitCastSpell = 10016
    }
  
}
