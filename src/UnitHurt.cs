/// <summary>
/// Applies hit reactions to a unit: a horizontal knockback run as a hurt-type move, and a vertical
/// float whose height follows constant gravity from the hit's vertical speed. Begin cancels any
/// earlier hurt move, stops current movement and starts either part depending on the offset's
/// components. Update then raises or lowers the unit each tick until the computed height falls
/// below the ground, where EndFloat lands it. IsHurting reports either part as active.
/// </summary>
public class UnitHurt{
    public const int GRAVITE_ACC = 9000; //gm2

    protected Unit m_cUnit;
    protected bool m_bIsFloat=false;
    private int m_nStartTime;
    private int m_nHitVertSpeed;
    private int m_nCurHeight;
	
    public UnitHurt() {
    }

    public bool isFloat{
        get { return m_bIsFloat; }
    }

    public void Init(Unit unit){
        m_cUnit = unit;
        m_bIsFloat = false;
    }
	
	public void Begin(SVector3 offset,int nHitHorizSpeed,int nHitVertSpeed){
        // A zero offset leaves any running hurt move or float untouched.
        if(offset==SVector3.zero)
            return;
        EndHurtMove();
        if(m_cUnit.unitMove.IsMoving())
            m_cUnit.unitMove.Stop();
        if(offset.x!=0 || offset.z!=0){
            if(nHitHorizSpeed > 0){            
                SVector3 vEndPos = m_cUnit.curPosition + offset;
                vEndPos.y = Singleton<BattleScene>.instance.map.GetWorldPosHeight(vEndPos);
                m_cUnit.unitMove.Move(vEndPos, nHitHorizSpeed, false, EMoveType.EHurtMove);
            }
        }
        // A new upward hit lands any current float first, then restarts timing from the current
        // height.
        if(offset.y > 0){
            if(m_bIsFloat)
                EndFloat();
            m_bIsFloat = true;
            m_nStartTime = FrameSyncSys.time;
            m_nCurHeight = m_cUnit.curPosition.y;
            m_nHitVertSpeed = nHitVertSpeed;
        }
	}

    public void Update(int nMillisecond){
        if (m_bIsFloat) {
            SVector3 curPos = m_cUnit.curPosition;
            int elapseTime = FrameSyncSys.time - m_nStartTime;
            //高度变化量
            int heightVar = (int)(((long)(m_nHitVertSpeed - (GRAVITE_ACC * elapseTime / 2 / 1000))) * elapseTime / 1000);
            int groundHeight = Singleton<BattleScene>.instance.map.GetWorldPosHeight(curPos);
            int newHeight = m_nCurHeight + heightVar;
            if(groundHeight <= newHeight) {
                UpdateHeight(newHeight);
            }
            else {
                EndFloat();
            }
        }
    }

    //结束
    public void End() {
        //结束移动
        EndHurtMove();
        //结束
        EndFloat();
    }
    protected void EndHurtMove() {
        if(m_cUnit.unitMove.moveType == EMoveType.EHurtMove) {
            m_cUnit.unitMove.Stop();
        }
    }
    protected void EndFloat() { 
        int groundHeight = Singleton<BattleScene>.instance.map.GetWorldPosHeight(m_cUnit.curPosition);
        m_bIsFloat = false;
        UpdateHeight(groundHeight);        
    }
    private void UpdateHeight(int nHeight) {
        m_cUnit.UpdateHeight(nHeight);
        if(!m_cUnit.unitMove.IsMoving()) {
            m_cUnit.UpdatePosition(m_cUnit.curPosition);            
        }
    }
    public bool IsHurting() {
        return m_cUnit.unitMove.moveType == EMoveType.EHurtMove || m_bIsFloat;
    }
    public void Clear() {
        int groundHeight = Singleton<BattleScene>.instance.map.GetWorldPosHeight(m_cUnit.curPosition);
        m_bIsFloat = false;
        UpdateHeight(groundHeight);
        m_cUnit = null;
    }	
}
