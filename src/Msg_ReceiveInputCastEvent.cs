/// <summary>
/// Applies a received input-cast message to the unit with that id, converting the integer castType
/// back to ECastType; unknown unit ids are ignored.
/// </summary>
[MessageAttribute]
public class Msg_ReceiveInputCastEvent : MsgBase<Proto.Msg_ReceiveInputCastData>
{
    public Msg_ReceiveInputCastEvent()
    {
    }

    public override void Run(Proto.Msg_ReceiveInputCastData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }
        unit.unitAttack.ReceiveInputCast(cMsg.skillId, (ECastType)cMsg.castType);
    }
}
