/*
 * Runs a hero unit built from a ResHero table row: Init copies the row into unit fields and
 * attributes, creates the level-up and passive-buff helpers, loads the AI and registers skills. In
 * forward-move mode, ReqMoveForward moves the view ahead of the server and sends a request, and
 * MoveForward starts the logic move. UpdateMoveForward then re-targets a point ahead each frame
 * until EndMove or StopMoveForward clears the flag. After death, UpdateDieTime either hides the
 * hero or calls Revive depending on its coin.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class Hero : Unit {

    /// <summary>
    /// Static scratch list shared by every Hero; each movement call clears it and fills it with a
    /// single waypoint.
    /// </summary>
    static List<SVector3> m_lstPath = new List<SVector3>();
    
    public bool mIsRobot;

    /// <summary>
    /// Look-ahead length for GetForwardPos, which multiplies the direction by it and divides by
    /// 1000, halving it on retry.
    /// </summary>
    public int MOVE_FORWARD_DIS = 7000;

    private ResTable.ResHero m_resHero;

    public ResTable.ResHero resInfo{
        get { return m_resHero; }
    }

    /// <summary>
    /// Direction is stored normalized in XZ; the flag below is what UpdateMoveForward checks, set
    /// by MoveForward and cleared by EndMove and StopMoveForward.
    /// </summary>
    private SVector3 m_sMoveDir;
	private bool m_bIsMoveForward;

    protected HeroLevelUp m_cHeroLevelUp;

    public HeroLevelUp heroLevelUp {
        get { return m_cHeroLevelUp; }
    }

    protected HeroPassiveBuff m_cHeroPassiveBuff;

    public HeroPassiveBuff heroPassiveBuff {
        get { return m_cHeroPassiveBuff; }
    }

    public delegate void HeroItemHandler(Item item);
    public event HeroItemHandler OnHeroHitItem;

    /// <summary>
    /// FrameSyncSys.time of the last accepted forward request, used for the 200 throttle; zeroed by
    /// ReqStopMoveForward and MoveForward.
    /// </summary>
    private int m_nReqMoveForwardTime;

    public override void Init(uint unId, int nResId, EUnitType eUnitType, ECamp eCamp, SVector3 sPos, SVector3 sForward)
    {
        base.Init(unId, nResId, eUnitType, eCamp, sPos, sForward);
        m_resHero = DataReader<ResTable.ResHero>.Get(nResId);

        m_strPrefab = m_resHero.prefab_name;
        m_nRadius = m_resHero.radius;
        m_nLocalScale = m_resHero.init_rate;
        m_nTotalDieTime = m_resHero.die_time;

        // Components must exist before InitAttr, which ends by calling m_cHeroLevelUp.UpdateLevel.
        InitComponent();

        InitAttr();
        // Integer rotation per logic frame, e.g. a frame delta of 50 and a rotateSpeed of 720 give
        // 50*720/1000 = 36.
        m_nOnFrameRotateAngle = FrameSyncSys.LOGIC_FRAME_DELTA * m_cUnitAttr.rotateSpeed / 1000;

        m_cUnitAI.LoadAI(m_resHero.ai_name);
        m_cUnitAI.SetAIRange(m_resHero.ai_range);
        InitSkill();

        int perMovmentTime = 1000;
        if (m_resHero.move_speed>0) {
            perMovmentTime = m_resHero.start_move_speed * perMovmentTime / m_resHero.move_speed;
        }
        mIsRobot = false;
        m_cUnitView.UpdateScale(localScale / 1000.0f);

        CheckArea();

		for (int i = 0; i < m_resHero.passive_buffs.Count; i++) {
			m_cHeroPassiveBuff.AddBuff(m_resHero.passive_buffs[i]);
		}
    }

    public override void InitComponent() {
        base.InitComponent();
        if (m_cHeroLevelUp == null) {
            m_cHeroLevelUp = new HeroLevelUp();
        }
        m_cHeroLevelUp.Init(this);

		if (m_cHeroPassiveBuff == null)
		{
			m_cHeroPassiveBuff = new HeroPassiveBuff();
		}
		m_cHeroPassiveBuff.Init(this);
    }

    /// <summary>
    /// Sets each base stat from the row, zeroes the additive part, then lets the level-up helper
    /// add the bonus for the current coin.
    /// </summary>
    private void InitAttr() {
        m_cUnitAttr.moveSpeedAdd = 0;
        m_cUnitAttr.moveSpeedBase = m_resHero.move_speed;
        m_cUnitAttr.rotateSpeed = m_resHero.rotate_speed;

        m_cUnitAttr.attackAdd = 0;
        m_cUnitAttr.attackBase = m_resHero.attack;

        m_cUnitAttr.defenceReduceAdd = 0;
        m_cUnitAttr.defenceReduceBase = m_resHero.defence_reduce;

        m_cUnitAttr.hpLmtAdd = 0;
        m_cUnitAttr.hp = m_cUnitAttr.hpLmtBase = m_resHero.hp;
        m_cUnitAttr.attackSpeed = m_resHero.attack_speed;

        m_cHeroLevelUp.UpdateLevel();
    }

    /// <summary>
    /// Clamps between init_rate and max_large_rate; the view uses scale/1000, so 1500 shows as 1.5.
    /// </summary>
    public void AddScale(int addScale) {
        int localScale = this.localScale;
        localScale += addScale;
        if (localScale < m_resHero.init_rate) {
            localScale = m_resHero.init_rate;
        }
        if (localScale > m_resHero.max_large_rate) {
            localScale = m_resHero.max_large_rate;
        }
        this.localScale = localScale;
        m_cUnitView.UpdateScale(this.localScale / 1000.0f);
    }

    /// <summary>
    /// Moves the view toward the target at once and then asks the server; if the unit cannot move
    /// but may turn, only a turn is requested.
    /// </summary>
    public void ReqMoveForward(SVector3 sMoveDir) {
        if (isDie || m_cUnitView==null || !m_cUnitAttackGuide.CanMove()) {
            return;
        }
        //和服务端处理方式一样
        if (!m_bIsMoveForward && FrameSyncSys.time - m_nReqMoveForwardTime < 200) {
            return;
        }
        // Repeated input in the same XZ direction while already moving forward sends nothing.
        if (!m_bIsMoveForward || !SVector3.ApproximatelyXZ(m_sMoveDir, sMoveDir)) {
			if (m_cUnitMove.CanMove()) {
                m_nReqMoveForwardTime = FrameSyncSys.time;

                SVector3 posTarget = GetForwardPos(sMoveDir);

                UnityEngine.Vector3 dis = posTarget.ToUnity() - m_sCurPosition.ToUnity();
                dis.y = 0;
                // View travel time from length and speed, e.g. length 7 and moveSpeed 3500 give
                // 1000*7/3500 = 2.
                float time = 1000 * dis.magnitude / m_cUnitAttr.moveSpeed;
                m_cUnitView.SetTargetPosition(posTarget.ToUnity(), time);
                if (CanForward(EForwardType.EPlayer)) {
                    m_cUnitView.SetForward(sMoveDir.ToUnity());
                }
                Singleton<NetSys>.instance.msgExecute.ReqMoveForward(id, sMoveDir);
            } else if (CanForward(EForwardType.EPlayer)) {
                Singleton<NetSys>.instance.msgExecute.ReqForward(id, sMoveDir);
            }
        }
    }

    public void ReqStopMoveForward() {
        if (isDie) {
            return;
        }
        Singleton<NetSys>.instance.msgExecute.ReqStopMoveForward(id);
        // Zeroing the stamp lets the next ReqMoveForward pass the 200 throttle.
        m_nReqMoveForwardTime = 0;
    }

    public void StopMoveForward() {
		m_bIsMoveForward = false;
		if (m_cUnitMove.CanStopMove() && m_cUnitMove.moveType != EMoveType.ESystem && Singleton<BattleScene>.instance.mainHero == this) {
            m_cUnitView.SetTargetPosition(m_cUnitView.transform.position, 0f);
            m_lstPath.Clear();

            m_lstPath.Add(new SVector3(m_cUnitView.transform.position));
            //提交移动，但路点只有一个为自己位置，这样客户端可以立即停下来，提高交互性
            this.ReqMove(m_lstPath, false, EMoveType.ESystem);
        }
    }

    //英雄每时刻都会主动检测行动状态，与其它单位不一样
    public override void EndMove() {
        base.EndMove();
        m_bIsMoveForward = false;
    }

    public override void UpdateLogicFrame(int nMillisecond)
    {
        base.UpdateLogicFrame(nMillisecond);
        if (isDie)
        {
            return;
        }
        UpdateMoveForward(nMillisecond);
    }

    public void HitItem(Item item) {
        if (OnHeroHitItem != null) {
            OnHeroHitItem(item);
        }
    }

    //使用回退攻击时的行走方式，为和UI互动而单独区分，主要区别在不能回退
	public void MoveForward(SVector3 sMoveDir){
		if (!m_cUnitMove.CanMove ()) {
			return;
		}
		//如果是由守卫状态主动移动的，则更改当前状态为自由状态
		if (m_cUnitAttackGuide.isGuiding && m_cUnitAttackGuide.CanMove ()) {
			m_cUnitAttackGuide.StopGuide ();
		}
        // Clears the throttle stamp so later ReqMoveForward calls are not held back.
        m_nReqMoveForwardTime = 0;
        m_bIsMoveForward = true;
		m_sMoveDir = sMoveDir;
        m_sMoveDir.NormalizeXz();
		SVector3 pos = GetForwardPos (sMoveDir);
		m_lstPath.Clear ();
		m_lstPath.Add (pos);

		//如果可以强制方向，那么每次在指令manual事件中强制，其实客户端的manual也是主要用于回退攻击的
		//但OnPathDone的强制方向会被回退攻击给冲掉			
		SetForward (m_sMoveDir, false, EForwardType.EPlayer);

		m_cUnitMove.Move (m_lstPath, m_cUnitAttr.moveSpeed, false, EMoveType.ENormal);
	}

	private void UpdateMoveForward(int nMillisecond){
		if (!m_bIsMoveForward) {
			return;
		}
		// Distance covered this frame; a new target is set once the next waypoint is within about
		// 1.41 frames of travel. E.g. moveSpeed 4000 and 50 ms give dis 200 and a squared
		// threshold of 80000.
		int dis = m_cUnitAttr.moveSpeed * nMillisecond / 1000;
		if ((m_sCurPosition - m_cUnitMove.nextPosition).sqrMagnitudeXz <= 2*dis*dis) {
			SVector3 pos = GetForwardPos (m_sMoveDir);
			m_lstPath.Clear ();
			m_lstPath.Add (pos);
			m_cUnitMove.Move (m_lstPath, m_cUnitAttr.moveSpeed, false, EMoveType.ENormal);
		}
		if (!isRotating) {
			SetForward (m_sMoveDir, false, EForwardType.EPlayer);
		}
	}

	/// <summary>
	/// On a ground-obstacle cell it returns the nearest sampled point within 10000, ignoring
	/// direction. Otherwise, with the default length, it tries 7000, 3500 and 1750 until one lands
	/// on a map cell, keeping the 1750 point if none does, and then pulls the result to a reachable
	/// position.
	/// </summary>
	private SVector3 GetForwardPos(SVector3 sMoveDir){
		SVector3 posTarget = m_sCurPosition;
        Cell cCell = Singleton<BattleScene>.instance.map.GetCellByWorldPos(m_sCurPosition);
        if (cCell.IsObstacle(ObstacleType.EGround))
        {
            Singleton<BattleScene>.instance.pathFind.SamplePosition(ref posTarget, 10000, this, 255);
            return posTarget;
        }
		int walkLen = MOVE_FORWARD_DIS;
		Cell targetCell = null;
		do {
			posTarget = m_sCurPosition + sMoveDir * walkLen / 1000;
            targetCell = Singleton<BattleScene>.instance.map.GetCellByWorldPos(posTarget);
			walkLen /= 2;
		} while(targetCell == null && walkLen / 1000 > 0);

        // If any other unit shares the hero's current cell, the mask drops from 255 to 1.
        byte pathingMask = 255;
        List<Unit> lstUnit = cCell.lstUnit;
        for (int i = 0; i != lstUnit.Count; ++i)
        {
            Unit cUnit = lstUnit[i];
            if (this != cUnit)
            {
                pathingMask = 1;
                break;
            }
        }
        
        Singleton<BattleScene>.instance.pathFind.GetReachablePosition (m_sCurPosition, ref posTarget, true, this, pathingMask);
        return posTarget;
	}

    /// <summary>
    /// Normal attacks are chained in table order, so [a, b, c] registers a to b and b to c; active
    /// and support skills follow.
    /// </summary>
    private void InitSkill()
    {
        for (int i = 0; i != m_resHero.normal_skill.Count; ++i)
        {
            //普通攻击视为主动技能
            m_cUnitAttack.AddSkill(new Skill(this, m_resHero.normal_skill[i], true));
            if (i < m_resHero.normal_skill.Count - 1)
            {
                m_cUnitDoubleHit.Register(m_resHero.normal_skill[i], m_resHero.normal_skill[i + 1]);
            }
        }
        for (int i = 0; i != m_resHero.active_skill.Count; ++i)
        {
            m_cUnitAttack.AddSkill(new Skill(this, m_resHero.active_skill[i]));
        }
		for (int i = 0; i < m_resHero.support_skill.Count; i++)
		{
            m_cUnitAttack.AddSupportSkill(new Skill(this, m_resHero.support_skill[i]));
		}
    }

    protected override void Die(DamageInfo damageInfo)
    {
        // Level bonuses and passive buffs come off before base.Die; the passive id list is kept
        // for ReaddBuffs.
        if (m_cHeroLevelUp != null)
        {
            m_cHeroLevelUp.Clear();
        }

		if (m_cHeroPassiveBuff != null) {
			m_cHeroPassiveBuff.ClearBuffs();
		}
        
        base.Die(damageInfo);
    }

    /// <summary>
    /// With no coin left when the timer runs out, the hero stays dead and its view object is
    /// hidden; otherwise it revives.
    /// </summary>
    protected override void UpdateDieTime(int nMillisecond)
    {
        if (m_bIsDie)
        {
            m_nDieTime -= nMillisecond;
            if (m_nDieTime <= 0)
            {
                //被击杀算好的时间，是否复活
                if (m_cUnitAttr.coin <= 0)
                {
                    if (unitView.gameObject.activeSelf)
                    {
                        unitView.gameObject.SetActive(false);
                    }
                }
                else
                {
                    Revive();
                }
            }
        }
    }

    //座位等原因，机器人退出战斗
    public void ExitBattle() {
        // A pooled DamageInfo with maximum damage drives the normal death path and is returned to
        // the pool afterwards.
        DamageInfo cDamageInfo = Singleton<CObjectPool<DamageInfo>>.instance.GetObject();
        cDamageInfo.defence = this;
        cDamageInfo.damage = int.MaxValue;
        m_cUnitAttr.hp = 0;
        Die(cDamageInfo);
        if (m_cUnitAttr != null)
        {
            m_cUnitAttr.Reset();
        }
        Singleton<CObjectPool<DamageInfo>>.instance.SaveObject(cDamageInfo);
        // Marking the hero as a robot lets a later Revive enable its AI when the scene runs AI.
        mIsRobot = true;
		Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitExitBattle, this);
    }
    
    public void Revive()
    {
        if (!m_bIsDie)
        {
            return;
        }
        m_bIsDie = false;
        // Clearing the level-up deltas first keeps UpdateLevel from subtracting old bonuses from
        // freshly reset base stats.
        m_bInitCheckArea = false;
        m_cHeroLevelUp.Clear();
        InitAttr();
        if (unitAttr.coin <= 0)
        {
            ResTable.ResSession session = DataReader<ResTable.ResSession>.Get(BattleInfo.sessionId);
            unitAttr.coin = session.default_coin;
        }
        if (unitMove != null)
        {
            unitMove.Stop();
        }
        m_cUnitView.Revive();
        m_nLocalScale = resInfo.init_rate;
        m_cUnitView.UpdateScale(localScale / 1000.0f);
        
        SVector3 posTarget = SVector3.zero;
        posTarget = bornPosition;
        // Respawn point is the born position snapped to the nearest sampled point within 30000.
        Singleton<BattleScene>.instance.pathFind.SamplePosition(ref posTarget, 30000, null, 255);

        SetPosition(posTarget);
        CheckArea();

		SetForward(SVector3.forward, true, EForwardType.ENone);

		if (Singleton<BattleScene>.instance.mNeedRunAI && mIsRobot) {
			m_cUnitAI.EnableAI (true);
		}

		//获得复活无敌时间
		int reviveBuffId = Singleton<GameConst>.instance.GetIntConst("revive_buff_id");
        if (reviveBuffId > 0)
        {
            m_cUnitBuff.Add(PvpTool.GenerateBuffId(), reviveBuffId);
        }

		//添加被动buff
		if (m_cHeroPassiveBuff != null) {
			m_cHeroPassiveBuff.ReaddBuffs();
		}

		Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitRevive, this);
    }

    public override void Reset()
    {
        if (m_cHeroLevelUp != null)
        {
            m_cHeroLevelUp.Reset();
        }
		if (m_cHeroPassiveBuff != null) {
			m_cHeroPassiveBuff.Clear();
		}
		base.Reset();
        OnHeroHitItem = null;
    }

    /// <summary>
    /// idx is 1-based: idx 1 returns the first entry, and 0 or past the end falls back to the base.
    /// </summary>
    protected override int GetNextNormalSkillDur(int idx)
    {
        List<int> lstTime = m_resHero.normal_skill_time;
        if (idx > 0 && idx <= lstTime.Count)
        {
            return lstTime[idx - 1];
        }
        return base.GetNextNormalSkillDur(idx);
    }
}
