/*
 * Turns a move message into a unit move: each path point becomes an SVector3 whose height is
 * replaced by the map height at that spot, and the unit then moves at its own move speed.
 */
using System.Collections.Generic;

[MessageAttribute]
public class Msg_UnitMoveEvent : MsgBase<Proto.Msg_UnitMoveData>
{
    public Msg_UnitMoveEvent()
    {

    }

    public override void Run(Proto.Msg_UnitMoveData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }

        // The path list is a static buffer shared by every message, so it must be cleared here
        // before refilling; Move receives this same list object each time.
        m_lstMovePath.Clear();
        for (int i = 0; i != cMsg.lstPath.Count; i++)
        {
            SVector3 pos = new SVector3(cMsg.lstPath[i]);
             pos.y = BattleScene.instance.map.GetWorldPosHeight(pos);
           

            m_lstMovePath.Add(pos);
        }

        unit.unitMove.Move(m_lstMovePath, unit.unitAttr.moveSpeed,
            cMsg.changeForward,
            (EMoveType)cMsg.moveType);
    }

    private static List<SVector3> m_lstMovePath = new List<SVector3>();
 
}
