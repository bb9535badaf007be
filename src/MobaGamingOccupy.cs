/*
 * Keeps a tug-of-war score between the blue and red camps. The blue share starts at half of
 * max_occupy_count, and red is always the remainder. Every occupy_space_time, living heroes
 * standing in battle areas are counted per camp. Blue moves by the difference times
 * occupy_count_per_unit, clamped to [0, max], and the actual change is dispatched. GameEnd reports
 * true once blue reaches either limit.
 */
using UnityEngine;
using System.Collections.Generic;

public class MobaGamingOccupy : IGamingSysComponent
{
    private int m_nOccupySpaceTime;
    private int m_nOccupyCountPerUnit;
    private int m_nMaxOccupyCount;
    private int m_nLastOccupyTime;
    private int m_nCurBlueOccupy;

    public int maxOccupyCount
    { 
        get
        {
            return m_nMaxOccupyCount;
        }
    }

    public int blueOccupy
    {
        get 
        {
            return m_nCurBlueOccupy;
        }
    }

    public int redOccupy
    {
        get 
        {
            return m_nMaxOccupyCount - m_nCurBlueOccupy;
        }
    }

    public MobaGamingOccupy()
    { 

    }

    public void Enter()
    {
        m_nOccupySpaceTime = Singleton<GameConst>.instance.GetIntConst("occupy_space_time");
        m_nOccupyCountPerUnit = Singleton<GameConst>.instance.GetIntConst("occupy_count_per_unit");
        m_nMaxOccupyCount = Singleton<GameConst>.instance.GetIntConst("max_occupy_count");
        // With an odd maximum, blue starts one short of red: 101 gives blue 50 and red 51.
        m_nCurBlueOccupy = m_nMaxOccupyCount / 2;

        m_nLastOccupyTime = FrameSyncSys.time;
    }

    public void EnterFinish()
    {

    }

    public void Exit()
    {

    }

    public void ExitFinish()
    {

    }

    public bool GameEnd()
    {
        // Returns true when blue is at 0 or at the maximum, and also immediately when the maximum
        // is 0 or below.
        if (m_nCurBlueOccupy > 0 && m_nCurBlueOccupy < m_nMaxOccupyCount)
        {
            return false;
        }

        return true;
    }

    

    public void Update(int deltaTime)
    {
        if (FrameSyncSys.time - m_nLastOccupyTime >= m_nOccupySpaceTime)
        {
            m_nLastOccupyTime = FrameSyncSys.time;

            List<Hero> list = Singleton<BattleScene>.instance.lstHero;

            int blueCount = 0;
            int redCount = 0;

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].isDie)
                {
                    continue;
                }

                if (list[i].battleAreaId > 0)
                {
                    if (list[i].camp == ECamp.EBlue)
                    {
                        ++blueCount;
                    }
                    if (list[i].camp == ECamp.ERed)
                    {
                        ++redCount;
                    }
                }
            }

            // Nothing changes and no event is sent when both camps have equal numbers in battle
            // areas, including none at all.
            if (blueCount != redCount)
            {
                int lastCount = m_nCurBlueOccupy;
                // Example: 3 blue against 1 red with 5 per unit gives +10. From 95 with a maximum
                // of 100, blue is clamped to 100 and the dispatched change is 5. A camp already at
                // the limit still dispatches a change of 0.
                int changeCount = (blueCount - redCount) * m_nOccupyCountPerUnit;
                m_nCurBlueOccupy += changeCount;
                if (m_nCurBlueOccupy > m_nMaxOccupyCount)
                {
                    m_nCurBlueOccupy = m_nMaxOccupyCount;
                }

                if (m_nCurBlueOccupy < 0)
                {
                    m_nCurBlueOccupy = 0;
                }

                changeCount = m_nCurBlueOccupy - lastCount;
                Singleton<EventSys>.instance.Dispatch(EEventType.OnBlueOccupyChange, changeCount);
            }
        }
    }
}
