/*
 * Tracks the lifetime of one pooled effect instance in milliseconds of FrameSyncSys.time and asks
 * EffectManager to recycle it. Awake estimates the play length from child particle systems,
 * animators and any TrailEffect. Begin and End mark activation and release, and EffectManager
 * calls UpdateTime every frame while the effect is in its list.
 */
using UnityEngine;

public class EffectCtrl : MonoBehaviour
{
    private int m_nDuration = 0; // 持续时间
    private int m_nStartTime = 0;
    private int m_nEndTime = 0;
    private bool m_bIsDestory = false;
    private bool m_bAutoDestory = false;

    private bool m_bIsTrailEffect = false;
    private int m_nDelayDestroyTime = 0;

    private TrailEffect m_cTrailEffect = null;

    public bool autoDestory
    {
        get { return m_bAutoDestory; }
    }

    public bool isTrailEffect
    {
        get { return m_bIsTrailEffect; }
    }

    /// <summary>
    /// 是否可以被激活
    /// 特效拖尾激活的条件：
    /// 实体拖尾特效与normal特效共享这个脚本，
    /// 当gameObject被回收到对象池后的时间大于拖尾特效单独等待回收的时间，才可以激活，
    /// 否则下次激活直接加载出来的还是上次的结束状态
    /// </summary>
    /// <returns>true表示可以激活，false则不行</returns>
    public bool CanActive()
    {
        // Example: an effect that ended at 1000 can be reactivated from 1301 on; non-trail effects
        // always pass.
        return m_bIsTrailEffect ? ((FrameSyncSys.time - m_nEndTime) > 300) : true;
    }

    public void Begin(bool isAutoDestory)
    {
        m_nStartTime = FrameSyncSys.time;
        m_bIsDestory = false;

        m_bAutoDestory = isAutoDestory;

        // Shows the trail's normal part again, since End hid it.
        if (m_cTrailEffect != null && m_cTrailEffect.mNormalGO != null && m_cTrailEffect.mNormalGO.activeSelf == false)
        {
            m_cTrailEffect.mNormalGO.SetActive(true);
        }
    }

    public void End()
    {
        m_bIsDestory = true;
        m_nEndTime = FrameSyncSys.time;

        // Only the normal part is hidden, so the trail object can keep showing after release.
        if (m_cTrailEffect != null && m_cTrailEffect.mNormalGO != null && m_cTrailEffect.mNormalGO.activeSelf)
        {
            m_cTrailEffect.mNormalGO.SetActive(false);
        }
    }

    public void UpdateTime()
    {
        if (m_bAutoDestory && !m_bIsDestory)
        {
            // Auto-destroy after the estimated length. Trail effects then stay listed until their
            // delay has also passed.
            if (FrameSyncSys.time - m_nStartTime >= m_nDuration)
            {
                EffectManager.instance.Destory(gameObject);
            }
        }

        if (m_bIsDestory && m_bIsTrailEffect)
        {
            // Second stage for trail effects: once the delay after End has passed, the object is
            // pooled and removed from the list.
            if (FrameSyncSys.time - m_nEndTime >= m_nDelayDestroyTime)
            {
                EffectManager.instance.DestoryImmediate(gameObject);
            }
        }
    }

    void Awake()
    {
        float maxTime = 0.0f;
        float delayTime = 0.0f;

        var pars = GetComponentsInChildren<ParticleSystem>();
        foreach (var par in pars)
        {
            // Worst-case seconds for each particle system: its duration plus its largest start
            // lifetime and start delay, for example 1 + 0.5 + 0.2 = 1.7.
            float time = par.main.duration + par.main.startLifetime.constantMax + par.main.startDelay.constantMax;
            if (maxTime < time)
            {
                maxTime = time;
            }
        }

        var anims = GetComponentsInChildren<Animator>();
        for (int i = 0; i != anims.Length; i++)
        {
            AnimatorStateInfo stateInfo = anims[i].GetCurrentAnimatorStateInfo(0);
            float time = stateInfo.length;
            if (time > maxTime)
            {
                maxTime = time;
            }
        }

        m_cTrailEffect = GetComponentInChildren<TrailEffect>();
        if (m_cTrailEffect != null)
        {
            // The trail's own length, total recycle time minus the delay, also counts. For
            // example, 3 - 1 = 2 s beats 1.7, giving a duration of 2000 ms and a delay of 1000 ms.
            if (m_cTrailEffect.mRecycleTotalTime - m_cTrailEffect.mDelayDestroyTime > maxTime)
            {
                maxTime = m_cTrailEffect.mRecycleTotalTime - m_cTrailEffect.mDelayDestroyTime;
            }
            delayTime = m_cTrailEffect.mDelayDestroyTime;
        }

        m_bIsTrailEffect = m_cTrailEffect != null;

        m_nDuration = (int)(maxTime * 1000);
        m_nDelayDestroyTime = (int)(delayTime * 1000);
    }
}
