/*
 * Extends the base statistics with each hero's time spent in battle areas. CreateStatisticsData
 * makes the base store MGStatisticsData entries. OnUnitAdd registers every added unit. Each Update
 * adds the frame's deltaTime to living heroes standing in a battle area and stamps the core gaming
 * run time.
 */
using System.Collections.Generic;

public class MGStatisticsData : BaseStatisticsData
{
    public int occupyTime;  //占据分数的时间
    public int occupyTimeTime;  //记录更新该占据分数的时间
}

public class MobaGamingstatistics : BaseGamingStatistics
{
    public MobaGamingstatistics()
    {

    }

    protected override BaseStatisticsData CreateStatisticsData()
    {
        return new MGStatisticsData();
    }

    public override void Enter()
    {
        base.Enter();
        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitAdd, OnUnitAdd);
    }

    public override void Exit()
    {
        // Teardown mirrors Enter: this handler is removed before base.Exit, just as base.Enter
        // runs before it is added.
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitAdd, OnUnitAdd);
        base.Exit();
    }

    private void OnUnitAdd(int eventId, object args)
    {
        Unit unit = (Unit)args;
        GetStatisticsData(unit.id);              // 有些数据没注册进来，这里再注册一次防止没有
    }

    public override void Update(int deltaTime)
    {
        List<Hero> list = Singleton<BattleScene>.instance.lstHero;

        for (int i = 0; i < list.Count; i++)
        {
            Hero hero = list[i];
            if (hero.isDie)
            {
                continue;
            }

            if (hero.battleAreaId > 0)
            {
                // Direct indexing relies on an entry already existing for hero.id, which the
                // OnUnitAdd registration provides. occupyTime accumulates in deltaTime units,
                // while occupyTimeTime holds the run time at the last increase.
                MGStatisticsData data = (MGStatisticsData)m_dicData[hero.id];
                data.occupyTime += deltaTime;
                data.occupyTimeTime = BattleInfo.coreGaming.runTime;
            }
        }
    }

}
