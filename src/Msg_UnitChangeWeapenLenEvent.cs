/// <summary>
/// Passes the message's weapon length percent to ToChangeWeaponLen on the named unit, and does
/// nothing when that unit is gone.
/// </summary>
[MessageAttribute]
public class Msg_UnitChangeWeapenLenEvent : MsgBase<Proto.Msg_UnitChangeWeaponLenData>
{
    public Msg_UnitChangeWeapenLenEvent()
    {
    }

    public override void Run(Proto.Msg_UnitChangeWeaponLenData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }
        unit.ToChangeWeaponLen(cMsg.percent);
    }
}
