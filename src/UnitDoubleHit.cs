/*
 * Queues a follow-up skill that fires after a registered preceding skill, driven by the owner's
 * skill lifecycle events. Register maps a preceding skill id to its follow-up and a delay, and
 * SetNextSkill stores a pending id only when a running or last normal skill allows it. The events
 * later cast the pending skill, or defer it until the attack-speed limit lifts, and Update polls
 * for that. Init must run before any other call.
 */
using System.Collections.Generic;
using UnityEngine;

//强制二刀技能
public class UnitDoubleHit{
    //保存预二刀信息
    public class DoubleHitInfo {
        public int preSkillId;  //上一次施法技能Id
        public int nextSkillId; //下一次施法技能Id
        public int delayTime; //二刀延时
    }
    //拥有者
    private Unit m_cOwner;
    //预二刀技能记录表
    private Dictionary<int, DoubleHitInfo> m_dicHitInfo;
    //当前二刀意向标记
    private int m_nNextSkillId;
    //当前二刀目标
    private uint m_nTargetId;
    //当前二刀位置
    private SVector3 m_sTargetPos;
    //当前二刀方向
    private SVector3 m_sTargetDir;
	
    //二刀技能是否需要延时施放
    private bool m_bDelayDo;
	
    public UnitDoubleHit(){
    }
	
    public void Init(Unit owner){
        m_cOwner = owner;
        m_dicHitInfo = new Dictionary<int, DoubleHitInfo>();
        ClearNextSkill();
		
        //技能开始施放回调(前摇开始)
        m_cOwner.unitAttack.OnSkillStart += OnSkillStart;
        //技能后摇结束回调
        m_cOwner.unitAttack.OnSkillEnd += OnSkillEnd;
        //技能后摇开始回调
        m_cOwner.unitAttack.OnSkillBackswing += OnSkillBackswing;
        //技能中断回调
        m_cOwner.unitAttack.OnSkillBreak += OnSkillBreak;
		
        m_bDelayDo = false;
    }
	
    //技能开始施放回调
    private void OnSkillStart (Skill skill){
        CheckAndDoSkill (skill, false);
    }
	
    //技能后摇开始回调
    private void OnSkillBackswing(Skill skill){
        CheckAndDoSkill(skill, true);
    }
	
    //技能中断回调
    private void OnSkillBreak(Skill skill){
        CheckAndDoSkill (skill, false);
    }
	
    //技能后摇结束回调
    private void OnSkillEnd (Skill skill){
        CheckAndDoSkill(skill, true);
    }
	
    //检测二刀并执行
    private void CheckAndDoSkill(Skill preSkill, bool doSkill){
        DoubleHitInfo info;
        // A pending request is acted on only when the skill just raised maps to that same
        // follow-up; otherwise the event is ignored and the request stays.
        if(m_nNextSkillId > 0 && m_dicHitInfo.TryGetValue(preSkill.id, out info) && info.nextSkillId == m_nNextSkillId){
            m_bDelayDo = false;
            // Start and break events only discard the pending request, while backswing and end try
            // to cast it.
            if(doSkill){
                //判断技能是否攻速限制
                if(m_cOwner.unitAttack.IsAttackSpeedLmt(m_nNextSkillId)){
                    m_bDelayDo = true;
                }
                else{
                    CastSpellNextSkill();
                }
            }
            // A deferred cast keeps the request alive so Update can fire it later.
            if(!m_bDelayDo){
                ClearNextSkill();
            }
        }
    }
	
    //更新
    public void Update(){
        //延迟施放
        if(m_nNextSkillId > 0 && m_bDelayDo && !m_cOwner.unitAttack.IsAttackSpeedLmt(m_nNextSkillId)){
            CastSpellNextSkill();
            ClearNextSkill();
        }
    }
	
    //施放技能
    private void CastSpellNextSkill(){
        if(m_cOwner.isDie){
            return;
        }
    	var skill = m_cOwner.unitAttack.GetSkill(m_nNextSkillId);
        Unit target = null;
        // Aim starts at the owner's own position and facing; aim assist may replace them and pick
        // a target.
        SVector3 sTargetPos = m_cOwner.curPosition;
        SVector3 sDir = m_cOwner.curForward;
        skill.UseAimAssist(ref target, ref sTargetPos, ref sDir);
        
        uint targetID = 0;
        bool move = false;
        if(target != null)
        {
            targetID = target.id;
            // If the assisted target is farther than the skill's range on the XZ plane, the owner
            // is guided toward it instead of casting in place.
            if((target.curPosition - m_cOwner.curPosition).magnitudeXz > skill.attackDis)
                move = true;
        }
        
        if(move == true)
        {
            m_cOwner.unitAttackGuide.StartGuide(m_nNextSkillId, target);
        }
        else
        {
            m_cOwner.unitAttack.CastSpell(m_nNextSkillId, targetID, sTargetPos, sDir); 
        }
    }
	
    //注册预二刀技能
    public void Register(int preSkillId, int nextSkillId, int delayTime = 0){
        // Each preceding skill keeps one entry; registering it again overwrites its follow-up and
        // delay rather than adding a second.
        if(m_dicHitInfo.ContainsKey(preSkillId)) {
            DoubleHitInfo info = m_dicHitInfo[preSkillId];
            info.nextSkillId = nextSkillId;
            info.delayTime = delayTime;
        } 
        else {
            DoubleHitInfo info = new DoubleHitInfo();
            info.preSkillId = preSkillId;
            info.nextSkillId = nextSkillId;
            info.delayTime = delayTime;
            m_dicHitInfo.Add(preSkillId, info);
        }
    }

    public bool CanReceiveNextSkill(int nextSkillId) {
        // Returns false when the same id is already pending, so a repeated request is not taken
        // twice.
        if(m_nNextSkillId == nextSkillId) {
            return false;
        }
        if(CanReceiveNextSkillInDoingSkill(nextSkillId)) {
            return true;
        }
        if(CanReceiveNextSkillInNormalSkill(nextSkillId)) {
            return true;
        }
        return false;
    }

    private bool CanReceiveNextSkillInDoingSkill(int nextSkillId) {
        List<Skill> lstSkill = m_cOwner.unitAttack.lstCurSkill;
        for(int i = 0; i < lstSkill.Count; i++) {
            DoubleHitInfo info;
            if(m_dicHitInfo.TryGetValue(lstSkill[i].id, out info) && info.nextSkillId == nextSkillId) {
                // The delay counts from the preceding skill's start time; e.g. a start at 1000 and
                // delayTime 300 allow the follow-up from time 1300 onward.
                if(FrameSyncSys.time - lstSkill[i].startTime >= info.delayTime) {
                    return true;
                }
            }
        }
        return false;
    }

    private bool CanReceiveNextSkillInNormalSkill(int nextSkillId) {
        // The last cast skill qualifies only if it is a normal skill with a matching entry whose
        // delay has passed.
        int preSkillId = m_cOwner.unitAttack.lastDoSkillId;
        var preSkill = m_cOwner.unitAttack.GetSkill (preSkillId);
        DoubleHitInfo info;
        if(preSkill != null && preSkill.isNormalSkill && m_dicHitInfo.TryGetValue(preSkill.id, out info) && info.nextSkillId == nextSkillId) {
            if(FrameSyncSys.time - preSkill.startTime >= info.delayTime) {
                return true;
            }
        }
        return false;
    }
	
    //设置下一个技能
    public void SetNextSkill(int nextSkillId, uint targetId, SVector3 targetPos, SVector3 targetDir){
        if(m_nNextSkillId == nextSkillId) {
            return;
        }
        bool inDoingSkill = CanReceiveNextSkillInDoingSkill(nextSkillId);
        // A match among running skills leaves the cast to the lifecycle events, while a match only
        // on the last normal skill sets the deferred flag so Update casts it once attack speed
        // allows.
        if(inDoingSkill) {
            m_nNextSkillId = nextSkillId;
            m_nTargetId = targetId;
            m_sTargetPos = targetPos;
            m_sTargetDir = targetDir;
            m_bDelayDo = false;
        } else {
            bool isNormalSkill = CanReceiveNextSkillInNormalSkill(nextSkillId);
            if(isNormalSkill) {
                m_nNextSkillId = nextSkillId;
                m_nTargetId = targetId;
                m_sTargetPos = targetPos;
                m_sTargetDir = targetDir;
                m_bDelayDo = true;
            }
        }
    }
	
    //清除二刀标记
    public void ClearNextSkill(){
        // An id of -1 marks no pending request, which the positive-id checks elsewhere rely on.
        m_nNextSkillId = -1;
        m_nTargetId = 0;
        m_sTargetPos = SVector3.zero;
        m_sTargetDir = SVector3.forward;
        m_bDelayDo = false;
    }
	
    //清除
    public void Clear(){
        m_dicHitInfo.Clear();
        ClearNextSkill();
        // Unsubscribes from the owner's events so a cleared instance gets no further callbacks;
        // Init must run again before reuse.
        if(m_cOwner != null) {
            m_cOwner.unitAttack.OnSkillStart -= OnSkillStart;
            m_cOwner.unitAttack.OnSkillEnd -= OnSkillEnd;
            m_cOwner.unitAttack.OnSkillBackswing -= OnSkillBackswing;
            m_cOwner.unitAttack.OnSkillBreak -= OnSkillBreak;
            m_cOwner = null;
        }
    }
}
