/// <summary>
/// Game states; each CGameSystem belongs to one (Root systems never leave).
/// </summary>
public enum EStateType
{
    None,
    Root,
    CoreGaming,
    GameUpdate,
    Lobby,
    SkillTest,
    MobaGaming,
}

/// <summary>
/// Raised with the old state first and the new state second.
/// </summary>
public delegate void DGameStateChangeEventHandler(EStateType eOldState, EStateType eNewState);
