/// <summary>
/// Holds the current battle session's settings as process-wide static properties: the player, the
/// chosen hero and skin, the server endpoint and transport choice, and the scene, random seed and
/// session identifiers. Clear resets them for a new session, with standalone mode and TCP as the
/// defaults, and coreGaming maps gameType to the running gaming system.
/// </summary>
public static class BattleInfo
{
    public static EStateType gameType
    {
        get;
        set;
    }

    public static ulong userId
    {
        get;
        set;
    }

    public static string nickName
    {
        get;
        set;
    }

    public static int selectHeroDefineId
    {
        get;
        set;
    }

    //皮肤id
    public static int selectHeroSkinId
    {
        get;
        set;
    }

    public static bool isStandAlone
    {
        get;
        set;
    }

    public static string serverIp
    {
        get;
        set;
    }

    public static int serverTcpPort
    {
        get;
        set;
    }

    public static int serverUdpPort
    {
        get;
        set;
    }

    public static int kcpConv
    {
        get;
        set;
    }

    public static bool useTcp
    {
        get;
        set;
    }

    public static int authCode
    {
        get;
        set;
    }

    public static int sceneId
    {
        get;
        set;
    }

    public static int randomSeed
    {
        get;
        set;
    }

    public static int sessionId
    {
        get;
        set;
    }

    public static int lastExitFrameIndex
    {
        get;
        set;
    }

    /// <summary>
    /// Leaves nickName untouched; every other property returns to its default.
    /// </summary>
    public static void Clear()
    {
        gameType = EStateType.None;
        userId = 0;
        selectHeroDefineId = 0;
        selectHeroSkinId = 0;
        isStandAlone = true;
        serverIp = string.Empty;
        serverTcpPort = 0;
        serverUdpPort = 0;
        kcpConv = 0;
        useTcp = true;
        authCode = 0;
        sceneId = 0;
        randomSeed = 0;
        sessionId = 0;
        // -1 rather than 0, so frame 0 can still be told apart from no recorded exit.
        lastExitFrameIndex = -1;
    }

    /// <summary>
    /// Returns CoreGamingSys for CoreGaming and MobaGamingSys for MobaGaming; any other gameType,
    /// including None after Clear, gives null.
    /// </summary>
    public static GamingSysBase coreGaming
    {
        get
        {
            if (gameType == EStateType.CoreGaming)
            {
                return CGameRoot.GetGameSystem<CoreGamingSys>();
            }
            else if (gameType == EStateType.MobaGaming)
            {
                return CGameRoot.GetGameSystem<MobaGamingSys>();
            }

            return null;
        }
    }
}
