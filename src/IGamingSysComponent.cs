/// <summary>
/// A part of a match system (GamingSysBase): Enter/EnterFinish on the first synced frame, Update each
/// synced frame, Exit/ExitFinish when the system leaves.
/// </summary>
public interface IGamingSysComponent
{
    void Enter();
    void EnterFinish();
    void Update(int deltaTime);
    void Exit();
    void ExitFinish();
}
