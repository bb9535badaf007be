/*
 * Implements the component interface with empty lifecycle methods, so it adds no behaviour.
 */
using UnityEngine;

public class CoreGamingTeam : IGamingSysComponent
{
    public void Enter()
    {
    }

    public void EnterFinish()
    {
    }

    public void Update(int deltaTime)
    {
    }

    public void Exit()
    {
    }

    public void ExitFinish()
    {
    }
}
