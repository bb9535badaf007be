/// <summary>
/// Ends a forward move from a message; the unit is cast to Hero, so the id is expected to belong to
/// a hero.
/// </summary>
[MessageAttribute]
public class Msg_UnitStopMoveForwardEvent : MsgBase<Proto.Msg_UnitStopMoveForwardData>
{
    public Msg_UnitStopMoveForwardEvent()
    {
    }

    public override void Run(Proto.Msg_UnitStopMoveForwardData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }

        Hero hero = unit as Hero;
        hero.StopMoveForward();
    }
}
