/// <summary>
/// Starts a forward move from a message; the unit is cast to Hero, so the id is expected to name a
/// hero.
/// </summary>
[MessageAttribute]
public class Msg_UnitMoveForwardEvent : MsgBase<Proto.Msg_UnitMoveForwardData>
{
    public Msg_UnitMoveForwardEvent()
    {
    }

    public override void Run(Proto.Msg_UnitMoveForwardData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }
        Hero hero = unit as Hero;

        hero.MoveForward(new SVector3(cMsg.forward));
    }

 
}
