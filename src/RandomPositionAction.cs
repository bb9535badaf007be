/*
 * Picks a random point within 10000 of the unit on both X and Z and stores it as the AI's target
 * position. It retries until the map cell under the point exists and is walkable.
 */
using UnityEngine;
using BehaviorDesigner;
using BehaviorDesigner.Runtime.Tasks;

[TaskDescription("随机位置")]
[TaskCategory("Custom")]
public class RandomPositionAction : BaseUnitAction
{
    public const int OFFSET_DISTANCE = 10000;
    public override TaskStatus OnUpdate()
    {
        int nTestNum = 0;
        SVector3 targetPos;
        Cell cell = null;
        do
        {
            targetPos = m_cUnit.curPosition;
            // These draws come from UnityEngine.Random, not PvpTool's seeded generator, so they
            // are not counted in randomCount.
            targetPos.x += UnityEngine.Random.Range(-OFFSET_DISTANCE, OFFSET_DISTANCE);
            targetPos.z += UnityEngine.Random.Range(-OFFSET_DISTANCE, OFFSET_DISTANCE);

            // After six rejected candidates, the seventh is stored without a cell check and the
            // task returns Running instead of Success.
            if (nTestNum > 5)
            {
                m_cUnitAI.mTargetPos = targetPos;
                return TaskStatus.Running;
            }
            nTestNum++;
            cell = Singleton<BattleScene>.instance.map.GetCellByWorldPos(targetPos);
        }
        while (cell == null || !cell.Walkable(255, m_cUnit));

        m_cUnitAI.mTargetPos = targetPos;
        return TaskStatus.Success;
    }
}
