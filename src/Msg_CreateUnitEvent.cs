/*
 * Registered handler for the unit-creation message; its Run body is empty.
 */
using UnityEngine;


[MessageAttribute]
public class Msg_CreateUnitEvent : MsgBase<Proto.Msg_CreateUnitData>
{
    public Msg_CreateUnitEvent()
    {
    }

    public override void Run(Proto.Msg_CreateUnitData cMsg)
    {
    }
}
