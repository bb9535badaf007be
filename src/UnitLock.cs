/*
 * Keeps a unit's lock target and turns the unit to face it. SetLockType picks the mode, target and
 * range. Each Update drops a target beyond the range and, when none is left, picks the nearest or
 * lowest-HP enemy from the owner's field list, then sets the facing unless targeting is disabled
 * or the unit is rotating. The target's death event is subscribed while it is held, so a dying
 * target is cleared without polling.
 */
using System.Collections.Generic;

public class UnitLock{
    protected Unit m_cOwner;
    //当前的目标
    protected Unit m_cTarget;
    //锁的距离
    private long m_nLockDisSqr;
    //当前的锁的目标选择方式
    private UnitLockType m_eLockType;

    public UnitLock(){
        
    }

    public bool isLock{
        get {
            // Reports no lock while a DisableUnitTarget state is active, even if a target is held.
            return m_cTarget != null && !m_cOwner.unitBuff.CheckActionState(EUnitState.DisableUnitTarget);
        }
    }

    public void Init(Unit unit){
        m_cOwner = unit;
        m_eLockType = UnitLockType.None;
    }
	
    public void SetTarget(Unit unit){
        // Moves the death subscription from the old target to the new one, so at most one target
        // holds this handler.
        if(m_cTarget != null) {
            m_cTarget.OnUnitDie -= OnUnitDie;
        }
        m_cTarget = unit;
        if(m_cTarget != null) {
            m_cTarget.OnUnitDie += OnUnitDie;
        }
    }

    private void OnUnitDie(Unit unit) {
        unit.OnUnitDie -= OnUnitDie;
        if(m_cTarget == unit) {
            m_cTarget = null;
        }
    }

    public void SetLockType(UnitLockType lockType, Unit target, int lockDis) {
        m_eLockType = lockType;
        if(m_eLockType == UnitLockType.None) {
            SetTarget(null);
        } else {
            SetTarget(target);
        }
        // Stored squared and widened to long so large ranges don't overflow int; a range of 0
        // makes Update return before searching or turning.
        m_nLockDisSqr = (long)lockDis * lockDis;
    }

    //目标锁更新,实时锁定最近或血最少的敌人
    public void Update(){
        if(m_eLockType == UnitLockType.None) {
            if(m_cTarget != null) {
                SetTarget(null);
            }
            return;
        }
		
        if(m_eLockType == UnitLockType.MinDistance){
            if(m_nLockDisSqr <= 0) {
                return;
            }
            UpdateTargetByDistance();
            SearchMinDistanceTarget();
        }else if(m_eLockType == UnitLockType.MinHP){
            if(m_nLockDisSqr <= 0) {
                return;
            }
            UpdateTargetByDistance();
            SearchMinHpTarget();
        }
		
        if(m_cTarget != null){
            if(m_cOwner.unitBuff.CheckActionState(EUnitState.DisableUnitTarget)){
                return;
            }
			
            SVector3 vForward = m_cTarget.curPosition - m_cOwner.curPosition;
            // A target directly above or below the owner gives no horizontal direction, so the
            // current facing is kept.
            if(vForward.x == 0 && vForward.z == 0){
                vForward = m_cOwner.curForward;
            }
            //旋转没结束则不锁定
            if(!m_cOwner.isRotating){
                m_cOwner.SetForward(vForward, false, EForwardType.ELock);
            }
        }
    }
	
    //根据距离更新攻击目标
    private void UpdateTargetByDistance(){
        if(m_cTarget != null){
            //距离超出范围则清楚目标
            if((m_cTarget.curPosition - m_cOwner.curPosition).sqrMagnitudeXz > m_nLockDisSqr){
                SetTarget(null);
            }
        }
    }

    //寻找距离最小的目标
    protected void SearchMinDistanceTarget(){
        if(m_cTarget == null){
            List<Unit> lstUnit = m_cOwner.unitField.mLstEnemyUnit;
            Unit target = null;
            long nMinDis = long.MaxValue;
            for(int i=0; i < lstUnit.Count; ++i) {
                long nCheckDis = (lstUnit[i].curPosition - m_cOwner.curPosition).sqrMagnitudeXz;
                // Only enemies within the lock range count; ties keep the earlier list entry,
                // since the compare is strict.
                if(nCheckDis <= m_nLockDisSqr && nMinDis > nCheckDis) {
                    nMinDis = nCheckDis;
                    target = lstUnit[i];
                }
            }
            SetTarget(target);
        }
    }

    //寻找血量最低的目标
    protected void SearchMinHpTarget(){
        if(m_cTarget == null){
            List<Unit> lstUnit = m_cOwner.unitField.mLstEnemyUnit;
            Unit target = null;
            int nMinHp = int.MaxValue;
            for(int i=0;i<lstUnit.Count;++i){
                long nCheckDis = (lstUnit[i].curPosition - m_cOwner.curPosition).sqrMagnitudeXz;
                // Same range rule, ranked by current HP instead of distance; if no enemy is in
                // range the target stays null.
                if(nCheckDis <= m_nLockDisSqr && nMinHp>lstUnit[i].unitAttr.hp){
                    nMinHp = lstUnit[i].unitAttr.hp;
                    target = lstUnit[i];
                }
            }
            SetTarget(target);
        }
    }
	
    //清除目标
    public void ClearTarget(){
        if(m_cTarget != null) {
            m_cTarget.OnUnitDie -= OnUnitDie;
        }
        m_cTarget = null;
    }

    //回收
    public void Clear(){
        ClearTarget();
    }
	
}
