/// <summary>
/// Sets a unit's facing from a message, converting the proto vector and always using the EPlayer
/// forward type; unknown units are skipped.
/// </summary>
[MessageAttribute]
public class Msg_UnitForwardEvent : MsgBase<Proto.Msg_UnitForwardData>
{
    public Msg_UnitForwardEvent()
    {
    }

    public override void Run(Proto.Msg_UnitForwardData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }
        unit.SetForward(new SVector3(cMsg.forward),
            cMsg.immediately, EForwardType.EPlayer);
    }
}
