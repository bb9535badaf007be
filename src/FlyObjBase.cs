/*
 * Base for pooled skill projectiles. Init copies owner, skill and parameters from the triggering
 * skill event, spawns the view at the owner's hang point, stamps the start time and then calls the
 * OnInit hook. Each tick, Update skips the creation frame, ends the projectile if its owner is
 * dead, and otherwise calls UpdatePosition and UpdateHurt. Subclasses override those and
 * CheckSingleTarget, which UpdateHurt uses to choose units for the event's Affect. End spawns the
 * optional end effect, destroys the view and hands the object back through FlyObjManager.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 飞行物基础类.
/// </summary>
public class FlyObjBase : IPoolable
{
    protected EFlyObjType m_eFlyObjType;    // 飞行物类别
    protected Unit m_cOwner; // 飞行物来源
    protected Skill m_cSkill;   // 飞行物所属技能

    protected FlyObjView m_cFlyObjView; // 飞行物表现
    protected SVector3 m_sPrePosition;  // 飞行物前一次位置
    protected SVector3 m_sCurPosition;  // 飞行物当前位置

    protected SkillEventData m_cEventData;   // 事件数据
    protected SkillEventBase m_cSkillEvent;   // 事件
    protected string m_strEffectName;   // 飞行物模型
    protected string m_strHangPoint; // 挂点
    protected ETargetType m_eTargetType;    // 目标类型
    protected int m_nMaxHurtCount;   // 最大伤害个数
    protected int m_nFlySpeed;  // 飞行速度
    protected string m_strEndEffectName;    // 结束特效

    protected List<Unit> m_lstHurtedUnit = new List<Unit>(); //已被攻击的单位
    protected int m_nStartTime;    // 开始时间
    private bool m_bDestory = false;    //销毁标示

    public FlyObjBase() { ; }

    public EFlyObjType flyObjType { get { return m_eFlyObjType; } }
    public bool destory { get { return m_bDestory; } }

    /// <summary>
    /// 初始化飞行物
    /// 在这里初始化飞行物表现
    /// </summary>
    /// <param name="eType">飞行物类别</param>
    /// <param name="cSkillEvent">技能事件</param>
    public void Init(EFlyObjType eType, SkillEventBase cSkillEvent)
    {
        m_eFlyObjType = eType;
        m_cSkillEvent = cSkillEvent;
        m_cSkill = cSkillEvent.skillPhase.skill;
        m_cOwner = m_cSkill.owner;

        m_cEventData = cSkillEvent.eventData;
        // Cleared because instances come back from a pool and would otherwise remember units hit
        // on an earlier flight.
        m_lstHurtedUnit.Clear();

        m_strEffectName = (string)m_cEventData.mParamer1;
        m_strHangPoint = (string)m_cEventData.mParamer2;
        m_eTargetType = (ETargetType)m_cEventData.mParamer3;
        m_nMaxHurtCount = (int)m_cEventData.mParamer4;
        m_nFlySpeed = (int)m_cEventData.mParamer5;
        m_strEndEffectName = (string)m_cEventData.mParamer6;
        m_bDestory = false;

        // The view and the start position must exist before OnInit, since subclasses aim the view
        // and measure distances from m_sCurPosition there.
        InitView();

        m_nStartTime = FrameSyncSys.time;

        OnInit();
    }

    /// <summary>
    /// 初始化表现.
    /// </summary>
    protected virtual void InitView()
    {
        // 加载模型
        GameObject objEffect = Singleton<EffectManager>.instance.Create(m_strEffectName, false);
        m_sCurPosition = m_cOwner.unitView.unitHangPoint.GetPosition(m_strHangPoint, m_cOwner.curPosition, m_cOwner.curForward, m_cOwner.localScale);
        m_sPrePosition = m_sCurPosition;

        m_cFlyObjView = GameObjectUtil.AddComponentOnce<FlyObjView>(objEffect);
        m_cFlyObjView.Init(m_sCurPosition.ToUnity(0.001f));
    }

    public virtual void OnInit()
    {
        ;
    }

    /// <summary>
    /// 重置飞行物对象.
    /// </summary>
    public virtual void Reset()
    {
        m_cFlyObjView = null;
        m_bDestory = true;
    }

    /// <summary>
    /// 更新飞行物.
    /// </summary>
    /// <param name="nMillisecond"></param>
    public virtual void Update(int nMillisecond)
    {
        // A projectile does nothing in the tick whose sync time equals its creation time, so it
        // neither moves nor hits in the frame it was made.
        if (m_nStartTime == FrameSyncSys.time)
        {
            return;
        }

        if (m_cSkillEvent.skill.owner.isDie)
        {
            End();
            return;
        }

        m_sPrePosition = m_sCurPosition;

        UpdatePosition(nMillisecond);
        UpdateHurt();
    }

    /// <summary>
    /// 飞行物结束.
    /// 表现等飞行物结束的时候清除.
    /// </summary>
    public virtual void End()
    {
        // Spawns the end effect at the last logic position. Destroying the view and calling
        // Destory returns the object to its type's pool and removes it from the manager's update
        // list.
        if (!string.IsNullOrEmpty(m_strEndEffectName))
        {
            GameObject objEffect = Singleton<EffectManager>.instance.Create(m_strEndEffectName, true);
            objEffect.transform.position = m_sCurPosition.ToUnity(0.001f);
        }

        // 销毁表现
        Singleton<EffectManager>.instance.Destory(m_cFlyObjView.gameObject);

        Singleton<FlyObjManager>.instance.Destory(this);
    }

    public virtual void UpdatePosition(int nMillisecond)
    {
        ;
    }

    /// <summary>
    /// 判断目标是否在碰撞范围内.
    /// </summary>
    /// <param name="cCurUnit"></param>
    /// <returns></returns>
    public virtual bool CheckSingleTarget(Unit cCurUnit)
    {
        // The base never collides; each subclass supplies its own hit test.
        return false;
    }

    // Update飞行物所碰撞到的敌方目标.
    public void UpdateHurt()
    {
        // 伤害达到上限，返回.
        if (m_lstHurtedUnit.Count >= m_nMaxHurtCount)
        {
            return;
        }

        // 获取当前技能的目标.
        List<Unit> lstTargetUnit = m_cSkill.GetTarget(m_eTargetType);

        // 确定飞行物是否与目标发生碰撞.
        for (int i = 0; i != lstTargetUnit.Count; ++i)
        {
            Unit cCurUnit = lstTargetUnit[i];

            // 检查是否已被攻击过.
            if (m_lstHurtedUnit.Contains(cCurUnit))
            {
                continue;
            }

            // 检查是否碰撞到
            if (!CheckSingleTarget(cCurUnit))
            {
                continue;
            }

            // 判断是否超出追踪数
            if (m_lstHurtedUnit.Count >= m_nMaxHurtCount)
            {
                continue;
            }

            // The hit is also recorded on the skill, whose list is cleared on Start and End.
            m_cSkill.AddHitUnit(cCurUnit.id);

            // 执行事件
            m_cSkillEvent.Affect(cCurUnit);

            m_lstHurtedUnit.Add(cCurUnit);
        }
    }
}
