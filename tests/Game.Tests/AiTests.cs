using UnityStandIn;
using Xunit;

/// <summary>
/// Robots of the coin battle run the shipped tree (ResHero.ai_name) through the behaviour-tree runtime.
/// </summary>
[Collection("Engine")]
public class AiTests
{
    [Fact]
    public void RobotWithAnEnemyInRangeCastsAtIt()
    {
        CoinBattle.Start(nMaxPeople: 2);
        Hero cHero = BattleScene.instance.mainHero;
        Hero cRobot = CoinBattle.Robot();
        // Out of the revive area, where robots may not pick it, and in the robot's ai range.
        cHero.SetPosition(new SVector3(-3000, 0, 3000));
        int nCast = 0;
        cRobot.unitAttack.OnSkillStart += skill => nCast++;
        Assert.True(CoinBattle.Run(200, () => nCast > 0));
        Assert.Same(cHero, cRobot.unitAI.targetUnit);
    }

    [Fact]
    public void RobotWithoutAnEnemyInRangeWanders()
    {
        CoinBattle.Start(nMaxPeople: 2);
        Hero cRobot = CoinBattle.Robot();
        SVector3 sStart = cRobot.curPosition;
        int nCast = 0;
        cRobot.unitAttack.OnSkillStart += skill => nCast++;
        // The main hero stays in the revive area: no target for the robot.
        Assert.True(CoinBattle.Run(40, () => cRobot.curPosition != sStart));
        Assert.Null(cRobot.unitAI.targetUnit);
        Assert.Equal(0, nCast);
    }
}
