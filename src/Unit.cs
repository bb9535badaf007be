/*
 * Represents one battle unit. It owns the unit's logical state and a set of components for
 * movement, view, attack, buffs, halos, AI, target lock, skill guide, double hit and frame state.
 * The expected order is Init, then InitComponent; UpdateLogicFrame then advances the components on
 * each tick until Die. After death a timer counts down and asks BattleScene to remove the unit,
 * and Reset clears everything so the object can be pooled and reused. Every position change goes
 * through the OnPositionChange event to PositionChange, which moves the unit's dynamic obstacle
 * and updates the map areas it belongs to. The Req methods send requests through NetSys and record
 * send times, so IsMoving and IsAttacking can cover the gap before a reply arrives.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 单位基类
/// </summary>
public abstract class Unit : ILogicObject, IPoolable
{
    /// <summary>
    /// 交互消息发送间隔时间
    /// </summary>
    public const int MSG_DELAY_TIME = 200;

    #region attr

    /// <summary>
    /// id
    /// </summary>
    protected uint m_nId;

    public uint id { get { return m_nId; } }

    /// <summary>
    /// 所属用户id
    /// </summary>
    protected UInt64 m_ulUserId;

    public ulong userId { get { return m_ulUserId; } set { m_ulUserId = value; } }

    /// <summary>
    /// 资源id
    /// </summary>
    protected int m_nResId;

    public int resId { get { return m_nResId; } }

    /// <summary>
    /// 表现prefab名称
    /// </summary>
    protected string m_strPrefab;

    public string name { get { return m_sName; } set { m_sName = value; } }

    /// <summary>
    /// 名字
    /// </summary>
    protected string m_sName = "compute";

    /// <summary>
    /// 换绑定对象
    /// </summary>
    protected string m_sChangePoint;

    /// <summary>
    /// 当前位置
    /// </summary>
    protected SVector3 m_sCurPosition;

    public SVector3 curPosition { get { return m_sCurPosition; } }

    /// <summary>
    /// 当前朝向
    /// </summary>
    protected SVector3 m_sCurForward;

    public SVector3 curForward { get { return m_sCurForward; } }

    /// <summary>
    /// 出生点
    /// </summary>
    protected SVector3 m_sBornPosition;

    public SVector3 bornPosition { get { return m_sBornPosition; } }

    /// <summary>
    /// 出生朝向
    /// </summary>
    protected SVector3 m_sBornForward;

    public SVector3 bornForward { get { return m_sBornForward; } }

    /// <summary>
    /// 单位类型
    /// </summary>
    protected EUnitType m_eUnitType;

    public EUnitType unitType { get { return m_eUnitType; } }

    /// <summary>
    /// 阵营
    /// </summary>
    protected ECamp m_eCamp;

    public ECamp camp { get { return m_eCamp; } }

    /// <summary>
    /// 队伍id，-1为无队伍
    /// </summary>
    protected int m_nTeamId;

    public int teamId { get { return m_nTeamId; } }

    /// <summary>
    /// Only a positive id counts as a team, so a team id of 0 reports no team, just like the -1
    /// that Init and Reset assign.
    /// </summary>
    public bool hasTeam { get { return teamId > 0; } }

    /// <summary>
    /// 是否是队长
    /// </summary>
    protected bool m_bIsCaptain;

    public bool isCaptain { get { return m_bIsCaptain; } }

    /// <summary>
    /// 半径，受本地缩放影响
    /// </summary>
    protected int m_nRadius;

    /// <summary>
    /// Scales the base radius by localScale, read in thousandths. For example, base 500 at scale
    /// 1200 gives 500*1200/1000 = 600. The multiply is done in long so the product cannot overflow
    /// int before the division.
    /// </summary>
    public int radius { get { return (int)((long)m_nRadius * m_nLocalScale / 1000); } }

    /// <summary>
    /// 本地缩放
    /// </summary>
    protected int m_nLocalScale;

    public int localScale
    {
        get
        {
            return m_nLocalScale;
        }
        // OnScaleUpdate fires only when the stored value actually changes, so assigning the same
        // scale again notifies nobody. Nothing here updates a dynamic barrier that was added with
        // the old radius.
        set
        {
            int nOldLocalScale = m_nLocalScale;
            m_nLocalScale = value;

            if(m_nLocalScale != nOldLocalScale)
            {
                if (OnScaleUpdate != null)
                {
                    OnScaleUpdate(this);
                }
            }
        }
    }

    /// <summary>
    /// 是否初始化区域检测
    /// </summary>
    protected bool m_bInitCheckArea;

    /// <summary>
    /// 草从id
    /// </summary>
    protected byte m_btGrassId;

    public byte grassId { get { return m_btGrassId; } }

    /// <summary>
    /// 复活区id
    /// </summary>
    protected byte m_btReviveAreaId;

    public byte reviveAreaId { get { return m_btReviveAreaId; } }

    /// <summary>
    /// 战争区id
    /// </summary>
    protected byte m_btBattleAreaId;

    public byte battleAreaId { get { return m_btBattleAreaId; } }

    /// <summary>
    /// 无特殊区域
    /// </summary>
    protected bool m_bInNormalArea;

    public bool inNormalArea { get { return m_bInNormalArea; } }

    /// <summary>
    /// npc出生区
    /// </summary>
    protected byte m_btBornAreaCampType;

    public byte bornAreaCampType { get { return m_btBornAreaCampType; } }

    /// <summary>
    /// 模型根节点
    /// </summary>
    protected GameObject m_objModelRoot;

    public GameObject modelRoot { get { return m_objModelRoot; } }

    /// <summary>
    /// 移动组件
    /// </summary>
    protected UnitMove m_cUnitMove;

    public UnitMove unitMove { get { return m_cUnitMove; } }

    /// <summary>
    /// 显示组件
    /// </summary>
    protected UnitView m_cUnitView;

    public UnitView unitView { get { return m_cUnitView; } }

    /// <summary>
    /// 施法组件
    /// </summary>
    protected UnitAttack m_cUnitAttack = new UnitAttack();

    public UnitAttack unitAttack { get { return m_cUnitAttack; } }

    /// <summary>
    /// 战场组件
    /// </summary>
    protected UnitField m_cUnitFiled;

    public UnitField unitField { get { return m_cUnitFiled; } }

    /// <summary>
    /// 属性组件
    /// </summary>
    protected UnitAttr m_cUnitAttr;

    public UnitAttr unitAttr { get { return m_cUnitAttr; } }

    /// <summary>
    /// ai组件
    /// </summary>
    protected UnitAI m_cUnitAI;

    public UnitAI unitAI { get { return m_cUnitAI; } }

    /// <summary>
    /// buff组件
    /// </summary>
    protected UnitBuff m_cUnitBuff = new UnitBuff();

    public UnitBuff unitBuff { get { return m_cUnitBuff; } }

    /// <summary>
    /// 光环组件
    /// </summary>
    protected UnitHalo m_cUnitHalo = new UnitHalo();

    public UnitHalo unitHalo { get { return m_cUnitHalo; } }

    /// <summary>
    /// 帧状态组件
    /// </summary>
    protected UnitFrameState m_cUnitFrameState = new UnitFrameState();

    public UnitFrameState unitFrameState { get { return m_cUnitFrameState; } }

    /// <summary>
    /// 目标锁定组件
    /// </summary>
    protected UnitLock m_cUnitLock = new UnitLock();

    public UnitLock unitLock { get { return m_cUnitLock; } }

    /// <summary>
    /// 技能施法引导组件
    /// </summary>
    protected UnitAttackGuide m_cUnitAttackGuide = new UnitAttackGuide();

    public UnitAttackGuide unitAttackGuide { get { return m_cUnitAttackGuide; } }

    /// <summary>
    /// 二段跳组件
    /// </summary>
    protected UnitDoubleHit m_cUnitDoubleHit;

    public UnitDoubleHit unitDoubleHit { get { return m_cUnitDoubleHit; } }

    /// <summary>
    /// 是否死亡
    /// </summary>
    protected bool m_bIsDie;

    public bool isDie { get { return m_bIsDie; } }

    /// <summary>
    /// 死亡总时间
    /// </summary>
    protected int m_nTotalDieTime = 1000;

    public int totalDieTime { get { return m_nTotalDieTime; } }

    /// <summary>
    /// 死亡剩余时间
    /// </summary>
    protected int m_nDieTime;

    /// <summary>
    /// 是否在生成障碍物
    /// </summary>
    protected bool m_bGenObstacle;
    
    /// <summary>
    /// 停止移动消息发送时间
    /// </summary>
    protected int m_nReqMoveStopMsgTime;

    /// <summary>
    /// 移动消息发送时间
    /// </summary>
    protected int m_nReqMoveMsgTime;

    /// <summary>
    /// 施法消息发送时间
    /// </summary>
    protected int m_nReqSkillMsgTime;
    
    /// <summary>
    /// 销毁
    /// </summary>
    protected bool m_bDestroy;

    public bool destroy { get { return m_bDestroy; } }

    #endregion

    #region function

    /// <summary>
    /// 单位死亡回调
    /// </summary>
    public event UnitHandler OnUnitDie;

    /// <summary>
    /// 单位大小改变回调
    /// </summary>
    public event UnitHandler OnScaleUpdate;

    /// <summary>
    /// 单位位置改变回调
    /// </summary>
    public event UnitPositionChange OnPositionChange;

    /// <summary>
    /// 初始化
    /// </summary>
    public virtual void Init(uint unId, int nResId, EUnitType eUnitType,
        ECamp eCamp, SVector3 sPos, SVector3 sForward)
    {
        // Resets identity, death and destroy flags, team and area state, so a pooled instance
        // starts clean. The forward is set last, after the position, because SetForward compares
        // against m_sTargetForward.
        m_nId = unId;
        m_nResId = nResId;
        m_eUnitType = eUnitType;
        m_eCamp = eCamp;

        m_bDestroy = false;

        m_bIsDie = false;

        m_sBornPosition = sPos;
        m_sBornForward = sForward;

        m_sCurPosition = sPos;

        m_btGrassId = 0;
        m_btBattleAreaId = 0;
        m_btReviveAreaId = 0;
        // 255 is the value this class uses for "in no born area". UpdateBornArea and ResetArea
        // both test against it.
        m_btBornAreaCampType = 255;
        m_bInNormalArea = false;
        // Clearing this means position changes won't update areas until CheckArea has run once for
        // this life of the unit.
        m_bInitCheckArea = false;

        m_nTeamId = -1;
        m_bIsCaptain = false;

        // Reset sets OnPositionChange to null, so this subscription does not pile up across pool
        // reuse when Reset runs between Init calls.
        OnPositionChange += PositionChange;

        // ENone is not gated by CanForward, so the birth facing is always applied. The immediate
        // mode sets both the current and target forward.
        SetForward(sForward, true, EForwardType.ENone);
    }

    /// <summary>
    /// 初始化组件，根据需求按需初始化
    /// </summary>
    public virtual void InitComponent()
    {
        // The model root is created only once and then kept across reuse. Only the character
        // instance under it is swapped.
        if (null == m_objModelRoot)
        {
            m_objModelRoot = new GameObject();
            m_objModelRoot.transform.parent = BattleScene.instance.GetUnitRoot();
        }

        m_objModelRoot.name = this.id.ToString();
        // The prefab comes from the resource system, and the instance comes from the GameObject
        // pool, so it may carry components from an earlier use.
        var obj = CResourceSys.instance.Load(EResType.EUnit, m_strPrefab);
        GameObject goCharacter = CGameObjectPool.instance.Get(obj);

        goCharacter.transform.parent = m_objModelRoot.transform;

        goCharacter.SetActive(true);

        //重复绑定需要重置
        m_cUnitView = goCharacter.GetComponent<UnitView>();
        if (null == m_cUnitView)
        {
            m_cUnitView = goCharacter.AddComponent<UnitView>();
        }

        m_cUnitView.Init(this);
        // The view is placed from m_sCurPosition, which Init set to the birth position before this
        // runs.
        m_cUnitView.SetPosition((m_sCurPosition.ToUnity()));
        m_cUnitView.SetForward((m_sCurForward.ToUnity()), true);

        // UnitAttr must exist before InitEvent subscribes to its OnValueChanged event.
        if(m_cUnitAttr == null)
        {
            m_cUnitAttr = new UnitAttr();
        }

        //初始化buff组件
        m_cUnitBuff.Init(this);

        //初始化光环组件
        m_cUnitHalo.Init(this);

        //初始化移动组件
        if(m_cUnitMove == null)
        {
            m_cUnitMove = new UnitMove();
        }
            
        // The move component is initialised before SetPosition because PositionChange reads its
        // move type to decide whether to snap the height to the map.
        m_cUnitMove.Init(this);

        // Going through SetPosition fires OnPositionChange, so the terrain height, the dynamic
        // barrier and any active area checks all apply to the starting position.
        SetPosition(m_sCurPosition);

        //初始化施法组件
        if(m_cUnitAttack == null)
        {
            m_cUnitAttack = new UnitAttack();
        }

        m_cUnitAttack.Init(this);

        //初始化战场信息组件
        if(m_cUnitFiled == null)
        {
            m_cUnitFiled = new UnitField();
        }

        m_cUnitFiled.Init(this);

        //初始化ai组件
        m_cUnitAI = GameObjectUtil.AddComponentOnce<UnitAI>(m_objModelRoot);
        m_cUnitAI.Init(this);

        //目标锁定组件
        if(m_cUnitLock == null)
        {
            m_cUnitLock = new UnitLock();
        }

        m_cUnitLock.Init(this);

        //初始化技能引导组件
        if (m_cUnitAttackGuide == null)
        {
            m_cUnitAttackGuide = new UnitAttackGuide();
        }

        m_cUnitAttackGuide.Init(this);

        if (m_cUnitDoubleHit == null)
        {
            m_cUnitDoubleHit = new UnitDoubleHit();
        }

        m_cUnitDoubleHit.Init(this);

        //初始化事件
        InitEvent();

        //初始化帧状态组件
        m_cUnitFrameState.Init(this);
    }

    /// <summary>
    /// 初始化事件
    /// </summary>
    protected virtual void InitEvent()
    {
        m_cUnitAttr.OnValueChanged += M_cUnitAttr_OnValueChanged;
        m_cUnitAttack.OnSkillStart += OnCastSpell;
        m_cUnitAttack.OnSkillBreak += OnSkillBreak;
    }

    /// <summary>
    /// 属性变更
    /// </summary>
    protected virtual void M_cUnitAttr_OnValueChanged(int key, int oldValue, int newValue)
    {
        // Attribute key 1003 pushes the new value into the move component as its speed. Key 1022
        // makes attack recompute cooldowns. Key 1023 is re-broadcast as a level-id change carrying
        // the old and new values. Other keys are ignored here.
        if(key == 1003)
        {
            m_cUnitMove.ChangeSpeed(newValue);
        }
        else if(key == 1022)
        {
            if(m_cUnitAttack != null)
            {
                m_cUnitAttack.ReCalCD();
            }
        }
        else if(key == 1023)
        {
            EventSys.instance.DispatchByParam(EEventType.OnUnitLevelIDChange, new object[] { this, oldValue, newValue});
        }
    }


    /// <summary>
    /// 设置队伍
    /// </summary>
    public virtual void SetTeam(int teamId, bool isCaptain)
    {
        // The team id is always overwritten, while the captain flag is written only when it
        // differs.
        m_nTeamId = teamId;
        if(m_bIsCaptain != isCaptain)
        {
            m_bIsCaptain = isCaptain;
        }
    }

    /// <summary>
    /// 帧更新
    /// </summary>
    /// <param name="nMillisecond"></param>
    public virtual void UpdateLogicFrame(int nMillisecond)
    {
        // The death countdown runs first, and a dead unit skips every component update after it. A
        // dead unit therefore stops moving, casting and ticking buffs until it is reset.
        UpdateDieTime(nMillisecond);
        if(m_bIsDie)
        {
            return;
        }

        m_cUnitMove.Update(nMillisecond);
        m_cUnitFiled.Update();
        m_cUnitAttackGuide.Update();
        m_cUnitAttack.Update();
        m_cUnitBuff.Update();
        m_cUnitHalo.Update();
        m_cUnitLock.Update();
        m_cUnitDoubleHit.Update();

        // The combo reset check runs after attack has updated, so a normal skill cast this frame
        // has already refreshed m_nLastNormalSkillTime.
        UpdateNextNormalSkillTime();

        UpdateRotate(nMillisecond);

        // A death queued by OnHurtDelayDie is carried out only here, after this frame's component
        // updates. Die keeps the pooled object because it is the same instance, and it is returned
        // to the pool right after.
        if (m_cDelayDieDamageInfo != null)
        {
            Die(m_cDelayDieDamageInfo);
            CObjectPool<DamageInfo>.instance.SaveObject(m_cDelayDieDamageInfo);
            m_cDelayDieDamageInfo = null;
        }
    }

    /// <summary>
    /// 设置位置
    /// </summary>
    public void SetPosition(SVector3 sPos)
    {
        // The handlers update m_sCurPosition, which is why the view reads the field rather than
        // sPos. Unlike UpdatePosition, this also moves the view at once.
        if (OnPositionChange != null)
        {
            OnPositionChange.Invoke(this, sPos);
        }

        if (null != m_cUnitView)
        {
            m_cUnitView.SetPosition((m_sCurPosition.ToUnity()));
        }

    }

    /// <summary>
    /// 更新位置
    /// </summary>
    public void UpdatePosition(SVector3 sPos)
    {
        // Applies only the logical position change and its side effects. The view is left alone,
        // for callers that drive it some other way.
        if (OnPositionChange != null)
        {
            OnPositionChange.Invoke(this, sPos);
        }
    }

    public void UpdateHeight(int nHeight)
    {
        // Writes the height directly, without firing OnPositionChange, so the barrier and areas
        // are not re-evaluated.
        m_sCurPosition.y = nHeight;
    }

    /// <summary>
    /// 被治疗
    /// </summary>
    public void OnRecovery(DamageInfo damageInfo)
    {
        // Dead units ignore healing. Otherwise damageInfo.damage is added to hp and a recovery
        // event is sent.
        if (m_bIsDie)
        {
            return;
        }

        m_cUnitAttr.hp += damageInfo.damage;

        EventSys.instance.Dispatch(EEventType.OnUnitRecovery, damageInfo);
    }

    /// <summary>
    /// 是否可受伤
    /// </summary>
    public bool CanHurt(DamageInfo damageInfo)
    {
        // Returns false for a dead unit, for a target whose buffs report action state 16, or for
        // an attacker whose buffs report action state 256. A null damageInfo or a null attacker
        // skips only the attacker check.
        if(m_bIsDie)
        {
            return false;
        }

        if(m_cUnitBuff.CheckActionState(16))
        {
            return false;
        }

        if(damageInfo != null && damageInfo.attack != null && damageInfo.attack.unitBuff.CheckActionState(256))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 受伤
    /// </summary>
    public void OnHurt(DamageInfo damageInfo)
    {
        if(!CanHurt(damageInfo))
        {
            return;
        }

        // HP is lowered before the view and the hurt event, so listeners see the new value. Death
        // is tested last, so the hurt event always comes before the death events.
        m_cUnitAttr.hp -= damageInfo.damage;

        if (m_cUnitView != null)
        {
            m_cUnitView.OnHit();
        }

        EventSys.instance.Dispatch(EEventType.OnUnitHurt, damageInfo);

        if (m_cUnitAttr.hp <= 0)
        {
            Die(damageInfo);
        }
    }

    /// <summary>
    /// 受伤延迟死亡
    /// </summary>
    public void OnHurtDelayDie(DamageInfo damageInfo)
    {
        if (!CanHurt(damageInfo))
        {
            return;
        }

        // Works like OnHurt, except lethal damage does not call Die at once.
        m_cUnitAttr.hp -= damageInfo.damage;

        if (m_cUnitView != null)
        {
            m_cUnitView.OnHit();
        }

        EventSys.instance.Dispatch(EEventType.OnUnitHurt, damageInfo);

        if (m_cUnitAttr.hp <= 0)
        {
            // The attacker, defender and damage are copied into a pooled DamageInfo because the
            // caller's object may be reused before the next logic frame runs Die. If a second
            // lethal hit arrives first, it overwrites the field with a newly pooled object.
            m_cDelayDieDamageInfo = CObjectPool<DamageInfo>.instance.GetObject();
            m_cDelayDieDamageInfo.attack = damageInfo.attack;
            m_cDelayDieDamageInfo.defence = damageInfo.defence;
            m_cDelayDieDamageInfo.damage = damageInfo.damage;
        }
    }

    public void SetActive(bool bEnable)
    {
        // Returns early without a view, or when the view is already in the requested state, so
        // OnUnitVisible is sent only on a real change.
        if(m_cUnitView == null || m_cUnitView.IsActive() == bEnable)
        {
            return;
        }

        m_cUnitView.SetActive(bEnable);
        EventSys.instance.Dispatch(EEventType.OnUnitVisible, this);
    }

    /// <summary>
    /// 死亡
    /// </summary>
    protected virtual void Die(DamageInfo damageInfo)
    {
        // This event goes out before any state is cleared, so listeners can still read buffs,
        // areas and skills of the dying unit.
        EventSys.instance.Dispatch(EEventType.OnUnitDieBeforeDataReset, damageInfo);

        // A death by another hit drops the queued one, which would otherwise kill the unit again,
        // or kill it once it revives.
        if (m_cDelayDieDamageInfo != null && m_cDelayDieDamageInfo != damageInfo)
        {
            CObjectPool<DamageInfo>.instance.SaveObject(m_cDelayDieDamageInfo);
            m_cDelayDieDamageInfo = null;
        }

        // Leaves every area so that area membership lists drop the dead unit. ResetArea also stops
        // area checks until CheckArea runs again.
        ResetArea();

        if (m_cUnitMove != null)
        {
            m_cUnitMove.Stop();
        }

        if(m_cUnitAttack != null)
        {
            m_cUnitAttack.BreakAllSkill();
        }

        if(m_cUnitBuff != null)
        {
            m_cUnitBuff.Clear();
        }

        if (m_cUnitHalo != null)
        {
            m_cUnitHalo.Clear();
        }

        if (m_cUnitView != null)
        {
            m_cUnitView.Die();
        }


        if (m_cUnitFiled != null)
        {
            m_cUnitFiled.Reset();
        }

        if (m_cUnitAI != null)
        {
            m_cUnitAI.EnableAI(false);
        }

        if (m_cUnitLock != null)
        {
            m_cUnitLock.ClearTarget();
        }

        if (m_cUnitAttackGuide != null)
        {
            m_cUnitAttackGuide.StopGuide();
        }

        if (m_cUnitDoubleHit != null)
        {
            m_cUnitDoubleHit.ClearNextSkill();
        }

        // The death flag is set after the components are cleared, and the countdown starts from
        // m_nTotalDieTime. With the default of 1000, a unit ticked every 50 ms is handed to
        // RemoveUnit on the 20th tick.
        m_bIsDie = true;
        m_nDieTime = m_nTotalDieTime;

        // The barrier is removed after the death flag is set. AddDynamicBarrier refuses dead
        // units, so later position changes cannot put it back.
        RemoveDynamicBarrier();

        if (OnUnitDie != null)
        {
            OnUnitDie(this);
        }

        // The OnUnitDie subscribers on this unit run before the global OnUnitDie event.
        EventSys.instance.Dispatch(EEventType.OnUnitDie, damageInfo);
    }

    /// <summary>
    /// Holds a pooled copy of the lethal hit that OnHurtDelayDie queued. It stays null when no
    /// delayed death is pending.
    /// </summary>
    private DamageInfo m_cDelayDieDamageInfo;

    /// <summary>
    /// 更新死亡时间
    /// </summary>
    /// <param name="nMillisecond"></param>
    protected virtual void UpdateDieTime(int nMillisecond)
    {
        if (m_bIsDie)
        {
            // Runs only while dead. Once the remaining time reaches zero or less, the unit asks
            // the scene to remove it.
            m_nDieTime -= nMillisecond;
            if (m_nDieTime <= 0)
            {
                BattleScene.instance.RemoveUnit(this);
            }
        }
    }

    /// <summary>
    /// 开始移动
    /// </summary>
    /// <param name="nSpeed"></param>
    public void BeginMove(int nSpeed)
    {
        // The move has started, so IsMoving no longer needs the request grace window and relies on
        // the move component.
        m_nReqMoveMsgTime = 0;
        if (null != m_cUnitView)
        {
            // The view is told whether this is a normal move, so it can show the move in the right
            // way.
            m_cUnitView.BeginMove(m_cUnitMove.IsNormalMove(), nSpeed);
        }
    }

    /// <summary>
    /// 半双工移动等待服务器消息时会有僵住效果
    /// 消息收到后立即改变速度
    /// </summary>
    public void ChangeMoveSpeed(int nSpeed)
    {
        if (null != m_cUnitView)
        {
            m_cUnitView.ChangeSpeed(m_cUnitMove.IsNormalMove(), nSpeed);
        }
    }

    /// <summary>
    /// 停止移动
    /// </summary>
    public virtual void EndMove()
    {
        // The stop has happened, so IsMoving stops applying the post-stop suppression window.
        m_nReqMoveStopMsgTime = 0;
        if (null != m_cUnitView)
        {
            m_cUnitView.EndMove(m_cUnitMove.IsNormalMove(),m_sCurPosition.ToUnity());
        }
    }

    /// <summary>
    /// 重置
    /// </summary>
    public virtual void Reset()
    {
        // Marks the unit as destroyed and returns all owned resources for pooling. Components are
        // cleared rather than dropped, so the next InitComponent reuses the instances.
        m_bDestroy = true;

        m_nTeamId = -1;
        m_bIsCaptain = false;

        ResetArea();

        if (m_cUnitMove != null)
        {
            m_cUnitMove.Clear();
        }

        if (m_cUnitFiled != null)
        {
            m_cUnitFiled.Clear();
        }

        if(m_cUnitAttack != null)
        {
            m_cUnitAttack.Clear();
        }

        if(m_cUnitAttr != null)
        {
            m_cUnitAttr.Reset();
        }

        if(m_cUnitView != null)
        {
            m_cUnitView.Clear();
            // The character instance goes back to the GameObject pool, and the reference is
            // cleared. InitComponent will fetch a fresh one.
            CGameObjectPool.instance.Save(m_cUnitView.gameObject);
            m_cUnitView = null;
        }

        if(m_cUnitAI != null)
        {
            m_cUnitAI.Clear();
        }

        if(m_cUnitBuff != null)
        {
            m_cUnitBuff.Clear();
        }

        if(m_cUnitHalo != null)
        {
            m_cUnitHalo.Clear();
        }

        if(m_cUnitLock != null)
        {
            m_cUnitLock.Clear();
        }

        if(m_cUnitAttackGuide != null)
        {
            m_cUnitAttackGuide.Clear();
        }

        if (m_cUnitDoubleHit != null)
        {
            m_cUnitDoubleHit.Clear();
        }

        RemoveDynamicBarrier();

        // Returns any pending delayed-death DamageInfo to its pool, so a reused unit cannot die
        // from a hit taken in its last life.
        if (m_cDelayDieDamageInfo != null)
        {
            CObjectPool<DamageInfo>.instance.SaveObject(m_cDelayDieDamageInfo);
            m_cDelayDieDamageInfo = null;
        }

        // Dropping all subscribers means the next Init starts with only its own PositionChange
        // handler.
        OnUnitDie = null;
        OnScaleUpdate = null;
        OnPositionChange = null;
    }

    #region receive msg
    /// <summary>
    /// 请求移动
    /// </summary>
    /// <param name="lstPath"></param>
    public void ReqMove(List<SVector3> lstPath, bool changeForward = true, EMoveType eMoveType = EMoveType.ENormal)
    {
        // Nothing is sent when the move component refuses. On success, the request time opens the
        // IsMoving grace window, and the stop time is cleared so an earlier stop request no longer
        // hides the move.
        if(!m_cUnitMove.CanMove())
        {
            return;
        }

        NetSys.instance.msgExecute.ReqMove(id, lstPath, changeForward, eMoveType);
        m_nReqMoveMsgTime = FrameSyncSys.time;
        m_nReqMoveStopMsgTime = 0;
    }

    /// <summary>
    /// 请求停止移动
    /// </summary>
    public void ReqMoveStop()
    {
        // Skips dead units and stops the move component rejects. Recording the stop time makes
        // IsMoving report false for MSG_DELAY_TIME after the request, even if the move component
        // is still moving.
        if(m_bIsDie)
        {
            return;
        }

        if(!m_cUnitMove.CanStopMove())
        {
            return;
        }

        NetSys.instance.msgExecute.ReqStopMove(id);
        m_nReqMoveMsgTime = 0;
        m_nReqMoveStopMsgTime = FrameSyncSys.time;
    }

    /// <summary>
    /// 请求释放技能
    /// </summary>
    /// <param name="nSkillId"></param>
    /// <param name="unTargetId"></param>
    /// <param name="sTargetPos"></param>
    /// <param name="sTargetDir"></param>
    public void ReqCastSpell(int nSkillId, uint unTargetId, SVector3 sTargetPos, SVector3 sTargetDir)
    {
        if (m_bIsDie)
        {
            return;
        }

        // An unknown skill id sends nothing. A normal skill id is replaced by the current combo
        // step's skill, so the client always asks for the step the combo index points at.
        Skill skill = m_cUnitAttack.GetSkill(nSkillId);
        if(skill == null)
        {
            return;
        }

        if (skill.isNormalSkill)
        {
            nSkillId = GetNextNormalSkillId();
            skill = m_cUnitAttack.GetSkill(nSkillId);
        }

        // The skill time is recorded only when a request is actually sent. It opens the
        // IsAttacking window.
        if (m_cUnitAttack.CanSpell(skill))
        {
            NetSys.instance.msgExecute.ReqCastSpell(id, nSkillId, unTargetId, sTargetPos, sTargetDir);
            m_nReqSkillMsgTime = FrameSyncSys.time;
        }
    }

    /// <summary>
    /// 请求技能引导释放
    /// </summary>
    /// <param name="nSkillId"></param>
    /// <param name="unTargetId"></param>
    /// <param name="sTargetPos"></param>
    public void ReqCastSpellGuide(int nSkillId, uint unTargetId, SVector3 sTargetPos)
    {
        if (m_bIsDie)
        {
            return;
        }

        // Uses the same normal-skill substitution and CanSpell gate as ReqCastSpell, but records
        // no send time, so IsAttacking is not extended.
        Skill skill = m_cUnitAttack.GetSkill(nSkillId);
        if (skill == null)
        {
            return;
        }

        if (skill.isNormalSkill)
        {
            nSkillId = GetNextNormalSkillId();
            skill = m_cUnitAttack.GetSkill(nSkillId);
        }

        if(!m_cUnitAttack.CanSpell(skill))
        {
            return;
        }
        
        NetSys.instance.msgExecute.ReqCastSpellGuide(id, nSkillId, unTargetId, sTargetPos);
    }

    /// <summary>
    /// 请求停止技能引导
    /// </summary>
    public void ReqStopCastSpellGuide()
    {
        // A stop is requested only while a guide is active, so repeated calls outside guiding send
        // nothing.
        if (m_cUnitAttackGuide.isGuiding)
        {
            NetSys.instance.msgExecute.ReqStopCastSpellGuide(id);
        }
    }

    /// <summary>
    /// 请求技能输入效果施法
    /// </summary>
    /// <param name="nSkillId"></param>
    /// <param name="castType"></param>
    public void ReqReceiveInputCast(int nSkillId, ECastType castType)
    {
        if (m_bIsDie)
        {
            return;
        }

        Skill skill = m_cUnitAttack.GetSkill(nSkillId);
        if (skill == null)
        {
            return;
        }

        // The attack component decides whether this skill accepts an input of this cast type right
        // now.
        if(!m_cUnitAttack.CanReceiveInputCast(skill, castType))
        {
            return;
        }

        NetSys.instance.msgExecute.ReqReceiveInputCast(id, nSkillId, castType);
    }

    /// <summary>
    /// 请求打断技能
    /// </summary>
    /// <param name="nSkillId"></param>
    public void ReqBreakSkill(int nSkillId)
    {
        if (m_bIsDie)
        {
            return;
        }

        // Sent for any skill id while alive, with no local check that the skill is running.
        NetSys.instance.msgExecute.ReqBreakSkill(id, nSkillId);
    }

    /// <summary>
    /// 请求改变武器长度
    /// </summary>
    public void ReqChangeWeaponLen()
    {
        if (m_bIsDie)
        {
            return;
        }
        NetSys.instance.msgExecute.ReqChangeWeaponLen(id, 40);
    }
    #endregion

    /// <summary>
    /// 是否移动中
    /// </summary>
    public bool IsMoving()
    {
        // Returns false for MSG_DELAY_TIME after a stop request. Otherwise it returns true if the
        // move component is moving or a move was requested within the window. For example, with a
        // move requested at 1000 and no reply yet, it reports moving until 1199, and at 1200 it
        // falls back to the component. A stop requested at 1000 hides any movement until 1200.
        return FrameSyncSys.time - m_nReqMoveStopMsgTime >= MSG_DELAY_TIME &&
            (m_cUnitMove.IsMoving() || FrameSyncSys.time - m_nReqMoveMsgTime < MSG_DELAY_TIME);
    }

    /// <summary>
    /// 是否攻击中
    /// </summary>
    public bool IsAttacking()
    {
        // Reports attacking while the attack component does, or for MSG_DELAY_TIME after the last
        // ReqCastSpell that was sent.
        return m_cUnitAttack.IsAttacking() || FrameSyncSys.time - m_nReqSkillMsgTime < MSG_DELAY_TIME;
    }

    /// <summary>
    /// 移除动态阻挡
    /// </summary>
    public bool RemoveDynamicBarrier()
    {
        // Returns whether a barrier was removed. It uses the current position and radius, so
        // callers must remove the barrier before either one changes.
        if (!m_bGenObstacle)
        {
            return false;
        }

        BattleScene.instance.map.RemoveDynamicBarrier(m_sCurPosition, radius, ObstacleType.UNIT, this);
        m_bGenObstacle = false;
        return true;
    }

    /// <summary>
    /// 添加动态阻挡
    /// </summary>
    public bool AddDynamicBarrier()
    {
        // Dead units and units that already have a barrier are refused, so at most one barrier per
        // unit is placed on the map.
        if (m_bIsDie || m_bGenObstacle)
        {
            return false;
        }

        BattleScene.instance.map.AddDynamicBarrier(m_sCurPosition, radius, ObstacleType.UNIT, this);
        m_bGenObstacle = true;
        return true;
    }

    #region 服务端模拟

    /// <summary>
    /// 转身处理
    /// </summary>
    public void SetForward(SVector3 sForward, bool bImmediately, EForwardType forwardType)
    {
        // Gated forward types can be blocked. Vectors with zero x and z carry no horizontal
        // direction and are ignored.
        if(!CanForward(forwardType))
        {
            return;
        }

        if(sForward.x == 0 && sForward.z == 0)
        {
            return;
        }

        // Only the horizontal part is normalised before comparing with the target. A request
        // matching the current target is dropped, so repeated identical requests don't restart a
        // turn.
        sForward.NormalizeXz();

        if (sForward == m_sTargetForward)
        {
            return;
        }

        if (bImmediately)
        {
            m_sCurForward = sForward;
            m_sTargetForward = m_sCurForward;
            m_bRotating = false;
            if (null != m_cUnitView)
            {
                m_cUnitView.SetForward((sForward.ToUnity()), true);
            }
        }
        else
        {
            // The signed angle around the up axis picks the turn direction: positive means
            // clockwise, and only its magnitude is kept as the remaining angle.
            m_nRemainAngle = SVector3.SignedAngle(m_sCurForward, sForward, SVector3.up);
            m_bIsClockwise = m_nRemainAngle > 0;
            m_nRemainAngle = CMath.Abs(m_nRemainAngle);
            bool bRotateImmediately = false;
            // m_nOnFrameRotateAngle holds the step from the last UpdateRotate tick, and it is 0
            // before any rotation has run. A turn no bigger than one step is applied at once
            // instead of being spread over frames.
            if (m_nRemainAngle <= m_nOnFrameRotateAngle)
            {
                bRotateImmediately = true;
            }

            m_bRotating = !bRotateImmediately;
            if (!m_bRotating)
            {
                m_sCurForward = sForward;
            }

            m_sTargetForward = sForward;

            if (null != m_cUnitView)
            {
                // The view gets the final target right away. It is told to snap only when no
                // gradual rotation is pending.
                m_cUnitView.SetForward((m_sTargetForward.ToUnity()), !m_bRotating);
            }
        }
    }

    public bool CanForward(EForwardType forwardType)
    {
        // Only player-driven and move-driven turns are checked. They are blocked by buff action
        // state 64, an active target lock, or the attack component. Every other forward type is
        // always allowed.
        if(forwardType == EForwardType.EPlayer || forwardType == EForwardType.EMove)
        {
            if (m_cUnitBuff.CheckActionState(64))
            {
                return false;
            }

            if (m_cUnitLock.isLock)
            {
                return false;
            }

            if (!m_cUnitAttack.CanForward())
            {
                return false;
            }
        }

        return true;
    }

    public SVector3 targetForward
    {
        get { return m_sTargetForward; }
    }

    public bool isRotating
    {
        get { return m_bRotating; }
    }

    /// <summary>
    /// 目标转向
    /// </summary>
    private SVector3 m_sTargetForward;

    /// <summary>
    /// 剩余转动角度
    /// </summary>
    private int m_nRemainAngle;

    /// <summary>
    /// 是否顺时针转动
    /// </summary>
    private bool m_bIsClockwise;

    /// <summary>
    /// 是否旋转中
    /// </summary>
    private bool m_bRotating;

    /// <summary>
    /// 单位每逻辑帧最多转动角度
    /// </summary>
    protected int m_nOnFrameRotateAngle;

    /// <summary>
    /// 模拟单位转向更新，用于服务器
    /// </summary>
    /// <param name="nMillisecond"></param>
    private void UpdateRotate(int nMillisecond)
    {
        if (m_bRotating)
        {
            if (m_nRemainAngle != 0)
            {
                // The per-frame step is nMillisecond*rotateSpeed/1000 with integer division, and
                // it is clamped so it never overshoots. For example, speed 360 at 33 ms gives 11:
                // 25 remaining becomes 14, then 3, then 0 with a clamped step of 3. The snap to
                // the exact target and the end of rotating happen on the following tick.
                m_nOnFrameRotateAngle = nMillisecond * m_cUnitAttr.rotateSpeed / 1000;
                if (m_nRemainAngle > 0 && m_nRemainAngle < m_nOnFrameRotateAngle)
                {
                    m_nOnFrameRotateAngle = m_nRemainAngle;
                }

                m_nRemainAngle -= m_nOnFrameRotateAngle;

                SQuaternion q;
                if (m_bIsClockwise)
                {
                    q = SQuaternion.AngleAxis(m_nOnFrameRotateAngle, SVector3.up);
                }
                else
                {
                    q = SQuaternion.AngleAxis(m_nOnFrameRotateAngle, -SVector3.up);
                }

                // The current forward turns by the step about +up or -up, then is renormalised on
                // the horizontal plane so rounding doesn't build up.
                m_sCurForward = q * m_sCurForward;

                m_sCurForward.NormalizeXz();
            }
            else
            {
                m_sCurForward = m_sTargetForward;
                m_bRotating = false;
                if (null != m_cUnitView)
                {
                    m_cUnitView.SetForward((m_sCurForward.ToUnity()), true);
                }
            }
        }
    }

    /// <summary>
    /// 修改武器长度，传递百分比半径；
    /// </summary>
    /// <param name="percent"></param>
    public void ToChangeWeaponLen(int percent)
    {
    }

    #region 服务端模拟

    /// <summary>
    /// 获取技能
    /// </summary>
    /// <param name="nSkillId"></param>
    public Skill GetSkill(int nSkillId)
    {
        // Resolves a skill the way the cast requests do: unknown ids give null, and normal skills
        // are swapped for the current combo step.
        Skill skill = m_cUnitAttack.GetSkill(nSkillId);
        if (skill == null)
        {
            return null;
        }

        if (skill.isNormalSkill)
        {
            nSkillId = GetNextNormalSkillId();
            skill = m_cUnitAttack.GetSkill(nSkillId);
        }

        return skill;
    }

    /// <summary>
    /// 下一个普攻cd，超过时间重置为0
    /// </summary>
    private int m_nNextNormalSkillDur = 2000;

    /// <summary>
    /// 上次普攻时间
    /// </summary>
    private int m_nLastNormalSkillTime = 0;

    /// <summary>
    /// 当前普攻index
    /// </summary>
    private int m_nCurNormalSkillIdx = 0;

    /// <summary>
    /// 当前普攻是否被打断
    /// </summary>
    private bool m_bCurNormalSkillBreak = false;

    /// <summary>
    /// 返回下个普攻技能的时间间隔
    /// </summary>
    /// <param name="idx"></param>
    protected virtual int GetNextNormalSkillDur(int idx)
    {
        // The base class allows no delay between normal skills. UpdateNextNormalSkillTime then
        // resets the combo on any tick where time has moved past the last normal cast. Subclasses
        // override this to keep a combo open.
        return 0;
    }

    /// <summary>
    /// 获取下个可用普攻
    /// </summary>
    private int GetNextNormalSkillId()
    {
        // Looks up the normal skill at the current combo index. Its result is dereferenced without
        // a null check.
        return m_cUnitAttack.GetNormalSkillByIdx(m_nCurNormalSkillIdx).id;
    }

    /// <summary>
    /// 更新下一个普攻技能
    /// </summary>
    private void UpdateNextNormalSkillTime()
    {
        // Resets the combo once more time has passed than the allowed delay for the current step.
        // For example, if step 1 allows 800, the next normal skill starts again from index 0 when
        // over 800 has passed since the last normal cast.
        if (FrameSyncSys.time - m_nLastNormalSkillTime > GetNextNormalSkillDur(m_nCurNormalSkillIdx))
        {
            m_nCurNormalSkillIdx = 0;
        }
    }

    /// <summary>
    /// 施放技能(用于服务器模拟)
    /// </summary>
    /// <param name="cSkill"></param>
    private void OnCastSpell(Skill cSkill)
    {
        // Each normal cast moves the combo forward and wraps at the normal skill count. With three
        // normal skills the index goes 0, 1, 2, 0. The cast time is stored for the reset check.
        if (cSkill.isNormalSkill)
        {
            m_nCurNormalSkillIdx++;
            if (m_nCurNormalSkillIdx >= m_cUnitAttack.GetNormalSkillCount())
            {
                m_nCurNormalSkillIdx = 0;
            }
            m_nLastNormalSkillTime = FrameSyncSys.time;
        }
    }

    /// <summary>
    /// 技能被打断(用于服务器模拟)
    /// </summary>
    /// <param name="cSkill"></param>
    private void OnSkillBreak(Skill cSkill)
    {
        // An interrupted normal skill restarts the combo from its first step.
        if(cSkill.isNormalSkill)
        {
            m_nCurNormalSkillIdx = 0;
        }
    }

    #endregion

    #endregion

    #region 区域相关

    /// <summary>
    /// 更新草丛状态
    /// </summary>
    private void UpdateGrassId()
    {
        if (m_bIsDie)
        {
            return;
        }

        // Reads the grass id from the map cell under the unit, where 0 means none. Only a change
        // triggers a leave of the old grass, then an enter of the new one. The leave always comes
        // first.
        byte oldGrassId = m_btGrassId;
        Cell cell = BattleScene.instance.map.GetCellByWorldPos(m_sCurPosition);
        if (cell.mGrassId != m_btGrassId)
        {
            m_btGrassId = cell.mGrassId;
        }

        if (oldGrassId != m_btGrassId)
        {
            if (oldGrassId > 0)
            {
                Grass cGrass = BattleScene.instance.GetGrass(oldGrassId);
                cGrass.UnitLeave(this);
            }

            if (m_btGrassId > 0)
            {
                Grass cGrass = BattleScene.instance.GetGrass(m_btGrassId);
                cGrass.UnitEnter(this);
            }
        }
    }

    /// <summary>
    /// 更新复活区状态
    /// </summary>
    private void UpdateReviveAreaId()
    {
        if (m_bIsDie)
        {
            return;
        }

        // Follows the same cell-lookup and leave-then-enter pattern as the grass update, with 0
        // meaning no revive area.
        byte oldReviveAreaId = m_btReviveAreaId;

        Cell cell = BattleScene.instance.map.GetCellByWorldPos(m_sCurPosition);
        if (cell.mReviveAreaId != m_btReviveAreaId)
        {
            m_btReviveAreaId = cell.mReviveAreaId;
        }

        if (oldReviveAreaId != m_btReviveAreaId)
        {
            if (oldReviveAreaId > 0)
            {
                ReviveArea revivearea = BattleScene.instance.GetReviveArea(oldReviveAreaId);
                revivearea.UnitLeave(this);
            }

            if (m_btReviveAreaId > 0)
            {
                ReviveArea revivearea = BattleScene.instance.GetReviveArea(m_btReviveAreaId);
                revivearea.UnitEnter(this);
            }
        }
    }

    /// <summary>
    /// 更新战争区状态
    /// </summary>
    private void UpdateBattleAreaId()
    {
        if (m_bIsDie)
        {
            return;
        }

        // Follows the same cell-lookup and leave-then-enter pattern, with 0 meaning no battle
        // area.
        byte oldBattleAreaId = m_btBattleAreaId;
        Cell cell = BattleScene.instance.map.GetCellByWorldPos(m_sCurPosition);
        if (cell.mBattleAreaId != m_btBattleAreaId)
        {
            m_btBattleAreaId = cell.mBattleAreaId;
        }

        if (oldBattleAreaId != m_btBattleAreaId)
        {
            if (oldBattleAreaId > 0)
            {
                BattleArea battlearea = BattleScene.instance.GetBattleArea(oldBattleAreaId);
                battlearea.UnitLeave(this);
            }

            if (m_btBattleAreaId > 0)
            {
                BattleArea battlearea = BattleScene.instance.GetBattleArea(m_btBattleAreaId);
                battlearea.UnitEnter(this);
            }
        }
    }

    /// <summary>
    /// 更新普通区域状态
    /// </summary>
    private void UpdateNormalArea()
    {
        if (m_bIsDie)
        {
            return;
        }

        // On the first check after Init or ResetArea, the unit first leaves the normal area so it
        // can't be listed twice. It then enters only if it is in neither a battle area nor a
        // revive area.
        if (!m_bInitCheckArea)
        {
            BattleScene.instance.normalArea.UnitLeave(this);
            m_bInNormalArea = m_btBattleAreaId <= 0 && m_btReviveAreaId <= 0;
            if (m_bInNormalArea)
            {
                BattleScene.instance.normalArea.UnitEnter(this);
            }
            return;
        }

        bool bOldInNormalArea = m_bInNormalArea;
        // Later checks notify the normal area only when membership flips. This depends on the
        // battle and revive ids that CheckArea updates just before.
        m_bInNormalArea = (m_btBattleAreaId <= 0 && m_btReviveAreaId <= 0);
        if (bOldInNormalArea != m_bInNormalArea)
        {
            if (m_bInNormalArea)
            {
                BattleScene.instance.normalArea.UnitEnter(this);
            }
            else
            {
                BattleScene.instance.normalArea.UnitLeave(this);
            }
        }
    }

    private void UpdateBornArea()
    {
        if(m_bIsDie)
        {
            return;
        }

        byte oldBornAreaCampType = m_btBornAreaCampType;
        Cell cell = BattleScene.instance.map.GetCellByWorldPos(m_sCurPosition);
        if (cell.mBornAreaCampType != m_btBornAreaCampType)
        {
            m_btBornAreaCampType = cell.mBornAreaCampType;
        }

        if (oldBornAreaCampType != m_btBornAreaCampType)
        {
            // 255 means no previous born area, so nothing is left. A new born area is entered only
            // when its value is below 3.
            if (oldBornAreaCampType != 255)
            {
                BornArea cArea = BattleScene.instance.GetBornArea(oldBornAreaCampType);
                cArea.UnitLeave(this);
            }

            if (m_btBornAreaCampType < 3)
            {
                BornArea cArea = BattleScene.instance.GetBornArea(m_btBornAreaCampType);
                cArea.UnitEnter(this);
            }
        }
    }

    /// <summary>
    /// 位置变更
    /// </summary>
    /// <param name="cUnit"></param>
    /// <param name="sNewPos"></param>
    private void PositionChange(Unit cUnit, SVector3 sNewPos)
    {
        //不是自己的添加不处理
        if(this != cUnit)
        {
            return;
        }

        // The barrier is removed at the old position and re-added at the new one. Reversing the
        // order would leave a stale barrier, because both calls use m_sCurPosition.
        RemoveDynamicBarrier();

        // Unless buff action state 32 is set, normal moves have their height replaced with the map
        // height at the new position. Other move types keep the y they were given.
        if(!m_cUnitBuff.CheckActionState(32))
        {
            if(m_cUnitMove.moveType == EMoveType.ENormal || m_cUnitMove.IsNormalMove())
            {
                sNewPos.y = BattleScene.instance.map.GetWorldPosHeight(sNewPos);
            }
        }

        m_sCurPosition = sNewPos;

        AddDynamicBarrier();

        // Areas are checked only after CheckArea has first run for this unit.
        if(m_bInitCheckArea)
        {
            CheckArea();
        }
    }

    protected void CheckArea()
    {
        // Battle and revive ids must be updated before UpdateNormalArea, because normal-area
        // membership is derived from them.
        UpdateGrassId();
        UpdateReviveAreaId();
        UpdateBattleAreaId();
        UpdateNormalArea();
        UpdateBornArea();

        // Setting this flag turns on area updates for every later position change. The first call
        // also takes UpdateNormalArea's initial branch.
        m_bInitCheckArea = true;
    }

    private void ResetArea()
    {
        // Each area id is cleared before UnitLeave runs, so the unit already reports no area to
        // the leave handler. The flag at the end stops area updates until CheckArea runs again.
        if (m_btGrassId > 0)
        {
            Grass cGrass = BattleScene.instance.GetGrass(m_btGrassId);
            m_btGrassId = 0;
            cGrass.UnitLeave(this);
        }

        if (m_btReviveAreaId > 0)
        {
            ReviveArea revivearea = BattleScene.instance.GetReviveArea(m_btReviveAreaId);
            m_btReviveAreaId = 0;
            revivearea.UnitLeave(this);
        }

        if (m_btBattleAreaId > 0)
        {
            BattleArea battlearea = BattleScene.instance.GetBattleArea(m_btBattleAreaId);
            m_btBattleAreaId = 0;
            battlearea.UnitLeave(this);
        }

        if (m_bInNormalArea)
        {
            BattleScene.instance.normalArea.UnitLeave(this);
            m_bInNormalArea = false;
        }

        if(m_btBornAreaCampType != 255)
        {
            BornArea cArea = BattleScene.instance.GetBornArea(m_btBornAreaCampType);
            m_btBornAreaCampType = 255;
            cArea.UnitLeave(this);
        }

        m_bInitCheckArea = false;
    }

    #endregion

    /// <summary>
    /// 单位回调处理
    /// </summary>
    public delegate void UnitHandler(Unit unit);

    /// <summary>
    /// 单位检测回调
    /// </summary>
    /// <param name="unit"></param>
    /// <param name="sNewPos"></param>
    public delegate void UnitPositionChange(Unit unit, SVector3 sNewPos);

    #endregion
}
