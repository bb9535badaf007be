/*
 * Plays one of up to four configured sounds when a skill event fires. The constructor keeps only
 * the positive ids from the four parameters. Execute picks one at random and plays it relative to
 * the local main hero. It does nothing when the list is empty or there is no main hero.
 */
using System.Collections.Generic;

public class AudioAffect : EventAffectBase
{
    private List<int> m_lstAudioId;
    public AudioAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
    {
        m_lstAudioId = new List<int>();
        if ((int)cAffectData.mParamer1 > 0)
        {
            m_lstAudioId.Add((int)cAffectData.mParamer1);
        }
        if ((int)cAffectData.mParamer2 > 0)
        {
            m_lstAudioId.Add((int)cAffectData.mParamer2);
        }
        if ((int)cAffectData.mParamer3 > 0)
        {
            m_lstAudioId.Add((int)cAffectData.mParamer3);
        }
        if ((int)cAffectData.mParamer4 > 0)
        {
            m_lstAudioId.Add((int)cAffectData.mParamer4);
        }
    }

    public override void Execute(Unit cUnit)
    {
        if(m_lstAudioId.Count <=0)
        {
            return;
        }
        Hero hero = Singleton<BattleScene>.instance.mainHero;
        // The index is drawn before the hero check, so each call with a non-empty list consumes
        // one PvpTool random value even when nothing plays.
        int random = PvpTool.Random(m_lstAudioId.Count);
        int audioId = m_lstAudioId[random];
        if (hero != null)
        {
            //主角全播
            if(cUnit.id == hero.id || m_cSkillEvent.skill.owner.id == hero.id)
            {
                Singleton<AudioSys>.instance.PlayByTrans(audioId, Singleton<AudioSys>.instance.AudioListenerObj.transform);
            }
            //非主角限制距离
            else
            {
                Singleton<AudioSys>.instance.PlayByPosLmt(audioId, hero.unitView.transform.position, cUnit.unitView.transform.position);
            }
        }
    }
}
