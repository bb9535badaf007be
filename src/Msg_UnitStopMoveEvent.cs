/// <summary>
/// Stops a unit's movement from a message, but only when CanStopMove allows it, unlike
/// LocalMsgExecute.ReqStopMove, which stops without that check.
/// </summary>
[MessageAttribute]
public class Msg_UnitStopMoveEvent : MsgBase<Proto.Msg_UnitStopMoveData>
{
    public Msg_UnitStopMoveEvent()
    {

    }

    public override void Run(Proto.Msg_UnitStopMoveData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }

        if (unit.unitMove.CanStopMove())
        {
            unit.unitMove.Stop();
        }
    }
}
