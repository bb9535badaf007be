/// <summary>
/// Handles the server's choice of which client runs AI. When actid is the local user, AI is enabled
/// for every unit in camps 0 to 2, but for heroes only when they are robots; otherwise AI is
/// disabled for all of them. mNeedRunAI keeps the choice, so heroes created later follow it.
/// </summary>
[MessageAttribute]
public class S2C_AppointAIRunerEvent : MsgBase<Proto.S2C_AppointAIRunerData>
{
    public S2C_AppointAIRunerEvent()
    {

    }

    public override void Run(Proto.S2C_AppointAIRunerData cMsg)
    {
        bool isDoAi = cMsg.actid == BattleInfo.userId ;
        for (int i = 0; i != 3; ++i)
        {
            var camp = BattleScene.instance.GetBattleCamp((ECamp)i);
            if (camp != null)
            {
                foreach (var item in camp.mDicAllUnit)
                {
                    var unit = item.Value;
                    if (unit is Hero)
                    {
                        var hero = (Hero)unit;
                        hero.unitAI.EnableAI(isDoAi&&hero.mIsRobot);
                    }
                    else
                        unit.unitAI.EnableAI(isDoAi);
                }
            }
        }
        
        CUility.LogColor("S2C_AppointAIRunerEvent,BattleInfo.userId:"+ BattleInfo.userId+ ",cMsg.actid:" + cMsg.actid, "#ff0000");
        BattleScene.instance.mNeedRunAI = isDoAi;
    }
}
