/*
 * Concrete skill events built on SkillEventBase. Each reads its settings from the untyped mParamer
 * slots of its SkillEventData in the constructor, acts in Start, and then either ends at once (fly
 * object creation, flashes, the empty event, self-destroying effects) or stays open while
 * UpdateImpl checks a timer, a fly object, rotation or movement. Timers compare FrameSyncSys.time
 * with the phase's startTime. The flush and selection events pull candidates from skill.GetTarget,
 * test them geometrically, and apply the event's affects to each hit through Affect; flush hits
 * are also recorded with AddHitUnit. HitCountCircleSelectTargetEvent keeps its scratch lists in
 * static fields shared by all instances and clears them at the start and end of each CheckTarget.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

#region 播放动画事件
/// <summary>
/// 播放动画事件
/// </summary>
public class AnimationEvent : SkillEventBase{
	string m_strAnimName;
	int m_nAnimTime;

	public AnimationEvent(SkillPhase cSkillPhase,SkillEventData cEventData) : base(cSkillPhase,cEventData) {
		m_strAnimName  = (string)cEventData.mParamer1;
		// mParamer2 is the duration compared with elapsed FrameSyncSys.time in UpdateImpl.
		m_nAnimTime  = (int)cEventData.mParamer2;
	}
	
	public override void Start(){
		// Without a view only the trigger calls are skipped; the event still times out and ends
		// normally.
		if (null != m_cOwner.unitView) {
			m_cOwner.unitView.unitAnim.ResetTrigger();          //解决动画打断问题
			m_cOwner.unitView.unitAnim.SetTrigger(m_strAnimName);
		}
	}
    public override void UpdateImpl()
	{
        if (m_bIsEnd)
        {
            return;
        }
		// Elapsed time is measured from the phase start minus m_nStartTime, so the animation ends once that
		// exceeds m_nAnimTime. The event closes the state by firing the trigger named after the
		// animation with "_end" appended.
		long   nTime = FrameSyncSys.time - m_cSkillPhase.startTime - m_nStartTime;
        // With phase start 1000, m_nStartTime 200 and m_nAnimTime 500, End runs on the first
        // update where FrameSyncSys.time exceeds 1700.
        if (nTime > m_nAnimTime)
        {
			End();
        }
    }
	public override void End(){
		if (null != m_cOwner.unitView) {
			m_cOwner.unitView.unitAnim.SetTrigger(m_strAnimName+"_end");
		}
		base.End();
	}
}
#endregion

#region 播放声音事件
/// <summary>
/// 播放声音事件
/// </summary>
public class AudioEvent : SkillEventBase
{
    int m_nAudioId;
    int m_nAudioTime;
    public AudioEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        m_nAudioId = (int)cEventData.mParamer1;
        //预先读取3DMax编辑的时间，小于等于0 或者 时间大于音效时间 播放完整个音效
        m_nAudioTime = cEventData.mParamer2 == null ? 0 : (int)cEventData.mParamer2;
    }

    public override void Start()
    {
        // Nothing is played when there is no main hero; the event still ends by its timer.
        Hero cMainHero = Singleton<BattleScene>.instance.mainHero;
        if (null != cMainHero)
        {
            // Owner and main hero are compared by id.
            if (m_cOwner.id == cMainHero.id)//自己放的技能，附在监听器身上
            {
                Singleton<AudioSys>.instance.PlayByTrans(m_nAudioId, Singleton<AudioSys>.instance.AudioListenerObj.transform);
            }
            else//任意目标放，用距离衰减
            {
                // The main hero's position is passed along with the caster's, so the sound is
                // limited by their distance.
                Singleton<AudioSys>.instance.PlayByPosLmt(m_nAudioId, cMainHero.unitView.transform.position, m_cOwner.unitView.transform.position);
            }
        }
    }
    public override void UpdateImpl()
    {
        if (m_bIsEnd)
        {
            return;
        }
        long nTime = FrameSyncSys.time - m_cSkillPhase.startTime - m_nStartTime;
        // With m_nAudioTime 0 the event ends on the first update whose elapsed time is positive.
        if ( nTime > m_nAudioTime)
        {
            End();
        }
    }
    public override void End()
    {
        // Only a positive length stops the sound early by id; otherwise the clip keeps playing
        // after the event has ended.
        if (m_nAudioTime > 0)
        {
            Singleton<AudioSys>.instance.Stop(m_nAudioId);
        }
        base.End();
    }
}
#endregion

#region 转向事件
/// <summary>
/// 转向事件
/// </summary>
public class ChangeForwardEvent : SkillEventBase{
	private bool mImmediately;
    private bool m_bIgnoreRotateTime;
    public ChangeForwardEvent(SkillPhase cSkillPhase, SkillEventData cEventData) : base(cSkillPhase, cEventData){
		// mParamer1 selects an instant turn; mParamer2 lets the event end without waiting for the
		// turn to finish.
		mImmediately  =  (bool)cEventData.mParamer1;
        m_bIgnoreRotateTime = (bool)cEventData.mParamer2;
	}
	public override void Start(){
		// A unit target is used only when it exists; an ETargetUnit skill whose target is null
		// falls to the else branch and turns along targetDir.
		if( m_cSkill.paramType == ESkillParamType.ETargetUnit && m_cSkill.targetUnit != null){
			m_cOwner.SetForward( m_cSkill.targetUnit.curPosition - m_cOwner.curPosition,mImmediately,EForwardType.ESkill);
		}else if( m_cSkill.paramType == ESkillParamType.ETargetPos ){
			m_cOwner.SetForward( m_cSkill.targetPos - m_cOwner.curPosition,mImmediately,EForwardType.ESkill);
		}else{
			m_cOwner.SetForward( m_cSkill.targetDir,mImmediately,EForwardType.ESkill);
		}
        // Any of these three ends the event inside Start, so UpdateImpl never runs for it.
        if (mImmediately || m_bIgnoreRotateTime ||!m_cOwner.isRotating)
        {
            End();
        }
	}
    public override void UpdateImpl()
    {
        // Otherwise the event stays open until the owner stops rotating.
        if (!m_cOwner.isRotating)
        {
            End();
        }
    }
    public override void End()
    {
        // The skill is told the turn has finished on every path that ends this event.
        m_cSkill.ChangeForwardFinish();
        base.End();
    }
}
#endregion

#region 圆形范围选取目标事件
/// <summary>
/// 圆形范围选取目标事件
/// </summary>
public class CircleSelectTargetEvent : SelectTargetEventBase
{
    public CircleSelectTargetEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
    }

    protected override bool CheckSingleTarget(Unit cUnit, SVector3 sOrgPos)
    {
        // The radius scales with the owner's localScale per thousand: m_nRadius 2000 at scale 1500
        // gives 3000. The product is formed in long to keep it from overflowing int.
        long lRadius = (long)m_nRadius * m_cOwner.localScale / 1000;
        return CPhysics.CheckCircleAndCircle(sOrgPos, (int)lRadius, cUnit.curPosition, cUnit.radius);
    }
}
#endregion

#region 创建返回飞行道具事件
/// <summary>
/// 创建返回飞行道具事件
/// </summary>
public class CreateFlyForwardBackEvent : SkillEventBase
{
    FlyObjBase mFlyObj;
    public CreateFlyForwardBackEvent(SkillPhase cSkillPhase, SkillEventData cEventData) : base(cSkillPhase, cEventData)
    {
    }

    public override void Start()
    {
        // Creation failure ends the event at once, and since Update skips UpdateImpl after End,
        // mFlyObj is never read while null.
        mFlyObj = Singleton<FlyObjManager>.instance.Create(EFlyObjType.EFlyForwardBack, this);
        if (null == mFlyObj)
        {
            End();
        }
    }
    public override void UpdateImpl()
    {
        // The event lasts as long as its fly object and ends once the object is flagged destroyed.
        if (mFlyObj.destory)
        {
            End();
        }
    }
    public override void End()
    {
        // Dispatched on every End, including when the fly object could not be created.
        Singleton<EventSys>.instance.Dispatch(EEventType.OnFlyBackObjEnd, null);
        mFlyObj = null;
        base.End();
    }
}
#endregion

#region 创建穿透飞行道具事件
/// <summary>
/// 创建穿透飞行道具事件
/// </summary>
public class CreateFlyForwardEvent : SkillEventBase
{
    public CreateFlyForwardEvent(SkillPhase cSkillPhase, SkillEventData cEventData) : base(cSkillPhase, cEventData)
    {
    }

    public override void Start()
    {
        // The fly object continues on its own under FlyObjManager; the event itself finishes in
        // the same Start.
        Singleton<FlyObjManager>.instance.Create(EFlyObjType.EFlyForward, this);
        End();
    }
}
#endregion

#region 创建穿透爆炸飞行道具事件
/// <summary>
/// 创建穿透爆炸飞行道具事件
/// </summary>
public class CreateFlyForwardExplodeEvent : SkillEventBase{
    public CreateFlyForwardExplodeEvent(SkillPhase cSkillPhase, SkillEventData cEventData) : base(cSkillPhase, cEventData)
    {
    }
	
	public override void Start(){
        // Fire-and-forget like the other fly creation events.
        Singleton<FlyObjManager>.instance.Create(EFlyObjType.EFlyForwardExplode, this);
		End();
	}
}
#endregion

#region 创建定点爆炸飞行道具事件
/// <summary>
/// 创建定点爆炸飞行道具事件
/// </summary>
public class CreateFlyPositionEvent : SkillEventBase
{
    public CreateFlyPositionEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
    }

    public override void Start()
    {
        // Fire-and-forget; the fly object carries on after the event ends.
        Singleton<FlyObjManager>.instance.Create(EFlyObjType.EFlyPosition,this );
		End();
    }
}
#endregion

#region 创建跟踪飞行道具事件
/// <summary>
/// 创建跟踪飞行道具事件
/// </summary>
public class CreateFlyTargetEvent : SkillEventBase
{
    public CreateFlyTargetEvent(SkillPhase cSkillPhase, SkillEventData cEventData) : base(cSkillPhase, cEventData)
    {
    }

    public override void Start()
    {
        // Without a unit target nothing is created, but the event still ends.
        if (m_cSkill.targetUnit != null)
        {
            Singleton<FlyObjManager>.instance.Create(EFlyObjType.EFlyTarget, this);
        }
        End();
    }
}
#endregion

#region 创建特效事件
/// <summary>
/// 创建特效事件
/// </summary>
public class EffectEvent : SkillEventBase{
	string m_strEffectName;
	string m_strHangPoint;
	int m_nLoopTime;
	GameObject m_cEffect;
    bool m_bIsAutoDestory;
    public EffectEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        // The three parameters are the effect name, an optional hang point name, and the loop
        // time.
        m_strEffectName = (string)cEventData.mParamer1;
        m_strHangPoint  = (string)cEventData.mParamer2;
		m_nLoopTime     = (int)cEventData.mParamer3;
	}
	public override void Start(){
		SVector3 sPosition = m_cOwner.curPosition;
		float fScale = m_cOwner.localScale / 1000f;
        // A loop time of zero or less hands the effect's removal to EffectManager and ends the
        // event right away.
        m_bIsAutoDestory = m_nLoopTime <= 0;
		// Without a hang point the effect sits at the target position or target unit, falling back
		// to the owner's position.
		if( string.IsNullOrEmpty( m_strHangPoint ) ){
			if( m_cSkill.paramType == ESkillParamType.ETargetPos ){
				sPosition = m_cSkill.targetPos;
			}else if (m_cSkill.paramType == ESkillParamType.ETargetUnit && m_cSkill.targetUnit != null){
				sPosition = m_cSkill.targetUnit.curPosition;
			}
		}else{
            // A hang point with a transform gets the effect attached to it; one without a
            // transform only provides a computed world position.
            Transform parentTrans = m_cOwner.unitView.unitHangPoint.GetTransform(m_strHangPoint);
            if (null == parentTrans)
            {
                sPosition = m_cOwner.unitView.unitHangPoint.GetPosition(m_strHangPoint, m_cOwner.curPosition, m_cOwner.curForward, m_cOwner.localScale);
            }
            else
            {
                m_cEffect = Singleton<EffectManager>.instance.Create(m_strEffectName, m_bIsAutoDestory, parentTrans);
            }
		}

		// Attached effects skip this block; every unattached effect is created here and placed by
		// hand.
		if( m_cEffect == null )
		{
            m_cEffect = Singleton<EffectManager>.instance.Create(m_strEffectName, m_bIsAutoDestory);
            // Simulation positions are in thousandths, so 0.001 converts them to Unity units; 2500
            // becomes 2.5.
            m_cEffect.transform.position = sPosition.ToUnity(0.001f);
            m_cEffect.transform.forward = m_cOwner.curForward.ToUnity(0.001f);
            // A localScale of 1500 gives a uniform scale of 1.5.
            m_cEffect.transform.localScale = new Vector3(fScale, fScale, fScale);
		}
        

        if (m_bIsAutoDestory)
        {
            End();
        }
	}
    public override void UpdateImpl()
    { 
        // The elapsed time here does not subtract m_nStartTime, unlike the animation and audio events.
        if(FrameSyncSys.time - m_cSkillPhase.startTime >m_nLoopTime ){
			// Example: loop time 3000 with the phase starting at 10000 ends the effect once
			// FrameSyncSys.time exceeds 13000.
			End();
		}
    }
    public override void End(){
		base.End();
		// Only a looping effect is destroyed here; a self-destroying one is left to EffectManager.
		if(!m_bIsAutoDestory){
			Singleton<EffectManager>.instance.Destory( m_cEffect );
			m_cEffect = null;
		}
        // Cleared on both paths so that a replay after Reset reaches the null check in Start and
        // creates a fresh effect.
        m_cEffect = null;
    }
}
#endregion

#region 空事件
/// <summary>
/// 空事件
/// </summary>
public class EmptyEvent : SkillEventBase
{
    public EmptyEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
    }

    /// <summary>
    /// Occupies a place in the phase's event list and ends on its first Update.
    /// </summary>
    public override void Start()
    {
        End();
    }
}
#endregion

#region 目标闪现事件
/// <summary>
/// 目标闪现事件
/// </summary>
public class FlashEventBase : SkillEventBase
{
    public FlashEventBase(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
    }
    public override void Start()
    {
        // The chosen point is snapped to a nearby walkable position, within a search range of
        // 10000, before the owner is moved.
        SVector3 cPosition = GetPosition();
        Singleton<BattleScene>.instance.pathFind.SamplePosition(ref cPosition, 10000, m_cOwner);
        //不用计算转向，一刀切
        if (m_cOwner == Singleton<BattleScene>.instance.mainHero)
        {
            // The camera re-follows the main hero with a 0.2 setting so it follows the jump.
            Singleton<ChaseCamera>.instance.SetFllower( m_cOwner, 0.2f);            
        }
        // Movement is stopped first so an ongoing move does not carry on from the new position.
        m_cOwner.unitMove.Stop();
        m_cOwner.SetPosition(cPosition);
        End();
    }
    /// <summary>
    /// The base flashes in place; subclasses supply the destination.
    /// </summary>
    protected virtual SVector3 GetPosition()
    {
        return m_cOwner.curPosition; 
    }
}
#endregion

#region 目标闪现到单位事件
/// <summary>
/// 目标闪现到单位事件
/// </summary>
public class FlashTargetEvent : FlashEventBase{
	public FlashTargetEvent(SkillPhase cSkillPhase,SkillEventData cEventData) : base(cSkillPhase,cEventData){
	}
	protected override SVector3 GetPosition()
    {
        if (m_cSkill.targetUnit != null)
        {
            // The destination is offset from the target in a random XZ direction, scaled by the
            // two radii summed and divided by 1000; without a target the owner stays where it is.
            return m_cSkill.targetUnit.curPosition
                + (m_cOwner.radius + m_cSkill.targetUnit.radius) * PvpTool.RandomForwardXZ() / 1000;
        }
        return base.GetPosition();
    }
}
#endregion

#region 冲刷事件
/// <summary>
/// 冲刷事件
/// </summary>
public class FlushEventBase : SkillEventBase {
    protected int m_nCurHurtCount;
    protected ETargetType m_eTargetType;
    protected int m_nMaxHurtCount;
    protected int m_nFlushSpeed;
	public FlushEventBase(SkillPhase cSkillPhase,SkillEventData cEventData) : base(cSkillPhase,cEventData){
        m_nCurHurtCount = 0;
        // The three parameters are the target type, the hit cap and the dash speed;
        // FlushForwardEvent takes the sign of the speed as direction and its absolute value as
        // movement speed.
        m_eTargetType   = (ETargetType)m_cEventData.mParamer1;
        m_nMaxHurtCount = (int)m_cEventData.mParamer2;
        m_nFlushSpeed = (int)m_cEventData.mParamer3;
	}
	public override void Start(){
        // The hit count restarts with every play.
        m_nCurHurtCount = 0;
	}
    public override void End()
    {
        base.End();
        m_nCurHurtCount = 0;
    }
	public override void UpdateImpl(){
        UpdateHurt();
	}

    /// <summary>
    /// 检测单个目标
    /// </summary>
    /// <param name="cCurUnit"></param>
    /// <returns></returns>
    public virtual bool CheckSingleTarget(Unit cCurUnit)
    {
        return false;
    }
    /// <summary>
    /// 跟新伤害
    /// </summary>
    public void UpdateHurt()
    {
        // A cap of zero or less disables hitting entirely; the event then ends only through a
        // subclass's own check.
        if (m_nMaxHurtCount <= 0)
        {
            return;
        }
        // Reaching the cap ends the event on the following update.
        if (m_nCurHurtCount >= m_nMaxHurtCount)
        {
            End();
            return;
        }
        List<Unit> lstUnit = m_cSkill.GetTarget(m_eTargetType);
        for (int i = 0; i != lstUnit.Count; ++i)
        {
            // The cap is rechecked per unit, so with cap 3 and five overlapping units only the
            // first three in list order are hit.
            if (CheckSingleTarget(lstUnit[i]) && m_nCurHurtCount < m_nMaxHurtCount)
            {
                // Recording the hit in the skill feeds HitCountCircleSelectTargetEvent's EMinCount
                // counting.
                m_cSkill.AddHitUnit(lstUnit[i].id);
                Affect(lstUnit[i]);
                ++m_nCurHurtCount;
            }
        }
    }
}
#endregion

#region 冲刷到身体前方事件
/// <summary>
/// 冲刷到身体前方事件
/// </summary>
public class FlushForwardEvent : FlushEventBase {
    protected int m_nHurtWidth;
    protected bool m_bChangeForward;
    protected bool m_bIgnoreCollide;
    protected bool m_bIgnoreUnit;
    protected EFlushPosType m_eParamType;
    protected int m_nAccumulateDis;
    protected SVector3 m_sFlyDir;
    protected SVector3 m_sOldPos;
    protected EMoveType m_eMoveType;
    protected List<Unit> m_lstHurtedUnit = new List<Unit>();
    protected SVector3 m_sStepPos;      // 本帧位移中点
    protected int m_nStepDis;           // 本帧位移


    public FlushForwardEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        // mParamer7 and mParamer8 may be missing: unit collision is then honoured and the dash
        // follows targetDir.
        m_nHurtWidth = (int)cEventData.mParamer4;
        m_bChangeForward = (bool)cEventData.mParamer5;
        m_bIgnoreCollide = (bool)cEventData.mParamer6;
        if (cEventData.mParamer7 != null)
        {
            m_bIgnoreUnit = (bool)cEventData.mParamer7;
        }
        m_eParamType = EFlushPosType.ETargetDir;
        if (cEventData.mParamer8 != null)
        {
            m_eParamType = (EFlushPosType)cEventData.mParamer8;
        }
    }
    public override void Start()
    {
        base.Start();
        m_lstHurtedUnit.Clear();
        // GetTargetPos is called only here, so the target is fixed for the whole dash.
        SVector3 sTargetPos = GetTargetPos();
        m_sOldPos = m_cOwner.curPosition;
        m_nAccumulateDis = 0;

        // A walkable target is clamped along the path unless collisions are ignored, in which case
        // it is used as it is.
        if (Singleton<BattleScene>.instance.map.IsReachable(sTargetPos,m_cOwner,PathFinding.GRID_WALK)){
            if(!m_bIgnoreCollide){              //不考虑碰撞互相阻挡则直接概率提前位置
                Singleton<BattleScene>.instance.pathFind.GetReachablePosition(m_cOwner.curPosition, ref sTargetPos,false,m_cOwner);
            }
        }else if (m_bIgnoreCollide){            //在未考虑碰撞条件 但是目标不可走时进行
            // An unwalkable target with collisions ignored is first moved to the nearest walkable
            // point.
            Singleton<BattleScene>.instance.pathFind.SamplePosition(ref sTargetPos, 10000, m_cOwner, PathFinding.GRID_WALK);           //找离得最近的可以走的点
            // Squared distances are compared in long; attackDis 50000 squares to 2,500,000,000,
            // beyond int range.
            if ((sTargetPos - m_cOwner.curPosition).sqrMagnitudeXz > (long)m_cSkill.attackDis * m_cSkill.attackDis)   //超过可移动距离则提前
            {
                Singleton<BattleScene>.instance.pathFind.GetReachablePosition(m_cOwner.curPosition, ref sTargetPos, false, m_cOwner);
            }
        }else{
            // An unwalkable target with collisions considered is clamped to the reachable point
            // along the path.
            Singleton<BattleScene>.instance.pathFind.GetReachablePosition(m_cOwner.curPosition, ref sTargetPos, false, m_cOwner);
        }
        m_eMoveType = EMoveType.ENone;
        // No displacement leaves the move type at ENone, which UpdateImpl takes as a reason to
        // end.
        if (sTargetPos != m_cOwner.curPosition)
        {
            // Ignoring units picks ESkillMove; otherwise ESkillCrashMove.
            m_eMoveType = m_bIgnoreUnit ? EMoveType.ESkillMove : EMoveType.ESkillCrashMove;
            // A unit-ignoring move whose target is blocked on the unit grid is clamped once more
            // with an extra 255 argument.
            if (m_eMoveType == EMoveType.ESkillMove && !Singleton<BattleScene>.instance.map.IsReachable(sTargetPos, m_cOwner,PathFinding.GRID_UNIT))
            {//和单位碰撞情况下，取可到达点
                Singleton<BattleScene>.instance.pathFind.GetReachablePosition(m_cOwner.curPosition, ref sTargetPos, false, m_cOwner, 255);
            }
            // Speed is passed as an absolute value; its sign was already used to pick the
            // direction in GetTargetPos.
            m_cOwner.unitMove.Move(sTargetPos,CMath.Abs(m_nFlushSpeed), m_bChangeForward, m_eMoveType);
        }
    }

    /// <summary>
    /// 获取目标位置
    /// </summary>
    /// <returns></returns>
    protected virtual SVector3 GetTargetPos()
    {
        SVector3 sTargetPos = SVector3.zero;
        // Only the ETargetDir case assigns m_sFlyDir, which CheckSingleTarget uses as the
        // rectangle's direction.
        switch (m_eParamType)
        {

            case EFlushPosType.ETargetDir:                                                      //指定方向
                m_sFlyDir = m_cSkill.targetDir;
                m_sFlyDir.NormalizeXz();       
                // A negative m_nFlushSpeed flips the offset, sending the dash backward along
                // targetDir by attackDis / 1000 times the normalized direction.
                sTargetPos = m_cOwner.curPosition + CMath.Sign(m_nFlushSpeed)*m_sFlyDir * m_cSkill.attackDis / 1000;
                break;
            case EFlushPosType.ETargetPos:
                sTargetPos = m_cSkill.targetPos;
                break;
            case EFlushPosType.ETargetUnit:
                if (m_cSkill.targetUnit != null)
                {
                    sTargetPos = m_cSkill.targetUnit.curPosition;
                }
                else
                {
                    // Without a unit target the dash goes along the owner's facing.
                    sTargetPos = m_cOwner.curPosition + m_cOwner.curForward * m_cSkill.attackDis/1000;
                }
                break;
            case EFlushPosType.ETargetUnitBack:
                if (m_cSkill.targetUnit != null)
                {
                    SVector3 v = m_cSkill.targetUnit.curPosition;
                    SVector3 dir = v - m_cOwner.curPosition;
                    // When both positions coincide the direction cannot be normalized, so the
                    // target's own position is used.
                    if (dir.x == 0 && dir.z == 0)
                    {
                        sTargetPos = v;
                    }
                    else
                    {
                        dir.NormalizeXz();
                        // The endpoint lies past the target, along the owner-to-target line, by
                        // the two radii summed over 1000.
                        sTargetPos = v +  dir * (m_cSkill.targetUnit.radius + m_cOwner.radius) / 1000; //目标背对角色
                    }
                }
                else
                {
                    sTargetPos = m_cOwner.curPosition + m_cOwner.curForward * m_cSkill.attackDis / 1000;
                }
                break;
            case EFlushPosType.ECurrentDir:
                // Like ETargetDir but along the owner's current facing, with the same sign rule.
                sTargetPos = m_cOwner.curPosition + CMath.Sign(m_nFlushSpeed)*m_cOwner.curForward * m_cSkill.attackDis / 1000;
                break;
        }
        return sTargetPos;
    }
    public override void UpdateImpl(){
        // This frame's step is taken once, before the targets are tested, so every candidate sees
        // the same step.
        SVector3 sCurPosition = m_cOwner.curPosition;
        // The midpoint and length of this frame's movement are what CheckSingleTarget tests
        // against.
        m_sStepPos = (sCurPosition + m_sOldPos) / 2;
        m_nStepDis = (sCurPosition - m_sOldPos).magnitudeXz;
        m_sOldPos = sCurPosition;
        // With attackDis 3000 and steps of 400, the total reaches 3200 on the eighth update and
        // the dash ends.
        m_nAccumulateDis += m_nStepDis;            //累积位移
        base.UpdateImpl();
        // A move type that no longer matches means the dash was replaced or stopped by other
        // movement, so the event ends.
        if (m_eMoveType == EMoveType.ENone || m_eMoveType != m_cOwner.unitMove.moveType || m_nAccumulateDis >= m_cSkill.attackDis)
        {
            End();
        }
	}
    public override void End()
    {
        // Stops the owner only if the dash is still the active move, leaving any newer movement
        // alone.
        if (m_eMoveType == m_cOwner.unitMove.moveType)
        {
            m_cOwner.unitMove.Stop();
        }
        base.End();
    }
	
    public override bool CheckSingleTarget(Unit cCurUnit)
    {
        SVector3 sPosition = m_sStepPos;
        int nFlushSpeed     = m_nStepDis;
        // Broad check first: width 600, step 400 and unit radius 300 give a circle of 900 around
        // the step midpoint.
        int nWidth      = CMath.Max(m_nHurtWidth, nFlushSpeed)+cCurUnit.radius;   //伤害宽度
        if (!CPhysics.CheckCicleAndPos(sPosition, nWidth, cCurUnit.curPosition))
        {
            return false;
        }
        // Narrow check: a rectangle centred on the step midpoint, half-extents of half the width
        // and half the step, along m_sFlyDir.
        return CPhysics.CheckRectangleAndCircle(sPosition, m_sFlyDir, m_nHurtWidth / 2, nFlushSpeed / 2, cCurUnit.curPosition, cCurUnit.radius);
    }
}
#endregion

#region 基于命中次数的范围目标选择事件
/// <summary>
/// 基于命中次数的范围目标选择事件
/// </summary>
public class HitCountCircleSelectTargetEvent : CircleSelectTargetEvent
{
    /// <summary>
    /// Static scratch storage shared by every instance; CheckTarget clears it on entry and exit so
    /// nothing carries over between calls.
    /// </summary>
    private static List<Unit> m_lstSelectUnit = new List<Unit>();
    private static List<int> m_lstSelectUnitHitCount = new List<int>();
    private static Dictionary<uint, int> m_dicCount = new Dictionary<uint, int>();
    private HitCountSelectType m_eHitCountType;
    private bool m_bUseRandom;
    public HitCountCircleSelectTargetEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        // mParamer8 chooses how prior hits are counted; mParamer9 chooses random or nearest-first
        // picking.
        m_eHitCountType = (HitCountSelectType)cEventData.mParamer8;
        m_bUseRandom = (bool)cEventData.mParamer9;
    }

    protected override void CheckTarget()
    {
        m_lstSelectUnit.Clear();
        m_lstSelectUnitHitCount.Clear();

        // Fills m_dicCount before candidates are filtered.
        CalculateSelectIds();

        List<Unit> lstUnit = m_cSkill.GetTarget(m_eTargetType);
        // Candidates are tested from the owner's hang point position, not its centre.
        SVector3 sOrgPos   = m_cOwner.unitView.unitHangPoint.GetPosition(m_strHangPoint, m_cOwner.curPosition,m_cOwner.curForward, m_cOwner.localScale);

        // Sorts the list returned by GetTarget in place, so nearest-first picking follows
        // distance.
        lstUnit.Sort(FunSortByDis); //距离排序
        for (int j = 0; j != lstUnit.Count; ++j )
        {
            // A unit must pass both the per-unit selection limit and the circle test.
            if (CanSingleUnitMaxCountSelect( lstUnit[j].id) && CheckSingleTarget(lstUnit[j], sOrgPos))
            {
                m_lstSelectUnit.Add( lstUnit[j] );
            }
        }

        //筛选目标,并记录其对应选中次数
        int nMinHitCount = m_lstSelectUnit.Count == 0 ? 0 : int.MaxValue; 
        for (int i = 0; i < m_lstSelectUnit.Count; ++i)
        {
            int nHitCount = 0;
            // Units missing from m_dicCount count as zero hits.
            m_dicCount.TryGetValue(m_lstSelectUnit[i].id, out nHitCount);
            if (nHitCount < nMinHitCount)
            {
                nMinHitCount = nHitCount;
            }
            m_lstSelectUnitHitCount.Add(nHitCount);
        }

        //筛选目标选中次数
        for (int i = m_lstSelectUnit.Count - 1; i > -1; --i)
        {
            // Only units tied at the lowest count survive. Example: hits [7,7,9] and candidates 7,
            // 9, 12 give counts 2, 1, 0, so only 12 remains.
            if (m_lstSelectUnitHitCount[i] != nMinHitCount)
            {
                m_lstSelectUnit.RemoveAt(i);
                m_lstSelectUnitHitCount.RemoveAt(i);
            }
        }
        
        // Random picking removes each chosen unit, so the loop stops at the selection limit or
        // when candidates run out.
        if (m_bUseRandom)
        {
            while (m_nCurSelectCount < m_nMaxCount && m_lstSelectUnit.Count > 0)
            {
                int i = PvpTool.Random(0, m_lstSelectUnit.Count);
                OnSelectUnit(m_lstSelectUnit[i]);
                m_lstSelectUnit.RemoveAt(i);
            }
        }
        else
        {
            // Nearest-first picking relies on OnSelectUnit advancing m_nCurSelectCount to stop at
            // m_nMaxCount.
            for (int i = 0; i < m_lstSelectUnit.Count; ++i)
            {
                if (m_nCurSelectCount < m_nMaxCount)
                {
                    OnSelectUnit(m_lstSelectUnit[i]);
                }
            }
        }

        m_dicCount.Clear();
        m_lstSelectUnit.Clear();
        m_lstSelectUnitHitCount.Clear();
    }


    /// <summary>
    /// Any type other than the two handled leaves the map empty, so every candidate counts zero and
    /// none is filtered by count.
    /// </summary>
    private void CalculateSelectIds()
    {
        m_dicCount.Clear();
        switch (m_eHitCountType)
        {
            case HitCountSelectType.EMinCount:
                // Counts how often each unit id appears in the skill's recorded hits.
                List<uint> lstUnits = m_cSkill.lstHitUnit;
                for (int i = 0; i < lstUnits.Count; ++i)
                {
                    uint nSkillTargetId = lstUnits[i];
                    if (m_dicCount.ContainsKey(nSkillTargetId))
                    {
                        m_dicCount[nSkillTargetId]++;
                    }
                    else
                    {
                        m_dicCount.Add(nSkillTargetId, 1);
                    }
                }
                break; ;
            case HitCountSelectType.ELastUnit:
                if (m_cSkill.targetUnit != null)
                {
                    uint nUnitID = m_cSkill.targetUnit.id;
                    // The last target gets a count of 1000, so it is picked only when no candidate
                    // with fewer hits remains.
                    m_dicCount.Add(nUnitID, 1000);
                    break;
                }
                break;
        }
    }
}
#endregion
